using System.Drawing.Printing;
using System.Drawing;

namespace Globals.FBD
{
    /// <summary>
    /// To maintain FBD relative settings
    /// </summary>
    public class FBDGlobalSettings
    {
        /// <summary>
        /// Maintain only one instance of FBDGlobalSettings.
        /// </summary>
        private static FBDGlobalSettings settings;
        /// <summary>
        /// To retrieve the instance of the settings
        /// </summary>
        public static FBDGlobalSettings Settings
        {
            // Creates the instance lazily on first access. There is no locking, so it relies on
            // being used from a single thread.
            get
            {
                if (settings == null)
                {
                    settings = new FBDGlobalSettings();
                }
                return FBDGlobalSettings.settings;
            }
        }

        private FBDGlobalSettings()
        {
            FBDPageSettings = printerSettings;
        }

        /// <summary>
        /// To store total number of Horizontal Pages
        /// </summary>
        private int horizontalPages = 16;

        /// <summary>
        /// To retireve the total number of horizontalPages
        /// </summary>
        public int HorizontalPages
        {
            // Fixed at 16 pages in each direction. No setter exists.
            get { return horizontalPages; }
        }

        /// <summary>
        /// To store the total number of vertical pages
        /// </summary>
        private int verticlePages = 16;

        /// <summary>
        /// To retireve the total number of vertical pages
        /// </summary>
        public int VerticlePages
        {
            get { return verticlePages; }
        }

        /// <summary>
        /// To store the current AutoScrollPosition of FBDEditor
        /// </summary>
        public Point CurrentAutoScrollPos { get; set; }

        #region Print Settings
        
        /// <summary>
        /// Specifies the printer settings
        /// </summary>
        private PageSettings printerSettings = new PageSettings();

        /// <summary>
        /// To store the paper area to print height
        /// </summary>
        private int pagePrintAreaHeight;

        /// <summary>
        /// To store the paper area to print width
        /// </summary>
        private int pagePrintAreaWidth;

        /// <summary>
        /// To store the left Side Print Margin
        /// </summary>
        private int pageLeftSidePrintMargin;
        
        /// <summary>
        /// To store the top side print margin
        /// </summary>
        private int pageTopSidePrintMargin;

        /// <summary>
        /// PagePrintAreaWidth
        /// </summary>
        public int PagePrintAreaWidth
        {
            get { return pagePrintAreaWidth; }
            set { pagePrintAreaWidth = value; }
        }

        /// <summary>
        /// PagePrintAreaHeight
        /// </summary>
        public int PagePrintAreaHeight
        {
            get { return pagePrintAreaHeight; }
            set { pagePrintAreaHeight = value; }
        }

        /// <summary>
        /// PageLeftSidePrintMargin
        /// </summary>
        public int PageLeftSidePrintMargin
        {
            get { return pageLeftSidePrintMargin; }
            set { pageLeftSidePrintMargin = value; }
        }

        /// <summary>
        /// PageTopSidePrintMargin
        /// </summary>
        public int PageTopSidePrintMargin
        {
            get { return pageTopSidePrintMargin; }
            set { pageTopSidePrintMargin = value; }
        }

        /// <summary>
        /// To get or set the default FBD page settings
        /// </summary>
        public PageSettings FBDPageSettings
        {
            // Returns the stored PageSettings object itself, so changes made by a caller affect
            // every later print.
            get
            {
                return printerSettings;
            }
            set
            {
                printerSettings = value;
                // The page print area, which the page's drawing area and its print pages are made of, is the chosen paper's
                // (Windows' Bounds, the whole paper as turned; Mono's Bounds leaves the margins out).
                pagePrintAreaWidth = value.Landscape ? value.PaperSize.Height : value.PaperSize.Width;
                pagePrintAreaHeight = value.Landscape ? value.PaperSize.Width : value.PaperSize.Height;
            }
        }
      
        #endregion

        /// <summary>
        /// To store the snap to grid flag
        /// </summary>
        private bool isSnapToGrid = true;

        /// <summary>
        /// To read the snap to grid flag 
        /// </summary>
        public bool SnapToGrid
        {
            get
            {
                return isSnapToGrid;
            }
            set
            {
                isSnapToGrid = value;
            }
        }
    }
}
