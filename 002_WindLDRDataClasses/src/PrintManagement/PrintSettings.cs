/*
 * Groups five print option objects (print items, ladder info, cover page, header and footer, and
 * cross reference) into one IPrintSettings. Each starts as a fresh default instance when the
 * object is built. Each property reads or replaces that instance directly, with no checks.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PrintManagement
{
    public class PrintSettings:IPrintSettings
    {

        /// <summary>
        /// All five fields are filled by their initializers before the empty constructor body runs,
        /// so a new PrintSettings returns no null from its getters until a caller assigns one.
        /// </summary>
        IPrintItems printitems = new PrintItems();
        ILadderInfoSettings ladderInfoSettings = new LadderInfoSettings();
        ICoverPageSettings coverPageSettings = new CoverPageSettings();
        IHeaderAndFooterSettings headerAndFooterSettings = new HeaderAndFooterSettings();
        ICrossReferenceSettings crossReferenceSettings = new CrossReferenceSettings();
        
        public PrintSettings()
        { }

        public IPrintItems Printitems
        {
            get { return printitems; }
            set { printitems = value; }
        }

        public ILadderInfoSettings LadderInfoSettings
        {
            get { return ladderInfoSettings; }
            set { ladderInfoSettings = value; }
        }

        public ICoverPageSettings CoverPageSettings
        {
            get { return coverPageSettings; }
            set { coverPageSettings = value; }
        }

        public IHeaderAndFooterSettings HeaderAndFooterSettings
        {
            get { return headerAndFooterSettings; }
            set { headerAndFooterSettings = value; }
        }
        public ICrossReferenceSettings CrossReferenceSettings
        {
            get { return crossReferenceSettings; }
            set { crossReferenceSettings = value; }
        }

    }
}
