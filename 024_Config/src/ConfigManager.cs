/*
 * Keeps one shared instance that maps PLC host names to device configuration files, builds a
 * device property map for each program file through ReaderFactory's active reader, and loads and
 * saves grid, tree and column display settings in two INI profiles. The constructor reads
 * Config.xml, which sets ConfigPath. ReadINIConfig then registers the INI profiles and fills the
 * three display-setting objects, and WriteINIConfig stores them back. Assigning PrgFiles or
 * PrgFilesEditor subscribes to that collection's events and loads every file already in it. Later
 * additions, removals, clears and changes then keep hostDeviceProperties in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Xml;
using Common.ConfigurationReader;
using System.Windows.Forms;
using Common;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using TCE.ICore.EvtArgs;

using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Config.Core;
namespace Config
{
    /// <summary>
    /// ConfigManager is singleton class.
    /// It handles config.xml 
    /// </summary>
    public class ConfigManager : IDisposable
    {

        #region ConstantVariables
        #endregion

        #region StaticVariables

        /// <summary>
        /// Created on the first access to Instance and reused afterwards. The constructor is
        /// private, so Instance is the only way to obtain an object.
        /// </summary>
        private static ConfigManager cfgManager;
        /// <summary>
        /// While true, GetConfigFile ignores the host name passed to it and looks up the
        /// FT1ATouchAnalog entry instead, so every program file resolves to that same config file.
        /// </summary>
        public bool isFT1ATouchAnalogSelected;
        /// <summary>
        /// Only stored and returned through ActiveHost; nothing else in this class reads it.
        /// </summary>
        string activeHost = string.Empty;
        string cfgFile = string.Empty;  /* Config file name with path */
        /// <summary>
        /// ReadConfigFile sets this to the folder of the first Config.xml it finds. INI paths and
        /// reader config paths are built from it, so it is empty until that file has been found.
        /// </summary>
        string configPath = string.Empty; /* Config file path */
        /// <summary>
        /// Only stored and returned through WorkingPath.
        /// </summary>
        string workingpath = string.Empty;
        /// <summary>
        /// The Read*Settings methods fill these objects and WriteINIConfig writes them back. Both
        /// go through the properties, so an object a caller assigns through a setter is the one
        /// that gets filled and saved.
        /// </summary>
        TCEDisplaySetting tceDispSettting = new TCEDisplaySetting();
        TCETreeDisplaySetting tceTreeDispSettting = new TCETreeDisplaySetting();
        CRWDisplaySettings crwDispSettting = new CRWDisplaySettings();

        #endregion

        #region AttributeMembers
        /// <summary>
        /// Maps a program file name to the device properties read for it. Add keeps the first map
        /// stored for a name, Update replaces it, and Remove and Clear drop entries.
        /// </summary>
        private Dictionary<string, Dictionary<string, IDeviceProperty>> hostDeviceProperties;
        /// <summary>
        /// Holds the last map built by Add or Update. Update stores this same object in
        /// hostDeviceProperties before the reader fills it, so the stored entry and this field
        /// refer to one dictionary.
        /// </summary>
        private Dictionary<string, IDeviceProperty> deviceProperties;
        /// <summary>
        /// Each Add or Update replaces this whole map with the reader's display data, so it
        /// reflects only the most recent read, not a merge over all files.
        /// </summary>
        private Dictionary<string, DeviceDisplayProperty> hostDeviceDisplayProperties;
        /// <summary>
        /// Keys are Config.xml IDs upper-cased with spaces removed, and values are file names.
        /// GetConfigFile normalizes host names the same way before it looks them up.
        /// </summary>
        private Dictionary<string, string> ConfigFiles;
        private string deviceDisplayType = string.Empty;
        /// <summary>
        /// Set once the reference INI has been copied or merged, after which later ReadINIConfig
        /// calls skip that step. It stays false while the source INI under configPath is missing,
        /// so the step is tried again on the next call.
        /// </summary>
        bool isReferenceConfigFileInitialized = false;
        /// <summary>
        /// These hold the profile keys used in Configuration.Default.Profiles. ReadINIConfig
        /// assigns them, so it has to run before any Read*Settings or Write method uses them.
        /// </summary>
        private string tceReferenceINI = string.Empty;
        private string tceINI = string.Empty;

        #endregion

        #region Events

        #endregion

        #region PrivateMethods
        /// <summary>
        /// Constructor for ConfigManager
        /// </summary>
        private ConfigManager()
        {
            // The dictionaries exist before ReadConfigFile fills ConfigFiles. The constructor
            // reads only Config.xml; the INI profiles are loaded later by ReadINIConfig.
            hostDeviceProperties = new Dictionary<string, Dictionary<string, IDeviceProperty>>();
            hostDeviceDisplayProperties = new Dictionary<string, DeviceDisplayProperty>();
            ConfigFiles = new Dictionary<string, string>();
            // Function to read Config file
            ReadConfigFile();
        }

        /// <summary>
        /// Registers the reference INI profile and the TCE.ini profile, then fills the display
        /// settings from them. When TCE_REFERENCE_CONFIG_PATH is set, it first prepares a copy of
        /// the reference INI there. It builds paths from configPath, so it depends on the
        /// constructor having found Config.xml.
        /// </summary>
        public void ReadINIConfig()
        {
            try
            {
                tceReferenceINI =  "TCEPREFERENCE.ini";
                // Without a reference path, the reference profile is read directly from
                // configPath, and no copy or merge takes place.
                if (!string.IsNullOrEmpty(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH))
                {
                    // The target copy sits in a TCE subfolder of the reference path, and the
                    // source with the same name sits next to Config.xml. For a reference path R,
                    // the target is R, TCE and TCEPREFERENCE.ini joined with the directory
                    // separator.
                    string tceReferenceINIFile = Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + Path.DirectorySeparatorChar + "TCE" + Path.DirectorySeparatorChar + tceReferenceINI;
                    String tcereferenceinifilepath = configPath + Path.DirectorySeparatorChar + tceReferenceINI;
                    if (!isReferenceConfigFileInitialized)
                    {
                        // When there is no copy yet, the folder is created and the source is
                        // copied over. If the source is also missing, nothing is copied, and the
                        // profile later points at a file that does not exist.
                        if (!File.Exists(tceReferenceINIFile))
                        {
                            if (!Directory.Exists(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + Path.DirectorySeparatorChar + "TCE"))
                            {
                                Directory.CreateDirectory(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH + Path.DirectorySeparatorChar + "TCE");
                            }
                            if (File.Exists(tcereferenceinifilepath))
                            {
                                File.Copy(tcereferenceinifilepath, tceReferenceINIFile);
                                isReferenceConfigFileInitialized = true;
                            }
                        }
                        else
                        {
                            // When a copy exists, keys that the source has and the copy lacks are
                            // merged in, and values already in the copy are kept. Saved widths
                            // therefore survive while new keys appear.
                            if (File.Exists(tcereferenceinifilepath))
                            {
                                CompareAndCopyINIFile(tcereferenceinifilepath, tceReferenceINIFile);
                                isReferenceConfigFileInitialized = true;
                            }
                        }
                    }
                    // ReadINIFile registers a profile name only once, so the path passed on the
                    // first call stays in use for the rest of the run.
                    ReadINIFile(tceReferenceINI, tceReferenceINIFile);
                }
                else
                {
                    ReadINIFile(tceReferenceINI, configPath + Path.DirectorySeparatorChar + tceReferenceINI);
                }

                tceINI = "TCE.ini";
                // TCE.ini is always taken from configPath and is only read here; WriteINIConfig
                // never writes to this profile.
                ReadINIFile(tceINI, configPath + Path.DirectorySeparatorChar + tceINI); 
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
            }
            // These three calls run outside the try block, so an exception while reading values
            // reaches the caller instead of the logger.
            ReadTCEGridSettings();
            ReadCRWGridSettings();
            ReadTCETreeSettings();

        }

        /// <summary>
        /// Creates and reads a profile under fileName only if none exists yet. When SetProfileInfo
        /// returns false, nothing further happens. When the file is absent, the profile is
        /// registered under that path but not read.
        /// </summary>
        private void ReadINIFile(string fileName, string filePath)
        {
            if (!Configuration.Default.Profiles.ContainsKey(fileName))
            {
                bool retVal = Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, fileName);
                if (retVal == true)
                {
                    Configuration.Default.Profiles[fileName].Name = filePath;
                    if (File.Exists(Configuration.Default.Profiles[fileName].Name))
                    {
                        Configuration.Default.Profiles[fileName].Read();
                    }
                }
            }
        }

        /// <summary>
        /// Merges sourceFile into destFile. Each section and key of the source that the destination
        /// lacks is added with the source value, and existing destination values are never
        /// overwritten. For example, source [A] x=1, y=2 and destination [A] x=5 give destination
        /// [A] x=5, y=2. Only the destination is written, and any failure is logged before the
        /// method returns.
        /// </summary>
        private void CompareAndCopyINIFile(string sourceFile, string destFile)
        {
            try
            {
                IniFile sourceIniFile = new IniFile();
                sourceIniFile.Name = sourceFile;
                sourceIniFile.Read();

                IniFile destIniFile = new IniFile();
                destIniFile.Name = destFile;
                destIniFile.Read();

                Common.ConfigurationReader.Section currentSection = null;
                // Get the enumerator.
                foreach (KeyValuePair<String, Common.ConfigurationReader.Section> kvp in sourceIniFile.Sections)
                {
                    // Access the key and value objects.
                    string section = kvp.Key;
                    // A section missing from the destination is created empty so that the loop
                    // below can copy its keys in.
                    if (!destIniFile.Sections.ContainsKey(section))
                    {
                        currentSection = new Common.ConfigurationReader.Section(section);
                        destIniFile.Sections.Add(section, currentSection);
                    }
                    else
                    {
                        currentSection = destIniFile.Sections[section];
                    }
                    foreach (var tempKey in kvp.Value.KeyValueItem)
                    {
                        if (!currentSection.KeyValueItem.ContainsKey(tempKey.Key))
                        {
                            currentSection.KeyValueItem.Add(tempKey.Key, tempKey.Value);
                        }
                    }
                }
                // Write runs only after every section has been merged, so an exception partway
                // through leaves the file on disk as it was.
                destIniFile.Write();
                destIniFile.Dispose();
                sourceIniFile.Dispose();
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
            }
        }
        /// <summary>
        /// Reads the TCE grid layout. Widths and heights pass 100 as the fallback argument of
        /// GetValue, and flags pass the text False. INTERVAL and INTERVALCOMBOAUTOHIDE come from
        /// tceINI; all other values come from tceReferenceINI. Flags are stored as text that
        /// Convert.ToBoolean parses, so a value such as yes in the file throws FormatException.
        /// </summary>
        private void ReadTCEGridSettings()
        {
            // The section and key strings, including the TCEGRIDDETTINGS spelling, must stay
            // identical to those used in WriteINIConfig, or saved values will not be found again.
            tceDispSettting.AddressWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "ADDRESSCOLWIDTH", 100);
            tceDispSettting.CommnetWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "COMMENTCOLWIDTH", 100);
            tceDispSettting.TagWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "TAGCOLWIDTH", 100);
            tceDispSettting.UsedWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "USEDCOLWIDTH", 100);

            // Show/Hide 'Tag name' column
            tceDispSettting.ShowTagCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "SHOWTAGNAME", false.ToString()));

            // Show/Hide 'Comment' column
            tceDispSettting.ShowCommentCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "SHOWCOMMENT", false.ToString()));

            // TCE on Top option
            tceDispSettting.TCEOnTop = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "TCEONTOP", false.ToString()));

            //TCE Interval
            tceDispSettting.INTERVAL = Convert.ToUInt64(Configuration.Default.Profiles[tceINI].GetValue("DEVICEGENERATIONSETTINGS", "INTERVAL", 50000));

            //TCE Interval combo auto hide
            tceDispSettting.INTERVALCOMBOAUTOHIDE = Convert.ToBoolean(Configuration.Default.Profiles[tceINI].GetValue("DEVICEGENERATIONSETTINGS", "INTERVALCOMBOAUTOHIDE", false.ToString()));
            
            //TCE HeaderHeight
            tceDispSettting.HeaderHeight = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "HEADERHEIGHT", 100);

            //TCE Editor HeaderHeight
            tceDispSettting.HeaderEditorHeight = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCEGRIDDETTINGS", "HEADEREDITORHEIGHT", 100);

        }

        /// <summary>
        /// Reads the tree column flag and four widths from TCETREESETTINGS in the reference
        /// profile. WriteINIConfig and WriteINIConfigForTCETreeSettings store the same five keys.
        /// </summary>
        private void ReadTCETreeSettings()
        {
            // Show/Hide 'ABDataType' column
            TceTreeDispSettting.ShowABDatatypeColumn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "SHOWABDATATYPE", false.ToString()));

            TceTreeDispSettting.ABTagWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABTAGWIDTH", 100);

            TceTreeDispSettting.ABDataTypeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABDATATYPEWIDTH", 100);

            TceTreeDispSettting.ABUsedWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABUSEDWIDTH", 100);

            TceTreeDispSettting.ABAttributeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("TCETREESETTINGS", "ABATTRIBUTEWIDTH", 100);
        }

        /// <summary>
        /// Reads every CRW grid width and column flag from CRWGRIDDETTINGS in the reference
        /// profile, passing 100 and False as fallback arguments. The FBD program-name flag is not
        /// read from the file: it is set to false on every call, although WriteINIConfig still
        /// stores it under SHOWFBDPROGRAMNAMECOLUMN. Key spellings such as FBDBlOCKTYPEWIDTH must
        /// match those in WriteINIConfig.
        /// </summary>
        private void ReadCRWGridSettings()
        {
            //TCE program name length
            CRWDispSettting.ProgramNameWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "PROGRAMNAMEWIDTH", 100);

            //TCE Rung Width
            CRWDispSettting.RungWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "RUNGWIDTH", 100);

            //TCE Line width
            CRWDispSettting.LineWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "LINEWIDTH", 100);

            //TCE Symbol width
            CRWDispSettting.SymbolWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SYMBOLWIDTH", 100);

            //TCE Tagname width
            CRWDispSettting.TagNameWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "TAGNAMEWIDTH", 100);

            //TCE Datatype width
            CRWDispSettting.DataTypeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "DATATYPEWIDTH", 100);

            //TCE Repeat width
            CRWDispSettting.RepeatWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "REPEATWIDTH", 100);

            //TCE Comment width
            CRWDispSettting.CommentWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "COMMENTWIDTH", 100);

            //TCE Program Name width in FBD format
            CRWDispSettting.FbdProgramNameWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDPROGRAMNAMEWIDTH", 100);

            //TCE Type width in FBD format
            CRWDispSettting.FbdBlockTypeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDBlOCKTYPEWIDTH", 100);

            //TCE Device Address width in FBD format
            CRWDispSettting.FbdDeviceAddressWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDDEVICEADDRESSWIDTH", 100);

            //TCE Data Type width in FBD format
            CRWDispSettting.FbdDataTypeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDDATATYPEWIDTH", 100);

            //TCE Parametes width in FBD format
            CRWDispSettting.FbdParameterWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "FBDPARAMETERWIDTH", 100);

            // Show/Hide 'Program name' column
            CRWDispSettting.ShowProgramNameColumn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWPROGRAMNAMECOLUMN", false.ToString()));

            // Show/Hide 'Rung' column
            CRWDispSettting.ShowRungCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWRUNGCOULMN", false.ToString()));

            // Show/Hide 'Line' column
            CRWDispSettting.ShowLineCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWLINECOULMN", false.ToString()));

            // Show/Hide 'Symbol' column
            CRWDispSettting.ShowSymbolCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSYMBOLCOULMN", false.ToString()));

            // Show/Hide 'TagName' column
            CRWDispSettting.ShowTagNameCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWTAGNAMECOULMN", false.ToString()));

            // Show/Hide 'DataType' column
            CRWDispSettting.ShowDataTypeCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWDATATYPECOULMN", false.ToString()));

            // Show/Hide 'Repeat' column
            CRWDispSettting.ShowRepeatCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWREPEATCOULMN", false.ToString()));

            // Show/Hide 'Comment' column
            CRWDispSettting.ShowCommentCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWCOMMENTCOULMN", false.ToString()));

            // Show/Hide 'Program Name' Column in FBD format
            CRWDispSettting.FbdShowProgramNameColumn = false;

            // Show/Hide 'Type' Column in FBD format
            CRWDispSettting.FbdShowBlockTypeCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDBlOCKTYPECOLUMN", false.ToString()));

            // Show/Hide 'Device Address' Column in FBD format
            CRWDispSettting.FbdShowDeviceAddrColumn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDDEVICEADDRESSCOLUMN", false.ToString()));

            // Show/Hide 'Data Type' Column in FBD format
            CRWDispSettting.FbdShowDataTypeCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDDATATYPECOLUMN", false.ToString()));

            // Show/Hide 'Parameters' Column in FBD format
            CRWDispSettting.FbdShowParameterCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWFBDPARAMETERCOLUMN", false.ToString()));

            //TCE Screen Type width
            CRWDispSettting.ScreenTypeWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SCREENTYPEWIDTH", 100);

            //TCE Screen No width
            CRWDispSettting.ScreenNoWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SCREENNOWIDTH", 100);

            //TCE Part Name width
            CRWDispSettting.PartNameWidth = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "PARTNAMEWIDTH", 100);
            // Show/Hide 'Screen Type' Column
            CRWDispSettting.ShowScreenTypeColumn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSCREENTYPECOULMN", false.ToString()));

            // Show/Hide 'Screen No' Column
            CRWDispSettting.ShowScreenNoColumn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWSCREENNOCOULMN", false.ToString()));

            // Show/Hide 'Part Name' Column
            CRWDispSettting.ShowPartNameCoulmn = Convert.ToBoolean(Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "SHOWPARTNAMECOULMN", false.ToString()));

            //TCE Header height
            CRWDispSettting.CRWHeaderHeight = (int)Configuration.Default.Profiles[tceReferenceINI].GetValue("CRWGRIDDETTINGS", "CRWHEADERHEIGHT", 100);
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// This method will return deviceProps per program file
        /// </summary>
        /// <param name="programFileName"></param>
        /// <returns></returns>
        public Dictionary<string, IDeviceProperty> GetDeviceProps(string programFileName)
        {
            // Returns null, not an empty map, for a program file that was never added or has been
            // removed, so callers must check for null. The dictionary returned is the stored one,
            // so changes made to it show in later calls.
            Dictionary<string, IDeviceProperty> deviceProps = null;
            if (hostDeviceProperties.TryGetValue(programFileName, out deviceProps))
            {
                return deviceProps;
            }
            return null;
        }

        /// <summary>
        /// Returns the dictionary the field currently holds. Add and Update assign a new one, so a
        /// reference a caller keeps goes stale after the next read.
        /// </summary>
        public Dictionary<string, DeviceDisplayProperty> GetDeviceDisplayProperty()
        {
            return this.hostDeviceDisplayProperties;
        }

        /// <summary>
        /// Drops only the per-file device properties. Display properties, ConfigFiles and the INI
        /// settings are kept.
        /// </summary>
        public void Clear()
        {
            hostDeviceProperties.Clear();
        }

        /// <summary>
        /// Copies every in-memory grid, tree and CRW setting into the reference profile, then
        /// writes and refreshes it. TCE.ini values such as INTERVAL are not written. Integers are
        /// passed as they are, and flags as their ToString text, True or False, which is the form
        /// the Read*Settings methods parse.
        /// </summary>
        public void WriteINIConfig()
        {
            if (Configuration.Default.Profiles[tceReferenceINI] != null)
            {
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "ADDRESSCOLWIDTH", tceDispSettting.AddressWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "COMMENTCOLWIDTH", tceDispSettting.CommnetWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "TAGCOLWIDTH", tceDispSettting.TagWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "USEDCOLWIDTH", tceDispSettting.UsedWidth);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "SHOWTAGNAME", tceDispSettting.ShowTagCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "SHOWCOMMENT", tceDispSettting.ShowCommentCoulmn.ToString());

                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "TCEONTOP", tceDispSettting.TCEOnTop.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "HEADERHEIGHT", tceDispSettting.HeaderHeight);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCEGRIDDETTINGS", "HEADEREDITORHEIGHT", tceDispSettting.HeaderEditorHeight);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "SHOWABDATATYPE", TceTreeDispSettting.ShowABDatatypeColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABTAGWIDTH", TceTreeDispSettting.ABTagWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABDATATYPEWIDTH", TceTreeDispSettting.ABDataTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABUSEDWIDTH", TceTreeDispSettting.ABUsedWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABATTRIBUTEWIDTH", TceTreeDispSettting.ABAttributeWidth);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "PROGRAMNAMEWIDTH", CRWDispSettting.ProgramNameWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "RUNGWIDTH", CRWDispSettting.RungWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "LINEWIDTH", CRWDispSettting.LineWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SYMBOLWIDTH", CRWDispSettting.SymbolWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "TAGNAMEWIDTH", CRWDispSettting.TagNameWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "DATATYPEWIDTH", CRWDispSettting.DataTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "REPEATWIDTH", CRWDispSettting.RepeatWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "COMMENTWIDTH", CRWDispSettting.CommentWidth);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDPROGRAMNAMEWIDTH", CRWDispSettting.FbdProgramNameWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDBlOCKTYPEWIDTH", CRWDispSettting.FbdBlockTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDDEVICEADDRESSWIDTH", CRWDispSettting.FbdDeviceAddressWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDDATATYPEWIDTH", CRWDispSettting.FbdDataTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "FBDPARAMETERWIDTH", CRWDispSettting.FbdParameterWidth);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWPROGRAMNAMECOLUMN", CRWDispSettting.ShowProgramNameColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWRUNGCOULMN", CRWDispSettting.ShowRungCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWLINECOULMN", CRWDispSettting.ShowLineCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSYMBOLCOULMN", CRWDispSettting.ShowSymbolCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWTAGNAMECOULMN", CRWDispSettting.ShowTagNameCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWDATATYPECOULMN", CRWDispSettting.ShowDataTypeCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWREPEATCOULMN", CRWDispSettting.ShowRepeatCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWCOMMENTCOULMN", CRWDispSettting.ShowCommentCoulmn.ToString());

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDPROGRAMNAMECOLUMN", CRWDispSettting.FbdShowProgramNameColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDBlOCKTYPECOLUMN", CRWDispSettting.FbdShowBlockTypeCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDDEVICEADDRESSCOLUMN", CRWDispSettting.FbdShowDeviceAddrColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDDATATYPECOLUMN", CRWDispSettting.FbdShowDataTypeCoulmn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWFBDPARAMETERCOLUMN", CRWDispSettting.FbdShowParameterCoulmn.ToString());

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SCREENTYPEWIDTH", CRWDispSettting.ScreenTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SCREENNOWIDTH", CRWDispSettting.ScreenNoWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "PARTNAMEWIDTH", CRWDispSettting.PartNameWidth);

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSCREENTYPECOULMN", CRWDispSettting.ShowScreenTypeColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWSCREENNOCOULMN", CRWDispSettting.ShowScreenNoColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "SHOWPARTNAMECOULMN", CRWDispSettting.ShowPartNameCoulmn.ToString());

                Configuration.Default.Profiles[tceReferenceINI].SetValue("CRWGRIDDETTINGS", "CRWHEADERHEIGHT", CRWDispSettting.CRWHeaderHeight);

                Configuration.Default.Profiles[tceReferenceINI].Write();
                Configuration.Default.Profiles[tceReferenceINI].Refresh();
            }
        }

        /// <summary>
        /// Sets the five tree keys in the profile without calling Write. They reach the file only
        /// when a later Write runs, such as the one at the end of WriteINIConfig.
        /// </summary>
        public void WriteINIConfigForTCETreeSettings()
        {
            if (Configuration.Default.Profiles[tceReferenceINI] != null)
            {
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "SHOWABDATATYPE", TceTreeDispSettting.ShowABDatatypeColumn.ToString());
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABTAGWIDTH", TceTreeDispSettting.ABTagWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABDATATYPEWIDTH", TceTreeDispSettting.ABDataTypeWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABUSEDWIDTH", TceTreeDispSettting.ABUsedWidth);
                Configuration.Default.Profiles[tceReferenceINI].SetValue("TCETREESETTINGS", "ABATTRIBUTEWIDTH", TceTreeDispSettting.ABAttributeWidth);
            }
        }

        /// <summary>
        /// This method will check whether the PLC is TALVINIA PLC or not
        /// </summary>
        /// <param name="hostPLCName"></param>
        /// <returns></returns>
        public bool IsIDECPLC(string hostPLCName)
        {
            // True only when the name starts with FT1A, FC4A, FC5A or OpenNet. This StartsWith
            // overload is case-sensitive, so fc5a gives false, and a null name throws
            // NullReferenceException. For example, FC5A-D16 gives true.
            if (!hostPLCName.StartsWith("FT1A") && !hostPLCName.StartsWith("FC4A") && !hostPLCName.StartsWith("FC5A") && !hostPLCName.StartsWith("OpenNet"))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// Setting this calls Init, which subscribes this instance to the collection's events and
        /// adds every file already in it. Assigning null throws inside Init, and the getter is
        /// private.
        /// </summary>
        public ProgramFiles PrgFiles
        {
            set
            {
                programFiles = value;
                Init();
            }
            private get { return programFiles; }
        }
        ProgramFiles programFiles;

        /// <summary>
        /// Works like PrgFiles, except that InitEditor follows only additions and removals. Both
        /// collections feed the same hostDeviceProperties map, keyed by file name.
        /// </summary>
        public ProgramFiles PrgFilesEditor
        {
            set
            {
                programFilesEditor = value;
                InitEditor();
            }
            private get { return programFilesEditor; }
        }
        ProgramFiles programFilesEditor;

        /// <summary>
        /// Active Host name property
        /// </summary>
        public string ActiveHost
        {
            get { return this.activeHost; }
            set { this.activeHost = value; }
        }

        /// <summary>
        /// Property for Config file name with path
        /// </summary>
        public string ConfigFile
        {
            get { return cfgFile; }
            set { cfgFile = value; }
        }

        /// <summary>
        /// Property for Config path
        /// </summary>
        public string ConfigPath
        {
            get { return configPath; }
            set { configPath = value; }
        }

        public string WorkingPath
        {
            get { return workingpath; }
            set { workingpath = value; }
        }

        public TCEDisplaySetting TceDispSettting
        {
            get { return tceDispSettting; }
            set { tceDispSettting = value; }
        }


        public TCETreeDisplaySetting TceTreeDispSettting
        {
            get { return tceTreeDispSettting; }
            set { tceTreeDispSettting = value; }
        }

        public CRWDisplaySettings CRWDispSettting
        {
            get { return crwDispSettting; }
            set { crwDispSettting = value; }
        }

        List<ABMicro800Controller> m_Micro800Controllers;
        /// <summary>
        /// Loads the controllers and both module lists from XML on first access. If the file is
        /// missing, the field stays null, so each access returns null and tries again.
        /// </summary>
        public List<ABMicro800Controller> Micro800Controllers
        {
            get
            {
                if (m_Micro800Controllers == null)
                    ReadMicro800ControllersAndModules();
                return m_Micro800Controllers;
            }

        }

        List<ABMicro800Module> m_Micro800PluginModules;
        /// <summary>
        /// Does not trigger loading, so this stays null until Micro800Controllers has loaded the
        /// file.
        /// </summary>
        public List<ABMicro800Module> Micro800PluginModules
        {
            get
            {
                return m_Micro800PluginModules;
            }
        }

        List<ABMicro800Module> m_Micro800ExpansionModules;
        /// <summary>
        /// Like Micro800PluginModules, this is filled only when Micro800Controllers loads the file.
        /// </summary>
        public List<ABMicro800Module> Micro800ExpansionModules
        {
            get
            {
                return m_Micro800ExpansionModules;
            }
        }

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static ConfigManager Instance
        {
            // The first access runs the private constructor, which scans for Config.xml; later
            // accesses return the same object.
            get
            {
                if (cfgManager == null)
                    cfgManager = new ConfigManager();
                return cfgManager;
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// This function is used to read the configuration data from the particular configuration file
        /// </summary>
        private void LoadConfigurationData()
        {
            // Walks the collection with its First/Next cursor until Next returns null, passing
            // each file to Add. An unset PrgFiles or an empty collection does nothing.
            if (null == PrgFiles) return;

            ProgramFile pf = PrgFiles.First;
            if (null == pf) return;
            do
            {
                Add(pf);
                pf = PrgFiles.Next;
            } while (null != pf);
        }

        /// <summary>
        /// Runs the same walk over the editor collection. Its files share hostDeviceProperties with
        /// PrgFiles, so a name that is already present keeps its earlier map.
        /// </summary>
        private void LoadEditorConfigurationData()
        {
            if (null == PrgFilesEditor) return;

            ProgramFile pf = PrgFilesEditor.First;
            if (null == pf) return;
            do
            {
                Add(pf);
                pf = PrgFilesEditor.Next;
            } while (null != pf);
        }

        /// <summary>
        /// This function is used to read the Config.XML file path
        /// </summary>
        private void ReadConfigFile()
        {
            // Searches the startup folder and all its subfolders, and uses only the first
            // Config.xml returned. DataSet.ReadXml infers tables from the XML, and every table
            // with both an ID and a FileName column contributes rows, so entries can come from
            // several elements.
            try
            {
                string[] files = Directory.GetFiles(Application.StartupPath, "Config.xml", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    configPath = Directory.GetParent(files[0]).FullName;
                    DataSet ds = new DataSet();
                    ds.ReadXml(files[0]);
                    foreach (DataTable t in ds.Tables)
                    {
                        //Checks whether the key word exists in the table 
                        if (t.Columns.Contains("ID") && t.Columns.Contains("FileName"))
                        {
                            foreach (DataRow r in t.Rows)
                            {
                                try
                                {
                                    // The ID is upper-cased with its spaces removed, so FC5A D12
                                    // becomes FC5AD12. A repeated ID makes Add throw, and the
                                    // empty catch skips that row, so the first row for an ID wins.
                                    this.ConfigFiles.Add(r["ID"].ToString().ToUpperInvariant().Replace(" ", string.Empty), r["FileName"].ToString());
                                }
                                catch { }; 
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
            }
        }

        /// <summary>
        /// This function is used to listen to events
        /// </summary>
        private void Init()
        {
            // Each handler is removed before it is added, so assigning the same collection twice
            // does not subscribe twice. Removing a handler that is not attached has no effect.
            PrgFiles.ProgramFileAdded -= new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFileAdded);
            PrgFiles.ProgramFileAdded += new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFileAdded);

            PrgFiles.ProgramFileRemoved -= new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFileRemoved);
            PrgFiles.ProgramFileRemoved += new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFileRemoved);

            PrgFiles.ProgramFilesCleared -= new EventHandler<EventArgs>(PrgFiles_ProgramFilesCleared);
            PrgFiles.ProgramFilesCleared += new EventHandler<EventArgs>(PrgFiles_ProgramFilesCleared);

            PrgFiles.ProgramFilesModified -= new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFilesModified);
            PrgFiles.ProgramFilesModified += new EventHandler<PrgFileEventArgs>(PrgFiles_ProgramFilesModified);

            // Loading runs after subscribing, so files already in the collection are read here and
            // later ones arrive through ProgramFileAdded.
            LoadConfigurationData();
        }

        private void InitEditor()
        {
            // Only additions and removals are followed for the editor collection, so clears and
            // changes on it do not reach this class.
            PrgFilesEditor.ProgramFileAdded -= new EventHandler<PrgFileEventArgs>(PrgFilesEditor_ProgramFileAdded);
            PrgFilesEditor.ProgramFileAdded += new EventHandler<PrgFileEventArgs>(PrgFilesEditor_ProgramFileAdded);

            PrgFilesEditor.ProgramFileRemoved -= new EventHandler<PrgFileEventArgs>(PrgFilesEditor_ProgramFileRemoved);
            PrgFilesEditor.ProgramFileRemoved += new EventHandler<PrgFileEventArgs>(PrgFilesEditor_ProgramFileRemoved);

            LoadEditorConfigurationData();
        }

        /// <summary>
        /// This function is called while a new program file is modified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrgFiles_ProgramFilesModified(object sender, PrgFileEventArgs e)
        {
            try
            {
                // Update re-reads the file and replaces its entry, whereas Add keeps an entry that
                // already exists.
                Update(e.ChangedProgramFile);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        /// <summary>
        /// This function is used to get the name of the configuration file based on 
        /// the Host name received as an input parameter
        /// </summary>
        /// <param name="hostPLCName"></param>
        /// <returns></returns>
        public string GetConfigFile(string hostPLCName)
        {
            // Returns the file name mapped to the normalized key, or string.Empty when there is
            // none. For example, host FC5A D12 becomes key FC5AD12. With isFT1ATouchAnalogSelected
            // set, the key is FT1ATOUCHANALOG whatever host is passed. A null host name throws
            // unless that flag is set.
            string fileName = string.Empty;
            string key = string.Empty;
            if (isFT1ATouchAnalogSelected)
            {
                key = "FT1ATouchAnalog".ToUpperInvariant().Replace(" ", string.Empty);
            }
            else
            {
                key = hostPLCName.ToUpperInvariant().Replace(" ", string.Empty);
            }
            if (this.ConfigFiles.ContainsKey(key))
            {
                fileName = this.ConfigFiles[key];
            }
            return fileName;
        }

        /// <summary>
        /// This function is used to read the Device Properties from the Config File
        /// </summary>
        /// <param name="programFile"></param>
        private void Add(ProgramFile programFile)
        {
            // Reads the file's device properties and stores them only if its name is new, so a
            // second Add for the same name keeps the first map. The display properties are then
            // replaced with what the active reader returns, even when the name was already
            // present.
            try
            {
                // ReadDeviceProperties catches its own exceptions and returns the map as far as it
                // was filled, which may be empty.
                deviceProperties = ReadDeviceProperties(programFile);
                if (!hostDeviceProperties.ContainsKey(programFile.Name))
                    hostDeviceProperties.Add(programFile.Name, this.deviceProperties);

                // ReadDeviceProperties may have changed ActiveReaderType, so ActiveReader is
                // checked again here before display data is read.
                if (ReaderFactory.Instance.ActiveReader != null)
                {
                    this.hostDeviceDisplayProperties = ReaderFactory.Instance.ActiveReader.ReadDeviceDisplayData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }

        }

        /// <summary>
        /// Resolves the file's config name from its SIFNodeID, chooses the reader type from that
        /// name, and lets the active reader fill a new map for the file's Section. Every exception
        /// is swallowed, so the caller receives an empty or partly filled map and no error.
        /// </summary>
        public Dictionary<string, IDeviceProperty> ReadDeviceProperties(ProgramFile programFile)
        {
            Dictionary<string, IDeviceProperty> deviceProperties = new Dictionary<string, IDeviceProperty>();
            try
            {
                // The resolved name is also stored on the program file, so it records which config
                // file was used.
                programFile.ConfigFile = this.GetConfigFile(programFile.SIFNodeID);
                // SIF or EIF in the lowercased name selects the SIF reader, while TAGRANGEXML is
                // looked for in the name as it is. A name matching neither leaves ActiveReaderType
                // as the previous call set it.
                if (programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.SIF) ||
                    programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.EIF))
                {
                    ReaderFactory.Instance.ActiveReaderType = ConfigFileType.SIF;
                }
                else if (programFile.ConfigFile.Contains(Common.Defines.CONST.TAGRANGEXML))
                {
                    ReaderFactory.Instance.ActiveReaderType = ConfigFileType.TAGRANGE;
                }
                if (ReaderFactory.Instance.ActiveReader != null)
                {
                    // The full path joins ConfigPath and the file name with a backslash, so
                    // ConfigPath X and file Y.xml give X\Y.xml. GetConfigFile is called again here
                    // and returns the same name as above.
                    ReaderFactory.Instance.ActiveReader.ConfigFile = String.Format("{0}\\{1}", this.ConfigPath, this.GetConfigFile(programFile.SIFNodeID));
                    // Each call adds this file's Section to the reader's ReadableDeviceProps
                    // before Read runs.
                    ReaderFactory.Instance.ActiveReader.ReadableDeviceProps.Add(programFile.Section);
                    ReaderFactory.Instance.ActiveReader.Read(deviceProperties);
                }
            }
            catch (Exception) { }
            return deviceProperties;
        }

        /// <summary>
        /// Re-reads one program file, replaces its entry in hostDeviceProperties with a fresh map,
        /// and then refreshes the display properties.
        /// </summary>
        private void Update(ProgramFile programFile)
        {
            try
            {
                programFile.ConfigFile = this.GetConfigFile(programFile.SIFNodeID);
                // As in ReadDeviceProperties, SIF and EIF files select the old reader type.
                // Unlike Add, it does not check ActiveReader for null; a null reader ends up in
                // the catch below, which logs it.
                if (programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.SIF) ||
                    programFile.ConfigFile.ToLowerInvariant().Contains(Common.Defines.CONST.EIF))
                {
                    ReaderFactory.Instance.ActiveReaderType = ConfigFileType.SIF;
                }
                else if (programFile.ConfigFile.Contains(Common.Defines.CONST.TAGRANGEXML))
                {
                    ReaderFactory.Instance.ActiveReaderType = ConfigFileType.TAGRANGE;
                }
                ReaderFactory.Instance.ActiveReader.ConfigFile = String.Format("{0}\\{1}", this.ConfigPath, this.GetConfigFile(programFile.SIFNodeID));
                ReaderFactory.Instance.ActiveReader.ReadableDeviceProps.Add(programFile.Section);
                if (hostDeviceProperties.ContainsKey(programFile.Name))
                    hostDeviceProperties.Remove(programFile.Name);
                // The new map is stored before Read fills it, and Read receives this same field,
                // so the stored entry ends up holding the results. If Read throws, the entry stays
                // stored, empty or partly filled.
                this.deviceProperties = new Dictionary<string, IDeviceProperty>();
                hostDeviceProperties.Add(programFile.Name, this.deviceProperties);
                ReaderFactory.Instance.ActiveReader.Read(deviceProperties);
                this.hostDeviceDisplayProperties = ReaderFactory.Instance.ActiveReader.ReadDeviceDisplayData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Dictionary.Remove returns false without throwing for an unknown name. A null name
        /// throws, and the calling handler logs it.
        /// </summary>
        private void Remove(string progarmFile)
        {
            hostDeviceProperties.Remove(progarmFile);
        }

        private void ReadMicro800ControllersAndModules()
        {
            // The file is looked for under ConfigurationData\Micro800CtonrollerTags next to the
            // executable, and that folder spelling must match the installed layout. If the file is
            // missing, all three lists are left as they were.
            if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigurationData\\Micro800CtonrollerTags\\Micro800Controller.xml"))
                return;
            XmlDocument doc = new XmlDocument();
            // With no resolver set, the document does not fetch external DTDs or entities while it
            // loads.
            doc.XmlResolver = null;
            doc.Load(Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigurationData\\Micro800CtonrollerTags\\Micro800Controller.xml");
            //Read Controllers
            XmlNodeList controllerNodes = doc.DocumentElement.GetElementsByTagName("Controllers").Item(0).ChildNodes;
            // Every child of the first Controllers element must be an element carrying ID, Name,
            // Series, DI, DO, AI, AO, Plugin and Expansion. A missing attribute or a non-numeric
            // value throws, and nothing here catches it, so the exception surfaces from the
            // Micro800Controllers getter. A missing Controllers element also throws, because
            // Item(0) is then null.
            m_Micro800Controllers = new List<ABMicro800Controller>();
            foreach (XmlNode node in controllerNodes)
            {
                ABMicro800Controller cn = new ABMicro800Controller();
                cn.ID = int.Parse(node.Attributes["ID"].Value);
                cn.Name = node.Attributes["Name"].Value;
                cn.Series = node.Attributes["Series"].Value;
                cn.DigitalInputs = Convert.ToInt32(node.Attributes["DI"].Value);
                cn.DigitalOutputs = Convert.ToInt32(node.Attributes["DO"].Value);
                cn.AnalogInputs = Convert.ToInt32(node.Attributes["AI"].Value);
                cn.AnalogOutputs = Convert.ToInt32(node.Attributes["AO"].Value);
                cn.PluginSlot = int.Parse(node.Attributes["Plugin"].Value);
                cn.ExpansionSlot = int.Parse(node.Attributes["Expansion"].Value);
                m_Micro800Controllers.Add(cn);
            }

            //Read Plugin Modules
            XmlNodeList nodes = doc.DocumentElement.GetElementsByTagName("PluginModules").Item(0).ChildNodes;
            // Plugin modules carry DI, DO, AI, AO and Type, but no Series or slot attributes.
            m_Micro800PluginModules = new List<ABMicro800Module>();
            foreach (XmlNode node in nodes)
            {
                ABMicro800Module cn = new ABMicro800Module();
                cn.ID = int.Parse(node.Attributes["ID"].Value);
                cn.Name = node.Attributes["Name"].Value;
                cn.DigitalInputs = Convert.ToInt32(node.Attributes["DI"].Value);
                cn.DigitalOutputs = Convert.ToInt32(node.Attributes["DO"].Value);
                cn.AnalogInputs = Convert.ToInt32(node.Attributes["AI"].Value);
                cn.AnalogOutputs = Convert.ToInt32(node.Attributes["AO"].Value);
                cn.Type = node.Attributes["Type"].Value;
                m_Micro800PluginModules.Add(cn);
            }

            //Read Expansion Modules
            nodes = doc.DocumentElement.GetElementsByTagName("ExpansionModules").Item(0).ChildNodes;
            // Expansion modules additionally need ST and CO, which are read into Status and
            // Control.
            m_Micro800ExpansionModules = new List<ABMicro800Module>();
            foreach (XmlNode node in nodes)
            {
                ABMicro800Module cn = new ABMicro800Module();
                cn.ID = int.Parse(node.Attributes["ID"].Value);
                cn.Name = node.Attributes["Name"].Value;
                cn.DigitalInputs = Convert.ToInt32(node.Attributes["DI"].Value);
                cn.DigitalOutputs = Convert.ToInt32(node.Attributes["DO"].Value);
                cn.AnalogInputs = Convert.ToInt32(node.Attributes["AI"].Value);
                cn.AnalogOutputs = Convert.ToInt32(node.Attributes["AO"].Value);
                cn.Status = Convert.ToInt32(node.Attributes["ST"].Value);
                cn.Control = Convert.ToInt32(node.Attributes["CO"].Value);
                cn.Type = node.Attributes["Type"].Value;
                m_Micro800ExpansionModules.Add(cn);
            }
        }


        /// <summary>
        /// This function is called while a program file is removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrgFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            // Failures are logged through ErrorLogHandler rather than thrown back into the
            // collection that raised the event.
            try
            {
                Remove(e.ProgramFileName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// This function is called while a new program file is added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrgFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            // Add logs its own failures, so this catch covers errors raised before Add runs, such
            // as a null event argument.
            try
            {
                Add(e.ChangedProgramFile);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// This function is called while a program file is cleared
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PrgFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            try
            {
                // Empties every program file's device properties when the collection reports that
                // it was cleared.
                Clear();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Editor additions go through the same Add, so a file present in both collections is
        /// stored once under its name.
        /// </summary>
        public void PrgFilesEditor_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            try
            {
                Add(e.ChangedProgramFile);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        public void PrgFilesEditor_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            try
            {
                // Removing an editor file drops the shared entry for that name, even if PrgFiles
                // still holds a file with that name.
                Remove(e.ProgramFileName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        void IDisposable.Dispose()
        {
            // Disposal only empties hostDeviceProperties, and Instance keeps returning this same
            // object afterwards.
            hostDeviceProperties.Clear();
            Clear();
        }
    }
}
