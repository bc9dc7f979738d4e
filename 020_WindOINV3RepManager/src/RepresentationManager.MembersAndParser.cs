/*
 * Loads part-library view INI files and turns each text line into representation data held in a
 * shared PartsMap. ReadRepresentationData lists the files in two view-INI folders and keeps only a
 * fixed set of file names. For each kept file it registers a part, sends every non-empty line to
 * Parser, then applies sizes, library IDs, lamp image names and keypad fixes, and finally reads
 * picture data. Parser sends each upper-cased line to one Parse method by the first keyword found,
 * so the order of its checks matters. The Parse methods share state across lines through the
 * singleton's fields, and ReadingPictureIni switches several of them to partsMapForPicture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using System.Windows.Forms;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.RepManager.RepresentationClasses;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.Globals.HelperClasses;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        /// <summary>
        /// Appended straight to Application.StartupPath with no separator added, so it has to keep
        /// its leading backslash; only ReadLineChartRepresentationData uses it.
        /// </summary>
        private const string V203_LINECHART_PARTLIBRARY_FOR_PARTLIBRARY_PATH = "\\ConfigurationData\\Common\\View Ini\\Color\\";
        /// <summary>
        /// Put in front of every shape name built from a '#' line, so every value that ParseSHAPES
        /// stores in ShapeNamesMap carries this prefix.
        /// </summary>
        private const string WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_";

        #region member variables

        /// <summary>
        /// Backing field for Default; it is created on first access and then kept, so all parse
        /// state below lasts for the whole session.
        /// </summary>
        private static RepresentationManager instance;
        /// <summary>
        /// Target for ordinary part INIs; it starts null and must be set through RepPartsMap before
        /// ReadRepresentationData, which calls AddPart on it with no null check.
        /// </summary>
        PartsMap partsMap = null;

        /// <summary>
        /// Last style set by ParseSTYLE; it is passed to every AddPartName call until another
        /// recognised style line replaces it, and it stays null until the first one.
        /// </summary>
        string styleString = null;
        /// <summary>
        /// Running number, post-incremented on each AddPartName call, so consecutive part names get
        /// consecutive style numbers across all files read.
        /// </summary>
        int cfgStyleNo;

        private RACCDC m_PartRAC;
        /// <summary>
        /// Part key that SetMultiStateLampImageNameForDefaultPreCDC uses for its representation
        /// lookup, after calling SetPartCurrentName.
        /// </summary>
        private string m_CurrentPartName;
        /// <summary>
        /// Passed to SetSizesOfPartObject after each part file has been parsed.
        /// </summary>
        private Dictionary<String, Size> m_PartNameToSize;

        private Representation m_CurrentRepOnCommonViewPropertyPage = null;

        private Dictionary<int, RepRefStruct> m_RepresentationIdToRepRefMap;
        /// <summary>
        /// Maps shape index to prefixed shape name; it starts null, must be assigned through
        /// ShapeNamesMap before parsing, and ordinary and picture parsing share it, so a name seen
        /// once keeps its index.
        /// </summary>
        private Dictionary<int, String> m_ShapeNamesMap;

        /// <summary>
        /// Number of new picture shapes numbered so far, added to the picture start index 32000.
        /// </summary>
        int pictureShapeNameCount;
        /// <summary>
        /// Number of new non-fixed shapes numbered so far, added to the start index 200.
        /// </summary>
        int shapeNameCount;

        /// <summary>
        /// Receives names, ON/OFF image paths, sizes and shape indices while ReadingPictureIni is
        /// true.
        /// </summary>
        PartsMap partsMapForPicture = null;
        /// <summary>
        /// When true, ParseSTYLE does nothing, ParseSHAPES skips the fixed indices, and ParseName,
        /// ParseOFF, ParseON and ParseSIZE write to partsMapForPicture.
        /// </summary>
        bool ReadingPictureIni = false;

        private bool m_bPartLibraryDataModified = false;
        private bool m_bPartLibraryDataTimerPeriodModified = false;
        private int alarmlogdisplaynumerator = 5;
        private int alarmlogdisplaydenominator = 7;
        #endregion

        #region properties

        public PartsMap RepPartsMap
        {
            get
            {
                return partsMap;
            }
            set
            {
                partsMap = value;
            }
        }

        public string PStyleString
        {
            get
            {
                return styleString;
            }
            set
            {
                styleString = value;
            }
        }

        public int PCfgStyleNo
        {
            get
            {
                return cfgStyleNo;
            }
            set
            {
                cfgStyleNo = value;
            }
        }

        public RACCDC PartRAC
        {
            get
            {
                return m_PartRAC;
            }
            set
            {
                m_PartRAC = value;
            }
        }

        public Dictionary<String, Size> PartNameToSize
        {
            get
            {
                return m_PartNameToSize;
            }
            set
            {
                m_PartNameToSize = value;
            }
        }

        public Representation CurrentRepOnCommonViewPropertyPage
        {
            get
            {
                return m_CurrentRepOnCommonViewPropertyPage;
            }
            set
            {
                m_CurrentRepOnCommonViewPropertyPage = value;
            }
        }

        public Dictionary<int, RepRefStruct> RepresentationIdToRepRefMap
        {
            get
            {
                return m_RepresentationIdToRepRefMap;
            }
            set
            {
                m_RepresentationIdToRepRefMap = value;
            }
        }

        public Dictionary<int, String> ShapeNamesMap
        {
            get
            {
                return m_ShapeNamesMap;
            }
            set
            {
                m_ShapeNamesMap = value;
            }
        }

        public bool PartLibraryDataModified
        {
            get
            {
                return m_bPartLibraryDataModified;
            }
            set
            {
                m_bPartLibraryDataModified = value;
                // Setting the flag to true also sets the timer-period flag, but setting it to
                // false leaves the timer-period flag as it was, so only
                // PartLibraryDataTimerPeriodModified can clear that one.
                m_bPartLibraryDataTimerPeriodModified = m_bPartLibraryDataModified || m_bPartLibraryDataTimerPeriodModified;
            }
        }

        public bool PartLibraryDataTimerPeriodModified
        {
            get
            {
                return m_bPartLibraryDataTimerPeriodModified;
            }
            set
            {
                m_bPartLibraryDataTimerPeriodModified = value;
            }
        }

        /// <summary>
        /// Set true by ParseName and set false by most other Parse methods; ParseID reads it to
        /// decide whether to add a part name from the ID.
        /// </summary>
        bool m_bCheckNameCame = false;

        public bool CheckIfNameCame
        {
            get
            {
                return m_bCheckNameCame;
            }
            set
            {
                m_bCheckNameCame = value;
            }
        }
        /// <summary>
        /// Expected switch count: ParseCOMPLEX sets it and each FLANGE:ID line lowers it by one.
        /// </summary>
        int iSwitchNumber;

        /// <summary>
        /// Static, so it is shared by every instance; ParseSHAPES, ParseCOMPLEX and FLANGE:ID set
        /// it true, and the next SW( line clears it after writing SwitchCount once.
        /// </summary>
        static bool bFirstSwitch = false;

        public static bool IsFirstSwitch
        {
            get
            {
                return bFirstSwitch;
            }
            set
            {
                bFirstSwitch = value;
            }
        }

        public int SwitchCount
        {
            get
            {
                return iSwitchNumber;
            }
            set
            {
                iSwitchNumber = value;
            }
        }

        /// <summary>
        /// Value read from an ITEMS line; nothing in these methods reads it back.
        /// </summary>
        int mapSwitchIDCount;

        public int MapSwitchIDCount
        {
            get
            {
                return mapSwitchIDCount;
            }
            set
            {
                mapSwitchIDCount = value;
            }
        }

        /// <summary>
        /// Dictionary that '=' lines fill; each [MAPSWITCHID] line replaces it with a new one that
        /// is also stored in EntityToSwitchMap.
        /// </summary>
        Dictionary<int, int> m_SwitchIdToLibraryID = new Dictionary<int, int>();

        public Dictionary<int, int> SwitchIdToLibraryID
        {
            get
            {
                return m_SwitchIdToLibraryID;
            }
            set
            {
                m_SwitchIdToLibraryID = value;
            }
        }

        /// <summary>
        /// Keyed by partsMap.CurrString at each [MAPSWITCHID] line; Dictionary.Add throws on a
        /// repeated key, and the catch in ReadRepresentationData then ends the whole read.
        /// </summary>
        Dictionary<string, Dictionary<int, int>> entityToSwitchMap = new Dictionary<string, Dictionary<int, int>>();

        public Dictionary<string, Dictionary<int, int>> EntityToSwitchMap
        {
            get
            {
                return entityToSwitchMap;
            }
            set
            {
                entityToSwitchMap = value;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Private, so the only way to get an instance is Default.
        /// </summary>
        private RepresentationManager()
        {
        }

        #endregion

        #region public members

        /// <summary>
        /// Returns the one shared manager, creating it on first use.
        /// </summary>
        public static RepresentationManager Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new RepresentationManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each kept file goes through the same steps in order: AddPart, then line parsing, then
        /// sizing and library IDs, then the file-specific fixes. Picture data is read after the
        /// loop.
        /// </summary>
        public void ReadRepresentationData()
        {
            try
            {
                // Builds each folder from the startup path, ConfigurationData and the subfolder
                // returned for the true or false argument; a missing folder throws and ends up in
                // the catch below.
                string[] aColorFiles = Directory.GetFiles(Application.StartupPath + Path.DirectorySeparatorChar + "ConfigurationData" + Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetViewINIFilePathFromOIType(true) + Path.DirectorySeparatorChar);
                string[] aMonoFiles = Directory.GetFiles(Application.StartupPath + Path.DirectorySeparatorChar + "ConfigurationData" + Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetViewINIFilePathFromOIType(false) + Path.DirectorySeparatorChar);

                // The files from the first folder come before those from the second, so their
                // parts are added to partsMap first.
                string[] aFiles = aColorFiles.Concat(aMonoFiles).ToArray();
                for (int i = 0; i < aFiles.Length; i++)
                {
                    string sTemp = Path.GetFileName(aFiles[i]);

                    // Exact, case-sensitive match on the file name only; any other file in either
                    // folder is skipped.
                    if
                    (sTemp == "cbtn_vw2f.ini" || sTemp == "mbtn_vw2f.ini"
                        || sTemp == "cmlmp_vw2f.ini" || sTemp == "mmlmp_vw2f.ini"
                        || sTemp == "clmp_vw2f.ini" || sTemp == "mlmp_vw2f.ini"
                        || sTemp == "mmsg_vw2f.ini" || sTemp == "cmsg_vw2f.ini"
                        || sTemp == "mcin_vw2f.ini" || sTemp == "ccin_vw2f.ini"
                        || sTemp == "ckpd_vw2f.ini" || sTemp == "mkpd_vw2f.ini"
                        || sTemp == "cnum_vw2f.ini" || sTemp == "mnum_vw2f.ini"
                        || sTemp == "mnin_vw2f.ini" || sTemp == "cnin_vw2f.ini"
                        || sTemp == "cmet_vw2f.ini" || sTemp == "mmet_vw2f.ini"
                        || sTemp == "calg_vw2f.ini" || sTemp == "malg_vw2f.ini"
                        || sTemp == "calt_vw2f.ini" || sTemp == "malt_vw2f.ini"
                        || sTemp == "mpie_vw2f.ini" || sTemp == "cpie_vw2f.ini"
                        || sTemp == "cgph_vw2f.ini" || sTemp == "mgph_vw2f.ini"
                        || sTemp == "mvlm_vw2f.ini" || sTemp == "cvlm_vw2f.ini"
                        || sTemp == "mtrd_vw2f.ini" || sTemp == "ctrd_vw2f.ini"
                        || sTemp == "mssw_vw2f.ini" || sTemp == "cssw_vw2f.ini"
                        //V5.1 IIoT
                        || sTemp == "cvid_vw3gm.ini"
                        //V5.00 datetime
                        || sTemp == "cdat_vw2f.ini"
                        || sTemp == "mdat_vw2f.ini"
                        || sTemp == "mcal_vw2f.ini"
                        || sTemp == "ccal_vw2f.ini"


                    )
                    {
                        // The part is added before its lines are parsed, so the following Parse
                        // calls attach their data to it.
                        partsMap.AddPart(Path.GetFileNameWithoutExtension(aFiles[i]));
                        // Opened read-only; the false argument turns off byte-order-mark
                        // detection, so the reader uses its default UTF-8 decoding.
                        using (StreamReader sr = new StreamReader(new FileStream(aFiles[i],
                                                FileMode.Open, FileAccess.Read), false))
                        {
                            string lineContent = string.Empty;
                            while (!sr.EndOfStream)
                            {
                                lineContent = sr.ReadLine();
                                // Only truly empty lines are skipped; lines of spaces still reach
                                // Parser.
                                if (lineContent != string.Empty)
                                {
                                    Parser(lineContent);
                                }
                            }
                        }
                        SetSizesOfPartObject(Path.GetFileNameWithoutExtension(aFiles[i]), PartNameToSize);
                        // Called with the file name plus extension, unlike the calls above, which
                        // drop the extension.
                        CheckLibraryIDFromINIFile(sTemp);
                        //Set multistate lamp image for pre cdc version.
                        if (sTemp == "cmlmp_vw2f.ini")
                        {
                            // Runs after the lamp file is parsed, because the lookup needs the
                            // representations that file has just added.
                            SetMultiStateLampImageNameForDefaultPreCDC(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ColorObjectProperties.MultiStateLampCDC);
                        }
                        if (sTemp == "mmlmp_vw2f.ini")
                        {
                            SetMultiStateLampImageNameForDefaultPreCDC(WindOINV3.CDC.WindOINV4OptionsCDC.Instance.MonoObjectProperties.MultiStateLampCDC);
                        }
                        if (sTemp == "ckpd_vw2f.ini")
                        {
                            // The argument is true for the ckpd file and false for the mkpd file.
                            CorrectLoadKeyPadDataForLanguage(true);
                        }
                        if (sTemp == "mkpd_vw2f.ini")
                        {
                            CorrectLoadKeyPadDataForLanguage(false);
                        }
                    }
                }

                // Runs only if every file above was read with no exception.
                ReadPictureRepresentationData();
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad number in a line, is logged and the remaining files
                // are not read; data already added to partsMap stays.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Reads two fixed files from the path in V203_LINECHART_PARTLIBRARY_FOR_PARTLIBRARY_PATH
        /// into partsMap. It has no try/catch and does none of the sizing or ID steps, so a missing
        /// file throws to the caller.
        /// </summary>
        public void ReadLineChartRepresentationData()
        {

            string LineChartColorPath = Application.StartupPath + V203_LINECHART_PARTLIBRARY_FOR_PARTLIBRARY_PATH;
            //  Multi State Button
            string sFilePath = LineChartColorPath + "cbtn_vw2f.ini";
            string TrendColorPath = LineChartColorPath + "ctrd_vw2f.ini";

            List<string> InitialFilePath = new List<string>();
            InitialFilePath.Add(sFilePath);
            InitialFilePath.Add(TrendColorPath);
            foreach (string filepath in InitialFilePath)
            {
                partsMap.AddPart(Path.GetFileNameWithoutExtension(filepath));
                using (StreamReader sr = new StreamReader(new FileStream(filepath,
                                        FileMode.Open, FileAccess.Read), false))
                {

                    string lineContent = string.Empty;
                    while (!sr.EndOfStream)
                    {
                        lineContent = sr.ReadLine();
                        if (lineContent != string.Empty)
                        {
                            Parser(lineContent);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each state, finds the representation of the current part whose ID equals the state's
        /// ImageID and copies that representation's name into the state. States with no match keep
        /// their old ImageName.
        /// </summary>
        public void SetMultiStateLampImageNameForDefaultPreCDC(MultiStateLampCDC multiLampCDC)
        {
            List<MultiStateLampCDC.STATEDATA_STRUCT> SatateDataArray = multiLampCDC.StateDataArray;
            SetPartCurrentName(eEntityType.IO_MULTISTATELAMP);
            for (int i = 0; i < SatateDataArray.Count; i++)
            {
                MultiStateLampCDC.STATEDATA_STRUCT state = SatateDataArray[i];

                Representation rep = partsMap.GetParticularRepresentation(m_CurrentPartName, state.ImageID);

                if (rep != null)
                {
                    state.ImageName = rep.Name;
                    // Stores the changed element back at its index, so the change reaches the list
                    // even if the indexer handed back a copy.
                    SatateDataArray[i] = state;
                }
            }
        }

        #endregion

        #region Parsing Helper Functions

        private void Parser(string lineContent)
        {
            // Upper-cased copy, used for all keyword tests and passed to most Parse methods, so
            // their output text is upper case.
            string word = lineContent.ToUpperInvariant();
            // Trimmed copy in the original case, used only for part names, so names keep their
            // case; ParseSWITCH gets the untrimmed original line instead.
            string sOriginalString = lineContent.Trim();

            // A comment marker anywhere drops the whole line, not only when the line starts with
            // it.
            if (word.Contains("/*") || word.Contains("//"))
            {
                return; /* Comment field */
            }
            if (word.Contains("//"))
            {
                return; // Comments
            }
            // Only a '#' in the first character counts; a line with leading spaces before '#'
            // falls through to the keyword tests.
            if (word[0] == '#')
            {
                ParseSHAPES(word);

            }
            else if (word.Contains('$') == true && word.Contains("SW(") == false && word.Contains("FLANGE:ID") == false)
            {
                ParseSTYLE(word);
            }
            else if (word.Contains("NAME") == true)
            {
                ParseName(sOriginalString);
            }
            else if (word.Contains("PLATE") == true)
            {
                ParsePLATE(word);
            }
            else if (word.Contains("COMPLEX") == true)
            {
                ParseCOMPLEX(word);
            }
            else if (word.Contains("[MAPSWITCHID]") == true)
            {
                string currName = partsMap.CurrString;
                SwitchIdToLibraryID = new Dictionary<int, int>();
                EntityToSwitchMap.Add(currName, SwitchIdToLibraryID);
            }
            else if (word.Contains("ITEMS") == true)
            {
                MapSwitchIDCount = GetMapSwitchIDCount(word);
            }
            else if (word.Contains('=') == true)
            {
                AddSwitchIDMapIDPair(word);
            }
            else if (word.Contains("SW(") == true)
            {
                ParseSWITCH(lineContent);
            }
            else if (word.Contains("ID") == true)
            {
                ParseID(word);
            }
            else if (word.Contains("FLANGE") == true)
            {
                ParseFLANGE(word);
            }
            else if (word.Contains("BOX2") == true)
            {
                ParseBOX2(word);
            }
            else if (word.Contains("ACT") == true)
            {
                ParseACT(word);
            }
            else if (word.Contains("BOX") == true)
            {
                ParseBOX(word);
            }
            else if (word.Contains("PLINE") == true)
            {
                ParsePLINE(word);
            }
            else if (word.Contains("LINE") == true)
            {
                ParseLINE(word);
            }
            else if (word.Contains("ELL2") == true)
            {
                ParseELLIPSE2(word);
            }
            else if (word.Contains("ELL") == true)
            {
                ParseELLIPSE(word);
            }
            else if (word.Contains("OFF") == true)
            {
                ParseOFF(word);
            }
            else if (word.Contains("ON") == true)
            {
                ParseON(word);
            }
            else if (word.Contains("CHAR") == true)
            {
                ParseCHAR(word);
            }
            else if (word.Contains("SIZE") == true)
            {
                ParseSIZE(word);
            }
            else if (word.Contains("KNOB") == true)
            {
                ParseKNOB(word);
            }
        }

        /// <summary>
        /// Starts a new shape block: it clears the name flag, resets the first-switch flag and
        /// gives the shape an index. In an ordinary read, names that contain a fixed keyword get
        /// that fixed index. Other names, and every name during a picture read, are numbered from a
        /// start value plus a counter; for example the first new shape is 200 + 0 = 200 and the
        /// next is 201.
        /// </summary>
        private void ParseSHAPES(string DataLine)
        {
            CheckIfNameCame = false;
            IsFirstSwitch = true;
            // multistate image is represented as L_1, hence a prefix is added to avoid problems while searching images for multistate button lamp within the list view
            String szObjectName = WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE + DataLine.Replace(('#').ToString(), "").ToString();

            // Fixed indices for the built-in shape names; because Contains is used, a name like
            // "#RECTANGLE2" also gets index 1.
            const int iRectangleIndex = 1;
            const int iStandardIndex = 4;
            const int iNumericalIndex = 8;
            const int iHorizontalIndex = 6;
            const int iVerticalIndex = 7;

            const int iShapeInitialIndex = 200;
            const int iPictureShapeInitialIndex = 32000;


            /* New Shape was Added */
            if (ReadingPictureIni == false)
            {
                if (DataLine.Contains("#RECTANGLE") == true)
                {
                    SetShapeNameMapForFixedShapes(iRectangleIndex, szObjectName);
                    return;
                }
                else if (DataLine.Contains("#STANDARD") == true)
                {
                    SetShapeNameMapForFixedShapes(iStandardIndex, szObjectName);
                    return;
                }
                else if (DataLine.Contains("#NUMERICAL") == true)
                {
                    SetShapeNameMapForFixedShapes(iNumericalIndex, szObjectName);
                    return;
                }
                else if (DataLine.Contains("#HORIZONTAL") == true)
                {
                    SetShapeNameMapForFixedShapes(iHorizontalIndex, szObjectName);
                    return;
                }
                else if (DataLine.Contains("#VERTICAL") == true)
                {
                    SetShapeNameMapForFixedShapes(iVerticalIndex, szObjectName);
                    return;
                }
                else
                {
                    SetShapeNameMapForOtherShapes(ref shapeNameCount, szObjectName, iShapeInitialIndex, partsMap);
                    return;
                }
            }
            else
            {
                SetShapeNameMapForOtherShapes(ref pictureShapeNameCount, szObjectName, iPictureShapeInitialIndex, partsMapForPicture);
                return;
            }
        }

        /// <summary>
        /// Only a name not yet in the map gets a new index, which is the start number plus the
        /// counter, and only then does the counter go up. A name already present reuses its first
        /// key, whether that key is fixed or numbered. The ref parameter hides the field of the
        /// same name, so the caller's counter is the one that changes.
        /// </summary>
        private void SetShapeNameMapForOtherShapes(ref int shapeNameCount, string objectname, int startNumber, PartsMap partsmap)
        {
            int iShapeIndex = -1;
            if (!m_ShapeNamesMap.ContainsValue(objectname))
            {
                iShapeIndex = shapeNameCount + startNumber;
                m_ShapeNamesMap.Add(iShapeIndex, objectname);
                shapeNameCount++;
                partsmap.AddBasicShape(iShapeIndex);
            }
            else
            {
                // Linear search of the values; FirstOrDefault returns 0 if nothing matches, but
                // ContainsValue above has already made sure a match exists.
                iShapeIndex = m_ShapeNamesMap.Where(p => p.Value == objectname).Select(p => p.Key).FirstOrDefault();
                partsmap.AddBasicShape(iShapeIndex);
            }
        }

        /// <summary>
        /// Does nothing at all, not even store the name, while partsMap is null; otherwise the
        /// shape index is added to the current part whether or not the name was already known.
        /// </summary>
        private void SetShapeNameMapForFixedShapes(int index, string objectname)
        {
            if (partsMap != null)
            {
                if (!m_ShapeNamesMap.ContainsValue(objectname))
                {
                    m_ShapeNamesMap.Add(index, objectname);
                    partsMap.AddBasicShape(index);
                }
                else
                {
                    partsMap.AddBasicShape(index);
                }
            }
        }

        /// <summary>
        /// Handles a FLANGE:ID line and a plain ID line. For FLANGE:ID, the cleaned text minus its
        /// first two characters starts with the base ID; for example "$T12" gives 12. A plain ID
        /// line needs at least five space-separated numbers: ID, default width and height, then
        /// minimum width and height. For example "7 40 30 20 15" gives ID 7, size 40x30 and minimum
        /// 20x15. Fewer than five leaves every value 0, and a non-number throws.
        /// </summary>
        private void ParseID(string DataLine)
        {
            if (DataLine.Contains("PLATE") == true)
            {
                /* Never Happens, Because Plate has only one line only */
            }
            else if (DataLine.Contains("FLANGE:ID") == true)
            {
                /* Parse ID */
                String stemp = getStringWithoutColon(DataLine);

                stemp = getStringWithoutBracketsAndComma(stemp);

                // remove $T from $Tid Pattern
                stemp = stemp.Remove(0, 2);

                String[] aData = stemp.Split(new char[] { ' ' });
                int iID = int.Parse(aData[0]);
                partsMap.SetBaseId(iID);
                // Each flange takes one switch from the count set by ParseCOMPLEX; resetting
                // IsFirstSwitch makes the next SW( line store the lowered count.
                SwitchCount--;
                IsFirstSwitch = true;

            }
            else
            {
                if (partsMap != null)
                {
                    String stemp = getStringWithoutColon(DataLine);
                    stemp = getStringWithoutBracketsAndComma(stemp);

                    String[] aTempData = stemp.Split(new char[] { ' ' });

                    int id = 0;
                    int iWidth = 0;
                    int iHeight = 0;
                    int iWidthMin = 0;
                    int iHeightMin = 0;
                    if (aTempData.Count() > 4)
                    {
                        id = int.Parse(aTempData[0]);
                        iWidth = int.Parse(aTempData[1]);
                        iHeight = int.Parse(aTempData[2]);
                        iWidthMin = int.Parse(aTempData[3]);
                        iHeightMin = int.Parse(aTempData[4]);
                    }
                    Size size = new Size(iWidth, iHeight);
                    Size sizeMin = new Size(iWidthMin, iHeightMin);

                    // With no NAME line since the last reset, the ID text becomes the part name,
                    // and basic shape 5 is added first.
                    if (CheckIfNameCame == false)
                    {
                        partsMap.AddBasicShape(5);
                        partsMap.AddPartName(id.ToString(), styleString, PCfgStyleNo++);
                    }
                    partsMap.SetID(id);
                    partsMap.SetDefaultSize(size);
                    partsMap.SetMinSize(sizeMin);
                }
            }
        }

        /// <summary>
        /// The text after the colon becomes the plate colour through getPlateVBCOLORTRIPLET.
        /// </summary>
        private void ParsePLATE(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutColon(DataLine);
            if (partsMap != null)
            {
                partsMap.SetPlate(getPlateVBCOLORTRIPLET(stemp));
            }
        }

        private void ParseBOX2(string DataLine)
        {
            CheckIfNameCame = false;
            // The rest of the line after the keyword's length is kept; this holds for the other
            // shape parsers below as well.
            string stemp = getStringWithoutCommand(DataLine, "BOX2");
            RMShape box = GetBox2(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(box);
            }
        }

        private void ParseACT(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutColon(DataLine);
            // The text after the colon becomes the part's action box through GetActBox.
            RMBox box = GetActBox(stemp);
            if (partsMap != null)
            {
                partsMap.SetAct(box);
            }
        }

        private void ParseBOX(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutCommand(DataLine, "BOX");
            RMShape box = GetBox(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(box);
            }
        }

        private void ParsePLINE(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutCommand(DataLine, "PLINE");
            RMShape pLine = GetPline(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(pLine);
            }
        }

        private void ParseLINE(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutCommand(DataLine, "LINE");
            RMShape line = GetLine(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(line);
            }
        }

        private void ParseFLANGE(string DataLine)
        {
            CheckIfNameCame = false;
            VBCOLOR flangeColor = getVBCOLOR(getStringWithoutColon(DataLine));
            if (partsMap != null)
            {
                partsMap.SetFlange(flangeColor);
            }
        }

        private void ParseELLIPSE2(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutCommand(DataLine, "ELL2");
            RMShape ellipse = GetEllipse2(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(ellipse);
            }
        }

        /// <summary>
        /// Keeps the first style in this list that the line contains and ignores the others; a
        /// style line with none of them leaves styleString as it was, and in a picture read nothing
        /// changes.
        /// </summary>
        private void ParseSTYLE(string DataLine)
        {
            if (ReadingPictureIni == false)
            {
                if (DataLine.Contains("90 DEGREE METER"))
                {
                    styleString = "90 DEGREE METER";
                }
                else if (DataLine.Contains("180 DEGREE METER"))
                {
                    styleString = "180 DEGREE METER";
                }
                else if (DataLine.Contains("270 DEGREE METER"))
                {
                    styleString = "270 DEGREE METER";
                }
                else if (DataLine.Contains("HORIZONTAL"))
                {
                    styleString = "HORIZONTAL";
                }
                else if (DataLine.Contains("VERTICAL"))
                {
                    styleString = "VERTICAL";
                }
                else if (DataLine.Contains("PIE"))
                {
                    styleString = "PIE";
                }
                else if (DataLine.Contains("2-NOTCH NO-RETURN"))
                {
                    styleString = "2-NOTCH NO-RETURN";
                }
                else if (DataLine.Contains("2-NOTCH R-RETURN"))
                {
                    styleString = "2-NOTCH R-RETURN";
                }
                else if (DataLine.Contains("2-NOTCH L-RETURN"))
                {
                    styleString = "2-NOTCH L-RETURN";
                }
            }
        }

        /// <summary>
        /// The text after the first colon, in its original case, becomes a part name tagged with
        /// the current style and the next style number. The flag is set only if the target map
        /// exists.
        /// </summary>
        private void ParseName(string DataLine)
        {
            if (ReadingPictureIni == false)
            {
                String stemp = getStringWithoutColon(DataLine);
                if (partsMap != null)
                {
                    partsMap.AddPartName(stemp, styleString, PCfgStyleNo++);
                    CheckIfNameCame = true;
                }
            }
            else
            {
                String stemp = getStringWithoutColon(DataLine);
                if (partsMapForPicture != null)
                {
                    partsMapForPicture.AddPartName(stemp, styleString, PCfgStyleNo++);
                    CheckIfNameCame = true;
                }
            }
        }

        private void ParseELLIPSE(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutCommand(DataLine, "ELL");
            RMShape ellipse = GetEllipse(stemp);
            if (partsMap != null)
            {
                partsMap.AddShape(ellipse);
            }
        }

        /// <summary>
        /// In an ordinary read, text with no comma is a count of OFF shapes and text with a comma
        /// is an OFF colour. In a picture read the text is the OFF image path, upper-cased like the
        /// rest of the line.
        /// </summary>
        private void ParseOFF(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutColon(DataLine);

            if (ReadingPictureIni == false)
            {
                if (!stemp.Contains(','))
                {
                    stemp = getStringWithoutBracketsAndComma(stemp);
                    int nTemp = int.Parse(stemp);

                    if (partsMap != null)
                    {
                        partsMap.SetOffShapesNumber(nTemp);
                    }
                }
                else
                {
                    if (partsMap != null)
                    {
                        partsMap.SetOffColor(getVBCOLOR(stemp));
                    }
                }
            }
            else
            {
                if (partsMapForPicture != null)
                {
                    partsMapForPicture.SetOffImagePath(stemp);
                }
            }
        }

        /// <summary>
        /// Passes the cleaned text after the colon to SetKnobColor and, unlike the other shape
        /// parsers, leaves CheckIfNameCame as it is.
        /// </summary>
        private void ParseKNOB(string DataLine)
        {
            string stemp = getStringWithoutColon(DataLine);
            stemp = getStringWithoutBracketsAndComma(stemp);
            partsMap.SetKnobColor(stemp);
        }

        /// <summary>
        /// Follows the same rules as ParseOFF: with no comma the text is a shape count, with a
        /// comma it is a colour, and in a picture read it is an image path.
        /// </summary>
        private void ParseON(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutColon(DataLine);
            if (ReadingPictureIni == false)
            {
                if (!stemp.Contains(','))
                {
                    stemp = getStringWithoutBracketsAndComma(stemp);
                    int nTemp = int.Parse(stemp);
                    if (partsMap != null)
                    {
                        partsMap.SetOnShapesNumber(nTemp);
                    }
                }
                else
                {
                    if (partsMap != null)
                    {
                        partsMap.SetOnColor(getVBCOLOR(stemp));
                    }
                }
            }
            else
            {
                if (partsMapForPicture != null)
                {
                    partsMapForPicture.SetOnImagePath(stemp);
                }
            }
        }

        /// <summary>
        /// The text after the colon must clean up to one integer, or int.Parse throws.
        /// </summary>
        private void ParseCHAR(string DataLine)
        {
            CheckIfNameCame = false;
            string stemp = getStringWithoutColon(DataLine);
            stemp = getStringWithoutBracketsAndComma(stemp);
            int nTemp = int.Parse(stemp);
            if (partsMap != null)
            {
                partsMap.SetChar(nTemp);
            }
        }

        /// <summary>
        /// Used only in a picture read, for text written as width*height; for example "64*48" gives
        /// 64x48, and text with no '*' gives 0x0.
        /// </summary>
        private void ParseSIZE(string DataLine)
        {
            CheckIfNameCame = false;
            if (ReadingPictureIni == true)
            {
                string stemp = getStringWithoutColon(DataLine);

                String[] aSizes = stemp.Split(new char[] { '*' });
                int width = 0;
                int height = 0;
                if (aSizes.Count() > 1)
                {
                    width = int.Parse(aSizes[0]);
                    height = int.Parse(aSizes[1]);
                }
                System.Drawing.Size size = new Size(width, height);
                partsMapForPicture.SetPictureImageSize(size);
            }
        }

        /// <summary>
        /// Turns the current representation into a complex one and reads its ID and switch count
        /// from the first two tokens; for example "300 4" gives ID 300 and 4 switches, and fewer
        /// than two tokens gives 0 and 0. IsFirstSwitch is set so that the next SW( line stores the
        /// count.
        /// </summary>
        private void ParseCOMPLEX(string DataLine)
        {
            if (partsMap != null)
            {
                String stemp = getStringWithoutColon(DataLine);
                stemp = getStringWithoutBracketsAndComma(stemp);

                String[] aData = stemp.Split(new char[] { ' ' });
                int iID = 0;
                int iSwitches = 0;
                if (aData.Count() > 1)
                {
                    iID = int.Parse(aData[0]);
                    iSwitches = int.Parse(aData[1]);
                }
                partsMap.ChangeRepresentationObjectToComplexRepresenatation();
                partsMap.SetID(iID);
                SwitchCount = iSwitches;
                IsFirstSwitch = true;
            }
        }

        /// <summary>
        /// The text before the colon gives the switch's top-left point: the first token is x and
        /// the second is y, or 0 if it is missing. The text after the colon is split on commas into
        /// at least 13 fields; field 1 is not read. Fewer fields still add a switch at that point,
        /// with empty strings and zeros.
        /// </summary>
        private void ParseSWITCH(string DataLine)
        {
            if (partsMap != null)
            {
                if (IsFirstSwitch == true)
                {
                    partsMap.SetSwitchNumber(SwitchCount);
                    IsFirstSwitch = false;
                }

                string stemp = getStringBeforeColon(DataLine);
                stemp = getStringWithoutBracketsAndComma(stemp);
                String[] aData = stemp.Split(new char[] { ' ' });
                int x = int.Parse(aData[0]);
                int y = aData.Count() > 1 ? int.Parse(aData[1]) : 0;

                Point switchPoint = new Point(x, y);

                String stemp2 = getStringWithoutColon(DataLine);
                stemp2 = GetCommaSaparatedString(stemp2);
                string[] aTempData = stemp2.Split(new char[] { ',' });

                //v2.40 - Part library preview was not display for text switch
                string sSwitchId = string.Empty;
                string sSwitchName = string.Empty;
                string sOnString = string.Empty;
                string sOffString = string.Empty;
                string sOffChar = string.Empty;
                int nPosX = 0;
                int nPosY = 0;
                int nMinAddress = 0;
                int nMinBit = 0;
                int nMaxAddress = 0;
                int nMaxBit = 0;
                int nAddressIncrement = 0;
                int nLibraryId = 0;
                if (aTempData.Count() > 12)
                {
                    sSwitchId = aTempData[0];
                    nPosX = int.Parse(aTempData[2]);
                    nPosY = int.Parse(aTempData[3]);

                    sSwitchName = aTempData[4];
                    sOnString = aTempData[5];
                    sOffString = aTempData[6];
                    sOffChar = aTempData[7];
                    // These calls change the locals through ref, so their return values are not
                    // needed.
                    getStringWithoutDoubleQuotes(ref sOnString);
                    getStringWithoutDoubleQuotes(ref sOffString);
                    getStringWithoutDoubleQuotes(ref sOffChar);

                    nMinAddress = int.Parse(aTempData[8]);
                    nMinBit = int.Parse(aTempData[9]);
                    nMaxAddress = int.Parse(aTempData[10]);
                    nMaxBit = int.Parse(aTempData[11]);
                    nAddressIncrement = int.Parse(aTempData[12]);

                    // Library ID is field 0 minus its first two characters; for example a field
                    // ending in "5" after a two-character prefix gives 5.
                    nLibraryId = int.Parse(sSwitchId.Remove(0, 2));
                }

                RMSwitch pSwitch = new RMSwitch(nLibraryId, sSwitchName, sOnString, sOffString, sOffChar, nMinAddress, nMinBit, nMaxAddress, nMaxBit, nAddressIncrement, nPosX, nPosY);
                pSwitch.LeftTop = switchPoint;
                partsMap.AddSwitch(pSwitch);

            }
        }

        #endregion

        #region Helper Getters

        /// <summary>
        /// Turns every bracket into a comma and trims the commas at both ends; for example "(A)(B)"
        /// becomes "(A,B)", then ",A,B,", then "A,B".
        /// </summary>
        private string GetCommaSaparatedString(string str)
        {
            str = str.Replace(")(", ",");
            str = str.Replace('(', ',');
            str = str.Replace(')', ',');
            str = str.Trim(new char[] { ',' });
            str = str.Trim();
            return str;
        }

        /// <summary>
        /// Only the text between the first and second '=' is used; it is split on commas into a map
        /// switch ID and a library ID, with 0 if the second is missing. For example "1=5,12" adds
        /// key 5 with value 12, and the number before '=' is dropped. A repeated key throws.
        /// </summary>
        public void AddSwitchIDMapIDPair(string DataLine)
        {
            string[] aData = getStringWithoutEqualSign(DataLine).Split(',');
            int nMapSwitchID = int.Parse(aData[0]);
            int nLibraryID = 0;
            if (aData.Count() > 1)
            {
                nLibraryID = int.Parse(aData[1]);
            }
            SwitchIdToLibraryID.Add(nMapSwitchID, nLibraryID);
        }

        /// <summary>
        /// For example "ITEMS=3" gives 3; int.Parse accepts the spaces around the number but throws
        /// when there is no '='.
        /// </summary>
        public int GetMapSwitchIDCount(string DataLine)
        {
            return int.Parse(getStringWithoutEqualSign(DataLine));
        }

        /// <summary>
        /// Returns only the part between the first and second '=', or an empty string when the line
        /// has no '='.
        /// </summary>
        string getStringWithoutEqualSign(string dataLine)
        {
            String[] aTempData = dataLine.Split(new char[] { '=' });
            String sTemp = string.Empty;
            if (aTempData.Count() > 1)
            {
                sTemp = aTempData[1];
            }

            return sTemp;
        }

        /// <summary>
        /// Returns the whole line when there is no colon.
        /// </summary>
        string getStringBeforeColon(string dataLine)
        {
            return dataLine.Split(new char[] { ':' })[0];
        }

        /// <summary>
        /// Removes every double quote, not just those at the ends, trims the result and writes it
        /// back through the ref parameter.
        /// </summary>
        string getStringWithoutDoubleQuotes(ref string str)
        {
            str = str.Replace("\"", string.Empty);
            str = str.Trim();
            return str;
        }


        /// <summary>
        /// Returns only the part between the first and second colon, so anything after a second
        /// colon is lost; a line with no colon gives an empty string.
        /// </summary>
        string getStringWithoutColon(string dataLine)
        {
            String[] aTempData = dataLine.Split(new char[] { ':' });
            String sTemp = string.Empty;
            if (aTempData.Count() > 1)
            {
                sTemp = aTempData[1];
            }

            return sTemp;
        }

        /// <summary>
        /// Drops as many leading characters as the keyword has, so the keyword must be at the very
        /// start of the line or the cut lands in the wrong place.
        /// </summary>
        string getStringWithoutCommand(string str, string cmd)
        {
            return str.Substring(cmd.Length);
        }

        #endregion
    }
}
