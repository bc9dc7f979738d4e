/*
 * Kinds of operation: NormalType is 0, and the others are numbered 1 to 4.
 */
namespace WindOINV3.CDC
{
    public enum FunctionType
    {
        NormalType = 0,
        Versionup,
        ChangeProductSeries,
        Copy_Paste,
        NV4IMPORT
    }
}
