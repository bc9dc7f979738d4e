/*
 * Maps font-type bytes to list positions and back for each kind of screen object, and converts
 * strings, hex text and numbers to bytes using encodings chosen by language. It also rotates
 * points, prepares polygon data, builds install and public paths, checks display authority and
 * loads bitmaps with a cache during project loading. Most font methods choose between an outline
 * list and a bitmap list by asking
 * MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(), so their result
 * depends on the current OI type at the moment of the call. All state is static: outside code
 * assigns the delegate hooks, events and properties, and the methods here read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;
using System.Configuration;
using System.Resources;
using System.Globalization;


using TCE;
using WindLDR;



using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using MultiOIType = WindOINV3.Common.MultiOIType;
using BitOperations = WindOINV3.Common.BitOperations;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

using WindOINV3.CDC;

using WindOINV3;
using WindOINV3.Global;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Enums;



namespace WindOINV3.CDC
{
	public static partial class Helper
	{
        /// <summary>
        /// Display names returned by GetFontNameByFontType; a bitmap type and its outline
        /// counterpart get the same name, and any unrecognised type also gets WESTERN.
        /// </summary>
        private static string WESTERN = "Western";

        private static string JAPANESE = "Japanese";

        private static string CHINESE = "Simplified Chinese";

        private static string TAIWANESE = "Traditional Chinese";

        private static string KOREAN = "Hangul";

        /// <summary>
        /// CENTRAL_EUROPEAN and BALTIC are returned for both the bitmap and the outline variant of
        /// their family.
        /// </summary>
        private static string CENTRAL_EUROPEAN = "Central European";
        private static string BALTIC = "Baltic";

        private static string CYRILLIC = "Cyrillic";

        /// <summary>
        /// WINDOWS and STROKE have no outline counterpart, so GetFontNameByFontType returns them
        /// for a single constant each.
        /// </summary>
        private static string WINDOWS = "Windows";

        private static string STROKE = "Stroke";

        /// <summary>
        /// Returned for both FONT_7SEGMENT_TYPE and OUTLINEFONT_SEVENSEG_TYPE.
        /// </summary>
        private static string SevenSegment = "7-Segment";

        private static string Standard = "Standard";

        /// <summary>
        /// Public static delegate hooks that outside code assigns; the helpers here call them
        /// directly, so an unassigned hook throws NullReferenceException when invoked.
        /// </summary>
        public static Helper.GetCurrentOIModel getCurrentOIModel;
        public static Helper.GetCurrentOIType getCurrentOIType;
        public static Helper.GetProcessCommandkey getProcessCommandKey;

        /// <summary>
        /// GetDisplayAuthorityForComponant calls getSelectedUser with no null check, once before
        /// its loop and again for each user entry, so it must be assigned before that method runs.
        /// </summary>
        public static Helper.GetSelectedUser getSelectedUser;
        /// <summary>
        /// A plain public delegate field rather than an event, so any code holding Helper can
        /// replace the whole handler list or invoke it.
        /// </summary>
        public static CancelEventHandler HelpBtnClicked;
		/// <summary>
		/// Backing store for GlobalMessageBrowserCDC; being static, one instance is shared by every
		/// caller in the process.
		/// </summary>
		private static MessageBrowserCDC globalMessageBrowserCDC;
        public static Helper.GetTemporaryFolderPath getTemporaryFolderPath;
		/// <summary>
		/// Backing store for CurrentPartLibMessageBrowserCDC, kept apart from the global browser so
		/// the two can be set independently.
		/// </summary>
		private static MessageBrowserCDC currentPartLibMessageBrowserCDC;


		public static Helper.RefereshTriggerCondition refereshTriggerCondition;
       

        /// <summary>
        /// Win32 GetACP returns the identifier of the active ANSI code page of the system, as a
        /// 32-bit integer.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetACP")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetACP();

        /// <summary>
        /// Win32 keybd_event synthesises a keystroke; it is declared private, so only members of
        /// Helper can call it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern uint keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        /// <summary>
        /// Further hooks assigned from outside; none of them is invoked by the methods below, which
        /// leaves their calling rules to the code that uses them.
        /// </summary>
        public static Helper.ValidateAndRemoveDeviceAddress CheckAndRemoveDeviceAddress;

        public static Helper.CompareExpansionModuleData ToCompareExpansionModuleData;

        public static Helper.CreateZNV ToCreateZNV;

        public static Helper.CreateZNX ToCreateZNX;

        public static Helper.GetBitmapFontTextMaxSize ToGetBitmapFontTextMaxSize;

        public static Helper.GetOutlineFontTextMaxSize ToGetOutlineFontTextMaxSize;

        public static Helper.GetWindowsFontTextMaxSize ToGetWindowsFontTextMaxSize;

        public static Helper.GetEncodedTextForWindows ToGetEncodedTextForWindows;

        public static Helper.GetFontInfo ToGetFontInfo;
        /// <summary>
        /// A static reference to the font enumeration callback keeps the delegate reachable, so the
        /// garbage collector does not collect it while native code holds only an unmanaged pointer
        /// to it.
        /// </summary>
        public static WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.EnumFontFamexProcDel EnumFontCallBak;

		/// <summary>
		/// Stays null until a caller assigns ApplicationPath.
		/// </summary>
		private static string m_ApplicationPath;

        /// <summary>
        /// GetBitmap raises this for .NMF files after checking it for null; with several
        /// subscribers, the value returned by the last handler is the one used.
        /// </summary>
        public static event Helper.GetResizedBitmapFromNMFForDrawingOnScreen GetBitmapFromNMFForDrawingOnScreen;

        /// <summary>
        /// Declared as an event, so outside code can only subscribe or unsubscribe; raising it is
        /// reserved to Helper.
        /// </summary>
        public static event Helper.GetLastSelectedRepresentationId getLastSelectedRepresentationId;


        /// <summary>
        /// Returns true only for the nine OUTLINEFONT_* constants tested below; every bitmap type,
        /// including FONT_WINDOWS_TYPE, and any unknown byte gives false.
        /// </summary>
        public static bool IsOutLineFont(byte fontType)
        {
			bool result= false;
			
			// GetChartTypeByFontIndex and GetChartObjectScaleFontType rely on this test to pick
			// the outline or bitmap list from a stored font type instead of from the current OI
			// type.
			if(fontType == (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE ||
				   fontType== (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE ||
				   fontType == (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE ||
				   fontType == (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
        }

        /// <summary>
        /// Gives the position of a font type in an eleven-entry list where a bitmap type and its
        /// outline twin share one position, so the result is the same whichever mode the font came
        /// from. For example, both FONT_KOREAN_TYPE and OUTLINEFONT_KOREAN_TYPE give 4.
        /// </summary>
        public static int GetFontIndexByFontType(byte type)
        {
            int fontIndex = 0;
            // A bitmap constant and its outline twin appear as two labels of one switch, so C#
            // requires all these constants to be distinct values; giving two of them the same
            // value would stop compilation.
            switch (type)
            {
                case (byte)FontInformationConstants.FONT_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                    fontIndex = 0;
                    break;
                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                    fontIndex = 1;
                    break;
                case (byte)FontInformationConstants.FONT_CHINESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE:
                    fontIndex = 2;
                    break;
                case (byte)FontInformationConstants.FONT_TAIWANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE:
                    fontIndex = 3;
                    break;
                case (byte)FontInformationConstants.FONT_KOREAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE:
                    fontIndex = 4;
                    break;
                case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                    fontIndex = 5;
                    break;
                case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                    fontIndex = 6;
                    break;
                case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                    fontIndex = 7;
                    break;
                // FONT_WINDOWS_TYPE has no outline twin and takes position 8 by itself.
                case (byte)FontInformationConstants.FONT_WINDOWS_TYPE:
                    fontIndex = 8;
                    break;
                // Stroke and the outline 7-segment type share position 9, while the bitmap
                // 7-segment type gets its own position 10, so the 7-segment pair is not kept
                // together here.
                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE:
                    fontIndex = 9;
                    break;
                case (byte)FontInformationConstants.FONT_7SEGMENT_TYPE:
                    fontIndex = 10;
                    break;

            }
            // Any type not listed falls through with the initial 0, so an unknown byte reads the
            // same as a European font.
            return fontIndex;
        }
        /// <summary>
        /// Gets the font type of the numerical font list by its index.
        /// </summary>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        public static byte GetNumericalFontTypeByFontIndex(int fontIndex)
        {
            // Turns a position in the numerical font list back into a font type. The outline list
            // has three entries (European, 7-segment, Windows) and the bitmap list has four
            // (Japanese, Stroke, 7-segment, Windows). Example: with outline fonts enabled, 1 gives
            // OUTLINEFONT_SEVENSEG_TYPE; without them, 1 gives FONT_STROKE_TYPE.
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // The first entry is assigned before the switch, so an index outside 0 to 2
                // returns the European outline type.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                }
            }
            else
            {
                // In bitmap mode an index outside 0 to 3 returns FONT_JAPANESE_TYPE, which is the
                // first bitmap entry.
                fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_7SEGMENT_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Inverse of GetNumericalFontTypeByFontIndex: the first entry of either list gives 0,
        /// Stroke or the outline 7-segment type gives 1, and the bitmap 7-segment type gives 2.
        /// Round trip example in bitmap mode: FONT_STROKE_TYPE gives 1, and index 1 gives
        /// FONT_STROKE_TYPE again. Unlisted types give 0.
        /// </summary>
        public static byte GetNumericalFontIndexByFontType(byte fontType)
        {
            byte fontIndex = 0;
            switch (fontType)
            {
                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                    fontIndex = 0;
                    break;
                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE:
                    fontIndex = 1;
                    break;
                case (byte)FontInformationConstants.FONT_7SEGMENT_TYPE:
                    fontIndex = 2;
                    break;
                case (byte)FontInformationConstants.FONT_WINDOWS_TYPE:
                    // Windows sits at 2 in the outline list and at 3 in the bitmap list, so no
                    // single constant fits; GetWinFtIndexOfNumInputNumDisplay supplies the value,
                    // which is cast to byte, so a result above 255 would wrap.
                    fontIndex = (byte)GetWinFtIndexOfNumInputNumDisplay();
                    break;

            }
            return fontIndex;
        }

        /// <summary>
        /// Position in the message and selector switch font list: European to Cyrillic take 0 to 7
        /// in either mode, and Stroke takes 8. Windows and 7-segment types are not listed and give
        /// 0, the European position.
        /// </summary>
        public static int GetMesssageObjAndSelectorSwitchFontIndexByFontType(byte fontType)
        {
            int fontIndex = 0;
            switch (fontType)
            {
                case (byte)FontInformationConstants.FONT_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                    fontIndex = 0;
                    break;
                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                    fontIndex = 1;
                    break;
                case (byte)FontInformationConstants.FONT_CHINESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE:
                    fontIndex = 2;
                    break;
                case (byte)FontInformationConstants.FONT_TAIWANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE:
                    fontIndex = 3;
                    break;
                case (byte)FontInformationConstants.FONT_KOREAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE:
                    fontIndex = 4;
                    break;
                case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                    fontIndex = 5;
                    break;
                case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                    fontIndex = 6;
                    break;
                case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                    fontIndex = 7;
                    break;
                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                    fontIndex = 8;
                    break;
            }
            return fontIndex;
        }

        /// <summary>
        /// Inverse of GetMesssageObjAndSelectorSwitchFontIndexByFontType. The outline list has
        /// eight entries (0 to 7), and the bitmap list adds Stroke at 8. Example: index 3 gives
        /// OUTLINEFONT_TAIWANESE_TYPE with outline fonts enabled and FONT_TAIWANESE_TYPE otherwise.
        /// </summary>
        public static byte GetMesssageObjAndSelectSwitchFontTypeByFontIndex(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Preset so any index not matched below, including 8 in outline mode, returns the
                // European outline type.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                // Preset so any index not matched below, such as -1 or 9, returns the bitmap
                // European type.
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case 8:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                }
            }
            return fontType;
        }
        /// <summary>
        /// Keypad font list: in both modes the positions 0 to 7 run from European to Cyrillic. In
        /// bitmap mode Stroke sits at 9, and there is no case 8, so index 8 returns the preset
        /// European type.
        /// </summary>
        public static byte GetKeypadFontTypeByFontIndex(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Any index beyond 7 in outline mode keeps this European outline value.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                // Preset that covers indexes 8, 10 and above, and negative values, in bitmap mode.
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case 9:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Alarm log display list: positions 0 to 7 run from European to Cyrillic in both modes,
        /// with no Stroke, Windows or 7-segment entry, so those indexes fall back to the European
        /// type of the current mode.
        /// </summary>
        public static byte GetAlarmLogDisplayFontTypeByFontIndex(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Returns a display name for a font type from the static name fields. Bitmap and outline
        /// variants share a name, for example both Cyrillic types give CYRILLIC, and any unlisted
        /// byte gives WESTERN through the default branch, so the result is never empty.
        /// </summary>
        public static string GetFontNameByFontType(byte fontType)
        {
            string fontName = String.Empty;
            switch (fontType)
            {
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.FONT_EUROPEAN_TYPE:
                    fontName = WESTERN;
                    break;
                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                    fontName = JAPANESE;
                    break;
                case (byte)FontInformationConstants.FONT_CHINESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE:
                    fontName = CHINESE;
                    break;
                case (byte)FontInformationConstants.FONT_TAIWANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE:
                    fontName = TAIWANESE;
                    break;
                case (byte)FontInformationConstants.FONT_KOREAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE:
                    fontName = KOREAN;
                    break;
                case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                    fontName = CENTRAL_EUROPEAN;
                    break;
                case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                    fontName = BALTIC;
                    break;
                case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                    fontName = CYRILLIC;
                    break;
                case (byte)FontInformationConstants.FONT_WINDOWS_TYPE:
                    fontName = WINDOWS;
                    break;
                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                    fontName = STROKE;
                    break;
                case (byte)FontInformationConstants.FONT_7SEGMENT_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE:
                    fontName = SevenSegment;
                    break;
                default:
                    fontName = WESTERN;
                    break;
            }
            return fontName;
        }

        #region III.1.3.2 - Character Input

        /// <summary>
        /// Character input uses a shorter list than most objects: 0 European, 1 Japanese, 2 Central
        /// European, 3 Baltic, 4 Cyrillic, with Chinese, Taiwanese and Korean left out. Bitmap mode
        /// adds Stroke at 5. Example: index 2 gives OUTLINEFONT_CENTRAL_EUROPEAN_TYPE with outline
        /// fonts enabled.
        /// </summary>
        public static byte GetCharacterInputFontTypeByFontIndex(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Indexes outside 0 to 4 in outline mode return the European outline type.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                // Indexes outside 0 to 5 in bitmap mode return the bitmap European type.
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Inverse of GetCharacterInputFontTypeByFontIndex: either variant of a family gives the
        /// same position, and Stroke gives 5. Types missing from this short list, such as Chinese
        /// or Windows, give 0, so a stored Chinese font shows as European in this list.
        /// </summary>
        public static int GetCharacterInputFontIndexByFontType(byte fontType)
        {
            int fontIndex = 0;
            switch (fontType)
            {
                case (byte)FontInformationConstants.FONT_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                    fontIndex = 0;
                    break;

                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                    fontIndex = 1;
                    break;

                case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                    fontIndex = 2;
                    break;

                case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                    fontIndex = 3;
                    break;

                case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                    fontIndex = 4;
                    break;

                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                    fontIndex = 5;
                    break;
            }
            return fontIndex;
        }

        #endregion

        //III.1.3.2 - Character Calendar
        public static byte GetCalendarFontTypeByFontIndex(int fontIndex)
        {
            // Calendar list: positions 0 to 7 run from European to Cyrillic. Outline mode adds the
            // outline 7-segment type at 8, while bitmap mode puts Stroke at 8 and the bitmap
            // 7-segment type at 9. Example: index 8 gives OUTLINEFONT_SEVENSEG_TYPE or
            // FONT_STROKE_TYPE depending on the mode.
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Outline mode has no index 9, so 9 and any other unmatched index return the
                // European outline type.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                    case 8:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE;
                        break;
                }
            }
            else
            {
                // Preset for bitmap indexes outside 0 to 9.
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case 8:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                    case 9:
                        fontType = (byte)FontInformationConstants.FONT_7SEGMENT_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Inverse of GetCalendarFontTypeByFontIndex for loading a stored font type. Stroke and the
        /// outline 7-segment type both give 8, matching the position of each in its own mode, and
        /// the bitmap 7-segment type gives 9. Windows and unknown types give 0.
        /// </summary>
        public static int GetCalendarFontIndexByFontTypeWhenLoad(byte type)
        {
            int fontIndex = 0;
            switch (type)
            {
                case (byte)FontInformationConstants.FONT_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                    fontIndex = 0;
                    break;
                case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                    fontIndex = 1;
                    break;
                case (byte)FontInformationConstants.FONT_CHINESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE:
                    fontIndex = 2;
                    break;
                case (byte)FontInformationConstants.FONT_TAIWANESE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE:
                    fontIndex = 3;
                    break;
                case (byte)FontInformationConstants.FONT_KOREAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE:
                    fontIndex = 4;
                    break;
                case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                    fontIndex = 5;
                    break;
                case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                    fontIndex = 6;
                    break;
                case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                    fontIndex = 7;
                    break;
                case (byte)FontInformationConstants.FONT_STROKE_TYPE:
                case (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE:
                    fontIndex = 8;
                    break;
                case (byte)FontInformationConstants.FONT_7SEGMENT_TYPE:
                    fontIndex = 9;
                    break;
            }
            return fontIndex;
        }

        /// <summary>
        /// Data log display list: positions 0 to 7 run from European to Cyrillic in both modes, and
        /// any other index returns the European type of the current mode.
        /// </summary>
        public static byte GetDataLogDisplayTypeByFontIndex(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Same eight-entry list as the data log display, but the mode comes from baseFontType
        /// through IsOutLineFont, not from the current OI type. A chart whose stored font is
        /// outline therefore keeps outline types even if the current OI type reports bitmap fonts.
        /// Example: index 4 with an outline base type gives OUTLINEFONT_KOREAN_TYPE.
        /// </summary>
        public static byte GetChartTypeByFontIndex(int fontIndex, byte baseFontType)
        {
            byte fontType = 0;
            if (IsOutLineFont(baseFontType))
            {
                // Indexes outside 0 to 7 return the European type of the mode chosen from
                // baseFontType.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                }
            }
            else
            {
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Text manager list: positions 0 to 7 run from European to Cyrillic, and position 8 is
        /// FONT_WINDOWS_TYPE in both modes, because Windows has no outline variant. Example: index
        /// 8 gives the same byte whether outline fonts are enabled or not.
        /// </summary>
        public static byte GetFontTypeByFontIndexInTextManager(int fontIndex)
        {
            byte fontType = 0;
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Indexes outside 0 to 8 in outline mode return the European outline type.
                fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                    case 8:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                }
            }
            else
            {
                // Indexes outside 0 to 8 in bitmap mode return the bitmap European type.
                fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case 3:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case 4:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case 5:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case 6:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case 7:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case 8:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Picks the font type for a new object from WindLDROptionsData.Instance.SelectedLanguage
        /// and from whether the current OI type enables outline fonts. Only the exact strings
        /// "English", "Japanese" and "Chinese" are matched, case-sensitively.
        /// </summary>
        public static byte GetFontTypeWhenInitObject()
        {
            byte fontType = 0;
            bool isOIOutlineFontEnable = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Any other language string goes to the default branch and leaves fontType at its
            // initial 0.
            switch (WindLDROptionsData.Instance.SelectedLanguage)
            {
                case "English":
                    if (!isOIOutlineFontEnable)
                    {
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                    }
                    else
                    {
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                    }
                    break;
                case "Japanese":
                    if (isOIOutlineFontEnable)
                    {
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                    }
                    else
                    {
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                    }
                    break;
                case "Chinese":
                    if (isOIOutlineFontEnable)
                    {
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                    }
                    else
                    {
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                    }
                    break;
                default:
                    break;
            }
            return fontType;
        }

        /// <summary>
        /// Converts a font type when a project moves between an OI type with bitmap fonts and one
        /// with outline fonts; isBitmapToOutline gives the direction. Each family maps to its
        /// counterpart, for example FONT_BALTIC_TYPE becomes OUTLINEFONT_BALTIC_TYPE, and
        /// FONT_WINDOWS_TYPE stays unchanged both ways.
        /// </summary>
        public static byte GetFontTypeBetweenOIType(byte oldType, bool isBitmapToOutline)
        {
            byte fontType;
            if (isBitmapToOutline)
            {
                // FONT_EUROPEAN_TYPE and FONT_STROKE_TYPE have no case here, so both reach the
                // default and become the European outline type; Stroke has no outline counterpart.
                switch (oldType)
                {
                    case (byte)FontInformationConstants.FONT_WINDOWS_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_JAPANESE_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_CHINESE_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_TAIWANESE_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_KOREAN_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_BALTIC_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_CYRILLIC_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE;
                        break;
                    case (byte)FontInformationConstants.FONT_7SEGMENT_TYPE:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE;
                        break;
                    default:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                }
            }
            else
            {
                // Any byte not listed below, including a bitmap type passed in by mistake, becomes
                // FONT_EUROPEAN_TYPE; converting an outline 7-segment font gives
                // FONT_7SEGMENT_TYPE.
                switch (oldType)
                {
                    case (byte)FontInformationConstants.FONT_WINDOWS_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_WINDOWS_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_CHINESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_TAIWANESE_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_KOREAN_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_BALTIC_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_CYRILLIC_TYPE;
                        break;
                    case (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE:
                        fontType = (byte)FontInformationConstants.FONT_7SEGMENT_TYPE;
                        break;
                    default:
                        fontType = (byte)FontInformationConstants.FONT_EUROPEAN_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Font type for the scale of a chart object, with the mode taken from baseFontType.
        /// Outline offers 0 European and 1 7-segment; bitmap offers 0 Japanese, 1 Stroke and 2
        /// 7-segment. Unlike the other index methods, nothing is preset before the switch, so an
        /// unmatched index returns the initial 0.
        /// </summary>
        public static byte GetChartObjectScaleFontType(int fontIndex, byte baseFontType)
        {
            byte fontType = 0;
            if (IsOutLineFont(baseFontType))
            {
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE;
                        break;
                }
            }
            else
            {
                switch (fontIndex)
                {
                    case 0:
                        fontType = (byte)FontInformationConstants.FONT_JAPANESE_TYPE;
                        break;
                    case 1:
                        fontType = (byte)FontInformationConstants.FONT_STROKE_TYPE;
                        break;
                    case 2:
                        fontType = (byte)FontInformationConstants.FONT_7SEGMENT_TYPE;
                        break;
                }
            }
            return fontType;
        }

        /// <summary>
        /// Plain static get and set over globalMessageBrowserCDC; it holds whatever was last
        /// assigned and is null until set.
        /// </summary>
        public static MessageBrowserCDC GlobalMessageBrowserCDC
        {
            get { return globalMessageBrowserCDC; }
            set { globalMessageBrowserCDC = value; }
        }

        /// <summary>
        /// Same pattern as GlobalMessageBrowserCDC for the part library browser; setting one does
        /// not affect the other.
        /// </summary>
        public static MessageBrowserCDC CurrentPartLibMessageBrowserCDC
        {
            get { return currentPartLibMessageBrowserCDC; }
            set { currentPartLibMessageBrowserCDC = value; }
        }

		/// <summary>
		/// Process-wide path set by outside code. The configuration path methods below use
		/// Application.StartupPath and do not read this value.
		/// </summary>
		public static string ApplicationPath
		{
			set
			{
				m_ApplicationPath = value;
			}
			get
			{
				return m_ApplicationPath;
			}
		}

        /// <summary>
        /// Returns ApplicationPath unchanged, so it is null until that property has been assigned.
        /// </summary>
        public static string GetCurrentAppDir()
        {
            return ApplicationPath;
        }

		/// <summary>
		/// Builds the TCE configuration folder under Application.StartupPath with a trailing
		/// backslash, so callers can append a file name directly.
		/// </summary>
		public static string GetTCEConfiguartionPath()
		{
			return string.Format("{0}\\TCE.Config\\Cfg\\",Application.StartupPath);
		}
		 /// <summary>
		/// Path where the complete XML mapping infomation is stored within the installation path.
		/// </summary>
		/// <returns></returns>
		public static string GetConfigurationDataPath()
		{
            // Also ends with a backslash; it is joined by plain string concatenation, so
            // StartupPath must not already end with a separator or the result contains a double
            // one.
            return Application.StartupPath + "\\ConfigurationData\\";
		}

        /// <summary>
        /// Reads the Public environment variable and falls back to a fixed default folder when it
        /// is missing, empty or only whitespace, so the result is never empty.
        /// </summary>
        public static string GetPublicUserPath()
        {
            string publicUserPath = Environment.GetEnvironmentVariable("Public");
            if (string.IsNullOrWhiteSpace(publicUserPath))
            {
                publicUserPath = @"C:\Users\Public";
            }
            return publicUserPath;
        }

        /// <summary>
        /// Appends a fixed relative folder to the public user path. Unlike the configuration paths,
        /// the result has no trailing separator.
        /// </summary>
        public static string GetPublicLicensePath()
        {
            return GetPublicUserPath() + Path.DirectorySeparatorChar + @"TALVINIA\Automation Organizer V2\WindOI-NV4";
        }

        /// <summary>
		/// Calculate number of bytes of padding to make it a multiple of 4 bytes.
		/// </summary>
		/// <param name="strlen"></param>
		/// <returns></returns>
		public static  int CalculateBytesToPadd(int strlen)
		{
			// Returns 3 - (strlen % 4), which pads strlen plus one extra byte up to a multiple of
			// 4. Example: strlen 5 gives 2, and 5 + 1 + 2 = 8; strlen 3 gives 0; strlen 4 gives 3,
			// and 4 + 1 + 3 = 8.
			int multiple = 4;
			int enough = 1;
			return multiple-enough-(strlen % multiple);
		}

		/// <summary>
		/// Maps an EnumLanguageID value to an encoding name for Encoding.GetEncoding. English,
		/// Italian and Spanish share ISO-8859-1, and each Asian language gets its own double-byte
		/// code page. Unlisted ids return string.Empty, which callers treat as "use
		/// Encoding.Default".
		/// </summary>
		public static string GetEncodingNameByLanguage(int languageId)
		{
			string encodingName = string.Empty;
			switch (languageId)
			{
				case (int)EnumLanguageID.English:
				case (int)EnumLanguageID.Italian:
				case (int)EnumLanguageID.Spanish:
					encodingName = "iso-8859-1";
					break;

				case (int)EnumLanguageID.Japanese:
					encodingName = "shift-jis";
					break;

				case (int)EnumLanguageID.Chinese:
					encodingName = "gb2312";
					break;
				case (int)EnumLanguageID.TaiwanChinese:
					encodingName = "big5";
					break;

				case (int)EnumLanguageID.Korean:
					encodingName = "ks_c_5601-1987";
					break;

				case (int)EnumLanguageID.CentralEurope:
                    encodingName = "windows-1250";
					break;

				case (int)EnumLanguageID.Baltic:
                    encodingName = "windows-1257";
					break;

				case (int)EnumLanguageID.Cyrillic:
                    encodingName = "windows-1251";
					break;

				default:
					break;
			}
			return encodingName;
		}

		/// <summary>
		/// Convert the string to byte array.
		/// </summary>
		/// <param name="sVal"></param>
		/// <returns></returns>
		public static byte[] ConvertStringToByteArray(string sVal)
		{
			// Encoding.Default depends on the runtime and the system settings, so the same string
			// can produce different bytes on different machines.
			return Encoding.Default.GetBytes(sVal);
		}

        /// <summary>
        /// The second argument is handed to GetEncodingNameByLanguage, so it must hold an
        /// EnumLanguageID value; ids without an encoding name fall back to the one-argument
        /// overload.
        /// </summary>
        public static byte[] ConvertStringToByteArray(string sVal, int iFontIndex)
        {
            string encodingName = GetEncodingNameByLanguage(iFontIndex);
            if (encodingName != string.Empty)
            {
                return Encoding.GetEncoding(encodingName).GetBytes(sVal);
            }
            else
            {
                return ConvertStringToByteArray(sVal);
            }
        }

        /// <summary>
        /// UTF-8 by default; passing false gives Encoding.Default instead.
        /// </summary>
        public static Encoding GetEncodingForFontName(bool isUTF8=true)
        {
            //Encodging type is based on OI Configuration
            return isUTF8 ? Encoding.UTF8 : Encoding.Default;
        }
	

		/// <summary>
		/// Gets the uint from the two hex digit bytes
		/// </summary>
		/// <param name="highByte"></param>
		/// <param name="lowByte"></param>
		/// <returns></returns>
		public static  uint ConvertBytesToUInt(byte highByte, byte lowByte)
		{
			// Treats each byte as an ASCII character and parses the two characters as a
			// hexadecimal number. Example: 0x41 ('A') and 0x33 ('3') form "A3", which gives 163. A
			// byte that is not a hex digit character makes uint.Parse throw FormatException.
			return uint.Parse(string.Empty+Convert.ToChar(highByte)+Convert.ToChar(lowByte),NumberStyles.HexNumber);
		}

		/// <summary>
		/// Gets the bytes from the digit uint.
		/// </summary>
		/// <param name="digit"></param>
		/// <returns></returns>
		public static  byte[] ConvertUIntTo2Bytes(uint digit)
		{
			// Writes the ASCII codes of the uppercase hex digits. Example: 0xA3 gives "A3", so
			// bytes 0x41 and 0x33; this inverts ConvertBytesToUInt. "X2" pads to at least two
			// digits, so digit must lie in 0 to 0xFF for both characters to cover the whole value.
			byte[] bytes=new byte[2];
			char[] buffer=digit.ToString("X2").ToCharArray();
			bytes[0] = Convert.ToByte(buffer[0]);
			bytes[1] = Convert.ToByte(buffer[1]);
			return bytes;
		}

		/// <summary>
		/// Four-character form of the same encoding. Example: 0x2F formats as "002F", giving bytes
		/// 0x30, 0x30, 0x32, 0x46; digit must lie in 0 to 0xFFFF to fit the four characters.
		/// </summary>
		public static byte[] ConvertUintTo4Bytes(uint digit)
		{
			byte[] bytes=new byte[4];
			char[] buffer=digit.ToString("X4").ToCharArray();
			bytes[0] = Convert.ToByte(buffer[0]);
			bytes[1] = Convert.ToByte(buffer[1]);
			bytes[2] = Convert.ToByte(buffer[2]);
			bytes[3] = Convert.ToByte(buffer[3]);
			return bytes;
		}

		/// <summary>
		/// Eight hex characters cover the full uint range, since 0xFFFFFFFF has eight digits;
		/// example 0x12345678 gives the ASCII codes of "12345678".
		/// </summary>
		public static byte[] ConvertUnitTo8Bytes(uint digit)
		{
			byte[] bytes=new byte[8];
			char[] buffer=digit.ToString("X8").ToCharArray();
			bytes[0] = Convert.ToByte(buffer[0]);
			bytes[1] = Convert.ToByte(buffer[1]);
			bytes[2] = Convert.ToByte(buffer[2]);
			bytes[3] = Convert.ToByte(buffer[3]);
			bytes[4] = Convert.ToByte(buffer[4]);
			bytes[5] = Convert.ToByte(buffer[5]);
			bytes[6] = Convert.ToByte(buffer[6]);
			bytes[7] = Convert.ToByte(buffer[7]);
			return bytes;
		}

		/// <summary>
		/// Gets the status column for the 	I.2.4.5 - Expansion Unit Information data
		/// </summary>
		/// <param name="byteList"></param>
		/// <returns></returns>
		public static List<bool> ConvertToIsConnectList(List<byte> byteList)
		{
			// Reads byteList as pairs of ASCII hex characters, decodes each pair with
			// ConvertBytesToUInt, and turns eight bits of each value into eight flags, where a
			// clear bit means connected. The list is then filled with true up to 256 entries.
			// Example: the pair "00" gives eight true flags, and the remaining 248 entries are
			// padding.
			List<bool> isConnectList=new List<bool>();
			List<uint> uintList=new List<uint>();
			// With an odd number of bytes nothing is decoded, so the result is 256 true flags; an
			// empty list gives the same result.
			if(byteList.Count % 2 == 0)
			{
				for(int i=0;i<byteList.Count;i=i+2)
				{
					uintList.Add(ConvertBytesToUInt(byteList[i],byteList[i+1]));
				}
				for(int i=0;i<uintList.Count;i++)
				{
					for (int j = 0; j < 8; j++)
					{
						
						isConnectList.Add(BitOperations.GetBitAtPosition(uintList[i],j)==false?true:false);
					}
				}
			}
			// Only short lists are padded; more than 32 byte pairs give more than 256 flags, and
			// the extra flags are kept.
			if (isConnectList.Count < 256)
			{
				int countofExtraItems = 256 - isConnectList.Count;
				isConnectList.AddRange(Enumerable.Repeat(true, countofExtraItems));
			}
			return isConnectList;
		}

		/// <summary>
		/// Convert the bytes to string. 
		/// </summary>
		/// <param name="array"></param>
		/// <returns></returns>
		public static  string ConvertByteArrayToString(byte[] array)
		{
			// Decodes with Encoding.Default, mirroring the one-argument ConvertStringToByteArray,
			// so bytes written by that method read back on the same machine.
			return Encoding.Default.GetString(array);
		}

        /// <summary>
        /// Convert the bytes to string with encoding information. 
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static  string ConvertByteArrayToString(byte[] array, int iFontIndex)
        {
            // Takes an EnumLanguageID value like its ConvertStringToByteArray counterpart; bytes
            // must be decoded with the same id they were encoded with to get the original text
            // back.
            string encodingName = GetEncodingNameByLanguage(iFontIndex);
            if (encodingName != string.Empty)
            {
                return Encoding.GetEncoding(encodingName).GetString(array);
            }
            else
            {
                return ConvertByteArrayToString(array);
            }
        }

		/// <summary>
		/// Convert the Hex string to byte array.
		/// </summary>
		/// <param name="hexString"></param>
		/// <returns></returns>
		public static byte[] ConvertHexStringToByteArray(string hexString)
		{
			// Two characters make one byte, so an odd length is rejected before any parsing; an
			// empty string gives an empty array.
			if (hexString.Length % 2 != 0)
			{
				throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "The binary key cannot have an odd number of digits: {0}", hexString));
			}

			byte[] HexAsBytes = new byte[hexString.Length / 2];
			for (int index = 0; index < HexAsBytes.Length; index++)
			{
				string byteValue = hexString.Substring(index * 2, 2);
                // Parses each two-character slice as hex. Example: "0A1B" gives {0x0A, 0x1B}; a
                // slice that is not hex makes byte.Parse throw FormatException.
                HexAsBytes[index] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			}

			return HexAsBytes;
		}

        /// <summary>
        /// This method is used to convert from uint to Color.
        /// </summary>
        /// <param name="argb"></param>
        /// <returns></returns>
        public static Color ToColor(uint argb)
        {
            // Splits a packed 0xAARRGGBB value into alpha, red, green and blue. Example:
            // 0xFF112233 gives A 255, R 0x11, G 0x22, B 0x33.
            return Color.FromArgb((byte)((argb & 0xFF000000) >> 24),
                          (byte)((argb & 0x00FF0000) >> 16),
                          (byte)((argb & 0x0000FF00) >> 8),
                          (byte)((argb & 0x000000FF)));
        }

        /// <summary>
        /// This method is used to compute the new vertex after rotating point
        /// </summary>
        /// <param name="a_ptCurrent"></param>
        /// <param name="centerPolygonPoint"></param>
        /// <param name="iAngle"></param>
        /// <returns></returns>
        public static Point RotatePoint(Point a_ptCurrent, Point centerPolygonPoint, int iAngle)
        {
            // Rotates a_ptCurrent about centerPolygonPoint by iAngle degrees. The point is shifted
            // so the centre is the origin, rotated with x' = x cos - y sin and y' = x sin + y cos,
            // rounded, and shifted back.
            Point ptCurrent;

            ptCurrent = new Point();

            ptCurrent.X = a_ptCurrent.X - centerPolygonPoint.X;
            ptCurrent.Y = a_ptCurrent.Y - centerPolygonPoint.Y;

            Point ptRotate;
            ptRotate = new Point();

            // Degrees to radians. Example: iAngle 90 turns (10, 0) about (0, 0) into (0, 10); with
            // screen Y pointing down, a positive angle turns clockwise on screen.
            double dAngle = iAngle * Math.PI / 180;
            double xtemp = ptCurrent.X * Math.Cos(dAngle);
            double ytemp = ptCurrent.Y * Math.Sin(dAngle);
            double dResult;
            dResult = xtemp - ytemp;
            // Rounds half up: when the fractional part plus 0.5 reaches 1 the ceiling is taken,
            // otherwise the floor. Example: 2.5 gives 3, -2.5 gives -2, and the 6e-16 left by cos
            // 90° gives 0.
            ptRotate.X = (int)((((dResult - Math.Floor(dResult)) + 0.5f) >= 1f) ? Math.Ceiling(dResult) : Math.Floor(dResult));

            ytemp = ptCurrent.Y * Math.Cos(dAngle);
            xtemp = ptCurrent.X * Math.Sin(dAngle);
            dResult = xtemp + ytemp;
            ptRotate.Y = (int)((((dResult - Math.Floor(dResult)) + 0.5f) >= 1f) ? Math.Ceiling(dResult) : Math.Floor(dResult));

            // Shift back by the centre; the rotation is applied to the offset only, so the centre
            // itself maps to itself.
            ptRotate.X = ptRotate.X + centerPolygonPoint.X;
            ptRotate.Y = ptRotate.Y + centerPolygonPoint.Y;
            
            return ptRotate;
        }

        #region Draw Polygon

        /// <summary>
        ///  This method is used to get the ratio of two sizes
        /// </summary>
        /// <param name="smallSize"></param>
        /// <param name="largeSize"></param>
        /// <returns></returns>
        public static float GetRatio(int smallSize, int largeSize)
        {
            // A zero largeSize is treated as 1, so the result is then smallSize itself instead of
            // a division by zero. Example: GetRatio(50, 200) gives 0.25, and GetRatio(50, 0) gives
            // 50.
            if (largeSize == 0)
            {
                largeSize = 1;
            }
            return ((float)smallSize / (float)largeSize);
        }
        // Fix Polygon draw issue on correct size 
        public static void FixPolyPoints(int sides, ref List<PointF> polyPoints)
        {
            // Only triangles with exactly three points are changed. When points 1 and 2 are within
            // 1 pixel of each other on Y, both take the larger Y; otherwise, if they are within 1
            // pixel on X, both take the larger X. PointF is a struct, so the copies are changed
            // and written back into the list.
            if (sides == 3 && polyPoints.Count == 3)
            {
                PointF pointDiff1 = polyPoints[1];
                PointF pointDiff2 = polyPoints[2];
                if (Math.Abs(pointDiff1.Y - pointDiff2.Y) <= 1f)
                {

                    // Example: Y values 99.4 and 100.2 differ by 0.8, so both become 100.2 and
                    // that edge is exactly horizontal.
                    pointDiff1.Y = pointDiff2.Y = Math.Max(pointDiff1.Y, pointDiff2.Y);
                    polyPoints[1] = pointDiff1;
                    polyPoints[2] = pointDiff2;

                }
                else if (Math.Abs(pointDiff1.X - pointDiff2.X) <= 1f)
                {
                    pointDiff1.X = pointDiff2.X = Math.Max(pointDiff1.X, pointDiff2.X);
                    polyPoints[1] = pointDiff1;
                    polyPoints[2] = pointDiff2;
                }
            }
        }



        /// <summary>
        /// This method is used to get the sides of the polygon
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetPolygonSides(String type)
        {
            // Name matching is exact and case-sensitive, so "Triangle" or an unknown name gives 0
            // sides.
            int iSides = 0;

            switch (type)
            {
                case "TRIANGLE":
                    iSides = 3;
                    break;

                case "DIAMOND":
                    iSides = 4;
                    break;

                case "PENTAGON":
                    iSides = 5;
                    break;

                case "HEXAGON":
                    iSides = 6;
                    break;

                case "OCTAGON":
                    iSides = 8;
                    break;

                default:

                    break;
            }

            return iSides;
        }

        #endregion





        /// <summary>
        /// Returns true for the default account named by the localised string, so that account can
        /// see every component. Otherwise each user entry whose UserName matches getSelectedUser()
        /// is checked, and any of its groups whose GroupID is a set bit of displaySecurity grants
        /// access. Example: GroupID 2 passes when bit 2 of displaySecurity is set.
        /// </summary>
        public static bool GetDisplayAuthorityForComponant(int displaySecurity)
        {
            // Global Login
            if (getSelectedUser() == XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_DEFAULT_CURRENT_USER_ACCOUNT_50"))
                return true;

            // Several entries with the same user name are all checked; if no entry matches or no
            // group bit is set, the result is false.
            foreach (UserPasswordCDC pass in UserManagerCDC.Instance.UserPasswordCDCArry)
            {
                if (pass.UserName == getSelectedUser())
                {
                    for (int i = 0; i < pass.GroupPassword.Count; i++)
                    {
                        if (BitOperations.GetBitAtPosition(displaySecurity, pass.GroupPassword[i].GroupID))
                            return true;
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// Deletes depth first: files and subfolders of each folder go before the folder itself,
		/// because Directory.Delete without the recursive flag needs an empty folder. A missing
		/// path does nothing.
		/// </summary>
		public static void RemoveFolder(string folderPath)
		{
			if (Directory.Exists(folderPath))
			{
				// Every exception is swallowed, so a failure leaves the rest of the tree in place
				// without notice. A failed delete inside a subfolder is caught in that nested
				// call, the outer loop carries on, and the final Directory.Delete of the parent
				// then fails and is caught too.
				try
				{
					DirectoryInfo direcInfo = new DirectoryInfo(folderPath);
					FileSystemInfo[] fileArray = direcInfo.GetFileSystemInfos();
					foreach (FileSystemInfo fileInfo in fileArray)
					{
						string filePath = fileInfo.FullName;
						if ((fileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
						{
							RemoveFolder(filePath);//delete sub folder
						}
						else
						{
							File.Delete(filePath);//delete file
						}
					}
					Directory.Delete(folderPath);//delete folder
				}
				catch (Exception)
				{
				}
			}
		}

        /// <summary>
        /// While a project is loading, bitmaps are cached by path, width and height. A cached entry
        /// is returned as a clone, and a newly loaded one is cached and a clone is returned. The
        /// cached bitmap therefore stays owned by the cache, and each caller gets a copy it may
        /// change or dispose.
        /// </summary>
        public static Bitmap GetBitmap(string pictureFilePath, int imgWidth = 100, int imgHeight = 100)
        {
            long tickstart = 0;
            Bitmap bitmap = null;
            bool ret = false;
            if (WNVGlobalHelper.WNVHelperFunction.IsProjectLoading)
            {
                // The key holds all three values, so the same file asked for at two sizes gives
                // two cache entries.
                ret = WNVGlobalHelper.WNVHelperFunction.LoadingBitmapDic.TryGetValue(new WNVGlobalHelper.WNVHelperFunction.LOADING_BITMAP_STRUCT(pictureFilePath, imgWidth, imgHeight), out bitmap);
            }
            if (ret == false || bitmap == null)
            {
                if (File.Exists(pictureFilePath))
                {
                    // The extension is compared after ToUpperInvariant, so ".nmf" and ".Nmf" also
                    // take the NMF path; only that path passes imgWidth and imgHeight to a loader.
                    if (Path.GetExtension(pictureFilePath).ToUpperInvariant() == ".NMF")
                    {
                        // With no subscriber, bitmap stays null on this path.
                        if (GetBitmapFromNMFForDrawingOnScreen != null)
                        {
                            bitmap = GetBitmapFromNMFForDrawingOnScreen(pictureFilePath, imgWidth, imgHeight);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Other formats load at the file's own size; imgWidth and imgHeight
                            // only form part of the cache key here.
                            bitmap = new Bitmap(pictureFilePath);
                        }
                        catch
                        {
                            // A file that exists but cannot be decoded gets the same substitute
                            // image as a missing file; tickstart is not used afterwards.
                            bitmap = ProcessInvalidPicture(out tickstart);
                        }
                    }
                }
                else
                {
                    bitmap = ProcessInvalidPicture(out tickstart);
                }
                if (WNVGlobalHelper.WNVHelperFunction.IsProjectLoading)
                {
                    // The bitmap just loaded goes into the cache, and the caller receives a clone
                    // with the same pixel format.
                    Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    WNVGlobalHelper.WNVHelperFunction.InsertLoadingBitmapDic(pictureFilePath, imgWidth, imgHeight, bitmap);
                    bitmap = bitmap.Clone(rect, bitmap.PixelFormat);
                }
            }
            else
            {
                // Cache hit: the whole image is cloned so the caller never holds the cached
                // instance itself.
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                bitmap = bitmap.Clone(rect, bitmap.PixelFormat);
            }
            return bitmap;
        }
	}		
}
