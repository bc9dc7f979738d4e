/*
 * Top-level print configuration gathering print items, ladder info, cover page, header and footer,
 * and cross-reference settings.
 */
namespace WindLDR.CommonInterfaces
{

    #region public interface IPrintSettings

    public interface IPrintSettings
    {
        IPrintItems Printitems { get; set; }
        ILadderInfoSettings LadderInfoSettings { get; set; }
        ICoverPageSettings CoverPageSettings { get; set; }
        IHeaderAndFooterSettings HeaderAndFooterSettings { get; set; }
        ICrossReferenceSettings CrossReferenceSettings { get; set; }
    }
    #endregion

}
