using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;

namespace WindOINV3.ProjectDB
{
    public partial class ConfigurationDataBase
    {
        #region 設定画面で設定した設定値をIniに保存/取得

        #region 初期表示フォント

        /// <summary>
        /// 初期表示フォントを取得
        /// </summary>
        /// <returns>初期表示フォント</returns>
        public LOGFONT GetWindowsLogFont()
        {
            var tempLogFont = new LOGFONT();
            var FontName = Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontName", string.Empty);
            var FontSize = Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontSize", string.Empty);
            var FontStyle = Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontStyle", string.Empty);
            var CharacterSet = Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "CharacterSet", string.Empty);
            // A stored font is read from one of two layouts. If both FontName and FontSize are
            // present, those keys win and the LF* keys are ignored. If either one is empty, the
            // LF* keys are read instead.
            if (FontName != string.Empty && FontSize != string.Empty)
            {
                // FontStyle and CharacterSet may be empty here. Only FontName and FontSize are
                // checked before this call.
                var oringalFont = Helper.GetOriginalFont(FontStyle, CharacterSet, FontName, FontSize);
                // ToLogFont fills the LOGFONT passed to it, so the returned value is the converted
                // font and not the empty one created above.
                oringalFont.ToLogFont(tempLogFont);
            }
            else
            {
                // If a key is missing or holds text that does not parse, TryParse sets its out
                // field to 0. A file with no LF* keys therefore gives a LOGFONT with all numeric
                // fields 0. No error is reported.
                int.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFHEIGHT", string.Empty), out tempLogFont.lfHeight);
                int.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFWIDTH", string.Empty), out tempLogFont.lfWidth);
                int.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFESCAPEMENT", string.Empty), out tempLogFont.lfEscapement);
                int.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFORIENTATION", string.Empty), out tempLogFont.lfOrientation);
                int.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFWEIGHT", string.Empty), out tempLogFont.lfWeight);
                // The byte fields use byte.TryParse, so any value outside 0 to 255 (for example
                // "256" or "-1") also becomes 0.
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFITALIC", string.Empty), out tempLogFont.lfItalic);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFUNDERLINE", string.Empty), out tempLogFont.lfUnderline);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFSTRIKEOUT", string.Empty), out tempLogFont.lfStrikeOut);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFCHARSET", string.Empty), out tempLogFont.lfCharSet);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFOUTPRECISION", string.Empty), out tempLogFont.lfOutPrecision);
                // The key is spelled "LFClIPPRECISION", with a lower-case l. It must match the
                // spelling used in SaveWindowsLogFont exactly, or the value written there is never
                // read back.
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFClIPPRECISION", string.Empty), out tempLogFont.lfClipPrecision);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFQUALITY", string.Empty), out tempLogFont.lfQuality);
                byte.TryParse(Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFPITCHANDFAMILY", string.Empty), out tempLogFont.lfPitchAndFamily);
                // An empty face name is returned as-is when LFFACENAME is missing.
                tempLogFont.lfFaceName = Default.GetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFFACENAME", string.Empty);
            }

            return tempLogFont;
        }

        /// <summary>
        /// 初期表示フォントの保存
        /// </summary>
        /// <param name="logFont">LOGFONT</param>
        public void SaveWindowsLogFont(LOGFONT logFont)
        {
            // The FontName, FontSize, FontStyle and CharacterSet keys are removed before the LF*
            // keys are written. If they were left in place, GetWindowsLogFont would keep taking
            // the FontName/FontSize branch and ignore the font saved here.
            Default.RemoveEntry("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontName");
            Default.RemoveEntry("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontSize");
            Default.RemoveEntry("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "FontStyle");
            Default.RemoveEntry("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "CharacterSet");

            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFHEIGHT", logFont.lfHeight);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFWIDTH", logFont.lfWidth);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFESCAPEMENT", logFont.lfEscapement);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFORIENTATION", logFont.lfOrientation);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFWEIGHT", logFont.lfWeight);
            // The byte fields are widened to int so they are written as plain numbers, for example
            // 1 rather than a byte type name. GetWindowsLogFont reads them back with
            // byte.TryParse.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFITALIC", (int)logFont.lfItalic);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFUNDERLINE", (int)logFont.lfUnderline);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFSTRIKEOUT", (int)logFont.lfStrikeOut);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFCHARSET", (int)logFont.lfCharSet);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFOUTPRECISION", (int)logFont.lfOutPrecision);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFClIPPRECISION", (int)logFont.lfClipPrecision);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFQUALITY", (int)logFont.lfQuality);
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFPITCHANDFAMILY", (int)logFont.lfPitchAndFamily);
            // The face name is passed through Helper.GetEnglishFontName before it is stored. The
            // value read back may therefore differ from the lfFaceName given here.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "WINDOWS_FONT_INFO", "LFFACENAME", Helper.GetEnglishFontName(logFont.lfFaceName));
        }

        #endregion

        #region デバイス指定条件

        /// <summary>
        /// 機器指定条件処理保存用IniFile
        /// </summary>
        /// <param name="isDefaultDevice">選択項目値</param>
        public void SaveIsDefaultDeviceForPreIni(bool isDefaultDevice)
        {
            // The flag is stored as 1 or 0 rather than True or False.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "NV4OPTIONS_DEFAULT_COMMON_PARTS", "SetDeviceAutomatically", isDefaultDevice ? 1 : 0);
        }

        #endregion

        #region カラー設定

        /// <summary>
        /// 色をIniファイルに保存
        /// </summary>
        /// <param name="color">色</param>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        public void SaveColorForPreIni(Color color, string section, string key)
        {
            // ColorTranslator.ToHtml writes a known colour by name (for example "Red") and any
            // other colour as "#RRGGBB". The alpha channel is dropped, so a semi-transparent
            // colour reads back as fully opaque.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", section, key, ColorTranslator.ToHtml(color));
        }

        /// <summary>
        /// 色を取得
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <param name="defcolor">色</param>
        /// <returns>色</returns>
        public Color GetColorFromPreIni(string section, string key, string defcolor = "Black")
        {
            // Resolution order: the INI value first, then defcolor if the INI value is empty or
            // unreadable.
            Color color;

            try
            {
                // A missing key returns defcolor as text. A key that is present but empty makes
                // ColorTranslator.FromHtml return Color.Empty, which the next line handles.
                color = ColorTranslator.FromHtml(Default.GetValueForIniFile("NV4PREFERENCES.INI", section, key, defcolor));
                // Color.Empty here means the stored text was blank, so defcolor is used instead.
                color = (color != Color.Empty) ? color : ColorTranslator.FromHtml(defcolor);
            }
            catch
            {
                // Any stored text that ColorTranslator.FromHtml cannot parse lands here. defcolor
                // must itself be valid HTML colour text. If it is not, this call throws out of the
                // method.
                color = ColorTranslator.FromHtml(defcolor);
            }

            return color;
        }

        /// <summary>
        /// 背景色/文字色/モノクロ表示マスク設定/パーツデフォルト設定をそれぞれNV4PREFERENCES.INIファイルから取得し、
        /// インスタンス部品から各値に設定する。
        /// </summary>
        public void SetColorMonoObjectDefaultPreFromIni()
        {
            // カラー表示文字色/背景色のパーツ初期値取得処理 
            // ビットボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BITBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.BitButtonObjectCDC, true, "BITBUTTON");
            // ワードボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_WORDBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.WordButtonObjectCDC, true, "WORDBUTTON");
            // 画面切換ボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_GOTOSCREENBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.GotoButtonObjectCDC, true, "GOTOSCREENBUTTON");
            // プリントボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PRINTBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.PrintButtonObjectCDC, true, "PRINTBUTTON");
            // キーボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.KeyButtonObjectCDC, true, "KEYBUTTON");
            // マルチボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTIBUTTON", WindOINV4OptionsCDC.Instance.ColorObjectProperties.MultiButtonObjectCDC, true, "MULTIBUTTON");
            // KEYPAD情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYPAD", WindOINV4OptionsCDC.Instance.ColorObjectProperties.KeypadCDC, true, "KEYPAD");
            // セレクタSW/AM情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_SELECTORSWITCH", WindOINV4OptionsCDC.Instance.ColorObjectProperties.SelectorSwitchCDCList[0], true, "SELECTORSWITCH");
            // ボリューム情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_POTENTIOMETER", WindOINV4OptionsCDC.Instance.ColorObjectProperties.PotentiometerCDCList[0], true, "POTENTIOMETER");
            // パイロットランプ情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PILOTLAMP", WindOINV4OptionsCDC.Instance.ColorObjectProperties.PilotLampCDC, true, "PILOTLAMP");
            // マルチステートランプ情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTISTATELAMP", WindOINV4OptionsCDC.Instance.ColorObjectProperties.MultiStateLampCDC, true, "MULTISTATELAMP");
            // 数値入力の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALINPUT", WindOINV4OptionsCDC.Instance.ColorObjectProperties.NumericalInputCDC, true, "NUMERICALINPUT");
            // 文字入力の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_CHARACTERINPUT", WindOINV4OptionsCDC.Instance.ColorObjectProperties.CharacterInputCDC, true, "CHARACTERINPUT");
            // 画像表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PICTUREDISPLAY", null, true, "PICTUREDISPLAY");
            // ビデオ表示
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_VIDEODISPLAY", WindOINV4OptionsCDC.Instance.ColorObjectProperties.VideoDisplayCDC, true, "VIDEODISPLAY");
            // メッセージ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY_V0203", WindOINV4OptionsCDC.Instance.ColorObjectProperties.MessageDisplayCDC, true, "MESSAGEDISPLAY");
            // メッセージ切換表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY_V0203", WindOINV4OptionsCDC.Instance.ColorObjectProperties.MessageSwitchingDisplayCDC, true, "MESSAGESWITCHINGDISPLAY");
            // アラーム一覧表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLISTDISPLAY", WindOINV4OptionsCDC.Instance.ColorObjectProperties.AlarmListDisplayCDC, true, "ALARMLISTDISPLAY");
            // アラームログ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLOGDISPLAY", WindOINV4OptionsCDC.Instance.ColorObjectProperties.AlarmLogDisplayCDC, true, "ALARMLOGDISPLAY");
            // データログ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY_V0203", WindOINV4OptionsCDC.Instance.ColorObjectProperties.DataLogDisplayCDC, true, "DATALOGDISPLAY");
            // 数値表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALDISPLAY", WindOINV4OptionsCDC.Instance.ColorObjectProperties.NumericalDisplayCDC, true, "NUMERICALDISPLAY");
            // カレンダー表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR_V0203", WindOINV4OptionsCDC.Instance.ColorObjectProperties.CalendarCDC, true, "CALENDAR");
            // 棒グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BARCHART", WindOINV4OptionsCDC.Instance.ColorObjectProperties.BarChartCDC, true, "BARCHART");
            // 折れ線グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_LINECHART_V0203", WindOINV4OptionsCDC.Instance.ColorObjectProperties.LineChartCDC, true, "LINECHART");
            // 円グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PIECHART", WindOINV4OptionsCDC.Instance.ColorObjectProperties.PieChartCDC, true, "PIECHART");
            // メーター表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_METER", WindOINV4OptionsCDC.Instance.ColorObjectProperties.MeterCDC, true, "METER");
            //QRCodeDisplay情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_QRCODEDISPLAY", WindOINV4OptionsCDC.Instance.ColorObjectProperties.QRCodeDisplayCDC, true, "QRCODEDISPLAY");


            // モノクロ表示文字色/背景色のパーツ初期値取得処理
            // ビットボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BITBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.BitButtonObjectCDC, false, "BITBUTTON");
            // ワードボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_WORDBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.WordButtonObjectCDC, false, "WORDBUTTON");
            // 画面切換ボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_GOTOSCREENBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.GotoButtonObjectCDC, false, "GOTOSCREENBUTTON");
            // プリントボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PRINTBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.PrintButtonObjectCDC, false, "PRINTBUTTON");
            // キーボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.KeyButtonObjectCDC, false, "KEYBUTTON");
            // マルチボタン情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTIBUTTON", WindOINV4OptionsCDC.Instance.MonoObjectProperties.MultiButtonObjectCDC, false, "MULTIBUTTON");
            // KEYPAD情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYPAD", WindOINV4OptionsCDC.Instance.MonoObjectProperties.KeypadCDC, false, "KEYPAD");
            // セレクタSW/AM情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_SELECTORSWITCH", WindOINV4OptionsCDC.Instance.MonoObjectProperties.SelectorSwitchCDCList[0], false, "SELECTORSWITCH");
            // ボリューム情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_POTENTIOMETER", WindOINV4OptionsCDC.Instance.MonoObjectProperties.PotentiometerCDCList[0], false, "POTENTIOMETER");
            // パイロットランプ情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PILOTLAMP", WindOINV4OptionsCDC.Instance.MonoObjectProperties.PilotLampCDC, false, "PILOTLAMP");
            // マルチステートランプ情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTISTATELAMP", WindOINV4OptionsCDC.Instance.MonoObjectProperties.MultiStateLampCDC, false, "MULTISTATELAMP");
            // 数値入力の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALINPUT", WindOINV4OptionsCDC.Instance.MonoObjectProperties.NumericalInputCDC, false, "NUMERICALINPUT");
            // 文字入力の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_CHARACTERINPUT", WindOINV4OptionsCDC.Instance.MonoObjectProperties.CharacterInputCDC, false, "CHARACTERINPUT");
            // 画像表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PICTUREDISPLAY", null, false, "PICTUREDISPLAY");
            // メッセージ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY_V0203", WindOINV4OptionsCDC.Instance.MonoObjectProperties.MessageDisplayCDC, false, "MESSAGEDISPLAY");
            // メッセージ切換表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY_V0203", WindOINV4OptionsCDC.Instance.MonoObjectProperties.MessageSwitchingDisplayCDC, false, "MESSAGESWITCHINGDISPLAY");
            // アラーム一覧表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLISTDISPLAY", WindOINV4OptionsCDC.Instance.MonoObjectProperties.AlarmListDisplayCDC, false, "ALARMLISTDISPLAY");
            // アラームログ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLOGDISPLAY", WindOINV4OptionsCDC.Instance.MonoObjectProperties.AlarmLogDisplayCDC, false, "ALARMLOGDISPLAY");
            // データログ表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY_V0203", WindOINV4OptionsCDC.Instance.MonoObjectProperties.DataLogDisplayCDC, false, "DATALOGDISPLAY");
            // 数値表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALDISPLAY", WindOINV4OptionsCDC.Instance.MonoObjectProperties.NumericalDisplayCDC, false, "NUMERICALDISPLAY");
            // カレンダー表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR_V0203", WindOINV4OptionsCDC.Instance.MonoObjectProperties.CalendarCDC, false, "CALENDAR");
            // 棒グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BARCHART", WindOINV4OptionsCDC.Instance.MonoObjectProperties.BarChartCDC, false, "BARCHART");
            // 折れ線グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_LINECHART_V0203", WindOINV4OptionsCDC.Instance.MonoObjectProperties.LineChartCDC, false, "LINECHART");
            // 円グラフの情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PIECHART", WindOINV4OptionsCDC.Instance.MonoObjectProperties.PieChartCDC, false, "PIECHART");
            // メーター表示の情報
            SetPartsDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_METER", WindOINV4OptionsCDC.Instance.MonoObjectProperties.MeterCDC, false, "METER");
        }


        #endregion

        #region デフォルト色情報取得

        /// <summary>
        /// 表示部品設定のポテンションメーター設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="comPMCDC">PartLabelCDC</param>
        private void SetPotentiometerKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC comPMCDC)
        {
            // Every key-value helper below uses Dictionary.Add. Add throws if the key already
            // exists, so each helper must be given a dictionary that does not yet contain its
            // keys. A part that is not a PartImageCDC makes these casts throw
            // InvalidCastException.
            keyvalue.Add("IMAGE", ((PartImageCDC)comPMCDC).OFFImageID.ToString());
            keyvalue.Add("SLIDER_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).SliderColor));
            keyvalue.Add("PLATE_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).PlateColor));
            keyvalue.Add("FLANGE_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).OffOrFlangeForeColor));
            keyvalue.Add("FLANGE_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).OffOrFlangeBackColor));
            // Patterns are stored as their integer enum value, not their name.
            keyvalue.Add("FLANGE_PATTERN", ((int)((PartImageCDC)comPMCDC).OffOrFlangePattern).ToString());
            keyvalue.Add("SWITCH_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).OnOrSwitchForeColor));
            keyvalue.Add("SWITCH_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comPMCDC).OnOrSwitchBackColor));
            keyvalue.Add("SWITCH_PATTERN", ((int)((PartImageCDC)comPMCDC).OnOrSwitchPattern).ToString());
        }


        /// <summary>
        /// 表示部品設定のセレクタスイッチ/アップダウンSW設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="comSSCDC">PartLabelCDC</param>
        private void SetSelectSwitchKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC comSSCDC)
        {
            // This helper writes the same FLANGE and SWITCH keys as SetPotentiometerKeyValue, plus
            // KNOB_COLOR and FONT. It has no SLIDER_COLOR or PLATE_COLOR.
            keyvalue.Add("IMAGE", ((PartImageCDC)comSSCDC).OFFImageID.ToString());
            keyvalue.Add("KNOB_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comSSCDC).KnobColor));
            keyvalue.Add("FLANGE_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comSSCDC).OffOrFlangeForeColor));
            keyvalue.Add("FLANGE_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comSSCDC).OffOrFlangeBackColor));
            keyvalue.Add("FLANGE_PATTERN", ((int)((PartImageCDC)comSSCDC).OffOrFlangePattern).ToString());
            keyvalue.Add("SWITCH_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comSSCDC).OnOrSwitchForeColor));
            keyvalue.Add("SWITCH_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)comSSCDC).OnOrSwitchBackColor));
            keyvalue.Add("SWITCH_PATTERN", ((int)((PartImageCDC)comSSCDC).OnOrSwitchPattern).ToString());
            // The FONT key needs the part to be a PartDataCDC as well. Otherwise this cast throws
            // InvalidCastException after the earlier keys have already been added.
            keyvalue.Add("FONT", ((PartDataCDC)comSSCDC).FontName);
        }

        /// <summary>
        /// 表示部品設定のキーパッド設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="keypadCDC">PartLabelCDC</param>
        private void SetKeypadKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC keypadCDC)
        {
            // A keypad stores only its OFF/flange colours, under BUTTON_ key names. The On/Switch
            // values are not written.
            keyvalue.Add("IMAGE", ((PartImageCDC)keypadCDC).OFFImageID.ToString());
            keyvalue.Add("BUTTON_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)keypadCDC).OffOrFlangeForeColor));
            keyvalue.Add("BUTTON_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)keypadCDC).OffOrFlangeBackColor));
            keyvalue.Add("BUTTON_PATTERN", ((int)((PartImageCDC)keypadCDC).OffOrFlangePattern).ToString());
            keyvalue.Add("FONT", ((PartDataCDC)keypadCDC).FontName);
        }

        /// <summary>
        /// 表示部品設定のマルチステートランプ設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="multiStateLampCDC">MultiStateLampCDC</param>
        private void SetMultiStateKeyValue(Dictionary<string, string> keyvalue, MultiStateLampCDC multiStateLampCDC)
        {
            // StateDataArray[0] holds the off state, and entries 1 to NoofStates hold the lit
            // states. The array must therefore have at least NoofStates + 1 entries, or the loop
            // below throws IndexOutOfRangeException.
            var strFormat = string.Empty;
            // 状態及びオフ状態の情報
            keyvalue.Add("STATE", multiStateLampCDC.NoofStates.ToString());
            // The off state has no FLASH key. Only the numbered states record blinking.
            keyvalue.Add("OFF_IMAGE", multiStateLampCDC.StateDataArray[0].ImageID.ToString());
            keyvalue.Add("OFF_FOREGROUND_COLOR", ColorTranslator.ToHtml(multiStateLampCDC.StateDataArray[0].FgColor));
            keyvalue.Add("OFF_BACKGROUND_COLOR", ColorTranslator.ToHtml(multiStateLampCDC.StateDataArray[0].BgColor));
            keyvalue.Add("OFF_PATTERN", ((int)multiStateLampCDC.StateDataArray[0].Pattern).ToString());

            // Key numbers are shifted down by one from the array index. For example, with
            // NoofStates = 3, array entries 1, 2 and 3 are written as STATE0_, STATE1_ and
            // STATE2_. With NoofStates = 0 the loop does not run and only the OFF_ keys are
            // written.
            for (var i = 1; i < multiStateLampCDC.NoofStates + 1; i++)
            {
                strFormat = "STATE" + (i - 1).ToString() + "_";
                keyvalue.Add(strFormat + "IMAGE", multiStateLampCDC.StateDataArray[i].ImageID.ToString());
                keyvalue.Add(strFormat + "FOREGROUND_COLOR", ColorTranslator.ToHtml(multiStateLampCDC.StateDataArray[i].FgColor));
                keyvalue.Add(strFormat + "BACKGROUND_COLOR", ColorTranslator.ToHtml(multiStateLampCDC.StateDataArray[i].BgColor));
                keyvalue.Add(strFormat + "PATTERN", ((int)multiStateLampCDC.StateDataArray[i].Pattern).ToString());
                // Blinking is stored as "1" and steady light as "0".
                keyvalue.Add(strFormat + "FLASH", !multiStateLampCDC.StateDataArray[i].IsBlink ? "0" : "1");
            }

            // FONT is added last, after all the state keys. It needs a PartDataCDC cast, as in the
            // other helpers.
            keyvalue.Add("FONT", ((PartDataCDC)multiStateLampCDC).FontName);
        }


        /// <summary>
        /// 表示部品設定のパイロットランプ設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="pilotLampCDC">PartLabelCDC</param>
        private void SetPilotLampKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC pilotLampCDC)
        {
            // ON/OFF状態の処理
            keyvalue.Add("IMAGE", ((PartImageCDC)pilotLampCDC).OFFImageID.ToString());
            // For a pilot lamp, the OffOrFlange values are the OFF colours and the OnOrSwitch
            // values are the ON colours.
            keyvalue.Add("OFF_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)pilotLampCDC).OffOrFlangeForeColor));
            keyvalue.Add("OFF_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)pilotLampCDC).OffOrFlangeBackColor));
            keyvalue.Add("OFF_PATTERN", ((int)((PartImageCDC)pilotLampCDC).OffOrFlangePattern).ToString());
            // Only eCheckState.E_UNCHECKED gives "0". Every other check state, including any
            // indeterminate one, is stored as "1".
            keyvalue.Add("NOT_DISPLAY_IMAGE", ((PartDataCDC)pilotLampCDC).NotDisplayImage == eCheckState.E_UNCHECKED ? "0" : "1");
            keyvalue.Add("ON_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)pilotLampCDC).OnOrSwitchForeColor));
            keyvalue.Add("ON_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)pilotLampCDC).OnOrSwitchBackColor));
            keyvalue.Add("ON_PATTERN", ((int)((PartImageCDC)pilotLampCDC).OnOrSwitchPattern).ToString());

            // FONT again requires the part to be a PartDataCDC as well as a PartImageCDC.
            keyvalue.Add("FONT", ((PartDataCDC)pilotLampCDC).FontName);
        }


        /// <summary>
        /// 画像表示部品以外はフランジ設定があるの場合、表示部品設定のフランジ設定情報
        /// </summary>
        /// <param name="keyvalue">Dictionary</param>
        /// <param name="displayCDC">PartLabelCDC</param>
        private void SetDisplayFlangeKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC displayCDC)
        {
            // Only the plate and flange values are collected here. The On/Switch colours and the
            // font are not written for display parts.
            keyvalue.Add("IMAGE", ((PartImageCDC)displayCDC).OFFImageID.ToString());
            keyvalue.Add("PLATE_COLOR", ColorTranslator.ToHtml(((PartImageCDC)displayCDC).PlateColor));
            keyvalue.Add("FLANGE_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)displayCDC).OffOrFlangeForeColor));
            keyvalue.Add("FLANGE_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)displayCDC).OffOrFlangeBackColor));
            keyvalue.Add("FLANGE_PATTERN", ((int)((PartImageCDC)displayCDC).OffOrFlangePattern).ToString());
        }

        #endregion

        #endregion
    }
}
