namespace TaldeVel
{
    /// <summary>
    /// Identifies an image dimension. The numbers are the native ones, in the order
    /// DMDimensionDescription.DimensionTagList gives; the further names are the spellings callers use.
    /// </summary>
    public enum EDimIdentifier
    {
        eDim_void = 0,
        eDim_x = 1,
        eDim_y = 2,
        eDim_z = 3,
        eDim_t = 4,
        eDim_lambda = 5,
        eDim_rotation = 6,
        eDim_lambda_ex = 9,
        eDim_s = 10,
        eDim_l = 11,
        // Technical dimensions beyond the tag list (their tag is empty).
        eDim_channel = 12,
        eDim_zstep = 13,
        eDim_scanposition = 14,
        eDim_well = 15,
        eDim_notchfilter = 16,
        eDim_intensity = 17,
        eDim_lifetime = 18,
        eDim_xyz_rel = 19,
        eDim_xyt_rel = 20,
        eDim_xyz = 21,
        eDim_xz = 22,
        eDim_unknown = -1,

        // The spellings callers use.
        DimensionVOID = eDim_void, DimIDUndefined = eDim_void, EDimNotUsed = eDim_void, eInvalid = eDim_void, Dim0 = eDim_void,
        DIM_ID_UNKNOWN = eDim_unknown,
        DimID_X = eDim_x, DimIDX = eDim_x, DimX = eDim_x, DimensionX = eDim_x, DIM_ID_X = eDim_x, DI_X = eDim_x, DM_DIM_X = eDim_x,
        EDID_X = eDim_x, EDimX = eDim_x, X = eDim_x, eDimX = eDim_x, eDimIdentifierX = eDim_x, eX = eDim_x, Spatial_X = eDim_x,
        DIM_ID_SPATIAL_HORIZONTAL = eDim_x,
        DimID_Y = eDim_y, DimY = eDim_y, DimensionY = eDim_y, DI_Y = eDim_y, EDID_Y = eDim_y, EDimY = eDim_y, Y = eDim_y,
        eDimY = eDim_y, eDimIdentifierY = eDim_y, eY = eDim_y, Spatial_Y = eDim_y, DIM_ID_SPATIAL_VERTICAL = eDim_y,
        DimID_Z = eDim_z, DimIDZ = eDim_z, DimZ = eDim_z, DimensionZ = eDim_z, DIM_ID_Z = eDim_z, ID_Z = eDim_z, Z = eDim_z,
        ZPosition = eDim_z, eDimZ = eDim_z, eDimIdentifierZ = eDim_z,
        DimID_T = eDim_t, DimIDT = eDim_t, DimensionTime = eDim_t, DIM_ID_T = eDim_t, eDimT = eDim_t, eDimIdentifierT = eDim_t,
        eTime = eDim_t, ID_TSW = eDim_t, DimID_Frame = eDim_t, eFrameIndex = eDim_t,
        DimID_Lambda = eDim_lambda, DimIDLAMBDA = eDim_lambda, DimWl = eDim_lambda, DimensionLambda = eDim_lambda,
        eDimIdentifierLambda = eDim_lambda, ID_EMISSION = eDim_lambda, DIM_ID_L = eDim_lambda, EDimWavelength = eDim_lambda,
        EDimSpectralRaman = eDim_lambda,
        DimensionRotation = eDim_rotation, eDimIdentifierRotation = eDim_rotation,
        DimID_LambdaEx = eDim_lambda_ex, DimIDLAMBDAEX = eDim_lambda_ex, DimWlEx = eDim_lambda_ex,
        DimensionLambdaExcitation = eDim_lambda_ex, eDimIdentifierEmssionLambda = eDim_lambda_ex, ID_WAVELENGTH = eDim_lambda_ex,
        DimIDC = eDim_channel, DIM_ID_C = eDim_channel, ID_IMAGE_CHANNELS = eDim_channel, eChannel = eDim_channel,
        DimIDZSTEP = eDim_zstep, DIM_ID_P = eDim_zstep, ePlaneNb = eDim_zstep,
        ID_SCANPOSITION = eDim_scanposition, EDimTile = eDim_scanposition,
        EDimWellID = eDim_well,
        DimID_NotchFilter = eDim_notchfilter,
        Intensity2D = eDim_intensity,
        Lifetime = eDim_lifetime,
        EDID_XYZrel = eDim_xyz_rel,
        EDID_XYtrel = eDim_xyt_rel,
        eDimXYZ = eDim_xyz,
        eDimXZ = eDim_xz,
    }

    /// <summary>
    /// The data type of a channel's values.
    /// </summary>
    public enum EDataType
    {
        eInteger = 0,
        eFloat = 1,

        // The spellings callers use.
        DM_DAT_TYP_UINT = eInteger, DataType_UINT = eInteger, EDataTypeNativeUnsigned = eInteger, Unsigned = eInteger,
        DM_DAT_TYP_REAL = eFloat,
    }

    /// <summary>
    /// The colour a channel stands for; eChan_B, eChan_G and eChan_R are consecutive
    /// (DMImageDescription.IsRGBImage relies on it).
    /// </summary>
    public enum EChannelTag
    {
        eChan_none = 0,
        eChan_B = 1,
        eChan_G = 2,
        eChan_R = 3,
        eChan_widefield = 4,

        // The spellings callers use.
        DM_CHAN_TAG_NONE = eChan_none, EChannelTagNotUsed = eChan_none, eccNone = eChan_none,
        Blue = eChan_B, ECT_CHANNEL_BLUE = eChan_B, eccBlue = eChan_B, kBlueChannelTag = eChan_B,
        Green = eChan_G, ECT_CHANNEL_GREEN = eChan_G, eccGreen = eChan_G, kGreenChannelTag = eChan_G,
        Red = eChan_R, ECT_CHANNEL_RED = eChan_R, eccRed = eChan_R, kRedChannelTag = eChan_R,
        ChannelTag_WideField = eChan_widefield,
    }

    /// <summary>
    /// The indexes of the x and y dimension descriptions of an image.
    /// </summary>
    public static class ImageSelect
    {
        public const int IMG_SEL_X = 0;
        public const int IMG_SEL_Y = 1;
    }

    /// <summary>
    /// The error codes of DMException.
    /// </summary>
    public static class DMExceptionIDs
    {
        public const int DM_ELEMENT_NOT_FOUND = MileRo.DCException.DM_ELEMENT_NOT_FOUND;
        public const int DM_FUNCTION_PARAMETER_NOT_VALID = MileRo.DCException.DM_FUNCTION_PARAMETER_NOT_VALID;
        public const int DM_NOT_AN_EVEN_NUMBER_OF_POWERLIMITS = MileRo.DCException.DM_NOT_AN_EVEN_NUMBER_OF_POWERLIMITS;
        public const int DM_MEMORY_LOCKED = MileRo.DCException.DM_MEMORY_LOCKED;
        public const int DM_WRONG_FILE_FORMAT = MileRo.DCException.DM_WRONG_FILE_FORMAT;
        public const int DM_NOT_CONNECTED = MileRo.DCException.DM_NOT_CONNECTED;
        public const int DM_FILE_ERROR = MileRo.DCException.DM_FILE_ERROR;
        public const int DM_NONE_OF_ALLOWED_VALUES = 8;
        public const int DM_WRONG_ELEMENT_TYPE = 9;
    }
}

namespace TaldeVel.UnManaged
{
    /// <summary>
    /// The indexes of the dimension descriptions of an image: x, y, then the first further one.
    /// </summary>
    public enum Dimension
    {
        X = 0,
        Y = 1,
        Third = 2
    }
}
