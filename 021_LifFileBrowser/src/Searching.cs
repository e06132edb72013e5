/*
 * Search criteria enums for size comparisons, voxel type and which name field to match. Each size
 * and type check has an eNone member at zero.
 */
namespace LifFileBrowser
{
    internal enum EImageSizeCheck : int
    {
        eNone = 0,
        eSmallerAs = 1,
        eBiggerAs = 2
    }

    internal enum ELifVoxelTypeCheck : int
    {
        eNone = 0,
        eRaw = 1,
        eRGB = 2,
    }

    internal enum ELifFileSizeCheck : int
    {
        eNone = 0,
        eSmallerAs = 1,
        eBiggerAs = 2,
    }

    internal enum ESearchNameCheck : int
    {
        eLifFileName = 0,
        eCollectionName = 1,
        eImageName = 2,
        eUserComment = 3,
    }
}
