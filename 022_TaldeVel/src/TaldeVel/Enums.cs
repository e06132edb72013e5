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
        eDim_unknown = -1,
    }

    /// <summary>
    /// The data type of a channel's values.
    /// </summary>
    public enum EDataType
    {
        eInteger = 0,
        eFloat = 1,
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
