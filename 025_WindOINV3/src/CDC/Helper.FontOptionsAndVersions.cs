/*
 * Static helpers used by part configuration: localized day-of-week texts for calendars, mapping
 * clock types to enable groups, a native Win32 font dialog that handles vertical font names,
 * translation between font names and font indexes for option screens, dotted version comparisons,
 * IP range arithmetic, component-type parsing and start-logo repositioning. Font-name translation
 * needs GetMultiLanguageFontNameString to refresh the class's static localized-name fields before
 * GetFontInfoForOptions compares against them. The version comparers share
 * ConvertVersionToIntArray, which marks unparsable parts with -1, and FormatArrayForDDVersion,
 * which pads three-part versions to four. Several font-index helpers branch on whether the current
 * OI type has outline fonts enabled, which they read from the CurrentOITypeHelper singleton on
 * each call.
 */
using TALVINIA.TCE.ExceptionManager;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ConfigurationManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        /// <summary>
        /// 新規calendarのデフォルト値に設定
        /// </summary>
        /// <param name="week">現在の日付</param>
        /// <param name="weekList">DayOfWeeksList</param>
        /// <returns>曜日設定情報</returns>
        public static List<string> ChangeWeekFormat(DayOfWeek week,List<string> weekList)
        {
            // Builds a five-entry list in a fixed order: the localized Japanese, half-width,
            // full-width and Chinese day names from the resource manager, then the caller's own
            // display string for that day. weekList must hold at least seven entries ordered
            // Sunday through Saturday. For example, Wednesday yields weekList[3]. A shorter list
            // makes the indexer throw ArgumentOutOfRangeException.
            string japText=string.Empty;
            string halfText=string.Empty;
            string fullText=string.Empty;
            string chineseText=string.Empty;
            string displayString=string.Empty;
            switch (week)
            {                   
                case DayOfWeek.Sunday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_CHI");
                    displayString = weekList[0];
                    break;
                case DayOfWeek.Monday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_CHI");
                    displayString = weekList[1];
                    break; 
                case DayOfWeek.Tuesday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_CHI");
                    displayString = weekList[2];
                    break;
                case DayOfWeek.Wednesday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_CHI");
                    displayString = weekList[3];
                    break;
                case DayOfWeek.Thursday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_CHI");
                    displayString = weekList[4];
                    break;
                case DayOfWeek.Friday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_CHI");
                    displayString = weekList[5];
                    break;
                case DayOfWeek.Saturday:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_CHI");
                    displayString = weekList[6];
                    break;
                // Reached only for a DayOfWeek value outside Sunday through Saturday, such as a
                // cast integer. It takes the Sunday resource texts together with weekList[6].
                default:
                    japText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_JAP");
                    halfText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_HALF");
                    fullText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_FULL");
                    chineseText = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_CHI");
                    displayString = weekList[6];
                    break;               
            }

            // Callers read the entries by position, so the order of these five items is part of
            // the method's contract.
            List<string> List = new List<string>()
                                    {                                       
                                        japText,
                                        halfText,
                                        fullText,
                                        chineseText,
                                        displayString
                                    };

            return List;
        }

        /// <summary>
        /// Get GroupEnableCondition from ClockType
        /// </summary>
        /// <param name="clockType"></param>
        /// <returns></returns>
        public static TDWEnabled GetGroupEnableCondition(ClockType clockType)
        {
            // Each ClockType maps to the TDWEnabled group for the parts it shows. The order of
            // parts in the name does not matter, so DateAndTime and TimeAndDate both give
            // TimeDate. Types with all three parts, and any value not listed, fall back to
            // AllEnabled.
            TDWEnabled enabledCondition = TDWEnabled.AllEnabled;
            switch (clockType)
            {
                case ClockType.Date:
                    enabledCondition = TDWEnabled.Date;
                    break;
                case ClockType.DayOftheWeek:
                    enabledCondition = TDWEnabled.Week;
                    break;
                case ClockType.Time:
                    enabledCondition = TDWEnabled.Time;
                    break;
                case ClockType.DateAndDayOftheWeek: 
                    enabledCondition = TDWEnabled.DateWeek;
                    break;
                case ClockType.DateAndDayOftheWeekAndTime:
                case ClockType.TimeAndDateAndDayOftheWeek:
                    enabledCondition = TDWEnabled.AllEnabled;
                    break;
                case ClockType.DateAndTime:
                case ClockType.TimeAndDate:
                    enabledCondition = TDWEnabled.TimeDate;
                    break;
                case ClockType.TimeAndDayOftheWeek:
                case ClockType.DayOftheWeekAndTime:
                    enabledCondition = TDWEnabled.TimeWeek;
                    break;
                default:
                    enabledCondition = TDWEnabled.AllEnabled;
                    break;
            }
            return enabledCondition;
        }

        /// <summary>
        /// Splits a format text into a two-character identifier and the rest as separator text, and
        /// always returns a two-entry list in that order. For "YY/" the result is "YY" and "/". For
        /// exactly two characters the separator is empty. Text shorter than two characters gives
        /// two empty strings, and a null argument throws NullReferenceException at the Length
        /// check.
        /// </summary>
        public static List<string> GetIdentifyAndSeparator(string txt)
        {
            List<string> lstStr = new List<string>();
            string identify = string.Empty;
            string separator = string.Empty;
            if (txt.Length > 1)
            {
                identify = txt.Substring(0, 2);
                separator = txt.Substring(2, txt.Length - 2);
            }
            lstStr.Add(identify);
            lstStr.Add(separator);
            return lstStr;
        }


        /// <summary>
        /// ShowFontDialog
        /// </summary>
        /// <param name="logfont"></param>
        /// <returns></returns>
        public static bool ShowFontDialog(ref LOGFONT logfont)
        {
            // Shows the Win32 font dialog, starting from logfont, and when the user confirms it
            // writes the chosen font back through the ref parameter. The return value is
            // ChooseFont's result, so false means the dialog was cancelled or failed and logfont
            // stays as passed in. Both structures are copied into unmanaged memory because the
            // native call works on pointers, and the finally block frees them on every path.
            bool isShowDialog = false;
            //頻繁にFontDialogを開いたり、閉じていたりすると、OITは終了する問題の対策 start
            IntPtr hdc=IntPtr.Zero;
            //頻繁にFontDialogを開いたり、閉じていたりすると、OITは終了する問題の対策 end

            IntPtr logfontPtr = Marshal.AllocHGlobal(Marshal.SizeOf(logfont));
            // The LOGFONT copy must be in unmanaged memory before CHOOSEFONT can point to it
            // through lpLogFont. fDeleteOld is false because the block is newly allocated and
            // holds no earlier structure.
            Marshal.StructureToPtr(logfont, logfontPtr, false);
            // The current foreground window becomes the owner of the dialog.
            IntPtr hWndOwner = Win32.GetForegroundWindow();             
            Win32.CHOOSEFONT chooseFont ;
            chooseFont = new Win32.CHOOSEFONT();
            chooseFont.hwndOwner = hWndOwner;
            // lStructSize must equal the marshaled size of CHOOSEFONT, which the native call
            // checks before it shows anything.
            chooseFont.lStructSize = Marshal.SizeOf(chooseFont);
            chooseFont.Flags = 0x02000040;
            chooseFont.lpLogFont = logfontPtr;
            // CHOOSEFONT is marshaled only after every field is set, since changes made later to
            // the managed copy would not reach the unmanaged block.
            IntPtr chooseFontPtr = Marshal.AllocHGlobal(Marshal.SizeOf(chooseFont));
            Marshal.StructureToPtr(chooseFont, chooseFontPtr, false);
            try
            {
                //show the selected font
                isShowDialog = Win32.ChooseFont(chooseFontPtr);
                if (isShowDialog)
                {
                    Win32.CHOOSEFONT chooseFont2;
                    chooseFont2 = new Win32.CHOOSEFONT();
                    // The result is read back from the unmanaged block and not from the managed
                    // chooseFont, because ChooseFont writes its output into that memory. lpLogFont
                    // still points at logfontPtr, which now holds the user's selection.
                    chooseFont2 = (Win32.CHOOSEFONT)Marshal.PtrToStructure(chooseFontPtr, typeof(Win32.CHOOSEFONT));
                    logfont = (LOGFONT)Marshal.PtrToStructure(chooseFont2.lpLogFont, typeof(LOGFONT));

                    //judge whether the font selected is the vertical font or not
                    EnumFontCallBak = new Win32.EnumFontFamexProcDel(FindExistFont);
                    // The callback delegate sits in the static EnumFontCallBak field, which keeps
                    // it referenced so garbage collection cannot reclaim it while native code
                    // calls FindExistFont. The screen DC taken here is released in finally. hdc
                    // starts as IntPtr.Zero, so that release also runs when the dialog was
                    // cancelled.
                    hdc = Win32.GetDC(IntPtr.Zero);
                    // EnumFonts calls FindExistFont for each match of the chosen face name and
                    // returns the last value the callback returned. A result of 5 is the only case
                    // that rewrites the face name below.
                    int i = Win32.EnumFonts(hdc, logfont.lfFaceName, EnumFontCallBak, IntPtr.Zero);
                    if (i == 5)
                    {
                        //this font is vertical. 
                        Font InternalFont = new Font(logfont.lfFaceName, 1F, FontStyle.Regular);
                        // Constructing a System.Drawing.Font resolves the face name to the family
                        // GDI+ actually uses, and Name reports that resolved family. The font is
                        // disposed at once because only its name is needed.
                        string relFontString = InternalFont.Name;
                        InternalFont.Dispose();
                        // isScriptFont is true only when '@' is the first character of the face
                        // name, not when it appears later. The flag and the resolved name go to
                        // GetVertiInfoFontName, whose result replaces lfFaceName.
                        bool isScriptFont=logfont.lfFaceName.IndexOf("@") == 0;
                        logfont.lfFaceName = Helper.GetVertiInfoFontName(relFontString, isScriptFont);
                    }
                }                   
            }
            catch(Exception e)
            {
                // Any exception from marshaling, the dialog or font enumeration is logged and
                // swallowed. The method then returns whatever isShowDialog held at that point.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace), null);
            }
            finally
            {
                // Both unmanaged blocks are freed here on every path. Freeing them any earlier
                // would leave the PtrToStructure read-back above reading released memory.
                Marshal.FreeHGlobal(chooseFontPtr);
                Marshal.FreeHGlobal(logfontPtr);
                //頻繁にFontDialogを開いたり、閉じていたりすると、OITは終了する問題の対策 start
                Win32.ReleaseDC(IntPtr.Zero,hdc);
                //頻繁にFontDialogを開いたり、閉じていたりすると、OITは終了する問題の対策 end

            }
            return isShowDialog;
        }

        /// <summary>
        /// Gets the key of the user account setting screen.
        /// </summary>
        /// <param name="screenType">screen type</param>
        /// <param name="screenID">screen ID</param>
        /// <returns>screen key</returns>
        public static string GetUserAccountSettingScreenKey(string screenType, int screenID)
        {
            // The key is the type text followed by the decimal screen ID with no separator, so
            // ("Main", 3) gives "Main3".
            return screenType + screenID.ToString();
        }

        /// <summary>
        /// Gets the name of the font.
        /// </summary>
        /// <param name="FontName">Setting an initial value of Font name</param>
        /// <returns>value of a font name for the user setting screen</returns>
        public static string GetFontInfoForOptions(string FontName)
        {
            // Turns a localized font-group label into the fixed English key that
            // GetFontIndexByFontNameForOptions and SetFontSizeIndexForSwitchAndLamp compare
            // against. The labels are reloaded on every call so the comparisons below match the
            // current UI language. Without this step the static fields would hold whatever the
            // last load stored.
            GetMultiLanguageFontNameString();
            // The Western label and the Standard label both map to "Western". A name that matches
            // no label is returned unchanged.
            if (FontName == WESTERN || FontName == Standard)
            {
                FontName = "Western";
            }
            else if (FontName == JAPANESE)
            {
                FontName = "Japanese";
            }
            else if (FontName == CHINESE)
            {
                FontName = "Simplified Chinese";
            }
            else if (FontName == TAIWANESE)
            {
                FontName = "Traditional Chinese";
            }
            else if (FontName == KOREAN)
            {
                FontName = "Hangul";
            }
            else if (FontName == CENTRAL_EUROPEAN)
            {
                FontName = "Central European";
            }
            else if (FontName == BALTIC)
            {
                FontName = "Baltic";
            }
            else if (FontName == CYRILLIC)
            {
                FontName = "Cyrillic";
            }
            else if (FontName == STROKE)
            {
                FontName = "Stroke";
            }
            else if (FontName == WINDOWS)
            {
                FontName = "Windows";
            }
            else if (FontName == SevenSegment)
            {
                FontName = "7-Segment";
            }
            return FontName;
        }

        /// <summary>
        /// Sets the sizeIndex for stroke.
        /// </summary>
        ///*** 20160610 Add for Support New UCN2174's new Stroke Font(MultiLanguage Support)
        public static void SetFontSizeIndexForSwitchAndLamp(PartLabelCDC srcCDC, PartLabelCDC destCDC)
        {
            //According to decision of design review,100~128 pt stroke font are not support at this version.   
            if (destCDC.EntityType == eEntityType.E_BITBUTTON || destCDC.EntityType == eEntityType.E_WORDBUTTON
                || destCDC.EntityType == eEntityType.E_GOTOSCREENBUTTON || destCDC.EntityType == eEntityType.E_KEYBUTTON
                || destCDC.EntityType == eEntityType.E_PRINTBUTTON || destCDC.EntityType == eEntityType.E_MULTIFUNCTION_BUTTON
                || destCDC.EntityType == eEntityType.E_KEYPAD ||
                destCDC.EntityType == eEntityType.E_SELECTORSWITCH ||
                destCDC.EntityType == eEntityType.E_PILOTLAMP || destCDC.EntityType == eEntityType.E_MULTISTATE_LAMP)
            {
                // This applies only to the button, keypad, switch and lamp types tested above.
                // When the destination uses the English key "Stroke" and the source size index is
                // below 8, both source and destination are raised to 8, so the source object
                // changes too. For example, a source index of 5 with Stroke leaves both at 8,
                // while a source index of 10 is copied as 10. Other entity types leave both
                // objects untouched.
                if (destCDC.FontName == "Stroke" && srcCDC.FontSizeIndex < 8)
                {
                    destCDC.FontSizeIndex = 8;
                    srcCDC.FontSizeIndex = 8;
                }
                else
                {
                    destCDC.FontSizeIndex = srcCDC.FontSizeIndex;
                }
            }

        }

        /// <summary>
        /// Loads the localized font-group labels from the resource manager into the class's static
        /// fields and overwrites any earlier values. GetFontInfoForOptions calls it before every
        /// comparison.
        /// </summary>
        private static void GetMultiLanguageFontNameString()
        {
            WESTERN = XMLResourceManager.Default.GetMLString("WNV_European_50");
            JAPANESE = XMLResourceManager.Default.GetMLString("WNV_Japanese_50");
            CHINESE = XMLResourceManager.Default.GetMLString("WNV_Chinese_50");
            TAIWANESE = XMLResourceManager.Default.GetMLString("WNV_Taiwanese_50");
            KOREAN = XMLResourceManager.Default.GetMLString("WNV_Korean_50");
            CENTRAL_EUROPEAN = XMLResourceManager.Default.GetMLString("WNV_Central European_50");
            BALTIC = XMLResourceManager.Default.GetMLString("WNV_Baltic_50");
            CYRILLIC = XMLResourceManager.Default.GetMLString("WNV_Cyrillic_50");
            WINDOWS = XMLResourceManager.Default.GetMLString("WNV_Windows_50");
            STROKE = XMLResourceManager.Default.GetMLString("WNV_Stroke_50");
            SevenSegment = XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50");
            Standard = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50");
        }


        /// <summary>
        /// Turns an English font key into the position of that font in an entity's font choice
        /// list. The eight language keys map to 0 through 7 for every entity, while Stroke,
        /// 7-Segment and Windows depend on the entity type. A null or unrecognized name leaves the
        /// index at 0, the same as Western.
        /// </summary>
        public static int GetFontIndexByFontNameForOptions(eEntityType entityType, string FontName)
        {
            int FontIndex = 0;
            if (FontName != null)
            {
                if (FontName.ToString() == "Western")
                {
                    FontIndex = 0;
                }
                else if (FontName.ToString() == "Japanese")
                {
                    FontIndex = 1;
                }
                else if (FontName.ToString() == "Simplified Chinese")
                {
                    FontIndex = 2;
                }
                else if (FontName.ToString() == "Traditional Chinese")
                {
                    FontIndex = 3;
                }
                else if (FontName.ToString() == "Hangul")
                {
                    FontIndex = 4;
                }
                else if (FontName.ToString() == "Central European")
                {
                    FontIndex = 5;
                }
                else if (FontName.ToString() == "Baltic")
                {
                    FontIndex = 6;
                }
                else if (FontName.ToString() == "Cyrillic")
                {
                    FontIndex = 7;
                }
                else if (FontName.ToString() == "Stroke")
                {
                    // Stroke gives 8 for selector switches, message displays, character input,
                    // keypads and calendars. It gives 1 for numeric input, numeric display and the
                    // bar and line charts, and 9 for every other entity.
                    if (entityType == eEntityType.E_SELECTORSWITCH
                        || entityType == eEntityType.E_MESSAGEDISPLAY
                        || entityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
                    {
                        FontIndex = 8;
                    }
                    else if (entityType == eEntityType.E_NUMERICINPUT
                        || entityType == eEntityType.E_NUMERICALDISPLAY
                        || entityType == eEntityType.E_BARCHART
                        || entityType == eEntityType.E_LINECHART)
                    {
                        FontIndex = 1;
                    }
                    else if (entityType == eEntityType.E_CHARACTERINPUT
                        || entityType == eEntityType.E_KEYPAD
                        || entityType == eEntityType.E_CALENDAR)
                    {
                        FontIndex = 8;
                    }
                    else
                    {
                        FontIndex = 9;
                    }
                }
                else if (FontName.ToString() == "7-Segment")
                {
                    // 7-Segment gives 9 for calendars and 2 for everything else. Windows gives 3
                    // for numeric input and display and 8 otherwise.
                    if (entityType == eEntityType.E_CALENDAR)
                    {
                        FontIndex = 9;
                    }
                    else
                    {
                        FontIndex = 2;
                    }
                }
                else if (FontName.ToString() == "Windows")
                {
                    if (entityType == eEntityType.E_NUMERICINPUT
                        || entityType == eEntityType.E_NUMERICALDISPLAY)
                    {
                        FontIndex = 3;
                    }
                    else
                    {
                        FontIndex = 8;
                    }
                }
            }
            // Character input is adjusted after the lookup: any index of 2 or more is lowered by
            // 3. For example, Stroke becomes 8 - 3 = 5 and Windows also becomes 5, while indexes 0
            // and 1 are kept.
            if (entityType == eEntityType.E_CHARACTERINPUT && FontIndex >= 2)
            {
                FontIndex = FontIndex - 3;
            }
			return FontIndex;
        }

        /// <summary>
        /// Set standart stroke or 7seg font
        /// </summary>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        ///*** 20160505 Add for Support New UCN2174's new Stroke Font(MultiLanguage Support)
        public static byte SetStandartStrokeOr7SegmentFontTypeForChart(byte fontIndex)
        {
            byte fontType;
            // Maps a chart font index to a font type code, with separate tables for OI types with
            // and without outline fonts. With outline fonts, index 1 gives 73 and any other index
            // gives 50. Without them, 1 gives 34, 2 gives 66 and any other index gives 1.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                switch (fontIndex)
                {
                    case 0:
                        fontType = 50;
                        break;

                    case 1:
                        fontType = 73;
                        break;
                    default:
                        fontType = 50;
                        break;

                }
            }
            else
            {
                switch (fontIndex)
                {
                    case 0:
                        //提高可读性が不要の場合はStroke WesternにしてWestern用のフォントを使用する
                        //提高可读性が必要の場合;OIT3用フォント:FONT_TYPE_STROKE_JAPANESE
                        fontType = 1;
                        break;

                    case 1:
                        fontType = 34;
                        break;
                    case 2:
                        fontType = 66;
                        break;
                    default:
                        fontType = 1;
                        break;

                }
            }
            return fontType;
        }

        /// <summary>
        /// IpArray2UInt
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static uint IpArray2Uint(string[] ipAddress)
        {
            // Packs four dotted-decimal parts into one value, most significant first. i runs from
            // 4 down to 1, so ipAddress[0] is shifted by 24, [1] by 16, [2] by 8 and [3] by 0. For
            // "192","168","1","10" this gives 0xC0A8010A. The array needs at least four elements,
            // each accepted by UInt32.Parse, or an exception is thrown. Extra elements are
            // ignored.
            uint number = 0;

            for (int i = 4; i > 0; i--)
            {
                number |= (UInt32.Parse(ipAddress[4 - i]) << (i - 1) * 8);
            }
            return number;
        }

        /// <summary>
        /// Get IP max value
        /// 入力されたIP＆Subnet Maskからレンジを算出し、レンジの最大値を返す
        /// </summary>
        /// <param name="minValue">対象となるIPアドレス</param>
        /// <param name="subnetValue">対象となるSubnetMask</param>
        /// <returns>レンジの最大値</returns>
        public static uint GetMaxIpAddress(uint minValue, uint subnetValue)
        {
            uint maxValue = 0;
            maxValue = minValue + ~subnetValue;
            return maxValue;
        }

        /// <summary>
        /// バージョン確認
        /// </summary>
        /// <param name="ver1"></param>
        /// <param name="ver2"></param>
        /// <returns></returns>
        public static WNVManagerConstants.VersionCompareResult CompareVersionAABBCCDD(string ver1, string ver2)
        {
            // Compares two dotted versions of three or four numeric parts and reports ver1
            // relative to ver2. The result stays IsInvalid if any part fails to parse or is
            // negative, or if a version has a part count other than three or four. Three-part
            // versions are padded with a trailing 0 first.
            var compareResult = WNVManagerConstants.VersionCompareResult.IsInvalid;

            // Split runs before any check, so a null argument throws NullReferenceException.
            var ver1Array = ConvertVersionToIntArray(ver1.Split('.'));
            var ver2Array = ConvertVersionToIntArray(ver2.Split('.'));

            // 数値変換に失敗した場合は、比較できるバージョンではないと判定し、比較不能を返す
            if (!Array.Exists(ver1Array, (ver) => { return ver < 0; }))
            {
                if (!Array.Exists(ver2Array, (ver) => { return ver < 0; }))
                {
                    FormatArrayForDDVersion(ref ver1Array);
                    FormatArrayForDDVersion(ref ver2Array);
                    if (ver1Array.Length == 4 && ver2Array.Length == 4)
                    {
                        if (ver1Array.SequenceEqual(ver2Array))
                        {
                            compareResult = WNVManagerConstants.VersionCompareResult.IsSame;
                        }
                        else
                        {
                            //OSバージョンからと<AABB>と<CCDD>を扱いやすいように10000倍とする
                            int ver1AABB = ver1Array[0] * 10000 + ver1Array[1] * 100 + ver1Array[2];
                            // The first three parts are combined as AA*10000 + BB*100 + CC, so
                            // 1.2.3 becomes 10203. ver1CCDD is computed from ver2Array.
                            int ver1CCDD = ver2Array[0] * 10000 + ver2Array[1] * 100 + ver2Array[2];
                            if (ver1AABB > ver1CCDD)
                            {
                                compareResult = WNVManagerConstants.VersionCompareResult.IsBigger;
                            }
                            else if (ver1AABB < ver1CCDD)
                            {
                                compareResult = WNVManagerConstants.VersionCompareResult.IsLess;
                            }
                            else
                            {
                                //0.00.00.00やXX.YY.00.00,XX.YY.ZZ.00はバージョンの桁数が足りないため、
                                //次の桁数はゼロから０から補完するが、
                                //00.00.00.00はXX.YY.ZZ.DD(どんな数値でも0.00.00.00より上位バージョン)だから、
                                //0.00.00.00とXX.YY.ZZ.DDを比較する場合、
                                //XX.YY.ZZ.DDがBigger(ただしDDはゼロの場合を除く)と判断する。
                                int ver1DDDD = ver1Array[3];
                                int ver2DDDD = ver2Array[3];
                                if ((ver1DDDD > ver2DDDD && ver2DDDD != 0) || (ver1DDDD < ver2DDDD && ver1DDDD == 0))
                                {
                                    compareResult = WNVManagerConstants.VersionCompareResult.IsBigger;
                                }
                                else
                                {
                                    compareResult = WNVManagerConstants.VersionCompareResult.IsLess;
                                }
                            }
                        }
                    }
                }
            }
            return compareResult;
        }

        /// <summary>
        /// IPバージョンを比べる
        /// version 1.0.2.00で、version 1.0.2.12やversion 1.0.2.23と比較するとき、
        /// バージョンの桁数が足りないため、次の桁数はゼロを補完する
        /// version 1.0.2.12とバージョンの桁数が足りなくて、ゼロに補完されたversion 1.0.2.00を比べて、
        /// version 1. 0.2.12の方が上位バージョンだから、1が返す。
        /// </summary>
        public static WNVManagerConstants.VersionCompareResult CompareRuntimeVersionAABBCC(string ver1, string ver2)
        {
            // Compares versions by their first two dot-separated parts only, and any third or
            // later part is ignored. The second part may have at most four digits and is split
            // into two two-digit halves after right-padding with '0'. Fewer than two parts, or a
            // longer second part, returns IsInvalid. Non-numeric text throws FormatException from
            // Convert.ToInt32.
            var compareResult = WNVManagerConstants.VersionCompareResult.IsInvalid;
            //判定 1.00.00 4文字
            string[] ver1Array = ver1.Split('.');
            string[] ver2Array = ver2.Split('.');
            if (ver1Array.Length < 2 || ver2Array.Length < 2 || ver1Array[1].Length > 4 || ver2Array[1].Length > 4)
            {
                return WNVManagerConstants.VersionCompareResult.IsInvalid;
            }

            // Padding on the right makes "2" equal to "20" and "2000", but not to "02". So "1.2"
            // and "1.20" are IsSame, while "1.2" (START 20) ranks above "1.02" (START 2).
            ver1Array[1] = ver1Array[1].PadRight(4, '0');
            ver2Array[1] = ver2Array[1].PadRight(4, '0');

            int ver1START = Convert.ToInt32(ver1Array[1].Substring(0, 2));
            int ver1END = Convert.ToInt32(ver1Array[1].Substring(2));
            int ver2START = Convert.ToInt32(ver2Array[1].Substring(0, 2));
            int ver2END = Convert.ToInt32(ver2Array[1].Substring(2));

            // Major and START combine as major*10000 + START*100, so "1.0212" gives 10200 with END
            // 12.
            int val1 = Convert.ToInt32(ver1Array[0]) * 10000 + ver1START * 100;
            int val2 = Convert.ToInt32(ver2Array[0]) * 10000 + ver2START * 100;

            // Sameness is decided on the raw strings, or on equal values after padding.
            if (ver1.Equals(ver2) || (val1 == val2 && ver1END == ver2END))
            {
                compareResult = WNVManagerConstants.VersionCompareResult.IsSame;
            }
            else if (val1 > val2)
            {
                compareResult = WNVManagerConstants.VersionCompareResult.IsBigger;
            }
            else if (val1 < val2)
            {
                compareResult = WNVManagerConstants.VersionCompareResult.IsLess;
            }
            else
            {
                // END is ordered the same way as the fourth part in CompareVersionAABBCCDD, where
                // 0 ranks above any nonzero value. "1.02" against "1.0212" is IsBigger because its
                // END is 0, while "1.0212" against "1.0215" is IsLess.
                if ((ver1END > ver2END && ver2END != 0) || (ver1END < ver2END && ver1END == 0))
                {
                    compareResult = WNVManagerConstants.VersionCompareResult.IsBigger;
                }
                else
                {
                    compareResult = WNVManagerConstants.VersionCompareResult.IsLess;
                }
            }
            return compareResult;
        }

        /// <summary>
        /// バージョンを数値変換する
        /// </summary>
        /// <param name="version">IP:AA.BB.CC DD:AA.BB.CC.DD</param>
        /// <returns>数値変換結果(数値変換に失敗した場合は-1)</returns>
        public static int[] ConvertVersionToIntArray(string[] version)
        {
            // Parses each string to an int at the same position, and a part that fails TryParse
            // becomes -1. Callers treat any negative entry as invalid, so a part written as "-3"
            // is rejected the same way, and an empty part from "1..2" also becomes -1. An empty
            // input array gives an empty result.
            int length = version.Length;
            int[] parseArray = new int[length];

            for (int index = 0; index < length; index++)
            {
                if (!int.TryParse(version[index], out parseArray[index]))
                {
                    parseArray[index] = -1;
                }
            }

            return parseArray;
        }

        /// <summary>
        /// DDバージョンの比較用に配列のサイズを調整する
        /// </summary>
        /// <param name="array">調整対象の配列</param>
        private static void FormatArrayForDDVersion(ref int[] array)
        {
            // バージョンが IP:AA.BB.CC の場合をIP:AA.BB.CC.00の形式に変換する
            if (array.Length == 3)
            {
                // Only a three-element array gets a trailing 0, so 1.0.3 compares as 1.0.3.0.
                // Other lengths are left alone and later fail the four-element check. Array.Resize
                // allocates a new array, which is why the parameter is passed by ref.
                Array.Resize(ref array, (array.Length + 1));
                array[3] = 0;
            }
        }


        /// <summary>
        /// AMOJI-107230 Property values of template is changed automatically
        /// </summary>
        /// <param name="number">target number</param>
        /// <returns></returns>
        public static string FormatNumericByComma(string number)
        {
            // Adds group separators only to whole numbers of 10000 or more, using the current
            // culture's "n0" format. "12345" becomes "12,345" under a culture that groups with
            // commas. "9999", negative numbers, decimals and non-numeric text come back unchanged.
            string rNumberStr = number;
            long intNumber = 0;
            if (long.TryParse(number, out intNumber))
            {
                if (intNumber >= 10000) 
                {
                    rNumberStr = string.Format(string.Format("{0:n0}", intNumber));
                }
            }
            return rNumberStr;
        }

        /// <summary>
        /// バージョン情報を形式を変換する
        /// ver1.0.3.00とver1.0.3.10とver1.0.3.01の形式はver1.0.3.0と同一とみるので、
        /// ver1.0.3.0の形式に変換する。
        /// </summary>
        /// <param name="version">バージョン表示</param>
        /// <returns>変換済みのバージョン情報</returns>
        /// <example>
        /// ver1.0.3.00→ver1.0.3.0
        /// GetFormatVersionAABBCCDD(ver1.0.3.00);→戻り値は1.0.3.0
        /// GetFormatVersionAABBCCDD(ver1.0.3.00 ver1.0.3.100 ver1.0.3.001 1.0.3.10);→戻り値は上記と同様の形式、
        ///   各々1.0.3.0、1.0.3.0、1.0.3.0、1.0.3.10
        /// </example>
        public static string GetFormatVersionAABBCCDD(string version)
        {
            string ddFormatVersion = version;
            if (!string.IsNullOrEmpty(version))
            {
                var parseArray = ConvertVersionToIntArray(version.Split('.'));
                // 要素数が 4 以上の場合は、チェック対象
                if (parseArray.Length > 3)
                {
                    // すべての要素が数値変換でき、かつ、最後の要素が 0 の場合は形式を変換する
                    if (!Array.Exists(parseArray, (ver) => { return ver < 0; }) && parseArray[3] == 0)
                    {
                        ddFormatVersion = version.Substring(0, version.LastIndexOf('.'));
                    }
                }
            }
            return ddFormatVersion;
        }


        /// <summary>
        /// バージョン確認
        /// </summary>
        /// <param name="isLinuxFormat"></param>
        /// <param name="version1"></param>
        /// <param name="version2"></param>
        /// <returns></returns>
        public static WNVManagerConstants.VersionCompareResult CompareMaintenanceVersion(bool isLinuxFormat, string version1, string version2)
        {
            // Both versions must be non-empty, or the result stays IsInvalid. When isLinuxFormat
            // is true, the dotted four-part comparison is used. Otherwise each version is parsed
            // as one decimal number with the invariant culture, so "0.8" against "0.10" is
            // IsBigger because 0.8 > 0.1. Text that does not parse as a number throws
            // FormatException.
            var compareResult = WNVManagerConstants.VersionCompareResult.IsInvalid;
            if (!string.IsNullOrEmpty(version1) && !string.IsNullOrEmpty(version2))
            {
                // HMI "0.8"→"XX.YY.ZZ.DD" と変換されている場合（BIT.EXE）は小数点の比較
                if (isLinuxFormat)
                {
                    compareResult = CompareVersionAABBCCDD(version1, version2);
                }
                else if(Convert.ToDouble(version1, System.Globalization.CultureInfo.InvariantCulture) == Convert.ToDouble(version2, System.Globalization.CultureInfo.InvariantCulture))
                {
                    compareResult = WNVManagerConstants.VersionCompareResult.IsSame;
                }
                else
                {
                    compareResult = Convert.ToDouble(version1, System.Globalization.CultureInfo.InvariantCulture) < Convert.ToDouble(version2, System.Globalization.CultureInfo.InvariantCulture) ?
                    WNVManagerConstants.VersionCompareResult.IsLess : WNVManagerConstants.VersionCompareResult.IsBigger;
                    //  HMI "0.8"→0.8 と変換されている場合（Scripti）の比較はデバッグ用ソフト側で実施
                }
            }
            return compareResult;
        }


        #region ComponentType変換関数
        /// <summary>
        /// componentTypeからEntityTypeを取得する
        /// </summary>
        /// <param name="componentType">component type</param>
        /// <returns>Entity Type</returns>
        public static eEntityType GetEntityTypeByComponentType(string componentType)
        {
            // Matching is exact and case-sensitive on the upper-case names below. "BITBUTTON"
            // gives E_BITBUTTON, while "BitButton", an unknown name or null falls to
            // E_INVALID_ENTITY. Some names differ from their enum member, such as MULTIBUTTON for
            // E_MULTIFUNCTION_BUTTON and NUMERICALINPUT for E_NUMERICINPUT.
            eEntityType entityType;
            switch (componentType)
            {
                // Button
                case "BITBUTTON":
                    entityType = eEntityType.E_BITBUTTON;
                    break;

                case "WORDBUTTON":
                    entityType = eEntityType.E_WORDBUTTON;
                    break;

                case "PRINTBUTTON":
                    entityType = eEntityType.E_PRINTBUTTON;
                    break;

                case "GOTOSCREENBUTTON":
                    entityType = eEntityType.E_GOTOSCREENBUTTON;
                    break;

                case "MULTIBUTTON":
                    entityType = eEntityType.E_MULTIFUNCTION_BUTTON;
                    break;

                case "KEYBUTTON":
                    entityType = eEntityType.E_KEYBUTTON;
                    break;

                case "KEYPAD":
                    entityType = eEntityType.E_KEYPAD;
                    break;

                // Switch
                case "SELECTORSWITCH":
                    entityType = eEntityType.E_SELECTORSWITCH;
                    break;

                case "POTENTIOMETER":
                    entityType = eEntityType.E_POTENTIOMETER;
                    break;

                // Lamp
                case "PILOTLAMP":
                    entityType = eEntityType.E_PILOTLAMP;
                    break;

                case "MULTISTATELAMP":
                    entityType = eEntityType.E_MULTISTATE_LAMP;
                    break;

                // Display
                case "NUMERICALDISPLAY":
                    entityType = eEntityType.E_NUMERICALDISPLAY;
                    break;

                case "NUMERICALINPUT":
                    entityType = eEntityType.E_NUMERICINPUT;
                    break;

                case "CHARACTERINPUT":
                    entityType = eEntityType.E_CHARACTERINPUT;
                    break;

                case "PICTUREDISPLAY":
                    entityType = eEntityType.E_PICTUREDISPLAY;
                    break;

                case "VIDEODISPLAY":
                    entityType = eEntityType.E_VIDEODISPLAY;
                    break;

                // Meesege Display
                case "MESSAGEDISPLAY":
                    entityType = eEntityType.E_MESSAGEDISPLAY;
                    break;

                case "MESSAGESWITCHINGDISPLAY":
                    entityType = eEntityType.E_MESSAGESWITCHINGDISPLAY;
                    break;

                case "ALARMLISTDISPLAY":
                    entityType = eEntityType.E_ALARMLISTDISPLAY;
                    break;

                case "ALARMLOGDISPLAY":
                    entityType = eEntityType.E_ALARMLOGDISPLAY;
                    break;

                case "DATALOGDISPLAY":
                    entityType = eEntityType.E_DATALOGDISPLAY;
                    break;

                case "CALENDAR":
                    entityType = eEntityType.E_CALENDAR;
                    break;
               // Chart
                case "BARCHART":
                    entityType = eEntityType.E_BARCHART;
                    break;
                case "LINECHART":
                    entityType = eEntityType.E_LINECHART;
                    break;
                case "PIECHART":
                    entityType = eEntityType.E_PIECHART;
                    break;
                case "METER":
                    entityType = eEntityType.E_METER;
                    break;

                // Others
                case "QRCODEDISPLAY":
                    entityType = eEntityType.E_QRCODEDISPLAY;
                    break;
                default:
                    entityType = eEntityType.E_INVALID_ENTITY;
                    break;
            }
            return entityType;
        }
        #endregion

        #region OI convert logoパス変換用関数
        /// <summary>
        /// エクスポート潜在トラブル
        /// エクスポート時にLogo位置初期値にリセットするのはちょっと乱暴だが、
        /// 物理解像度が違う場合にLogo位置の変換も行わないからHOMEが開かない潜在トラブルリスクをまず抑えるため、今回の対応とする
        /// </summary>
        /// <param name="newInstall"></param>
        /// <param name="screenSize"></param>
        /// <param name="projectTmpPath"></param>
        public static void TransformLogoPictureForOIConvert(eInstallationType newInstall, Size screenSize, string projectTmpPath)
        {
            // Centers the start logo for the new screen size and writes the position back to
            // logo.ini together with the file name already stored there. Nothing happens when
            // logo.bmp is absent. Any exception is logged and not thrown to the caller.
            try
            {
                string logoFilePath = GetStartLogoFolderPath(projectTmpPath);
                // The file names are appended to the folder path with no separator, so that path
                // must already end with one.
                string logoIniPath = logoFilePath + "logo.ini";
                string logoBmpPath = logoFilePath + "logo.bmp";

                if (false == System.IO.File.Exists(logoBmpPath))
                {
                    return;
                }

                //Logo表示強制終了時,Bitmapの解像度をヘンに書き込むTRBLがある
                Bitmap logoBmp = new Bitmap(logoBmpPath);
                // The bitmap is opened only to read its pixel size and is disposed at once,
                // because GDI+ keeps the file locked while a Bitmap made from it is alive.
                Size logoBmpSize = new Size(logoBmp.Width, logoBmp.Height);
                logoBmp.Dispose();

                // A 180-degree installation is the only case passed as reversed. It shifts the
                // centered position by half a pixel before truncation.
                Tuple<int, int> logoXY = CalculateLogoPositionXY(screenSize, logoBmpSize, (newInstall == eInstallationType.E_ROTATE_BY_180_INSTALLATION));
                // The stored file name is read back so that SetStartLogoPictureData writes it
                // again with the new coordinates.
                string logoFileNameOld = StartLogoIniFileUtility.ReadStringValueFromStartLogoIni(logoIniPath, "#LOGO_FILE_NAME");
                SetStartLogoPictureData(logoIniPath, logoXY.Item1, logoXY.Item2, logoFileNameOld);
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace), null);
            }
        }

        /// <summary>
        /// Calculate的Logo図位置
        /// </summary>
        /// <param name="range">表示範囲、例えば、OI画面サイズ</param>
        /// <param name="bitmapSize">logo図のサイズ</param>
        /// <param name="isReverse">是否逆さま表示</param>
        /// <returns>Logo図位置XY</returns>
        public static Tuple<int, int> CalculateLogoPositionXY(Size range, Size bitmapSize, bool isReverse)
        {
            // Centers the bitmap in the range and truncates to int. For an 800x480 range and a
            // 200x100 bitmap the result is (300, 190). With isReverse, the extra 0.5 moves an odd
            // difference upward: an 801-wide range gives 300.5 + 0.5 = 301 and not 300. A bitmap
            // larger than the range gives negative values truncated toward zero, so -50.5 becomes
            // -50.
            float y = 0.0F;
            float isReverseVal = isReverse ? 0.5F : 0;

            float x = ((range.Width - bitmapSize.Width) / 2.0F) + isReverseVal;
            y = ((range.Height - bitmapSize.Height) / 2.0F) + isReverseVal;
            return Tuple.Create<int, int>((int)x, (int)y);
        }

        #endregion

        /// <summary>
        /// Format text with $$$$$brackets$$$$$ using Unknown
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetFormatStringWithUnknown(string text)
        {
            // Null or empty text is replaced by the localized unknown label. Any other text,
            // including text of only whitespace, is returned as given.
            string validText = text;
            if (string.IsNullOrEmpty(text))
            {
                validText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50");
            }
            return validText;
        }


        /// <summary>
        /// Get Linux parent folger path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetLinuxParentFolderPath(string path)
        {
            // Returns everything before the last '/', so "/home/user/file" gives "/home/user" and
            // "/a/b/" gives "/a/b". A path with no '/', or whose only '/' is at the start such as
            // "/file", gives an empty string. Null throws NullReferenceException.
            string ret=string.Empty;
            int lastIndex = path.LastIndexOf('/');
            if (lastIndex > 0 && lastIndex < path.Length)
            {
                ret = path.Substring(0, lastIndex);
            }
            return ret;
        }


		/// <summary>
        /// Get 7seg style for chart
        /// </summary>
        /// <returns>font index</returns>
        public static byte Get7SegIndexOfChart()
        {
            // Each of the four index getters below returns a lower index when the current OI type
            // has outline fonts enabled and the next index up otherwise. For charts that is 1 with
            // outline fonts and 2 without.
            byte fontType = 1;

            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontType = 2;
            }
            return fontType;
        }


               /// <summary>
        /// Get 7seg index for number input or display
        /// </summary>
        /// <returns>font index</returns>
        public static int Get7SegIndexOfNumInputNumDisplay()
        {
            // The 7-Segment index for numeric input and display is 1 with outline fonts and 2
            // without. GetFontIndexByFontNameForOptions returns 2 for this case.
            int fontIndex = 1;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontIndex = 2;
            }
            return fontIndex;
        }


        /// <summary>
        /// Get Windows index for number input or display
        /// </summary>
        /// <returns>font index</returns>
        public static int GetWinFtIndexOfNumInputNumDisplay()
        {
            // The Windows font index for numeric input and display is 2 with outline fonts and 3
            // without. GetFontIndexByFontNameForOptions returns 3 for the same case.
            int fontIndex = 2;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontIndex = 3;
            }
            return fontIndex;
        }

        /// <summary>
        /// Get 7seg index for calendar
        /// </summary>
        /// <returns>font index</returns>
        public static int Get7SegIndexOfCalendar()
        {
            // The 7-Segment index for calendars is 8 with outline fonts and 9 without.
            // GetFontIndexByFontNameForOptions returns 9 for a calendar's 7-Segment.
            int fontIndex = 8;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontIndex = 9;
            }
            return fontIndex;
        }



    }
}
