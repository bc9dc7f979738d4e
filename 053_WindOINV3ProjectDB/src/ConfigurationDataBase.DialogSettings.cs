/*
 * Stores and restores user interface preferences in INI profiles, through
 * Configuration.Default.Profiles and the Default.GetValueForIniFile and Default.SetValueForIniFile
 * helpers, and maps fonts to combo box positions. The preferences cover the print dialog font,
 * grid setup, communication settings, monitor dialog visibility flags, sub-monitor enable states,
 * picture manager colours, and the text manager's background colour and column widths. Shared
 * state decides where values go: m_eCurrentOIType picks the grid INI file and the colour key
 * names, IsInvokeFromImport picks the colour section, and GlobalFunctions.IsSimulatorMode picks
 * the monitor preferences file. GetFontIndex and InitialFontComboBox filter FontInformations by
 * the same ignore rule, so a returned index matches a combo box position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.Common.Enums;
using System.Drawing;
using System.Drawing.Text;
using WindOINV3.ConfigurationManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;

namespace WindOINV3.ProjectDB
{
    #region Configuration Data Base Class
    public partial class ConfigurationDataBase
    {
        #region eOITType related members

        /// <summary>
        /// Returns the OI type that also selects the INI file in SetGridSettings and the colour
        /// keys in GetColorKeyFromAndColorKeyTofromINI.
        /// </summary>
        public eOIType GetCurrentOIType()
        {
            return m_eCurrentOIType;
        }

        private void InitializeOIColorData()
        {
        }

        private void DeinitializeOIColorData()
        {
        }

        #endregion

        private void QueryPrinterSettings()
        {

        }

        /// <summary>
        /// Set the font dialog settings.
        /// </summary>
        /// <param name="a_Font"></param>
        public void SetFontDialogSettings(Font a_Font)
        {
            // The profile is keyed by the name taken from the full NV4.INI path under the
            // configuration data folder. All keys go into the PRINT_DIALOG_FONT_SETTINGS section
            // that GetFontDialogSettings reads back.
            var profileName = Configuration.GetProfileNameFromPath(Helper.GetConfigurationDataPath() + "NV4.INI");
            Configuration.Default.Profiles[profileName].SetValue("PRINT_DIALOG_FONT_SETTINGS", "FontName",a_Font.Name);
            // The size is stored as a double in points, the unit GetFontDialogSettings passes back
            // to the Font constructor.
            Configuration.Default.Profiles[profileName].SetValue("PRINT_DIALOG_FONT_SETTINGS", "FontHeight",(double)a_Font.Size);
            // Bold and italic are each stored as 1 or 0. The reader treats any non-zero value as
            // set.
            int weight = a_Font.Bold ? 1 : 0;
            Configuration.Default.Profiles[profileName].SetValue("PRINT_DIALOG_FONT_SETTINGS", "FontWeight", weight);
            weight = a_Font.Italic ? 1 : 0;
            Configuration.Default.Profiles[profileName].SetValue("PRINT_DIALOG_FONT_SETTINGS", "IsFontItalic",weight);
            // The GDI character set byte is kept, so the rebuilt font uses the same script.
            Configuration.Default.Profiles[profileName].SetValue("PRINT_DIALOG_FONT_SETTINGS", "CharacterSet",a_Font.GdiCharSet);
            // Write persists the profile before Refresh runs, so the values just set are on disk
            // first.
            Configuration.Default.Profiles[profileName].Write();
            Configuration.Default.Profiles[profileName].Refresh();
        }

        /// <summary>
        /// Get the font dialog settings.
        /// </summary>
        /// <returns></returns>
        public Font GetFontDialogSettings()
        {
            // Reads from the profile named after m_strNV3IniFilePath. The defaults apply when a
            // key is absent: an empty face name, size 0, not bold, not italic and character set 0.
            var profileName = Configuration.GetProfileNameFromPath(m_strNV3IniFilePath);
            var faceName = Configuration.Default.Profiles[profileName].GetValue("PRINT_DIALOG_FONT_SETTINGS", "FontName", "");
            // With no stored height the size stays 0. System.Drawing's Font constructor rejects a
            // size that is not greater than zero and throws ArgumentException.
            float height = Configuration.Default.Profiles[profileName].GetValue("PRINT_DIALOG_FONT_SETTINGS", "FontHeight", 0);
            int fontWeight = Configuration.Default.Profiles[profileName].GetValue("PRINT_DIALOG_FONT_SETTINGS", "FontWeight", 0);
            int isFontItalic = Configuration.Default.Profiles[profileName].GetValue("PRINT_DIALOG_FONT_SETTINGS", "IsFontItalic", 0);
            byte byteSet = Configuration.Default.Profiles[profileName].GetValue("PRINT_DIALOG_FONT_SETTINGS", "CharacterSet", (byte) 0);
            // The font is built in points from the face name, size, bold and italic flags and
            // character set.
            FontStyle style = (fontWeight != 0 ? FontStyle.Bold : FontStyle.Regular) | (isFontItalic != 0 ? FontStyle.Italic : FontStyle.Regular);
            Font font = new Font(faceName, height, style, GraphicsUnit.Point,byteSet);
            return font;
        }

        /// <summary>
        /// Builds a fresh GridSetupCDC from the GRID section of NV4PREFERENCES.INI.
        /// </summary>
        public GridSetupCDC GetGridSettings()
        {
            GridSetupCDC gridSettings = new GridSetupCDC();
            // GC holds the colour as a signed ARGB integer, written by SetGridSettings with
            // ToArgb. A missing key yields 0, which is ARGB 0, a fully transparent colour.
            gridSettings.GridColor = Color.FromArgb(Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GC", 0));
            int iShowGrid = 0;
            iShowGrid = Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GS", iShowGrid);
            // Only the exact value 1 turns the grid on. A missing key, 0 or any other number
            // leaves it off.
            if (iShowGrid == 1)
            {
                gridSettings.IsShowGrid = true;
            }
            else
            {
                gridSettings.IsShowGrid = false;
            }
            Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GRID_STYLE", gridSettings.GridStyle);
            Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GRID_TYPE", (long)gridSettings.GridType);
            Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "HORZ_INTERVAL", (long)gridSettings.HorizontalInterval);
            Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "VERT_INTERVAL", (long)gridSettings.VerticalInterval);
            // The local variable is reused for the snap flag, which follows the same rule: only
            // exactly 1 means snap is on.
            iShowGrid = Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "SNAP_TO_GRID", 0);
            if (iShowGrid == 1)
            {
                gridSettings.IsSnapToGrid = true;
            }
            else
            {
                gridSettings.IsSnapToGrid = false;
            }

            return gridSettings;
        }

        /// <summary>
        /// Writes the grid values to the profile of the INI file that matches the current OI type.
        /// Each value uses the same key and integer form that GetGridSettings parses. The ref
        /// parameter is only read, never reassigned.
        /// </summary>
        public void SetGridSettings(ref GridSetupCDC gridSetupCDC)
        {
            // The target file depends on m_eCurrentOIType, so the OI type must be set before the
            // call for the values to land in that type's file.
            var fileName = QueryINIFilePathFromOIType(m_eCurrentOIType);
            var profileName = string.Empty;
            profileName = Configuration.GetProfileNameFromPath(fileName);

            // ToArgb packs alpha and RGB into one int, so Color.FromArgb in GetGridSettings
            // restores the exact colour.
            Default.SetValueForIniFile(profileName, "GRID", "GC", gridSetupCDC.GridColor.ToArgb());
            if (gridSetupCDC.IsShowGrid)
            {
                Default.SetValueForIniFile(profileName, "GRID", "GS", 1);
            }
            else
            {
                Default.SetValueForIniFile(profileName, "GRID", "GS", 0);
            }
            Default.SetValueForIniFile(profileName, "GRID", "GRID_STYLE", gridSetupCDC.GridStyle);
            Default.SetValueForIniFile(profileName, "GRID", "GRID_TYPE", (long)gridSetupCDC.GridType);
            Default.SetValueForIniFile(profileName, "GRID", "HORZ_INTERVAL", (long)gridSetupCDC.HorizontalInterval);
            Default.SetValueForIniFile(profileName, "GRID", "VERT_INTERVAL", (long)gridSetupCDC.VerticalInterval);
            if (gridSetupCDC.IsSnapToGrid)
            {
                Default.SetValueForIniFile(profileName, "GRID", "SNAP_TO_GRID", 1);
            }
            else
            {
                Default.SetValueForIniFile(profileName, "GRID", "SNAP_TO_GRID", 0);
            }
            // Saves and refreshes once, after every key is set, so all the grid values reach the
            // file together.
            Default.SaveProfileAndRefresh(profileName);
        }

        /// <summary>
        /// Fills the caller's CommunicationCDC in place. Most values come from NV4PREFERENCES.INI,
        /// but the automatic start flag is read from the profile named after m_strNV3IniFilePath.
        /// </summary>
        public void GetCommunicationSettings(CommunicationCDC comCDC)
        {
            string profileName = Configuration.GetProfileNameFromPath(m_strNV3IniFilePath);
            // The stored integer is cast straight to e_MultiDrop. A missing key falls back to
            // NOT_USED.
            comCDC.m_eMultiDrop = (e_MultiDrop)Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", (int)e_MultiDrop.NOT_USED);
            comCDC.m_sPortName = Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty);
            comCDC.m_dwEthernetPlusTime = Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Plus Time", 0);
            // The port type is derived, not stored. It is USB when the saved port name equals the
            // localized USB label ignoring case, and RS-232C for any other name, including a name
            // saved under an older language setting.
            comCDC.m_byPortType = (byte)((comCDC.m_sPortName.ToUpperInvariant() == XMLResourceManager.Default.GetMLString("WNV_USB_PORT_50").ToUpperInvariant())
                                   ? (int)COMPORT_TYPES.E_COMPORT_USB : (int)COMPORT_TYPES.E_COMPORT_RS232C);

            // Any non-zero stored value enables automatic start after download. A missing key
            // gives 0, which means disabled.
            comCDC.m_bAutomaticStart = Default.GetValueForIniFile(profileName, "COMMUNICATIONSETTINGS", "Automatic start after download", 0) != 0;

        }

        /// <summary>
        /// Writes the three visibility flags for each monitor dialog into its own section. The host
        /// monitor section is skipped in simulator mode, which matches GetMonitorDialogInformation
        /// and AddSectionToINIFile.
        /// </summary>
        public void SetMonitorDialogInformation(MonitorManagerCDC monitorManagerCDC)
        {
            // Simulator mode keeps its monitor settings in a separate preferences file, so
            // simulator and real sessions do not overwrite each other.
            var profileName = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            SetValue(monitorManagerCDC.ScreenMonitorDialogCDC, profileName, "SCREEN_MONITOR");

            SetValue(monitorManagerCDC.CustomMonitorDialogCDC, profileName, "CUSTOMER_MONITOR");

            SetValue(monitorManagerCDC.BatchMonitorDialogCDC, profileName, "BATCH_MONITOR");

            SetValue(monitorManagerCDC.ScriptDebugMonitorDialogCDC, profileName, "SCRIPT_DEBUG_MONITOR");

            if (!GlobalFunctions.IsSimulatorMode)
                SetValue(monitorManagerCDC.HostMonitorDialogCDC, profileName, "HOST_MONITOR");

            // Write and Refresh run once, after all sections are set, rather than once per
            // section.
            Configuration.Default.Profiles[profileName].Write();
            Configuration.Default.Profiles[profileName].Refresh();
        }

        /// <summary>
        /// Stores each boolean as 1 or 0 under fixed key names that GetValue reads back.
        /// </summary>
        private static void SetValue(MonitorDialogCDC monitorDialogCDC, string sProfileName, string sectionName)
        {
            Configuration.Default.Profiles[sProfileName].SetValue(sectionName, "HEXADECIMAL_VISIBLE", monitorDialogCDC.HexadecimalVisible ? 1 : 0);
            Configuration.Default.Profiles[sProfileName].SetValue(sectionName, "BINARY_VISIBLE", monitorDialogCDC.BinaryVisible ? 1 : 0);
            Configuration.Default.Profiles[sProfileName].SetValue(sectionName, "COMMENT_VISIBLE", monitorDialogCDC.CommentVisible ? 1 : 0);
        }

        /// <summary>
        /// Loads the saved flags into the singleton MonitorManagerCDC dialogs, skipping the host
        /// monitor in simulator mode, as the writers do.
        /// </summary>
        public void GetMonitorDialogInformation()
        {
            var profileName = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            GetMonitorDialogValue(MonitorManagerCDC.Instance.ScreenMonitorDialogCDC, profileName,
                "SCREEN_MONITOR");
            GetMonitorDialogValue(MonitorManagerCDC.Instance.CustomMonitorDialogCDC, profileName,
                "CUSTOMER_MONITOR");
            GetMonitorDialogValue(MonitorManagerCDC.Instance.BatchMonitorDialogCDC, profileName,
                "BATCH_MONITOR");
            GetMonitorDialogValue(MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC, profileName,
                "SCRIPT_DEBUG_MONITOR");

            if (!GlobalFunctions.IsSimulatorMode)
                GetMonitorDialogValue(MonitorManagerCDC.Instance.HostMonitorDialogCDC, profileName,
                    "HOST_MONITOR");

        }

        /// <summary>
        /// Leaves the dialog's current flags untouched when its section is absent.
        /// IsDialogInfoRegisteredInIni is overwritten on every call, so after
        /// GetMonitorDialogInformation it shows only the last section checked: HOST_MONITOR in
        /// normal mode, SCRIPT_DEBUG_MONITOR in simulator mode.
        /// </summary>
        private void GetMonitorDialogValue(MonitorDialogCDC monitorDialogCDC, string sProfileName, string sectionName)
        {
            if (!Configuration.Default.Profiles[sProfileName].Sections.ContainsKey(sectionName))
            {
                MonitorManagerCDC.Instance.IsDialogInfoRegisteredInIni = false;
                return;
            }

            GetValue(monitorDialogCDC, sProfileName, sectionName);
            MonitorManagerCDC.Instance.IsDialogInfoRegisteredInIni = true;
        }

        /// <summary>
        /// Creates each monitor section and seeds it with the dialog's current flags, for the same
        /// set of monitors and the same file choice as the other monitor methods. It is the
        /// counterpart that makes GetMonitorDialogValue find the sections.
        /// </summary>
        public void AddSectionToINIFile(MonitorManagerCDC monitorManagerCDC)
        {
            var profileName = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            AddSection(monitorManagerCDC.ScreenMonitorDialogCDC, profileName, "SCREEN_MONITOR");       

            AddSection(monitorManagerCDC.CustomMonitorDialogCDC, profileName, "CUSTOMER_MONITOR");

            AddSection(monitorManagerCDC.BatchMonitorDialogCDC, profileName, "BATCH_MONITOR");

            AddSection(monitorManagerCDC.ScriptDebugMonitorDialogCDC, profileName, "SCRIPT_DEBUG_MONITOR");

            if (!GlobalFunctions.IsSimulatorMode)
                AddSection(monitorManagerCDC.HostMonitorDialogCDC, profileName, "HOST_MONITOR");
        }

        /// <summary>
        /// Adds the section and its three keys as "1" or "0" strings, then writes the profile. The
        /// profile is therefore saved once for each section added, not once for the whole batch.
        /// </summary>
        private static void AddSection(MonitorDialogCDC monitorDialogCDC, string sProfileName, string sectionName)
        {
            Configuration.Default.Profiles[sProfileName].AddSection(sectionName);

            Configuration.Default.Profiles[sProfileName].Sections[sectionName].KeyValueItem.Add("HEXADECIMAL_VISIBLE", monitorDialogCDC.HexadecimalVisible ? "1" : "0");
            Configuration.Default.Profiles[sProfileName].Sections[sectionName].KeyValueItem.Add("BINARY_VISIBLE", monitorDialogCDC.BinaryVisible ? "1" : "0");
            Configuration.Default.Profiles[sProfileName].Sections[sectionName].KeyValueItem.Add("COMMENT_VISIBLE", monitorDialogCDC.CommentVisible ? "1" : "0");

            Configuration.Default.Profiles[sProfileName].Write();
        }

        /// <summary>
        /// Any non-zero value counts as visible. A missing key yields 0, which means hidden.
        /// </summary>
        private static void GetValue(MonitorDialogCDC monitorDialogCDC, string sProfileName, string sectionName)
        {
            monitorDialogCDC.HexadecimalVisible = Configuration.Default.Profiles[sProfileName].GetValue(sectionName, "HEXADECIMAL_VISIBLE", 0) != 0;
            monitorDialogCDC.BinaryVisible = Configuration.Default.Profiles[sProfileName].GetValue(sectionName, "BINARY_VISIBLE", 0) != 0;
            monitorDialogCDC.CommentVisible = Configuration.Default.Profiles[sProfileName].GetValue(sectionName, "COMMENT_VISIBLE", 0) != 0;
        }

        /// <summary>
        /// Save SubMonitor state
        /// </summary>
        /// <param name="isScreenMonitorOpened"></param>
        /// <param name="isUseObjectScriptMonitor"></param>
        /// <param name="isUseCustomMonitor"></param>
        /// <param name="isUseBatchMonitor"></param>
        /// <param name="isUseHostMonitor"></param>
        public void SaveSubMonitor(bool isScreenMonitorOpened, bool isUseObjectScriptMonitor, bool isUseCustomMonitor, bool isUseBatchMonitor, bool isUseHostMonitor)
        {
            // SetValueForSubMonitor indexes Sections["DEBUGGER"] directly, so the section must
            // exist before the first key is set.
            if (!Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.ContainsKey("DEBUGGER"))
            {
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].AddSection("DEBUGGER");
            }

            // The five flags map to fixed keys in the DEBUGGER section. Their order here has no
            // effect, since each key is independent.
            SetValueForSubMonitor("SCREEN_ENABLE", isScreenMonitorOpened);

            SetValueForSubMonitor("OBJECT_LIST_ENABLE", isUseObjectScriptMonitor);

            SetValueForSubMonitor("CUSTOM_ENABLE", isUseCustomMonitor);

            SetValueForSubMonitor("BATCH_ENABLE", isUseBatchMonitor);

            SetValueForSubMonitor("HOSTS_ENABLE", isUseHostMonitor);
        }

        /// <summary>
        /// A key that is not yet in the section is added directly with "1" or "0". An existing key
        /// is updated through SetValueForIniFile with the same string form.
        /// </summary>
        private void SetValueForSubMonitor(string key, bool isEnabled)
        {
            if (!Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["DEBUGGER"].KeyValueItem.ContainsKey(key))
            {
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["DEBUGGER"].KeyValueItem.Add(key, isEnabled ? "1" : "0");
            }
            else
            {
                Default.SetValueForIniFile("NV4PREFERENCES.INI", "DEBUGGER", key, isEnabled ? "1" : "0");
            }
        }

        /// <summary>
        /// Holds the value in memory only; nothing here persists it to an INI file.
        /// </summary>
        public void SetMachineCodeForABTag(string a_strMachinCodeForABTag)
        {
            m_strMachinCodeForABTag = a_strMachinCodeForABTag;
        }

        public string GetMachineCodeForABTag()
        {
            return m_strMachinCodeForABTag;
        }

        /// <summary>
        /// Each dictionary entry becomes a key in COMMUNICATIONSETTINGS of NV4PREFERENCES.INI, and
        /// a repeated key simply overwrites the earlier value. The profile is written and refreshed
        /// after the loop, even when the dictionary is empty.
        /// </summary>
        public void SetUploadInfo(Dictionary<string,string> statusDic)
        {
            foreach (var status in statusDic)
            {
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].SetValue("COMMUNICATIONSETTINGS", status.Key, status.Value);
            }
            Configuration.Default.Profiles["NV4PREFERENCES.INI"].Write();
            Configuration.Default.Profiles["NV4PREFERENCES.INI"].Refresh();
        }

        /// <summary>
        /// Saves the two picture manager colours as HTML colour strings. The section is
        /// IMPORT_COLORS or CONVERT_COLORS, chosen by IsInvokeFromImport, and the key names come
        /// from the current OI type.
        /// </summary>
        public void SetPictureManagerToAndFromButtonColor(Color to, Color from)
        {
            try
            {
                // ColorTranslator.ToHtml gives a name for named colours and a #RRGGBB form for the
                // others. The alpha value is not kept.
                var cToStr = ColorTranslator.ToHtml(to);
                var cFromStr = ColorTranslator.ToHtml(from);
                var clrKeyFrom = string.Empty;
                var clrKeyTo = string.Empty;

                // For OI types outside the switch in GetColorKeyFromAndColorKeyTofromINI, both
                // keys keep the values initialised just above.
                GetColorKeyFromAndColorKeyTofromINI(ref clrKeyFrom, ref clrKeyTo);
                if (IsInvokeFromImport)
                {
                    Default.SetValueForIniFile("NV4PREFERENCES.INI", "IMPORT_COLORS", clrKeyTo, cToStr);
                    Default.SetValueForIniFile("NV4PREFERENCES.INI", "IMPORT_COLORS", clrKeyFrom, cFromStr);
                }
                else
                {
                    Default.SetValueForIniFile("NV4PREFERENCES.INI", "CONVERT_COLORS", clrKeyTo, cToStr);
                    Default.SetValueForIniFile("NV4PREFERENCES.INI", "CONVERT_COLORS", clrKeyFrom, cFromStr);
                }

                SaveProfileAndRefresh("NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Refresh();
            }
        }

        /// <summary>
        /// Reads the two colours back into the caller's variables. The local names are crossed, but
        /// the final result matches SetPictureManagerToAndFromButtonColor: the value under the "to"
        /// key goes to the to parameter, and the value under the "from" key goes to from.
        /// </summary>
        public void GetPictureManagerToAndFromButtonColor(ref Color to, ref Color from)
        {
            try
            {
                var clrKeyFrom = string.Empty;
                var clrKeyTo = string.Empty;
                if (IsInvokeFromImport)
                {
                    // The keys are resolved before the reads because they depend on both the OI
                    // type and IsInvokeFromImport.
                    GetColorKeyFromAndColorKeyTofromINI(ref clrKeyFrom, ref clrKeyTo);
                    var fromStr = Default.GetValueForIniFile("NV4PREFERENCES.INI", "IMPORT_COLORS", clrKeyTo, string.Empty);
                    var toStr = Default.GetValueForIniFile("NV4PREFERENCES.INI", "IMPORT_COLORS", clrKeyFrom, string.Empty);
                    // ColorTranslator.FromHtml throws on text it cannot parse. The catch below
                    // then shows the message, and the ref parameters keep whatever was assigned
                    // before the failure.
                    to = ColorTranslator.FromHtml(fromStr);
                    from = ColorTranslator.FromHtml(toStr);
                }
                else
                {
                    GetColorKeyFromAndColorKeyTofromINI(ref clrKeyFrom, ref clrKeyTo);
                    var fromStr = Default.GetValueForIniFile("NV4PREFERENCES.INI", "CONVERT_COLORS", clrKeyTo, string.Empty);
                    var toStr = Default.GetValueForIniFile("NV4PREFERENCES.INI", "CONVERT_COLORS", clrKeyFrom, string.Empty);
                    to = ColorTranslator.FromHtml(fromStr);
                    from = ColorTranslator.FromHtml(toStr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the INI key names used for the picture manager colours. Both case groups choose the
        /// same pair, import keys or convert keys, according to IsInvokeFromImport. Any other OI
        /// type leaves the ref strings as the caller passed them.
        /// </summary>
        private void GetColorKeyFromAndColorKeyTofromINI(ref string clrKeyFrom, ref string clrKeyTo)
        {
            switch (m_eCurrentOIType)
            {
                case eOIType.COLOR_15_INCH_TOUCH:
                    if (IsInvokeFromImport)
                    {
                        clrKeyFrom = "COLOR_IMPORT_FROM";
                        clrKeyTo = "COLOR_IMPORT_TO";
                    }
                    else
                    {
                        clrKeyFrom = "COLOR_CONVERT_FROM";
                        clrKeyTo = "COLOR_CONVERT_TO";
                    }
                    break;

                case eOIType.BLF_4_3_INCH_MONOCHROME:
                case eOIType.BLF_4_INCH_MONOCHROME:
                case eOIType.BLF_7_INCH_COLOR:
                case eOIType.BLF_BOP_400_MONO:
                case eOIType.BLF_BOP_300_COLOR:
                case eOIType.BLF_BOP_400_COLOR:
                case eOIType.BLF_BOP_600_COLOR:
                case eOIType.BLF_BOP_800_COLOR:
                case eOIType.BLF_BOP_300_MONO:
                case eOIType.BLF_BOP_600_MONO:
                case eOIType.BLF_BOP_800_MONO:
                    if (IsInvokeFromImport)
                    {
                        clrKeyFrom = "COLOR_IMPORT_FROM";
                        clrKeyTo = "COLOR_IMPORT_TO";
                    }
                    else
                    {
                        clrKeyFrom = "COLOR_CONVERT_FROM";
                        clrKeyTo = "COLOR_CONVERT_TO";
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the view INI path from the GENERAL section of the current OI type's INI file,
        /// cut so it starts at "Common". The colour or mono entry is chosen by the argument.
        /// </summary>
        public string GetViewINIFilePathFromOIType(bool isCurrentTypeColor)
        {
            var fileName = GetINIFileNameFromOIType();

            var path = string.Empty;

            if (isCurrentTypeColor)
            {
                path = Configuration.Default.Profiles[fileName].GetValue("GENERAL", "ColorViewINIPath", "");
            }
            else
            {
                path = Configuration.Default.Profiles[fileName].GetValue("GENERAL", "MonoViewINIPath", "");
            }

            // If the stored path has no "Common", IndexOf returns -1 and the Substring call below
            // throws ArgumentOutOfRangeException. The search is culture-sensitive and
            // case-sensitive.
            int indexOfCommon = path.IndexOf("Common");

            // Collapses doubled backslashes into single ones. For example, "X\Common\\Blf\\v.ini"
            // followed by one trailing character becomes "Common\Blf\v.ini" plus that character.
            var blf_path = path.Substring(indexOfCommon).Replace("\\\\", "\\");

            // Drops the final character of the stored value. The stored text therefore needs one
            // trailing character beyond the path itself.
            return blf_path.Remove(blf_path.Length - 1);
        }

        /// <summary>
        /// Works the same way as GetViewINIFilePathFromOIType, using the picture INI entries.
        /// Colour or mono is chosen by the current OI type rather than by a parameter. The same
        /// "Common" and trailing-character rules apply.
        /// </summary>
        public string GetPictureINIFilePathFromOIType()
        {
            var fileName = GetINIFileNameFromOIType();
            var path = String.Empty;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                path = Configuration.Default.Profiles[fileName].GetValue("GENERAL", "ColorPictureINIPath", "");
            }
            else
            {
                path = Configuration.Default.Profiles[fileName].GetValue("GENERAL", "MonoPictureINIPath", "");
            }

            int indexOfCommon = path.IndexOf("Common");

            var blf_path = path.Substring(indexOfCommon).Replace("\\\\", "\\");

            return blf_path.Remove(blf_path.Length - 1);
        }

        public int GetMaxSelectableInterfacesForSelectedOIType()
        {
            // The limit is the same 16 for every OI type.
            return 16;
        }
        #region SymbolFactory Access Path
        /// <summary>
        /// return symbol factory dialog active folder.
        /// </summary>
        /// <returns></returns>
        public string[] GetSymbolFactoryPath()
        {
            // Splits the stored folder at the platform directory separator, so "A\B\C" gives three
            // elements, "A", "B" and "C".
            return Default.GetValueForIniFile("NV4.INI", "SYMBOL_FACTORY", "Path", string.Empty).Split(Path.DirectorySeparatorChar);
        } 
        #endregion

        #region textManager background color

        /// <summary>
        /// Stores the colour as uppercase hex of its signed ARGB integer. For example, opaque 0x80
        /// grey has ToArgb -8355712, which is written as "FF808080".
        /// </summary>
        public void SetTextManagerBackGroundColor(Color clr)
        {
            try
            {
                var colorStr = clr.ToArgb().ToString("X");

                Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "PREFERENCES",
                    "TEXTMANAGERBGCOLOROFTABLE",
                    colorStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Refresh();
            }
        }

        public void GetTextManagerBackGroundColor(ref Color clr)
        {
            // The parse below reverses the hex form written by SetTextManagerBackGroundColor.
            try
            {
                var colorStr = Default.GetValueForIniFile("NV4PREFERENCES.INI",
                    "PREFERENCES",
                    "TEXTMANAGERBGCOLOROFTABLE",
                    string.Empty);

                // With no saved value it falls back to "FF808080", which is alpha 0xFF and red,
                // green and blue 0x80.
                if (string.IsNullOrEmpty(colorStr))
                {
                    colorStr = "FF808080";
                }

                // HexNumber parsing keeps the bit pattern, so "FF808080" becomes -8355712 and
                // Color.FromArgb restores the same colour. Text that is not valid hex throws, the
                // error is shown by the catch, and clr is left unchanged.
                int intValue = int.Parse(colorStr, System.Globalization.NumberStyles.HexNumber);
                clr = Color.FromArgb(intValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region text manager column header text width

        /// <summary>
        /// Column indexes are zero-based, but the keys are one-based. For example, index 2 is
        /// stored under TEXTMANAGERCOLUMNHEADERWIDTH3.
        /// </summary>
        public void SetTextManagerColumnHeaderWidth(int width, int index)
        {
            try
            {
                var widthStr = width.ToString();

                var key = "TEXTMANAGERCOLUMNHEADERWIDTH" + (index + 1).ToString();

                Default.SetValueForIniFile("NV4PREFERENCES.INI", "PREFERENCES", key, widthStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Refresh();
            }
        }

        /// <summary>
        /// Reads the width for a zero-based column using the same one-based key as
        /// SetTextManagerColumnHeaderWidth.
        /// </summary>
        public int GetTextManagerColumnHeaderWidth(int index)
        {
            var key = "TEXTMANAGERCOLUMNHEADERWIDTH" + (index + 1).ToString();

            var widthStr = Default.GetValueForIniFile("NV4PREFERENCES.INI", "PREFERENCES", key, string.Empty);

            // A missing width defaults to 100 for indexes 0 through 31. For any other index the
            // string stays empty, and Int32.Parse below throws FormatException, which this method
            // does not catch.
            if (string.IsNullOrEmpty(widthStr))
            {
                switch (index)
                {
                    case 0:
                        widthStr = "100";
                        break;
                    case 1:
                        widthStr = "100";
                        break;
                    case 2:
                        widthStr = "100";
                        break;
                    case 3:
                        widthStr = "100";
                        break;
                    case 4:
                        widthStr = "100";
                        break;
                    case 5:
                        widthStr = "100";
                        break;
                    case 6:
                        widthStr = "100";
                        break;
                    case 7:
                        widthStr = "100";
                        break;
                    case 8:
                        widthStr = "100";
                        break;
                    case 9:
                        widthStr = "100";
                        break;
                    case 10:
                        widthStr = "100";
                        break;
                    case 11:
                        widthStr = "100";
                        break;
                    case 12:
                        widthStr = "100";
                        break;
                    case 13:
                        widthStr = "100";
                        break;
                    case 14:
                        widthStr = "100";
                        break;
                    case 15:
                        widthStr = "100";
                        break;
                    case 16:
                        widthStr = "100";
                        break;
                    case 17:
                        widthStr = "100";
                        break;
                    case 18:
                        widthStr = "100";
                        break;
                    case 19:
                        widthStr = "100";
                        break;
                    case 20:
                        widthStr = "100";
                        break;
                    case 21:
                        widthStr = "100";
                        break;
                    case 22:
                        widthStr = "100";
                        break;
                    case 23:
                        widthStr = "100";
                        break;
                    case 24:
                        widthStr = "100";
                        break;
                    case 25:
                        widthStr = "100";
                        break;
                    case 26:
                        widthStr = "100";
                        break;
                    case 27:
                        widthStr = "100";
                        break;
                    case 28:
                        widthStr = "100";
                        break;
                    case 29:
                        widthStr = "100";
                        break;
                    case 30:
                        widthStr = "100";
                        break;
                    case 31:
                        widthStr = "100";
                        break;
                }
            }
            // A stored value that is not an integer also throws here, because this getter has no
            // catch block.
            return Int32.Parse(widthStr);
        }

        #endregion

        #region Font

        /// <summary>
        /// 根据字体类型以及自身类型获取字体的下标
        /// </summary>
        /// <param name="fontType"></param>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public int GetFontIndex(byte fontType, eEntityType entityType)
        {
            // Version-up part libraries use per-entity lookup tables. Otherwise the index is the
            // font's position in FontInformations, counting only fonts not ignored for this entity
            // type.
            int retFontIndex = 0;

            if (GlobalFunctions.IsPartLibraryVerisonUP)
            {
                retFontIndex = GetFontIndexByFontTypeAndEntityType(fontType, entityType);
            }
            else
            {
                foreach (var fontInformation in FontInformations)
                {
                    // A font is skipped when IgnoreFontInformations lists this entity type under
                    // its key. A skipped font is neither matched nor counted, so the index lines
                    // up with the filtered list in InitialFontComboBox.
                    if (!IgnoreFontInformations.ContainsKey(fontInformation.Key) || !IgnoreFontInformations[fontInformation.Key].Contains(entityType))
                    {
                        if (fontInformation.Value.FontType == fontType)
                        {
                            // Stops at the first counted font with the requested type. For
                            // example, with fonts A, B and C and B ignored, asking for C's type
                            // returns 1. If no counted font matches, the result equals the number
                            // of counted fonts, one past the end of the filtered list.
                            break;
                        }
                        retFontIndex++;
                    }
                }
            }
            return retFontIndex;
        }

        /// <summary>
        /// Chooses a Helper lookup by entity type. Numeric entities, message and alarm displays
        /// with selector switches, character input and calendars each use their own lookup, and all
        /// other entities use the general one.
        /// </summary>
        private int GetFontIndexByFontTypeAndEntityType(byte fontType, eEntityType entityType)
        {
            int retFontIndex = 0;

            switch (entityType)
            {
                case eEntityType.NUMERIC_INPUT_DISPLAY:
                case eEntityType.E_NUMERICALDISPLAY:
                    // For the two numeric entity types, font type 16 maps to index 2 without
                    // calling the helper.
                    if (fontType == 16)
                    {
                        retFontIndex = 2;
                    }
                    else
                    {
                        retFontIndex = Helper.GetNumericalFontIndexByFontType(fontType);
                    }
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.ALARM_DISPLAY:
                case eEntityType.E_SELECTORSWITCH:
                    retFontIndex = Helper.GetMesssageObjAndSelectorSwitchFontIndexByFontType(fontType);
                    break;
                case eEntityType.CHAR_INPUT:
                    retFontIndex = Helper.GetCharacterInputFontIndexByFontType(fontType);
                    break;
                case eEntityType.E_CALENDAR:
                    retFontIndex = Helper.GetCalendarFontIndexByFontTypeWhenLoad(fontType);
                    break;
                default:
                    retFontIndex = Helper.GetFontIndexByFontType(fontType);
                    break;
            }
            return retFontIndex;
        }

        /// <summary>
        /// 通过字体下标获取字体类型
        /// </summary>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        public byte GetFontType(int fontIndex)
        {
            // An index at or beyond the count of FontInformations gives 0. A negative index passes
            // the check, and ElementAt then throws ArgumentOutOfRangeException.
            byte retFontType = 0;

            if (fontIndex < FontInformations.Count)
            {
                // The position counts every FontInformations entry, ignored or not. It is
                // therefore the reverse of GetFontIndex only when no fonts are ignored for the
                // entity.
                retFontType = FontInformations.Values.ElementAt(fontIndex).FontType;
            }

            return retFontType;
        }

        /// <summary>
        /// 通过字符串获取字体类型
        /// </summary>
        public byte GetFontType(string fontName)
        {
            // Looks the font up by its key in FontInformations, not by its localized display name.
            return FontInformations[fontName].FontType;
        }

        /// <summary>
        /// 根据自身类型在Font Combobox display font
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="entityType"></param>
        public void InitialFontComboBox(ComboBox comboBox, eEntityType entityType)
        {
            string fontNameString;
            string fontNameKey;

            // Clearing first keeps repeated calls from stacking duplicate entries in the combo
            // box.
            comboBox.Items.Clear();

            // Numeric entities get a fixed localized list instead of FontInformations. The list
            // has three entries when outline fonts are enabled for the current OI type and four
            // otherwise.
            if (entityType == eEntityType.NUMERIC_INPUT_DISPLAY || entityType == eEntityType.E_NUMERICALDISPLAY)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_European_50"));
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_Windows_50"));
                }
                else
                {
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50"));
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_Stroke_50"));
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                    comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_Windows_50"));
                }

            }
            else
            {
                // Other entities list FontInformations in order, leaving out fonts ignored for
                // this entity type. This is the same filter GetFontIndex applies, so combo
                // positions match its indexes.
                for (int index = 0; index < FontInformations.Count; index++)
                {
                    fontNameKey = FontInformations.ElementAt(index).Value.MultiLanguageNameKey;

                    var Key = FontInformations.ElementAt(index).Key;

                    fontNameString = XMLResourceManager.Default.GetMLString(fontNameKey);

                    if ((!IgnoreFontInformations.ContainsKey(Key) || !IgnoreFontInformations[Key].Contains(entityType)))
                    {
                        comboBox.Items.Add(fontNameString);
                    }
                }
            }

        }

        #endregion
    }
    #endregion

}
