using System;
using System.Collections.Generic;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// One screen of the print settings: the check that selects it for printing, its number, title
    /// and type, the images of its ON and OFF states, its overlay screens and its object list.
    /// </summary>
    [Serializable]
    public class PrintScreenCDC
    {
        public bool ChkScreen { get; set; }
        public int Number { get; set; }
        public string Title { get; set; }
        public string ScreenType { get; set; }
        public string TypeForPrint { get; set; }
        public bool FadeInEffect { get; set; }
        public bool CloseOnChangingBaseScreen { get; set; }
        public string LblOpenWithFade { get; set; }
        public string LblCloseOnChangingScreen { get; set; }
        public string OnPath { get; set; }
        public string OffPath { get; set; }
        public List<PrintOverlayScreens> OverlayScreens { get; set; }
        public List<PrintObjectListCDC> PrintObjectList { get; set; }

        public PrintScreenCDC()
        {
            Title = string.Empty;
            ScreenType = string.Empty;
            TypeForPrint = string.Empty;
            OnPath = string.Empty;
            OffPath = string.Empty;
            OverlayScreens = new List<PrintOverlayScreens>();
            PrintObjectList = new List<PrintObjectListCDC>();
        }

        /// <summary>
        /// Copies the screen's values; the lists are new lists holding the same entries.
        /// </summary>
        public PrintScreenCDC(PrintScreenCDC a_PrintScreenCDC)
        {
            ChkScreen = a_PrintScreenCDC.ChkScreen;
            Number = a_PrintScreenCDC.Number;
            Title = a_PrintScreenCDC.Title;
            ScreenType = a_PrintScreenCDC.ScreenType;
            TypeForPrint = a_PrintScreenCDC.TypeForPrint;
            FadeInEffect = a_PrintScreenCDC.FadeInEffect;
            CloseOnChangingBaseScreen = a_PrintScreenCDC.CloseOnChangingBaseScreen;
            LblOpenWithFade = a_PrintScreenCDC.LblOpenWithFade;
            LblCloseOnChangingScreen = a_PrintScreenCDC.LblCloseOnChangingScreen;
            OnPath = a_PrintScreenCDC.OnPath;
            OffPath = a_PrintScreenCDC.OffPath;
            OverlayScreens = new List<PrintOverlayScreens>(a_PrintScreenCDC.OverlayScreens);
            PrintObjectList = new List<PrintObjectListCDC>(a_PrintScreenCDC.PrintObjectList);
        }
    }

    /// <summary>
    /// One overlay screen of a printed screen, as the screen's overlay list holds it.
    /// </summary>
    [Serializable]
    public class PrintOverlayScreens
    {
        public int OverlayScreenChkBoxNo { get; set; }
        public int ScreenNo { get; set; }
        public int CoordinateX { get; set; }
        public int CoordinateY { get; set; }
        public bool IsChecked { get; set; }
    }
}
