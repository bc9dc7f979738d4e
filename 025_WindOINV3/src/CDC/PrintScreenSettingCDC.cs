/*
 * Carries the settings for printing screens as plain properties: a check state per printable item,
 * the caption text for each column and label, the ON and OFF image text and the list of screens to
 * print. No property checks or derives anything, and only the list is created by the constructor.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common.CDC;

namespace WindOINV3.CDC
{
    /// <summary>
    /// What the screen section of a print holds: the checks chosen in the print settings, the
    /// captions of its columns and labels, and the screens to print.
    /// </summary>
    [Serializable]
    public class PrintScreenSettingCDC
    {
        public eCurrentMode CurrentMode { get; set; }
        public eCheckState ChkObjectList { get; set; }
        public eCheckState ChkName { get; set; }
        public eCheckState ChkType { get; set; }
        public eCheckState ChkDeviceAddress { get; set; }
        public eCheckState ChkText { get; set; }
        public eCheckState ChkTextID { get; set; }
        public eCheckState ChkTypeCondition { get; set; }
        public eCheckState ChkTypeConditionVisible { get; set; }
        /// <summary>
        /// Captions start as null, not empty text, so a reader must allow for null until they are
        /// set.
        /// </summary>
        public string ColNo { get; set; }
        public string ColName { get; set; }
        public string ColType { get; set; }
        public string ColDeviceAddress { get; set; }
        public string ColText { get; set; }
        public string ColTextID { get; set; }
        public string ColTriggerType { get; set; }
        public string ColTriggerCondition { get; set; }
        public string ColTriggerTypeVisible { get; set; }
        public string ColTriggerConditionVisible { get; set; }
        public string LblScreen { get; set; }
        public string LblScreenNo { get; set; }
        public string LblScreenNumber { get; set; }
        public string LblScreenTitle { get; set; }
        public string LblScreenType { get; set; }
        public string LblObjectList { get; set; }
        public string LblOverlayScreens { get; set; }
        public string LblcoordinateX { get; set; }
        public string LblcoordinateY { get; set; }
        public string ONImage { get; set; }
        public string OFFImage { get; set; }
        public List<PrintScreenCDC> PrintScreenCDC { get; set; }

        public PrintScreenSettingCDC()
        {
            // The list starts empty; every check state and CurrentMode keep their enum's default
            // value.
            PrintScreenCDC = new List<PrintScreenCDC>();
        }
    }
}
