/*
 * Flags for which sections print: cover page, ladder, function area settings, cross reference, tag
 * names, expansion data register and module settings, and general settings. It also holds nested
 * ladder and tag name print settings and three footer strings.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface IPrintItems

    public interface IPrintItems
    {
        bool CoverPage { get; set; }
        bool Ladder { get; set; }
        bool FunctionAreaSettings { get; set; }
        bool CrossReference { get; set; }
        bool TagName { get; set; }
        bool ExDataRegisterSettings { get; set; }
        bool ExpansionModuleSettings { get; set; }
        ILadderSettings LadderSettings { get; set; }
        ITagNamePrintSettings TagNamePrintSettings { get; set; }
        bool GeneralSettings { get; set; }
        string FooterSetting1 { get; set; }
        string FooterSetting2 { get; set; }
        string FooterSetting3 { get; set; }
    }
    #endregion
}
