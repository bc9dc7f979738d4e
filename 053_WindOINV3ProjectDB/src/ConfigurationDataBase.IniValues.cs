/*
 * Gives the rest of the application one place to build the font tables for object properties and
 * to read and write settings held in INI profiles. The font part fills static tables that map a
 * font name to a localized label key and a font type byte, plus a table of entity types that may
 * not use each font; the combo box filler reads both tables to decide which labels to list. Every
 * settings accessor goes through Configuration.Default.Profiles, indexed by a profile name such as
 * "NV4PREFERENCES.INI" or the name returned by GetINIFileNameFromOIType. Some setters only change
 * the in-memory profile, while others follow the change with SaveProfileAndRefresh so that it is
 * written out at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.ConfigurationManager;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Enums;
using System.Linq;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.ProjectDB {
    public partial class ConfigurationDataBase {

        #region Font Management
        /// <summary>
        /// Fills the combo box with localized font labels, not keys, so a selected index means a
        /// position among the listed entries only. Large relative and table entry objects always
        /// get the same four fixed labels. For every other entity type each entry of
        /// FontInformationsOptions is listed in enumeration order, unless IgnoreFontInformations
        /// has an entry for that font key whose list contains entityType. For example, "Windows" is
        /// left out for E_RECTANGLE, and "Western" is always listed because it has no ignore entry.
        /// </summary>
        public void InitialFontComboBoxForOptions(ComboBox comboBox, eEntityType entityType) {
            // Clearing first means a repeated call replaces the list instead of adding to it.
            comboBox.Items.Clear();
            if (entityType == eEntityType.ET_LARGE_RELATIVE || entityType == eEntityType.ET_TABLE_ENTRY) {
                comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50"));
                comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_Stroke_50"));
                comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                comboBox.Items.Add(XMLResourceManager.Default.GetMLString("WNV_Windows_50"));
            }
            else {
                string multiLanguageNameKey;
                string currentFont;
                for (int i = 0; i < FontInformationsOptions.Count; i++) {
                    // ElementAt walks the dictionary from the start on each step, and the key and
                    // the value are read at the same index, so they always belong to the same
                    // entry.
                    multiLanguageNameKey = FontInformationsOptions.ElementAt(i).Value.MultiLanguageNameKey;
                    currentFont = FontInformationsOptions.ElementAt(i).Key;
                    string multiLanguageName = XMLResourceManager.Default.GetMLString(multiLanguageNameKey);
                    // The short-circuit || means the indexer on the next line runs only when the
                    // key is present, so a font with no ignore entry is listed for every entity
                    // type.
                    if (!IgnoreFontInformations.ContainsKey(currentFont) ||
                        !IgnoreFontInformations[currentFont].Contains(entityType)) {
                        comboBox.Items.Add(multiLanguageName);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh table of eleven font options, each pairing a label resource key with a
        /// FONT_* type byte, and then rebuilds the ignore table. Each call replaces both static
        /// dictionaries, so Add never meets a key left over from an earlier call.
        /// </summary>
        private static void InitializeFontInformationsOptions() {
            fontInformationsOptions = new Dictionary<string, FontInformationConstants.FontInformationStruct>();
            fontInformationsOptions.Add("Western",
                new FontInformationConstants.FontInformationStruct("WNV_European_50", (byte)FontInformationConstants.FONT_EUROPEAN_TYPE));

            fontInformationsOptions.Add("Japanese",
                new FontInformationConstants.FontInformationStruct("WNV_Japanese_50", (byte)FontInformationConstants.FONT_JAPANESE_TYPE));

            fontInformationsOptions.Add("Simplified Chinese",
                new FontInformationConstants.FontInformationStruct("WNV_Chinese_50", (byte)FontInformationConstants.FONT_CHINESE_TYPE));

            fontInformationsOptions.Add("Traditional Chinese",
                new FontInformationConstants.FontInformationStruct("WNV_Taiwanese_50", (byte)FontInformationConstants.FONT_TAIWANESE_TYPE));

            fontInformationsOptions.Add("Hangul",
                new FontInformationConstants.FontInformationStruct("WNV_Korean_50", (byte)FontInformationConstants.FONT_KOREAN_TYPE));

            fontInformationsOptions.Add("Central European",
                new FontInformationConstants.FontInformationStruct("WNV_Central European_50",
                    (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE));

            fontInformationsOptions.Add("Baltic",
                new FontInformationConstants.FontInformationStruct("WNV_Baltic_50",
                    (byte)FontInformationConstants.FONT_BALTIC_TYPE));

            fontInformationsOptions.Add("Cyrillic",
                new FontInformationConstants.FontInformationStruct("WNV_Cyrillic_50",
                    (byte)FontInformationConstants.FONT_CYRILLIC_TYPE));

            fontInformationsOptions.Add("Windows",
                new FontInformationConstants.FontInformationStruct("WNV_Windows_50", (byte)FontInformationConstants.FONT_WINDOWS_TYPE));

            fontInformationsOptions.Add("Stroke",
                new FontInformationConstants.FontInformationStruct("WNV_Stroke_50", (byte)FontInformationConstants.FONT_STROKE_TYPE));

            fontInformationsOptions.Add("7-Segment",
                new FontInformationConstants.FontInformationStruct("WNV_FONT_7_SEGMENT_50",
                    (byte)FontInformationConstants.FONT_7SEGMENT_TYPE));

            // Has the same contents as the ignore table built in InitializeFontInformations, so
            // the order in which the two initializers run does not change the result.
            ignoreFontInformations = new Dictionary<string, List<eEntityType>>();
            ignoreFontInformations.Add("Simplified Chinese", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            ignoreFontInformations.Add("Traditional Chinese", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            ignoreFontInformations.Add("Hangul", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            // The Windows font is held back from the shapes, outlines and scrolling message in
            // this list, which InitialFontComboBoxForOptions checks by entity type.
            ignoreFontInformations.Add("Windows", new List<eEntityType> {
                eEntityType.E_RECTANGLE,
                eEntityType.ET_ROUNDED_RECTANGLE,
                eEntityType.ET_BUTTONWITHPARTSTATE,
                eEntityType.ET_PUSH_BUTTON_OUTLINE,
                eEntityType.ET_CONTROL_COMPONENT_OUTLINE,
                eEntityType.ET_SHAPE_MATRIX_OUTLINE,
                eEntityType.ET_SCROLLING_MESSAGE,
                eEntityType.ET_POTENTIO_METER_OUTLINE,
                eEntityType.ET_LINE_MATRIX_OUTLINE
            });
            ignoreFontInformations.Add("Stroke",
                new List<eEntityType> { eEntityType.ET_PUSH_BUTTON_OUTLINE,eEntityType.ET_CONTROL_COMPONENT_OUTLINE,eEntityType.ET_SHAPE_MATRIX_OUTLINE,eEntityType.ET_POTENTIO_METER_OUTLINE });

            // 7-Segment has the longest exclusion list, so it is offered for fewer entity types
            // than any other font in this table.
            ignoreFontInformations.Add("7-Segment",
                new List<eEntityType> {
                    eEntityType.E_ARC, // Ark
                    eEntityType.ET_SHAPE_MATRIX, // DotMatrix
                    eEntityType.E_POLYGON, // Polygon
                    eEntityType.ET_LINE_MATRIX, // lineMatrix
                    eEntityType.E_POLYLINE, // Polyline
                    eEntityType.E_ELLIPSE, // Ellipse
                    eEntityType.ET_VECTOR0, // Vector
                    eEntityType.ET_CIRCLE, // Circle
                    eEntityType.E_POTENTIOMETER, // PotentioMeter
                    eEntityType.ET_BUTTONWITHPARTSTATE, // Button
                    eEntityType.E_RECTANGLE, // Rectangle
                    eEntityType.ET_ROUNDED_RECTANGLE, // Roundrect
                    eEntityType.ET_PUSH_BUTTON_OUTLINE, // Push button outline
                    eEntityType.ET_CONTROL_COMPONENT_OUTLINE,
                    eEntityType.ET_SHAPE_MATRIX_OUTLINE,
                    eEntityType.ET_SCROLLING_MESSAGE, // Scrolling Message
                    eEntityType.ET_POTENTIO_METER_OUTLINE      // Outline Potentiometer
                });
        }

        /// <summary>
        /// Builds the font table for the current OI type in one of two forms. When
        /// IsOutlineFontEnabled is true the table holds ten entries: it has no "Stroke", uses the
        /// OUTLINEFONT_* type bytes, and keeps FONT_WINDOWS_TYPE for "Windows". Otherwise it holds
        /// the same eleven entries with the FONT_* bytes as the options table. It then rebuilds the
        /// shared ignore table.
        /// </summary>
        private static void InitializeFontInformations() {
            fontInformations = new Dictionary<string, FontInformationConstants.FontInformationStruct>();

              // The choice depends on the OI type that is current when this runs, so the table has
              // to be rebuilt after that type changes to stay in step.
              if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                fontInformations.Add("Western",
                    new FontInformationConstants.FontInformationStruct("WNV_European_50",
                        (byte)FontInformationConstants.OUTLINEFONT_EUROPEAN_TYPE));

                fontInformations.Add("Japanese",
                    new FontInformationConstants.FontInformationStruct("WNV_Japanese_50",
                        (byte)FontInformationConstants.OUTLINEFONT_JAPANESE_TYPE));

                fontInformations.Add("Simplified Chinese",
                    new FontInformationConstants.FontInformationStruct("WNV_Chinese_50",
                        (byte)FontInformationConstants.OUTLINEFONT_CHINESE_TYPE));

                fontInformations.Add("Traditional Chinese",
                    new FontInformationConstants.FontInformationStruct("WNV_Taiwanese_50",
                        (byte)FontInformationConstants.OUTLINEFONT_TAIWANESE_TYPE));

                fontInformations.Add("Hangul",
                    new FontInformationConstants.FontInformationStruct("WNV_Korean_50",
                        (byte)FontInformationConstants.OUTLINEFONT_KOREAN_TYPE));

                fontInformations.Add("Central European",
                    new FontInformationConstants.FontInformationStruct("WNV_Central European_50",
                        (byte)FontInformationConstants.OUTLINEFONT_CENTRAL_EUROPEAN_TYPE));

                fontInformations.Add("Baltic",
                    new FontInformationConstants.FontInformationStruct("WNV_Baltic_50",
                        (byte)FontInformationConstants.OUTLINEFONT_BALTIC_TYPE));

                fontInformations.Add("Cyrillic",
                    new FontInformationConstants.FontInformationStruct("WNV_Cyrillic_50",
                        (byte)FontInformationConstants.OUTLINEFONT_CYRILLIC_TYPE));

                // Unlike the other entries in this branch, "Windows" keeps the ordinary
                // FONT_WINDOWS_TYPE byte.
                fontInformations.Add("Windows",
                    new FontInformationConstants.FontInformationStruct("WNV_Windows_50",
                        (byte) FontInformationConstants.FONT_WINDOWS_TYPE));


                fontInformations.Add("7-Segment",
                    new FontInformationConstants.FontInformationStruct("WNV_FONT_7_SEGMENT_50",
                        (byte)FontInformationConstants.OUTLINEFONT_SEVENSEG_TYPE));
                // Records which branch built the table, so other code can tell which set of type
                // bytes fontInformations holds.
                isPreviousHGxJ = true;
            }
            else
            {
                fontInformations.Add("Western",
                    new FontInformationConstants.FontInformationStruct("WNV_European_50", (byte)FontInformationConstants.FONT_EUROPEAN_TYPE));

                fontInformations.Add("Japanese",
                    new FontInformationConstants.FontInformationStruct("WNV_Japanese_50", (byte)FontInformationConstants.FONT_JAPANESE_TYPE));

                fontInformations.Add("Simplified Chinese",
                    new FontInformationConstants.FontInformationStruct("WNV_Chinese_50", (byte)FontInformationConstants.FONT_CHINESE_TYPE));

                fontInformations.Add("Traditional Chinese",
                    new FontInformationConstants.FontInformationStruct("WNV_Taiwanese_50", (byte)FontInformationConstants.FONT_TAIWANESE_TYPE));

                fontInformations.Add("Hangul",
                    new FontInformationConstants.FontInformationStruct("WNV_Korean_50", (byte)FontInformationConstants.FONT_KOREAN_TYPE));

                fontInformations.Add("Central European",
                    new FontInformationConstants.FontInformationStruct("WNV_Central European_50",
                        (byte)FontInformationConstants.FONT_CENTRAL_EUROPEAN_TYPE));

                fontInformations.Add("Baltic",
                    new FontInformationConstants.FontInformationStruct("WNV_Baltic_50",
                        (byte)FontInformationConstants.FONT_BALTIC_TYPE));

                fontInformations.Add("Cyrillic",
                    new FontInformationConstants.FontInformationStruct("WNV_Cyrillic_50",
                        (byte)FontInformationConstants.FONT_CYRILLIC_TYPE));

                fontInformations.Add("Windows",
                    new FontInformationConstants.FontInformationStruct("WNV_Windows_50", (byte)FontInformationConstants.FONT_WINDOWS_TYPE));

                fontInformations.Add("Stroke",
                    new FontInformationConstants.FontInformationStruct("WNV_Stroke_50", (byte)FontInformationConstants.FONT_STROKE_TYPE));

                fontInformations.Add("7-Segment",
                    new FontInformationConstants.FontInformationStruct("WNV_FONT_7_SEGMENT_50",
                        (byte)FontInformationConstants.FONT_7SEGMENT_TYPE));
                isPreviousHGxJ = false;
            }

            // Lookups in this table go by font key, so the "Stroke" entry below never matches a
            // font in the outline table, which has no "Stroke" key.
            ignoreFontInformations = new Dictionary<string, List<eEntityType>>();
            ignoreFontInformations.Add("Simplified Chinese", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            ignoreFontInformations.Add("Traditional Chinese", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            ignoreFontInformations.Add("Hangul", new List<eEntityType> { eEntityType.ET_SCROLLING_MESSAGE });
            ignoreFontInformations.Add("Windows", new List<eEntityType> {
                eEntityType.E_RECTANGLE,
                eEntityType.ET_ROUNDED_RECTANGLE,
                eEntityType.ET_BUTTONWITHPARTSTATE,
                eEntityType.ET_PUSH_BUTTON_OUTLINE,
                eEntityType.ET_CONTROL_COMPONENT_OUTLINE,
                eEntityType.ET_SHAPE_MATRIX_OUTLINE,
                eEntityType.ET_SCROLLING_MESSAGE,
                eEntityType.ET_POTENTIO_METER_OUTLINE,
                eEntityType.ET_LINE_MATRIX_OUTLINE
            });
            ignoreFontInformations.Add("Stroke",
                new List<eEntityType> { eEntityType.ET_PUSH_BUTTON_OUTLINE,eEntityType.ET_CONTROL_COMPONENT_OUTLINE,eEntityType.ET_SHAPE_MATRIX_OUTLINE,eEntityType.ET_POTENTIO_METER_OUTLINE });

            ignoreFontInformations.Add("7-Segment",
                new List<eEntityType> {
                    eEntityType.E_ARC, // Ark
                    eEntityType.ET_SHAPE_MATRIX, // DotMatrix
                    eEntityType.E_POLYGON, // Polygon
                    eEntityType.ET_LINE_MATRIX, // lineMatrix
                    eEntityType.E_POLYLINE, // Polyline
                    eEntityType.E_ELLIPSE, // Ellipse
                    eEntityType.ET_VECTOR0, // Vector
                    eEntityType.ET_CIRCLE, // Circle
                    eEntityType.E_POTENTIOMETER, // PotentioMeter
                    eEntityType.ET_BUTTONWITHPARTSTATE, // Button
                    eEntityType.E_RECTANGLE, // Rectangle
                    eEntityType.ET_ROUNDED_RECTANGLE, // Roundrect
                    eEntityType.ET_PUSH_BUTTON_OUTLINE, // Push button outline
                    eEntityType.ET_CONTROL_COMPONENT_OUTLINE,
                    eEntityType.ET_SHAPE_MATRIX_OUTLINE,
                    eEntityType.ET_SCROLLING_MESSAGE, // Scrolling Message
                    eEntityType.ET_POTENTIO_METER_OUTLINE      // Outline Potentiometer
                });
        }
        #endregion

        #region Configuration Database
        /// <summary>
        /// Works out the INI path for m_eCurrentOIType and reduces it to the profile name, which
        /// other methods here use as the key into Configuration.Default.Profiles.
        /// </summary>
        public string GetINIFileNameFromOIType() {
            return Configuration.GetProfileNameFromPath(QueryINIFilePathFromOIType(m_eCurrentOIType));
        }

        /// <summary>
        /// Static pass-through to Configuration.GetProfileNameFromPath, for callers that have a
        /// path but no instance.
        /// </summary>
        public static string GetProfileNameFromPath(string sPath) {
            return Configuration.GetProfileNameFromPath(sPath);
        }
        #endregion

        #region Any Mistake Dialog

        /// <summary>
        /// This getter and those like it below return the raw string stored in the VIEW section of
        /// NV4PREFERENCES.INI, or String.Empty when there is none; callers must compare it with the
        /// stored form themselves.
        /// </summary>
        public string GetPartNameCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_PART_NAME", String.Empty);
        }

        public string GetDeviceAddressCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_DEVICE", String.Empty);
        }

        /// <summary>
        /// Stores one of two fixed ten-character strings for a true or false flag, the same pair
        /// the Set...CheckStatus methods use. It changes only the in-memory profile and never calls
        /// SaveProfileAndRefresh, so the change is written out only when that profile is saved
        /// later. If the profile is not loaded, nothing happens, and any exception is shown in a
        /// message box rather than passed on.
        /// </summary>
        public void UpdateIniValue(string iniFileName, string iniSectionName, string iniParameterName, bool parameterValue) {
            try {
                if (Configuration.Default.Profiles.ContainsKey(iniFileName)) {
                    if (parameterValue) {
                        Configuration.Default.Profiles[iniFileName].SetValue(iniSectionName, iniParameterName, 
                            "0100000001");
                    } else {
                        Configuration.Default.Profiles[iniFileName].SetValue(iniSectionName, iniParameterName,
                            "0000000000");
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads SHOW_POPUP_SCREEN from the VIEW section, with String.Empty as the default.
        /// </summary>
        public string GetShowPopupScreenCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_POPUP_SCREEN", String.Empty);
        }

        /// <summary>
        /// Both SECURITY_GRP keys are read from the VIEW section; this one reads
        /// SECURITY_GRP_DISPLAY.
        /// </summary>
        public string GetShowDisplayCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SECURITY_GRP_DISPLAY", String.Empty);
        }

        /// <summary>
        /// Reads SECURITY_GRP_INPUT from the same VIEW section.
        /// </summary>
        public string GetShowDInputOnRibboneCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SECURITY_GRP_INPUT", String.Empty);
        }

        public string GetShowInputCheckStatus() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_INPUT", String.Empty);
        }

        public string GetShowTriggerConditionCheckStatus() {
            // Reads the same key as GetTriggerConditionCheckStatus, so the two always return the
            // same value.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_TRG_CONDTN", String.Empty);
        }

        //added for screen view setting options
        public string GetShowGridLineConditionCheckStatus() {
            // Returns the raw SHOW_GRIDLINE string, or String.Empty when the key is missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_GRIDLINE", String.Empty);
        }

        //added for [NV30SH-731] Any Mistake Dialog -
        public string GetTriggerConditionCheckStatus() {
            // Returns the SHOW_TRG_CONDTN value that SetTriggerConditionCheckStatus writes.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_TRG_CONDTN", String.Empty);
                        
        }

        /// <summary>
        /// Reads the APEXPOLYLINE count from the parts-data section for the given screen type in
        /// the current OI type's profile. screenType may be the English name or the localized
        /// resource string. Any other value leaves apexCount unchanged. If the value is missing or
        /// not a number, Int32.Parse throws before the assignment, so apexCount also stays as
        /// passed in and the error is shown in a message box.
        /// </summary>
        public void GetApexPolyLineCount(ref int apexCount, string screenType) {
            // The profile name is looked up outside the try block, so a failure there is not
            // caught by the message box handler below.
            string currentINIFileName = GetINIFileNameFromOIType();
            try {
                string apexPolyLineCount;
                if (screenType == "Base Screen" || screenType == XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50")) {
                    apexPolyLineCount = Configuration.Default.Profiles[currentINIFileName].GetValue("BASESCREEN-PARTSDATA", "APEXPOLYLINE", string.Empty);
                    apexCount = Int32.Parse(apexPolyLineCount);
                }
                else if (screenType == "Popup Screen" || screenType == XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50")) {
                    apexPolyLineCount = Configuration.Default.Profiles[currentINIFileName].GetValue("POPUPSCREEN-PARTSDATA", "APEXPOLYLINE", string.Empty);
                    apexCount = Int32.Parse(apexPolyLineCount);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes SHOW_TRG_CONDTN as one of the two fixed flag strings and then saves and refreshes
        /// the profile, so the change is stored at once. This differs from UpdateIniValue, which
        /// leaves saving to the caller. It does nothing if the preferences profile is not loaded.
        /// </summary>
        public void SetTriggerConditionCheckStatus(bool triggerConditionCheck) {
            try {
                if (Configuration.Default.Profiles.ContainsKey("NV4PREFERENCES.INI")) {
                    if (triggerConditionCheck) {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_TRG_CONDTN", "0100000001");
                    } else {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_TRG_CONDTN", "0000000000");
                    }
                    SaveProfileAndRefresh("NV4PREFERENCES.INI");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

         //Command objects on the screen can be shown in the Any Mistake Dialog
        public string GetShowCommandsCheckStatus() {
            // Returns the raw SHOW_CMD_OBJ string, or String.Empty when the key is missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_CMD_OBJ", String.Empty);
        }
        public string GetShowOverlayAllCheckStatus() {
            // Returns the raw SHOW_ALL_OVERLAY_SCREEN string, or String.Empty when the key is
            // missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_ALL_OVERLAY_SCREEN", String.Empty);
        }

        /// <summary>
        /// Returns MaxScreens from the POPUPSCREEN section of the current OI type's profile. If the
        /// value is missing or not a number, the error is shown in a message box and 1023 is
        /// returned instead; an empty string, for example, makes Int32.Parse throw a
        /// FormatException and gives 1023.
        /// </summary>
        public int GetMaxPopupScreens() {
            string currentINIFileName = GetINIFileNameFromOIType();
            int defaultPopupScreen = 1023;
            try {
                defaultPopupScreen = Int32.Parse(Configuration.Default.Profiles[currentINIFileName].GetValue("POPUPSCREEN", "MaxScreens", String.Empty));
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            return defaultPopupScreen;
        }

        /// <summary>
        /// Parses the MULTIDROP RADIX value as comma-separated fields and takes the text after '='
        /// in fields two, three and four. For "A,MIN=1,MAX=31,DEF=5" this gives min 1, max 31 and
        /// defValue 5. Without that value, or with fewer than three fields, the results are 0, 255
        /// and 0. If the profile is not loaded it is added first. Each field from the second on
        /// must contain '=', because the code reads element [1] of the split without checking.
        /// </summary>
        public void GetMultiDropMinMaxValue(string profileName, out int max, out int min, out int defValue) {
            min = 0;
            defValue = 0;
            // Keeps the fallback maximum; the out parameter max is always set from this on the
            // last line, so a failed parse cannot leave max as 0.
            int hex = 255;
            if (!Configuration.Default.Profiles.ContainsKey(profileName)) {
                Configuration.AddProfile(profileName);
            }
            string info = Configuration.Default.Profiles[profileName].GetValue("MULTIDROP", "RADIX", "");
            if (!String.IsNullOrEmpty(info)) {
                string[] infoSplit = info.Split(',');
                if (infoSplit.Length >= 3) {
                    string[] minSplit = infoSplit[1].Split('=');
                    string[] maxSplit = infoSplit[2].Split('=');
                    // Because && stops early, max is parsed only when min parses. If min fails,
                    // TryParse sets it to 0. If min parses but max does not, min keeps its parsed
                    // value while max falls back to 255.
                    if (Int32.TryParse(minSplit[1], out min) && Int32.TryParse(maxSplit[1], out max)) {
                        hex = max;
                    }
                    if (infoSplit.Length >= 4) {
                        string[] defValSplit = infoSplit[3].Split('=');
                        // A default that is not a number leaves defValue at 0, because TryParse
                        // sets its out value to 0 when it fails.
                        Int32.TryParse(defValSplit[1], out defValue);
                    }
                }
            }
            max = hex;
        }

        /// <summary>
        /// Writes SHOW_CMD_OBJ as a flag, then saves and refreshes the profile, in the same way as
        /// SetTriggerConditionCheckStatus.
        /// </summary>
        public void SetShowCommandsCheckStatus(bool showCommandsCheck) {
            try {
                if (Configuration.Default.Profiles.ContainsKey("NV4PREFERENCES.INI")) {
                    if (showCommandsCheck) {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_CMD_OBJ", "0100000001");
                    } else {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_CMD_OBJ", "0000000000");
                    }
                    SaveProfileAndRefresh("NV4PREFERENCES.INI");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes SHOW_ALL_OVERLAY_SCREEN as a flag and saves at once; it does nothing if the
        /// preferences profile is not loaded.
        /// </summary>
        public void SetShowOverlayAllCheckStatus(bool showOverlayAllCheck) {
            try {
                if (Configuration.Default.Profiles.ContainsKey("NV4PREFERENCES.INI")) {
                    if (showOverlayAllCheck) {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_ALL_OVERLAY_SCREEN", "0100000001");
                    } else {
                        Default.SetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_ALL_OVERLAY_SCREEN", "0000000000");
                    }
                    SaveProfileAndRefresh("NV4PREFERENCES.INI");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reverses WriteColumnWidthToIni: "80,120,60" becomes {80, 120, 60}, and a missing or
        /// empty value gives a zero-length array. Each item goes through Convert.ToInt16, so an
        /// item that is not a number throws FormatException, and one outside -32768..32767 throws
        /// OverflowException. Neither is caught here.
        /// </summary>
        public int[] GetIntArrayFromIni(string category, string key, string profileName = "NV4PREFERENCES.INI") {
            string currentIniValue = GetValueFromIni(category, key, profileName);
            if (string.IsNullOrEmpty(currentIniValue)) {
                return new int[0];
            }

            string[] strArray = currentIniValue.Split(',');
            int[] intArray = new int[strArray.Length];
            for (int i = 0; i < strArray.Length; i++) {
                intArray[i] = Convert.ToInt16(strArray[i]);
            }
            return intArray;
        }

        /// <summary>
        /// Joins the widths with commas and stores them under the dialog name in the PREFERENCES
        /// section, creating the section or key when needed. For example, {80, 120, 60} builds
        /// "80,120,60," and the Substring trims that to "80,120,60". columnWidth must hold at least
        /// one element, since trimming an empty string this way would throw. The profile is not
        /// saved here.
        /// </summary>
        public void WriteColumnWidthToIni(string dialogName, int[] columnWidth) {
            string resultColumnWidth = string.Empty;
            foreach (int width in columnWidth) {
                resultColumnWidth = resultColumnWidth + width.ToString() + ",";
            }
            resultColumnWidth = resultColumnWidth.Substring(0, resultColumnWidth.Length - 1);
            if (Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.ContainsKey("PREFERENCES")) {
                // A new key is added straight to KeyValueItem, while an existing one is changed
                // through SetValue.
                if (!Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["PREFERENCES"].KeyValueItem.ContainsKey(dialogName)) {
                    Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["PREFERENCES"].KeyValueItem.Add(dialogName, resultColumnWidth);
                } else {
                    Configuration.Default.Profiles["NV4PREFERENCES.INI"].SetValue("PREFERENCES", dialogName, resultColumnWidth);
                }
            } else {
                // The new section is created and then indexed again to add the key, so the section
                // name passed to Section and the dictionary key must match.
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.Add("PREFERENCES", new Section("PREFERENCES"));
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections["PREFERENCES"].KeyValueItem.Add(dialogName, resultColumnWidth);
            }
        }

        /// <summary>
        /// The category and key are passed in the opposite order from GetValueForIniFile, and the
        /// default is always String.Empty.
        /// </summary>
        public string GetValueFromIni(string category, string key, string profileName = "NV4PREFERENCES.INI") {
            return Default.GetValueForIniFile(profileName, category, key, String.Empty);
        }
        #endregion

        #region New Entries for VIEW Sector
        //[NV4-4845]-Show Front Layer In Property Panel
        public string GetShowFrontLayerCheckStatus() { 
            // Returns the raw SHOW_FRONT_LAYER string from VIEW, or String.Empty when the key is
            // missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "VIEW", "SHOW_FRONT_LAYER", String.Empty);
        }
        #endregion
        #region New Entries for POPUP Sector

        /// <summary>
        /// Works like GetApexPolyLineCount for the POTENTIOMETER key, but matches only the English
        /// screen names "Base Screen" and "Popup Screen", not their localized strings. Other names,
        /// or a value that fails to parse, leave PotentioMeterCount as passed in.
        /// </summary>
        public void GetPotentioMeterCount(ref int PotentioMeterCount, string screenType) {
            string currentINIFileName = GetINIFileNameFromOIType();
            try {
                string BasepotentioMeterCount;
                if (screenType == "Base Screen") {
                    BasepotentioMeterCount = Configuration.Default.Profiles[currentINIFileName].GetValue("BASESCREEN-PARTSDATA", "POTENTIOMETER", string.Empty);
                    PotentioMeterCount = Int32.Parse(BasepotentioMeterCount);
                } 
                else if (screenType == "Popup Screen") {
                    BasepotentioMeterCount = Configuration.Default.Profiles[currentINIFileName].GetValue("POPUPSCREEN-PARTSDATA", "POTENTIOMETER", string.Empty);
                    PotentioMeterCount = Int32.Parse(BasepotentioMeterCount);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Write is called before Refresh, so values set in memory by the caller are written first;
        /// the Set...CheckStatus methods and GetValueForIniFileAndAddSection rely on this call to
        /// store their changes.
        /// </summary>
        public void SaveProfileAndRefresh(string profileKey) {
            Configuration.Default.Profiles[profileKey].Write();
            Configuration.Default.Profiles[profileKey].Refresh();
        }

        /// <summary>
        /// The SetValueForIniFile and GetValueForIniFile overloads only forward to the profile's
        /// overload for the same value type. They do no existence check of their own, so fileName
        /// must name a loaded profile.
        /// </summary>
        public void SetValueForIniFile(string fileName, string category, string key, long defaultValue) {
            Configuration.Default.Profiles[fileName].SetValue(category, key, defaultValue);
        }

        public void SetValueForIniFile(string fileName, string category, string key, string defaultValue) {
            Configuration.Default.Profiles[fileName].SetValue(category, key, defaultValue);
        }
        
        /// <summary>
        /// Forwards to WriteValue rather than SetValue; the two are separate profile operations,
        /// and callers pick one by name.
        /// </summary>
        public void WriteValueForIniFile(string fileName, string category, string key, string defaultValue) {
            Configuration.Default.Profiles[fileName].WriteValue(category, key, defaultValue);
        }
		
		/// <summary>
		/// Removes a single key from a section of the named profile; nothing is saved here.
		/// </summary>
		public void RemoveEntry(string fileName, string Section, string Key)
        {
            Configuration.Default.Profiles[fileName].RemoveEntry(Section, Key);
        }
        /// <summary>
        /// Removes a whole section from the named profile, again without saving.
        /// </summary>
        public void RemoveSection(string fileName, string section) {
            Configuration.Default.Profiles[fileName].RemoveSection(section);
        }
        
        public void SetValueForIniFile(string fileName, string category, string key, int defaultValue) {
            Configuration.Default.Profiles[fileName].SetValue(category, key, defaultValue);
        }
        
        public void SetValueForIniFile(string fileName, string category, string key, decimal defaultValue) {
            Configuration.Default.Profiles[fileName].SetValue(category, key, defaultValue);
        }
        
        public void SetValueForIniFile(string fileName, string category, string key, double defaultValue) {
            Configuration.Default.Profiles[fileName].SetValue(category, key, defaultValue);
        }
        
        /// <summary>
        /// The typed default decides which overload runs, so GetValueForIniFile(file, cat, key, 0)
        /// calls the int overload, not the long one.
        /// </summary>
        public long GetValueForIniFile(string fileName, string category, string key, long defaultValue) {
            return Configuration.Default.Profiles[fileName].GetValue(category, key, defaultValue);
        }
        
        public string GetValueForIniFile(string fileName, string category, string key, string defaultValue) {
            return Configuration.Default.Profiles[fileName].GetValue(category, key, defaultValue);
        }
        
        public int GetValueForIniFile(string fileName, string category, string key, int defaultValue) {
            return Configuration.Default.Profiles[fileName].GetValue(category, key, defaultValue);
        }
        
        public decimal GetValueForIniFile(string fileName, string category, string key, decimal defaultValue) {
            return Configuration.Default.Profiles[fileName].GetValue(category, key, defaultValue);
        }
        
        public double GetValueForIniFile(string fileName, string category, string key, double defaultValue) {
            return Configuration.Default.Profiles[fileName].GetValue(category, key, defaultValue);
        }

        /// <summary>
        /// Returns null when the profile lookup gives null or the section does not exist, so
        /// callers must check the result before using it.
        /// </summary>
        public Section GetSectionForIniFile(string fileName, string category) {
            Section section = null;
            IProfile profile = Configuration.Default.Profiles[fileName];
            if (profile != null && profile.Sections.ContainsKey(category)) {
                section = profile.Sections[category];
            }

            return section;
        }

        /// <summary>
        /// Returns the stored value when the section and key exist. Otherwise it adds the key with
        /// defaultValue, creating the section if needed, saves at once and returns defaultValue.
        /// After the first call the key is present on disk, so later calls return the stored value.
        /// </summary>
        public string GetValueForIniFileAndAddSection(string fileName, string category, string key, string defaultValue) {
            string value = defaultValue;
            IProfile profile = Configuration.Default.Profiles[fileName];

            if (profile.Sections.ContainsKey(category)) {
                if (profile.Sections[category].KeyValueItem.ContainsKey(key)) {
                    value = profile.Sections[category].KeyValueItem[key];
                } else {
                    profile.Sections[category].KeyValueItem.Add(key, defaultValue);
                    Default.SaveProfileAndRefresh(fileName);
                }
            } else {
                profile.AddSection(category);
                profile.Sections[category].KeyValueItem.Add(key, defaultValue);
                Default.SaveProfileAndRefresh(fileName);
            }

            return value;
        }

        /// <summary>
        /// Calls the int overload with a default of 0, so a missing ThumbNailZoomFactor gives index
        /// 0; Convert.ToInt32 of an int returns it unchanged.
        /// </summary>
        public int GetScreenListZoomIndex() {
            return Convert.ToInt32(Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                "ThumbNailZoomFactor", 0));
        }

        /// <summary>
        /// Uses "1" as the default, so automatic save counts as on when the key is missing, unlike
        /// Backup and email validation, which default to "0".
        /// </summary>
        public String GetAutomaticSave() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                "AutomaticSave", "1");
        }

        /// <summary>
        /// Returns the stored Backup string, or "0" when the key is missing.
        /// </summary>
        public String GetBackup() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                "Backup", "0");
        }

        /// <summary>
        /// Returns the stored EMAIL_ADDRESS_VALIDATION string, or "0" when the key is missing.
        /// </summary>
        public String GetEnableEmailAddressValidation() {
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                "EMAIL_ADDRESS_VALIDATION", "0");
        }

        /// <summary>
        /// Only sets the value in memory; unlike the Set...CheckStatus methods it does not call
        /// SaveProfileAndRefresh, so the value is stored only when the profile is written later.
        /// </summary>
        public void SaveEnableEmailAddressValidation(String enableEmailAddressValidation) {
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                "EMAIL_ADDRESS_VALIDATION", enableEmailAddressValidation);
        }
    }
}
