/*
 * Cross-reference print settings: the chosen option and whether each item gets its own label.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface ICrossReferenceSettings

    public interface ICrossReferenceSettings
    {
        Globals.Enums.CrossReferenceOptions CrossReferenceOptionSelected { get; set; }
        bool PrintLabelForEachItem { get; set; }
    }

    #endregion
}
