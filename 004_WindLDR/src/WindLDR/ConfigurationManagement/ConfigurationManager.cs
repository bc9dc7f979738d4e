/*
 * Loads the editor's instruction, tag-range, error-message, PLC-list, tooltip and script
 * definitions from XML configuration resources and turns them into typed data sets or plain entity
 * lists for the rest of the program. Most loaders ask ConfigurationDataManager for a stream by
 * folder and file name, read it with ReadXml, and return null when no stream comes back; most load
 * failures are rewrapped as XmlLoadException. Instruction lists and tag ranges are cached in
 * static Hashtables keyed by PLC or file name, so repeated calls return the same objects, and
 * ResetInstructionDataForLanguageChange empties the two instruction caches so translated names get
 * rebuilt. Several lookups pass search keys through instance fields to argument-less List.Find
 * predicates, so each key must be set just before its Find.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using WindLDR.CommonExceptions;
using WindLDR.Globals;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.ResourceManagement;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.ConfigurationManagent;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using System.Linq;
using TCE.ICore.Interfaces;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Singleton reached only through Instance, since the constructor is private. All caches are
    /// static, while the search keys used by the Find predicates (coilTypeToSearch,
    /// cusorIDToSearch, instructionName) live on the one instance and are shared by every caller.
    /// Each lookup that uses one of those keys assigns it immediately before calling Find.
    /// </summary>
    public class ConfigurationManager : IConfigurationManager
    {
        #region Declaration

        #region Instance
        /// <summary>
        /// Single shared object, created on the first read of Instance and kept for the rest of the
        /// process.
        /// </summary>
        private static ConfigurationManager instance = null;
        #endregion

        #region Error Indication
        protected static string ErrorMessage = string.Empty;
        protected static bool boolValidXml = true;
        #endregion
        #endregion
        #region Configuration Data Paths
        /// <summary>
        /// Base directory for GetSystemUpgradeFilename, GetCustomHTMLtoMPFSConvertorPath and
        /// LoadLanguage. It starts empty and is assigned from outside this class; those methods
        /// append a separator and a file name to whatever it holds at the time.
        /// </summary>
        public static string ApplicationPath = string.Empty;
        public static string TCE_ConfigPath = "TCE.Config";
        public static string WLRConfigurationDataPath = @"WLRConfig\";
        public static string WLR_CSVConfig = @"\Lng\";
        #endregion

        #region Constructor
        /// <summary>
        /// Field initialisers run before this body, so each relative folder is prefixed exactly
        /// once: InstructionPath becomes \configurationData\Instructions\, tagPath becomes
        /// \configurationData\Tag\, and errrorMessagePath becomes
        /// \configurationData\\ErrorMessages\ because both pieces carry a backslash. As a
        /// singleton, this runs only on first access.
        /// </summary>
        private ConfigurationManager()
        {
            InstructionPath = configurationPath + InstructionPath;
            tagPath = configurationPath + tagPath;
            errrorMessagePath = configurationPath + errrorMessagePath;
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Instruction id that FindInstruction compares against. The predicate takes no key of its
        /// own, so every caller sets this field right before List.Find.
        /// </summary>
        private int coilTypeToSearch;

        /// <summary>
        /// Cursor id read by FindInstructionWithCursorID; GetInstructionName sets it before its
        /// search of the cached PLC list.
        /// </summary>
        private int cusorIDToSearch;

        /// <summary>
        /// Name read by FindInstructionForName; GetInstruction(string) stores the caller's
        /// untrimmed text here.
        /// </summary>
        private string instructionName;

        /// <summary>
        /// Column names looked up in every tag-range XML row. A missing required column makes the
        /// DataRow indexer throw, which the loaders turn into XmlLoadException.
        /// </summary>
        private const string STARTRANGE = "StartRange";

        private const string ENDRANGE = "EndRange";

        private const string BITMIN = "BitMinimum";

        private const string BITMAX = "BitMaximum";

        private const string WORDMIN = "WordMinimum";

        private const string WORDMAX = "WordMaximum";

        private const string LONGMIN = "LongMinimum";

        private const string LONGMAX = "LongMaximum";

        private const string BITDEV = "isBitDevice";

        private const string OCTET = "isTalviniaOctetNumber";

        private const string RESOURCEID = "ResourceID";

        private const string ID = "ID";

        /// <summary>
        /// Per-PLC instruction lists built by GetInstructionsList, keyed by its plcName argument.
        /// The InstructionSet property exposes and can replace this same table, and
        /// ResetInstructionDataForLanguageChange clears it.
        /// </summary>
        private static Hashtable htInstructionSet = new Hashtable();

        /// <summary>
        /// TagRangeList objects built by GetTagRange, keyed by tag-range file name. Nothing in this
        /// class removes entries, so a file is parsed once per process.
        /// </summary>
        private static Hashtable htTagRangeList = new Hashtable();

        /// <summary>
        /// Parsed DSInstructionTagRange data sets from GetInstructionRow, keyed by file name, so
        /// the ladder and FBD files each get their own entry.
        /// </summary>
        private static Hashtable htDSInstructionTagRange = new Hashtable();

        /// <summary>
        /// Flattened PLCRange lists keyed by tag-range file name. GetTagRangeList and
        /// GetTagRangeForCurrentPLC both read and fill it, so whichever of the two builds a file
        /// first decides the list stored for it.
        /// </summary>
        private static Hashtable htTagRangeListForCurrentPlc = new Hashtable();

        /// <summary>
        /// After a successful GetCompleteInstructionList it holds the one entry "Instructions";
        /// null or empty means the list must still be loaded.
        /// </summary>
        private static Hashtable htCompleteInstructionSet = null;

        /// <summary>
        /// Whole DSTagRangeList data sets from GetTagRangeDataSet, keyed by file name; callers
        /// receive the cached instance itself.
        /// </summary>
        private static Hashtable htTagRangeDataSetList = new Hashtable();

        /// <summary>
        /// Read by GetInstructionRow: while true, FBD programs still use the ladder instruction
        /// tag-range file. Changed through the UseLDRFile property.
        /// </summary>
        private static bool useLDRFile = true;

        private Dictionary<string, IDeviceProperty> deviceProperties = new Dictionary<string, IDeviceProperty>();

        /// <summary>
        /// Relative folder names that the constructor prefixes with configurationPath.
        /// </summary>
        private string InstructionPath = @"Instructions\";

        protected string tagPath = @"Tag\";

        protected string configurationPath = @"\configurationData\";

        private string errrorMessagePath = @"\ErrorMessages\";

        /// <summary>
        /// File names that GetSystemUpgradeFilename and GetCustomHTMLtoMPFSConvertorPath look for
        /// directly inside ApplicationPath. The upgrade executable only counts when its
        /// configuration file sits beside it.
        /// </summary>
        private string systemUpgradeExecutable = "SystemUpgrade.exe";

        private string systemUpgradeConfiguration = "SystemUpdate.ini";

        private string customHTMLToMPFSExecutable = "MPFS2.exe";

        private uint MAXVALUEANALOGTOUCH1 = 1;

        private uint MINVALUEANALOGTOUCH2 = 10;

        private uint MAXVALUEANALOGTOUCH2 = 37;

        private uint MINVALUEANALOGTOUCH1;
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the manager on the first read, running the constructor's path prefixing once,
        /// and hands back that same object on every later read.
        /// </summary>
        public static ConfigurationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigurationManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// This method reads the XML file and creates the instruction list
        /// </summary>
        /// <returns></returns>
        public InstructionList GetInstructionsList(string plcName)
        {
            // A fresh empty list is made here but replaced by the cached object on a hit, so all
            // callers asking for a cached PLC share one InstructionList and see each other's
            // changes to it.
            InstructionList instructionList = new InstructionList();

            // Only plcName decides a cache hit. The file read below is chosen by GlobalFunctions,
            // not by plcName, so the first load under a name fixes what that name returns until
            // the cache is cleared.
            if (htInstructionSet.ContainsKey(plcName))
            {
                instructionList = (InstructionList)htInstructionSet[plcName];
            }
            else
            {
                DataSet completeDsInstructionList = new System.Data.DataSet("Instruction");

                try
                {
                    // FBD programs read the ladder-oriented instruction file and all other
                    // programs the regular one; GlobalFunctions supplies both names.
                    string plcInstructionFileName = (GlobalFunctions.IsFBDProgram()) ? GlobalFunctions.PLCInstructionSetFileNameOfLadder : GlobalFunctions.PLCInstructionSetFileName;

                    // Get the instruction ids of the current PLC.
                    DSPLCInstructions dsPLCInstructions = GetPLCInstructionList(plcInstructionFileName);

                    // A missing PLC instruction file returns null without touching the cache, so
                    // the next call tries the load again.
                    if (dsPLCInstructions == null)
                    {
                        return null;
                    }

                    // The PLC table and the first table of the instruction, cursor and icon sets
                    // are merged into one data set so rows can be joined by id below. A null set
                    // from any of those loaders makes .Tables throw and ends in the
                    // XmlLoadException further down.
                    completeDsInstructionList.Merge(dsPLCInstructions.Tables[0]);
                    // Get the available instruction list.
                    completeDsInstructionList.Merge(GetInstructionSet().Tables[0]);
                    // Merge the cursors list
                    completeDsInstructionList.Merge(GetCursorSet().Tables[0]);
                    // Merge the Icon list
                    completeDsInstructionList.Merge(GetIconSet().Tables[0]);

                    // Rows.Find needs a primary key, so the first column of every merged table
                    // becomes its key. Duplicate values in a first column make this assignment
                    // throw.
                    for (int tableIndex = 0; tableIndex < completeDsInstructionList.Tables.Count; tableIndex++)
                    {
                        DataColumn[] primaryColumn = new DataColumn[1];
                        primaryColumn[0] = completeDsInstructionList.Tables[tableIndex].Columns[0];
                        completeDsInstructionList.Tables[tableIndex].PrimaryKey = primaryColumn;
                    }

                    // Create the instruction list
                    instructionList.Instruction = new List<InstructionListInstruction>();

                    // Walks the PLC's own instruction rows in file order. Each row's first column
                    // is an instruction id that must exist in the instruction table; otherwise
                    // Find returns null and the next field read throws.
                    for (int i = 0; i < completeDsInstructionList.Tables["PLCInstructions"].Rows.Count; i++)
                    {
                        // Get the available instruction
                        DataRow drPLcInstruction = completeDsInstructionList.Tables["PLCInstructions"].Rows[i];

                        // Get the current instruction details from the available Instructions
                        DataRow drInstruction = completeDsInstructionList.Tables["instruction"].Rows.Find(Convert.ToInt32(drPLcInstruction[0]));

                        // Fill up the instruction List entity
                        InstructionListInstruction instruction = new InstructionListInstruction();
                        // The id comes from the instruction table's first column, the same key
                        // used in the lookup just above.
                        instruction.InstructionId = Convert.ToInt16(drInstruction[0].ToString());
                        instruction.InstructionName = drInstruction["InstructionName"].ToString();
                        instruction.InstructionType = drInstruction["InstructionType"].ToString();
                        instruction.InstructionCategory = drInstruction["InstructionCategory"].ToString();
                        instruction.ToolTip = drInstruction["ToolTip"].ToString();
                        instruction.ShowInToolBar = Convert.ToBoolean(drInstruction["ShowInToolBar"]);

                        // Cursor and icon names are joined through ids stored on the instruction
                        // row. A missing cursor or icon row leaves drCursor or drDataSet null, and
                        // the name reads below then throw.
                        DataRow drCursor = completeDsInstructionList.Tables["Cursor"].Rows.Find(Convert.ToInt32(drInstruction["CursorID"]));
                        DataRow drDataSet = completeDsInstructionList.Tables["Icon"].Rows.Find(Convert.ToInt32(drInstruction["IconID"]));

                        instruction.CursorId = Convert.ToInt16(drInstruction["CursorId"].ToString());
                        instruction.IconId = Convert.ToInt16(drInstruction["IconId"].ToString());

                        instruction.CursorName = drCursor["CursorName"].ToString();
                        instruction.IconName = drDataSet["IconName"].ToString();
                        instruction.MnemonicSymbol = drInstruction["MnemonicSymbol"].ToString();
                        instruction.SymbolName = drInstruction["SymbolName"].ToString();

                        // HelpID is optional: an empty cell leaves the entity default instead of
                        // failing Convert.ToInt32.
                        string instructionHelpId = drInstruction["HelpID"].ToString();
                        if (!string.IsNullOrEmpty(instructionHelpId))
                        {
                            instruction.HelpID = Convert.ToInt32(instructionHelpId);
                        }

                        // Fill up the Comm port details
                        string noOfComPorts = drPLcInstruction["Ports"].ToString();
                        // Ports, Outputs and MaxQuantity come from the PLC row rather than the
                        // shared instruction row, so the same instruction can carry different
                        // counts in different PLC files. Each one is optional, and an empty cell
                        // keeps the entity default.
                        if (!string.IsNullOrEmpty(noOfComPorts))
                        {
                            instruction.Ports = Convert.ToInt16(noOfComPorts);
                        }

                        //Fill up the Ouput Details
                        string noOfOutputs = drPLcInstruction["Outputs"].ToString();
                        if (!string.IsNullOrEmpty(noOfOutputs))
                        {
                            instruction.Outputs = Convert.ToInt16(noOfOutputs);
                        }

                        // Fill up the maximum quantity
                        string maxQuantity = drPLcInstruction["MaxQuantity"].ToString();
                        if (!string.IsNullOrEmpty(maxQuantity))
                        {
                            instruction.MaxQuanity = Convert.ToInt16(maxQuantity);
                        }

                        string primaryId = drPLcInstruction["InstructionId"].ToString();
                        // Data types come from the nested DataType table, matched by
                        // PLCInstructions_Id against the loop index as text. So PLCInstructions
                        // row 0 pairs with DataType rows whose PLCInstructions_Id is '0', row 1
                        // with '1', and so on.
                        DSPLCInstructions.DataTypeRow[] dataTypeRows = (DSPLCInstructions.DataTypeRow[])dsPLCInstructions.Tables["DataType"].Select("PLCInstructions_Id = '" + i.ToString() +
                                    "'");

                        // Each matching row adds its DataType_Column text. GetDataTypes later maps
                        // these strings to enum values.
                        foreach (DSPLCInstructions.DataTypeRow dataTypeRow in dataTypeRows)
                        {
                            instruction.DataTypes.Add(dataTypeRow.DataType_Column);
                        }

                        // Add the instruction to list
                        instructionList.Instruction.Add(instruction);
                    }

                    // Assign Multilingual text to instruction entity
                    AssignMultilingualTextToInstructionData(instructionList.Instruction);

                    // Add to Hashtable
                    htInstructionSet.Add(plcName, instructionList);
                }
                catch (Exception ex)
                {
                    // Any failure in the build, including a null lookup, is rewrapped here.
                    // Nothing is added to htInstructionSet, so a later call retries the whole
                    // load.
                    throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError, "ToolBar Set", "XML Laod Exception", ex);
                }
            }

            // Translated SymbolName and InstructionCategory are already in the returned list,
            // because translation runs before the list goes into the cache.
            return instructionList;
        }

        /// <summary>
        /// Reads print settings XML from the given path into a new schema data set. On any error it
        /// writes the message to the console and returns the set created before the failure, which
        /// may be empty or partly filled.
        /// </summary>
        public PrintSettingsSchema GetPrintSettings(string filename)
        {
            PrintSettingsSchema printSettingsSchema = null;

            try
            {
                printSettingsSchema = new PrintSettingsSchema();
                // The using block closes the file even when ReadXml throws.
                using (StreamReader reader = new StreamReader(filename))
                {
                    printSettingsSchema.ReadXml(reader);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return printSettingsSchema;
            } return printSettingsSchema;
        }

        /// <summary>
        /// Writes the schema to fileName and reports whether that worked. An exception is printed
        /// to the console and turned into false instead of propagating.
        /// </summary>
        public bool SetPrintSettings(string fileName, PrintSettingsSchema printSettingsSchema)
        {
            bool isSuccess = false;
            try
            {
                printSettingsSchema.WriteXml(fileName);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return isSuccess;
            }
            return isSuccess;
        }

        /// <summary>
        /// Gets the Tag Range, Start and End values for the PLC name and Operand type provided.
        /// </summary>
        /// <param name="operandType"></param>
        /// <returns></returns>
        public OperandInfo GetOperandInfoForCurrentPLC(EnumOperandTypes operandType)
        {
            // Summarises all tag ranges of one operand type in the current tag-range file.
            // StartRange is the first range's start, EndRange is the largest end seen, and
            // NoOfOperands is the sum of the per-range counts. Operand types with no case below
            // return this object as constructed.
            OperandInfo operandInfo = new OperandInfo();

            // GetTagRange chooses the file, and in monitor mode may switch to the connected PLC's
            // file. It can hand back a cached list.
            TagRangeList tagRanges = GetTagRange();
            int noOfTags = 0;
            // Cleared after the first range, so only the first range in file order supplies
            // StartRange, even if a later range starts lower.
            bool isFirstOperand = true;

            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    noOfTags = tagRanges.Input.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.Input[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.Input[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.Input[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.Input[tag].EndRange;
                            }

                        }

                        // Bit-type ranges use (end - start + 3) * 8 / 10 with integer division: 0
                        // to 27 gives 30 * 8 / 10 = 24, and 0 to 7 gives 10 * 8 / 10 = 8. Counts
                        // add up across ranges, so two ranges 0-7 and 10-17 give 8 + 8 = 16.
                        int range = (tagRanges.Input[tag].EndRange - tagRanges.Input[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range;
                        isFirstOperand = false;
                    }
                    break;
                // Output uses the same first-start, largest-end and bit-count rules as InputRelay,
                // applied to the Output table.
                case EnumOperandTypes.OutputRelay:
                    noOfTags = tagRanges.Output.Length;

                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.Output[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.Output[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.Output[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.Output[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        // For example, an Output range 0 to 15 gives (15 + 3) * 8 / 10 = 144 / 10
                        // = 14 after truncation.
                        int range = (tagRanges.Output[tag].EndRange - tagRanges.Output[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Internal relays use the same bit formula; a single range 0 to 77 gives 80 * 8 /
                // 10 = 64.
                case EnumOperandTypes.InternalRelay:
                    noOfTags = tagRanges.InternalRelay.Length;

                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.InternalRelay[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.InternalRelay[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.InternalRelay[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.InternalRelay[tag].EndRange;
                            }

                        }

                        isFirstOperand = false;

                        int range = (tagRanges.InternalRelay[tag].EndRange - tagRanges.InternalRelay[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // This case folds two tables into one result: special internal relays first, then
                // read-only ones. Because isFirstOperand carries across, StartRange comes from the
                // first non-empty table, while EndRange and the count cover both tables.
                case EnumOperandTypes.SpecialInternalRelay:
                    noOfTags = tagRanges.SpecialInternalRelay.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.SpecialInternalRelay[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.SpecialInternalRelay[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.SpecialInternalRelay[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.SpecialInternalRelay[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (tagRanges.SpecialInternalRelay[tag].EndRange - tagRanges.SpecialInternalRelay[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }

                    // Read-only special internal relays add to the same totals. For example, 0-7
                    // in the first table and 8-17 here give 8 + (17 - 8 + 3) * 8 / 10 = 8 + 9 =
                    // 17.
                    noOfTags = tagRanges.ReadOnlySpecialInternalRelay.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.ReadOnlySpecialInternalRelay[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.ReadOnlySpecialInternalRelay[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.ReadOnlySpecialInternalRelay[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.ReadOnlySpecialInternalRelay[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (tagRanges.ReadOnlySpecialInternalRelay[tag].EndRange - tagRanges.ReadOnlySpecialInternalRelay[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Asi internal relays also use the bit formula and the first-start, largest-end
                // rule.
                case EnumOperandTypes.AsiInternalRelay:
                    noOfTags = tagRanges.AsiInternalRelay.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.AsiInternalRelay[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.AsiInternalRelay[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.AsiInternalRelay[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.AsiInternalRelay[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (tagRanges.AsiInternalRelay[tag].EndRange -
                                     tagRanges.AsiInternalRelay[tag].StartRange + 3) *
                                    8 / 10;
                        // Thus computing the number of operands.
                        operandInfo.NoOfOperands += range;
                    }
                    break;
                // Shift registers, timers, counters and the data register tables count every
                // address inclusively as end - start + 1, so 0 to 127 gives 128.
                case EnumOperandTypes.ShiftRegister:
                    noOfTags = tagRanges.ShiftRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.ShiftRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.ShiftRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.ShiftRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.ShiftRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.ShiftRegister[tag].EndRange - tagRanges.ShiftRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Timer counts are inclusive: 0 to 255 gives 256, and a second range 256 to 511
                // adds another 256 and moves EndRange to 511.
                case EnumOperandTypes.Timer:
                    noOfTags = tagRanges.Timer.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.Timer[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.Timer[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.Timer[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.Timer[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.Timer[tag].EndRange - tagRanges.Timer[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Counter ranges count inclusively, the same way as timers.
                case EnumOperandTypes.Counter:
                    noOfTags = tagRanges.Counter.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.Counter[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.Counter[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.Counter[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.Counter[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.Counter[tag].EndRange - tagRanges.Counter[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Data register ranges count inclusively; a range 0 to 7999 adds 8000.
                case EnumOperandTypes.DataRegister:
                    noOfTags = tagRanges.DataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.DataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.DataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.DataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.DataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.DataRegister[tag].EndRange - tagRanges.DataRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Extended data registers count inclusively, with the int cast applied to the
                // difference plus one.
                case EnumOperandTypes.ExtendedDataRegister:
                    noOfTags = tagRanges.ExtendedDataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.ExtendedDataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.ExtendedDataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.ExtendedDataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.ExtendedDataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.ExtendedDataRegister[tag].EndRange - tagRanges.ExtendedDataRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Special data registers count inclusively, the same as data registers.
                case EnumOperandTypes.SpecialDataRegister:
                    noOfTags = tagRanges.SpecialDataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.SpecialDataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.SpecialDataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.SpecialDataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.SpecialDataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.SpecialDataRegister[tag].EndRange - tagRanges.SpecialDataRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Extra data registers cast the difference first and then add one, which gives the
                // same count as the other inclusive cases for whole-number limits.
                case EnumOperandTypes.ExtraDataRegister:
                    noOfTags = tagRanges.ExtraDataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.ExtraDataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.ExtraDataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < (int)tagRanges.ExtraDataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.ExtraDataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        var range = (int)(tagRanges.ExtraDataRegister[tag].EndRange - tagRanges.ExtraDataRegister[tag].StartRange) + 1;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Asi data registers count inclusively.
                case EnumOperandTypes.AsiDataRegister:
                    noOfTags = tagRanges.AsiDataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.AsiDataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.AsiDataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.AsiDataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.AsiDataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (int)(tagRanges.AsiDataRegister[tag].EndRange - tagRanges.AsiDataRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Link register limits were read with float.Parse, so start and end are cast to
                // int before the bit formula. An end of 7.5 truncates to 7, and with a start of 0
                // the range counts (7 + 3) * 8 / 10 = 8.
                case EnumOperandTypes.LinkRegister:
                    noOfTags = tagRanges.LinkRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.LinkRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.LinkRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < (int)tagRanges.LinkRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.LinkRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        var range = ((int)tagRanges.LinkRegister[tag].EndRange - (int)tagRanges.LinkRegister[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Non-retentive data registers count inclusively.
                case EnumOperandTypes.NonRetentiveDataRegister:
                    noOfTags = tagRanges.NonRetentiveDataRegister.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.NonRetentiveDataRegister[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.NonRetentiveDataRegister[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.NonRetentiveDataRegister[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.NonRetentiveDataRegister[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        var range = (int)(tagRanges.NonRetentiveDataRegister[tag].EndRange - tagRanges.NonRetentiveDataRegister[tag].StartRange + 1);
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // BlockRelay reads the FunctionBlock table and uses the bit formula.
                case EnumOperandTypes.BlockRelay:
                    noOfTags = tagRanges.FunctionBlock.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.FunctionBlock[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.FunctionBlock[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.FunctionBlock[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.FunctionBlock[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (tagRanges.FunctionBlock[tag].EndRange - tagRanges.FunctionBlock[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
                // Analog inputs also use the bit formula, so 0 to 7 counts as 8.
                case EnumOperandTypes.AnalogInput:
                    noOfTags = tagRanges.AnalogInput.Length;
                    for (int tag = 0; tag < noOfTags; tag++)
                    {
                        if (isFirstOperand)
                        {
                            // Assign the Start of the first operand address as first range value.
                            operandInfo.StartRange = (int)tagRanges.AnalogInput[tag].StartRange;
                            operandInfo.EndRange = (int)tagRanges.AnalogInput[tag].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < tagRanges.AnalogInput[tag].EndRange)
                            {
                                // Assign End of the last operand address as last range value.
                                operandInfo.EndRange = (int)tagRanges.AnalogInput[tag].EndRange;
                            }
                        }

                        isFirstOperand = false;

                        int range = (tagRanges.AnalogInput[tag].EndRange - tagRanges.AnalogInput[tag].StartRange + 3) * 8 / 10;
                        operandInfo.NoOfOperands += range; // Thus computing the number of operands.
                    }
                    break;
            }

            // Unmatched operand types and empty tables both arrive here with the OperandInfo
            // untouched.
            return operandInfo;
        }

        /// <summary>
        /// This method retrieves the complete instruction list.
        /// </summary>
        /// <returns>The Complete instruction Set</returns>
        public InstructionList GetCompleteInstructionList()
        {
            // Builds the PLC-independent list of every instruction in Instructions.xml, with
            // translated names, and caches it under the single key "Instructions".
            InstructionList instructionList = new InstructionList();

            // If its already cached then return it and exit the method
            if (htCompleteInstructionSet != null && htCompleteInstructionSet.Count > 0)
            {
                // A non-empty cache always holds the "Instructions" entry, because that is the
                // only key ever added.
                instructionList = (InstructionList)htCompleteInstructionSet["Instructions"];
                return instructionList;
            }

            // A new empty table replaces any earlier one before loading. If the load throws, the
            // table stays empty, and the Count check above sends the next call back through the
            // load.
            htCompleteInstructionSet = new Hashtable();

            // Not in cache. So get form the xml and then cache it.
            DataSet completeDsInstructionList = new DataSet("Instruction");

            try
            {
                // Get the available instruction list.
                completeDsInstructionList.Merge(GetInstructionSet().Tables[0]);

                // Assign the Primary Keys for all the tables
                for (int tableIndex = 0; tableIndex < completeDsInstructionList.Tables.Count; tableIndex++)
                {
                    // Only the instruction table is merged here, so this keys it on its first
                    // column, as GetInstructionsList does. Duplicate ids in that column make the
                    // assignment throw.
                    DataColumn[] primaryColumn = new DataColumn[1];
                    primaryColumn[0] = completeDsInstructionList.Tables[tableIndex].Columns[0];
                    completeDsInstructionList.Tables[tableIndex].PrimaryKey = primaryColumn;
                }

                // Create the instruction list
                instructionList.Instruction = new List<InstructionListInstruction>();

                // Unlike GetInstructionsList, there is no cursor, icon, port, output, quantity or
                // data-type data here. Those fields of each entity keep their defaults.
                for (int instructionIndex = 0; instructionIndex < completeDsInstructionList.Tables["Instruction"].Rows.Count; instructionIndex++)
                {
                    // Get the available instruction
                    DataRow drInstruction = completeDsInstructionList.Tables["Instruction"].Rows[instructionIndex];

                    // Fill up the instruction List entity
                    InstructionListInstruction instruction = new InstructionListInstruction();
                    instruction.InstructionId = Convert.ToInt16(drInstruction[0].ToString());
                    instruction.InstructionName = drInstruction["InstructionName"].ToString();
                    instruction.InstructionType = drInstruction["InstructionType"].ToString();
                    instruction.InstructionCategory = drInstruction["InstructionCategory"].ToString();
                    instruction.ToolTip = drInstruction["ToolTip"].ToString();
                    instruction.ShowInToolBar = Convert.ToBoolean(drInstruction["ShowInToolBar"]);
                    instruction.CursorId = Convert.ToInt16(drInstruction["CursorId"].ToString());
                    instruction.IconId = Convert.ToInt16(drInstruction["IconId"].ToString());
                    instruction.MnemonicSymbol = drInstruction["MnemonicSymbol"].ToString();
                    instruction.SymbolName = drInstruction["SymbolName"].ToString();

                    // HelpID is set only when the cell text is non-empty. Otherwise the entity
                    // default stays, and GetHelpID returns it.
                    if (!drInstruction["HelpID"].ToString().Equals(string.Empty))
                    {
                        instruction.HelpID =
                            Convert.ToInt32(drInstruction["HelpID"]);
                    }

                    // Add the instruction to list
                    instructionList.Instruction.Add(instruction);
                }

                // Assign Multilingual text to instruction entity
                AssignMultilingualTextToInstructionData(instructionList.Instruction);

                // The list is cached after translation, so a language switch needs
                // ResetInstructionDataForLanguageChange before new names appear.
                htCompleteInstructionSet.Add("Instructions", instructionList);
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return instructionList;
        }

        /// <summary>
        /// Constructs the Cursor set to be used by the Cursor Manager
        /// </summary>
        /// <returns></returns>
        public DSCursorSet GetCursorSet()
        {
            // Reads Cursor.xml from the Instructions folder into a new typed data set on every
            // call. Nothing is cached, and a missing resource gives null.
            string filename = "Cursor.xml";
            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, filename);

            if (myStream == null)
            {
                return null;
            }

            DSCursorSet cursorSet = new DSCursorSet();
            cursorSet.ReadXml(new StreamReader(myStream));

            return cursorSet;
        }

        /// <summary>
        /// The FC6A expansion module catalogue (FC6AExpansionModuleList.xml); null when the file is
        /// not there.
        /// </summary>
        public FC6AExpansionModuleList GetFC6AExpansionModuleList()
        {
            // Unlike the instruction files, this comes from the ConfigurationData folder, and the
            // resource is read again on each call.
            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, "FC6AExpansionModuleList.xml");
            if (myStream == null)
            {
                return null;
            }
            FC6AExpansionModuleList moduleList = new FC6AExpansionModuleList();
            moduleList.ReadXml(new StreamReader(myStream));
            return moduleList;
        }

        /// <summary>
        /// This will load the Super ToolTip List and return the Data Set
        /// </summary>
        public DSSuperToolTipList GetSuperToolTipList()
        {
            // Stays null unless a data set gets created, so a missing resource outside WNV4 mode
            // returns null. A failure after creation returns the empty or partly read set instead.
            DSSuperToolTipList superToolTipList = null;

            try
            {
                // The file name depends on both the language option and the WNV4 flag; see
                // GetSuperTooltipFileName.
                string xmlfilename = GetSuperTooltipFileName();
                Stream myStream = null;

                myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, xmlfilename);
                // In WNV4 mode the file is read from disk: the executable's folder and all its
                // subfolders are searched for the name, and the first match is read. No match
                // makes fileNames[0] throw, which the catch reports.
                if (GlobalFunctions.IsWNV4)
                {
                    string[] fileNames = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), string.Format(xmlfilename), SearchOption.AllDirectories);
                    superToolTipList = new DSSuperToolTipList();
                    using (StreamReader reader = new StreamReader(fileNames[0]))
                    {
                        superToolTipList.ReadXml(reader);
                    }
                }
                else
                {
                    if (myStream == null)
                    {
                        return null;
                    }
                    superToolTipList = new DSSuperToolTipList();
                    superToolTipList.ReadXml(new StreamReader(myStream));
                }

            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box rather than thrown, so callers get
                // null or an incomplete set and must check it.
                MessageBox.Show(ex.Message);
            }
            return superToolTipList;
        }

        /// <summary>
        /// Gets the script instructions for the selected language
        /// </summary>
        /// <returns></returns>
        public DataSet GetWLRScriptInstructions()
        {
            // Chooses a script resource file by exact match on the selected language text, reads
            // it, and returns a new data set holding a copy of its first table.
            ScriptInstructionList scriptInstructionList = null;
            DataSet scriptInstructionDataSet = null;
            WindLDROptionsData options = WindLDROptionsData.Instance;
            try
            {
                string xmlfilename = string.Empty;
                // These checks are independent ifs on exact English language names; any other
                // value leaves xmlfilename empty.
                if (options.SelectedLanguage == "English")
                {
                    xmlfilename = "WLRScriptResources_EN.xml";
                }
                if (options.SelectedLanguage == "Japanese")
                {
                    xmlfilename = "WLRScriptResources_JP.xml";
                }
                if (options.SelectedLanguage == "Chinese")
                {
                    xmlfilename = "WLRScriptResources_CH.xml";
                }
                if (options.SelectedLanguage == "German")
                {
                    xmlfilename = "WLRScriptResources_DE.xml";
                }
                if (options.SelectedLanguage == "Spanish")
                {
                    xmlfilename = "WLRScriptResources_SP.xml";
                }
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, xmlfilename);

                // No stream means null is returned before any data set is built.
                if (myStream == null)
                {
                    return null;
                }

                scriptInstructionList = new ScriptInstructionList();
                scriptInstructionList.ReadXml(new StreamReader(myStream));

                if (scriptInstructionList.Tables.Count > 0)
                {
                    scriptInstructionDataSet = new DataSet();
                    // A DataTable can belong to only one DataSet, so the first table is copied
                    // before it is added. A file with no tables leaves the result null.
                    scriptInstructionDataSet.Tables.Add(scriptInstructionList.Tables[0].Copy());
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to a message box, and the method returns whatever data set exists
                // at that point, often null.
                MessageBox.Show(ex.Message);
            }

            return scriptInstructionDataSet;
        }

        /// <summary>
        /// Gets the script instructions for the selected language
        /// </summary>
        /// <returns></returns>
        public DataSet GetWNVScriptInstructions()
        {
            // Works like GetWLRScriptInstructions, but with WNV file names and only English,
            // Japanese and Chinese. German or Spanish leave the file name empty.
            ScriptInstructionList scriptInstructionList = null;
            DataSet scriptInstructionDataSet = null;
            WindLDROptionsData options = WindLDROptionsData.Instance;
            try
            {
                string xmlfilename = string.Empty;
                if (options.SelectedLanguage == "English")
                {
                    xmlfilename = "WNVScriptResource_EN.xml";
                }
                if (options.SelectedLanguage == "Japanese")
                {
                    xmlfilename = "WNVScriptResource_JP.xml";
                }
                if (options.SelectedLanguage == "Chinese")
                {
                    xmlfilename = "WNVScriptResource_CH.xml";
                }
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, xmlfilename);

                if (myStream == null)
                {
                    return null;
                }

                scriptInstructionList = new ScriptInstructionList();
                scriptInstructionList.ReadXml(new StreamReader(myStream));

                if (scriptInstructionList.Tables.Count > 0)
                {
                    scriptInstructionDataSet = new DataSet();
                    // The table is copied for the same single-owner reason as in
                    // GetWLRScriptInstructions.
                    scriptInstructionDataSet.Tables.Add(scriptInstructionList.Tables[0].Copy());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return scriptInstructionDataSet;
        }

        /// <summary>
        /// Constructs the Icon set to be used by the Cursor Manager
        /// </summary>
        /// <returns>DataSetCursor</returns>
        public DSIconList GetIconSet()
        {
            // Reads Icon.xml from the Instructions folder on every call and gives null when it is
            // absent. GetInstructionsList merges its first table to resolve icon names.
            string filename = "Icon.xml";
            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, filename);

            if (myStream == null)
            {
                return null;
            }

            DSIconList iconSet = new DSIconList();
            iconSet.ReadXml(new StreamReader(myStream));
            return iconSet;
        }

        /// <summary>
        /// Gets the Instruction set from Instruction xml file
        /// </summary>
        /// <returns>Dataset</returns>
        public DSInstructionList GetInstructionSet()
        {
            // Reads Instructions.xml, the shared instruction definition table that both
            // instruction-list builders and GetInstructionName use. It is re-read on every call
            // and null when missing.
            string a_sFileName = "Instructions.xml";
            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, a_sFileName);

            if (myStream == null)
            {
                return null;
            }

            DSInstructionList instructionList = new DSInstructionList();
            instructionList.ReadXml(new StreamReader(myStream));
            return instructionList;
        }

        /// <summary>
        /// The argument is used directly as a resource file name in the Instructions folder, so
        /// callers pass a file name such as the one GlobalFunctions supplies. Null comes back when
        /// no stream is found.
        /// </summary>
        public DSPLCInstructions GetPLCInstructionList(string plcName)
        {
            // Get the instruction ids of the current PLC.
            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, plcName);

            if (myStream == null)
            {
                return null;
            }

            DSPLCInstructions dsPlcInstructions = new DSPLCInstructions();
            dsPlcInstructions.ReadXml(new StreamReader(myStream));

            return dsPlcInstructions;
        }

        /// <summary>
        /// Assigns the multilingual text to the Instructions
        /// </summary>
        /// <param name="instructionList">List of instruction entities</param>
        public void AssignMultilingualTextToInstructionData(List<InstructionListInstruction> instructionList)
        {
            // Shared buffer, reset after each lookup. Without the reset, a translation found for
            // one key would be applied again for the next key that has none.
            string multilingualText = string.Empty;

            // Resource table of the currently loaded language; keys are matched as exact strings.
            Hashtable resourceCollection = XMLResourceManager.Default.GetResourceHashTable;

            // A null list is ignored; otherwise the instructions are updated in place.
            if (instructionList != null)
            {
                foreach (InstructionListInstruction instruction in instructionList)
                {
                    // Assign instruction name
                    string resourceId = "INST_" + instruction.MnemonicSymbol.Trim();
                    // Keys are built from the trimmed mnemonic: ' MOV ' looks up 'INST_MOV' for
                    // the symbol name and 'INST_GRP_MOV' for the category. A missing key or an
                    // empty translation leaves the current text unchanged.
                    if (resourceCollection.ContainsKey(resourceId))
                    {
                        multilingualText = resourceCollection[resourceId].ToString();
                    }

                    if (multilingualText.Length != 0)
                    {
                        instruction.SymbolName = multilingualText;
                    }

                    multilingualText = string.Empty;
                    // Assign instruction category name

                    resourceId = "INST_GRP_" + instruction.MnemonicSymbol.Trim();
                    if (resourceCollection.ContainsKey(resourceId))
                    {
                        multilingualText = resourceCollection[resourceId].ToString();
                    }

                    if (multilingualText.Length != 0)
                    {
                        instruction.InstructionCategory = multilingualText;
                    }

                    multilingualText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Assigns the multilingual text to the Instructions
        /// </summary>
        /// <param name="instructionRow">Instructionrow</param>
        public void AssignMultilingualTextToInstructionRow(DSInstructionList.InstructionRow instructionRow)
        {
            // Applies the same translation rules as AssignMultilingualTextToInstructionData to one
            // typed row, edited in place. GetInstructionName uses it on rows read straight from
            // Instructions.xml.
            string multilingualText = string.Empty;

            Hashtable resourceCollection = XMLResourceManager.Default.GetResourceHashTable;

            // A null row leaves everything untouched.
            if (instructionRow != null)
            {
                // Assign instruction name
                string resourceId = "INST_" +
                                    instructionRow.MnemonicSymbol.Trim();

                if (resourceCollection.ContainsKey(resourceId))
                {
                    multilingualText = resourceCollection[resourceId].ToString();
                }

                if (multilingualText.Length != 0)
                {
                    instructionRow.SymbolName = multilingualText;
                }

                multilingualText = string.Empty;
                // Assign instruction category name

                resourceId = "INST_GRP_" + instructionRow.MnemonicSymbol.Trim();
                if (resourceCollection.ContainsKey(resourceId))
                {
                    multilingualText = resourceCollection[resourceId].ToString();
                }

                if (multilingualText.Length != 0)
                {
                    instructionRow.InstructionCategory = multilingualText;
                }

                multilingualText = string.Empty;
            }
        }

        /// <summary>
        /// This method reads the XML file and creates the tag range list
        /// </summary>
        /// <returns></returns>
        public TagRangeList GetTagRange()
        {
            // The default file is the current PLC's tag-range file from GlobalFunctions.
            var plcTagRangeFileName = GlobalFunctions.PLCTagRangeFileName;

            // While monitoring a connected PLC of known type, that PLC's file is used instead.
            // Edit mode and monitor mode can therefore return different lists, each cached under
            // its own file name.
            if (GlobalFunctions.CurrentConnectedPLC != EnumPLCTypes.Undefined
                && EnumEditorMode.Monitor == GlobalFunctions.EditorMode)
            {
                plcTagRangeFileName = GlobalFunctions.GetTagRangeFileNameForPLC(GlobalFunctions.CurrentConnectedPLC);
            }

            TagRangeList tagRangeList = new TagRangeList();

            // A cache hit by file name returns the stored TagRangeList object itself.
            if (htTagRangeList.ContainsKey(plcTagRangeFileName))
            {
                // Get it from the cache.
                tagRangeList = (TagRangeList)htTagRangeList[plcTagRangeFileName];
                return tagRangeList;
            }

            // Not in cache. So get form the XML.
            DSTagRangeList completeTagRangeList = new DSTagRangeList();

            try
            {
                // Get the available instruction list.
                // Gets the PLC specific instruction list
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag, plcTagRangeFileName);

                // A missing resource returns null and is not cached.
                if (myStream == null)
                {
                    return null;
                }

                completeTagRangeList.ReadXml(new StreamReader(myStream));

                // Create the instruction list
                tagRangeList.Input = new TagRangeListInput[completeTagRangeList.Input.Count];
                // Each array is sized to its table's row count first. An empty table therefore
                // gives a zero-length array rather than null, and the loops in
                // GetOperandInfoForCurrentPLC simply run zero times.
                tagRangeList.Output = new TagRangeListOutput[completeTagRangeList.Output.Count];
                tagRangeList.InternalRelay = new TagRangeListInternalRelay[completeTagRangeList.InternalRelay.Count];
                tagRangeList.AsiInternalRelay = new TagRangeListAsiInternalRelay[completeTagRangeList.AsiInternalRelay.Count];
                tagRangeList.SpecialInternalRelay = new TagRangeListSpecialInternalRelay[completeTagRangeList.SpecialInternalRelay.Count];
                tagRangeList.ReadOnlySpecialInternalRelay = new TagRangeListReadOnlySpecialInternalRelay[completeTagRangeList.ReadOnlySpecialInternalRelay.Count];
                tagRangeList.Timer = new TagRangeListTimer[completeTagRangeList.Timer.Count];
                tagRangeList.Counter = new TagRangeListCounter[completeTagRangeList.Counter.Count];
                tagRangeList.LinkRegister = new TagRangeListLinkRegister[completeTagRangeList.LinkRegister.Count];
                tagRangeList.ShiftRegister = new TagRangeListShiftRegister[completeTagRangeList.ShiftRegister.Count];
                tagRangeList.DataRegister = new TagRangeListDataRegister[completeTagRangeList.DataRegister.Count];
                tagRangeList.AsiDataRegister = new TagRangeListAsiDataRegister[completeTagRangeList.AsiDataRegister.Count];
                tagRangeList.ExtendedDataRegister = new TagRangeListExtendedDataRegister[completeTagRangeList.ExtendedDataRegister.Count];
                tagRangeList.SpecialDataRegister = new TagRangeListSpecialDataRegister[completeTagRangeList.SpecialDataRegister.Count];
                tagRangeList.ExtraDataRegister = new TagRangeListExtraDataRegister[completeTagRangeList.ExtraDataRegister.Count];
                tagRangeList.NonRetentiveDataRegister = new TagRangeListNonRetentiveDataRegister[
                    completeTagRangeList.NonRetentiveDataRegister.Count];
                tagRangeList.FunctionBlock = new TagRangeListFunctionBlockRelay[completeTagRangeList.FunctionBlock.Count];
                tagRangeList.AnalogInput = new TagRangeListAnalogInput[completeTagRangeList.AnalogInput.Count];
                tagRangeList.Unknown = new TagRangeListUnknown[completeTagRangeList.Unknown.Count];

                // Input
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Input.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.Input.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListInput tagRangeInput = new TagRangeListInput();
                    // StartRange and EndRange go through text and int.Parse, so a blank or
                    // fractional cell throws and the whole load ends as an XmlLoadException.
                    tagRangeInput.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeInput.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    // Input converts the octet flag from its text, while the other tables pass the
                    // cell object straight to Convert.ToBoolean; both accept 'true' or 'false'
                    // text.
                    tagRangeInput.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET].ToString());
                    tagRangeInput.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.Input[rowIndex] = tagRangeInput;
                }

                // Output
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Output.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.Output.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListOutput tagRangeOutput = new TagRangeListOutput();
                    tagRangeOutput.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeOutput.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeOutput.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeOutput.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.Output[rowIndex] = tagRangeOutput;
                }

                // InternalRelay
                for (int rowIndex = 0; rowIndex < completeTagRangeList.InternalRelay.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.InternalRelay.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListInternalRelay tagRangeListInternalRelay = new TagRangeListInternalRelay();
                    // Internal relay rows map the same four columns as Input and Output into their
                    // own array slot.
                    tagRangeListInternalRelay.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListInternalRelay.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListInternalRelay.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.InternalRelay[rowIndex] = tagRangeListInternalRelay;
                }

                // AsiInternalRelay
                for (int rowIndex = 0; rowIndex < completeTagRangeList.AsiInternalRelay.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.AsiInternalRelay.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListAsiInternalRelay tagRangeAsiInternalRelay = new TagRangeListAsiInternalRelay();
                    // Asi internal relay rows follow the same four-column mapping.
                    tagRangeAsiInternalRelay.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeAsiInternalRelay.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeAsiInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeAsiInternalRelay.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.AsiInternalRelay[rowIndex] = tagRangeAsiInternalRelay;
                }

                // SpecialInternalRelay
                for (int rowIndex = 0; rowIndex < completeTagRangeList.SpecialInternalRelay.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.SpecialInternalRelay.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListSpecialInternalRelay tagRangeSpecialInternalRelay = new TagRangeListSpecialInternalRelay();
                    tagRangeSpecialInternalRelay.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeSpecialInternalRelay.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeSpecialInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeSpecialInternalRelay.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.SpecialInternalRelay[rowIndex] = tagRangeSpecialInternalRelay;
                }

                // ReadOnlySpecialInternalRelay
                for (int rowIndex = 0; rowIndex < completeTagRangeList.ReadOnlySpecialInternalRelay.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.ReadOnlySpecialInternalRelay.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListReadOnlySpecialInternalRelay tagRangeListReadOnlySpecialInternalRelay = new TagRangeListReadOnlySpecialInternalRelay();
                    // Read-only special internal relays fill their own array here;
                    // GetOperandInfoForCurrentPLC later adds them into the special internal relay
                    // totals.
                    tagRangeListReadOnlySpecialInternalRelay.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListReadOnlySpecialInternalRelay.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListReadOnlySpecialInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListReadOnlySpecialInternalRelay.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.ReadOnlySpecialInternalRelay[rowIndex] = tagRangeListReadOnlySpecialInternalRelay;
                }

                // ShiftRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.ShiftRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.ShiftRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListShiftRegister tagRangeListShiftRegister = new TagRangeListShiftRegister();
                    tagRangeListShiftRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListShiftRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListShiftRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListShiftRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.ShiftRegister[rowIndex] = tagRangeListShiftRegister;
                }

                // Timer
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Timer.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.Timer.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListTimer tagRangeTimer = new TagRangeListTimer();
                    // Timer rows use the int columns; GetOperandInfoForCurrentPLC counts them
                    // inclusively.
                    tagRangeTimer.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeTimer.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeTimer.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeTimer.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.Timer[rowIndex] = tagRangeTimer;
                }

                // Counter
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Counter.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.Counter.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListCounter tagRangeListCounter = new TagRangeListCounter();
                    tagRangeListCounter.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListCounter.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListCounter.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListCounter.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.Counter[rowIndex] = tagRangeListCounter;
                }

                // DataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.DataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.DataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListDataRegister tagRangeListDataRegister = new TagRangeListDataRegister();
                    tagRangeListDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.DataRegister[rowIndex] = tagRangeListDataRegister;
                }

                // AsiDataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.AsiDataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.AsiDataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListAsiDataRegister tagRangeListAsiDataRegister = new TagRangeListAsiDataRegister();
                    // Asi data register rows read BitMinimum in place of the octet flag, so this
                    // table must carry a BitMinimum column.
                    tagRangeListAsiDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListAsiDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListAsiDataRegister.BitMinimum = int.Parse(drTagRange[BITMIN].ToString());
                    tagRangeListAsiDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.AsiDataRegister[rowIndex] = tagRangeListAsiDataRegister;
                }

                // SpecialDataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.SpecialDataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.SpecialDataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListSpecialDataRegister tagRangeListSpecialDataRegister = new TagRangeListSpecialDataRegister();
                    tagRangeListSpecialDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListSpecialDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListSpecialDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListSpecialDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.SpecialDataRegister[rowIndex] = tagRangeListSpecialDataRegister;
                }

                // ExtendedDataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.ExtendedDataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.ExtendedDataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListExtendedDataRegister tagRangeListExtendedDataRegister = new TagRangeListExtendedDataRegister();
                    tagRangeListExtendedDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListExtendedDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListExtendedDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListExtendedDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.ExtendedDataRegister[rowIndex] = tagRangeListExtendedDataRegister;
                }

                // ExtraDataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.ExtraDataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.ExtraDataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListExtraDataRegister tagRangeListExtraDataRegister = new TagRangeListExtraDataRegister();
                    tagRangeListExtraDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListExtraDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListExtraDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListExtraDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.ExtraDataRegister[rowIndex] = tagRangeListExtraDataRegister;
                }

                // LinkRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.LinkRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.LinkRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListLinkRegister tagRangeListLinkRegister = new TagRangeListLinkRegister();
                    // Link register limits use float.Parse and keep a fractional part that the
                    // int-based tables would reject.
                    tagRangeListLinkRegister.StartRange = float.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListLinkRegister.EndRange = float.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListLinkRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListLinkRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.LinkRegister[rowIndex] = tagRangeListLinkRegister;
                }

                // NonRetentiveDataRegister
                for (int rowIndex = 0; rowIndex < completeTagRangeList.NonRetentiveDataRegister.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.NonRetentiveDataRegister.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListNonRetentiveDataRegister tagRangeListNonRetentiveDataRegister = new TagRangeListNonRetentiveDataRegister();
                    tagRangeListNonRetentiveDataRegister.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListNonRetentiveDataRegister.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListNonRetentiveDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListNonRetentiveDataRegister.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.NonRetentiveDataRegister[rowIndex] = tagRangeListNonRetentiveDataRegister;
                }

                // FunctionBlock
                for (int rowIndex = 0; rowIndex < completeTagRangeList.FunctionBlock.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.FunctionBlock.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListFunctionBlockRelay tagRangeListFunctionBlockRelay = new TagRangeListFunctionBlockRelay();
                    // FunctionBlock rows fill the array that the BlockRelay case of
                    // GetOperandInfoForCurrentPLC reads.
                    tagRangeListFunctionBlockRelay.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListFunctionBlockRelay.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListFunctionBlockRelay.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListFunctionBlockRelay.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.FunctionBlock[rowIndex] = tagRangeListFunctionBlockRelay;
                }

                // AnalogInput
                for (int rowIndex = 0; rowIndex < completeTagRangeList.AnalogInput.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.AnalogInput.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListAnalogInput tagRangeListAnalogInput = new TagRangeListAnalogInput();
                    tagRangeListAnalogInput.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListAnalogInput.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    tagRangeListAnalogInput.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange[OCTET]);
                    tagRangeListAnalogInput.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV]);

                    // Add the TagRange to list
                    tagRangeList.AnalogInput[rowIndex] = tagRangeListAnalogInput;
                }

                // Unknown
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Unknown.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drTagRange = completeTagRangeList.Unknown.Rows[rowIndex];

                    // Fill up the TagRangeList List entity
                    TagRangeListUnknown tagRangeListUnknown = new TagRangeListUnknown();
                    tagRangeListUnknown.StartRange = int.Parse(drTagRange[STARTRANGE].ToString());
                    tagRangeListUnknown.EndRange = int.Parse(drTagRange[ENDRANGE].ToString());
                    // Unknown rows read the octet flag through a literal column name rather than
                    // the OCTET constant.
                    tagRangeListUnknown.isTalviniaOctetNumber = Convert.ToBoolean(drTagRange["iSTalviniaOctetNumber"]);
                    tagRangeListUnknown.isBitDevice = Convert.ToBoolean(drTagRange[BITDEV].ToString());

                    // Add the TagRange to list
                    tagRangeList.Unknown[rowIndex] = tagRangeListUnknown;
                }

                // The list is added only after every table has parsed, so a failed load leaves no
                // partial entry in the cache.
                htTagRangeList.Add(plcTagRangeFileName, tagRangeList);
            }
            catch (Exception ex)
            {
                // Parse and column errors from any table are rewrapped with the same error
                // condition.
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return tagRangeList;
        }

        /// <summary>
        /// This method reads the XML file and creates the tag range list Dataset
        /// </summary>
        /// <returns></returns>
        public DSTagRangeList GetTagRangeDataSet()
        {
            // Always uses GlobalFunctions.PLCTagRangeFileName, without GetTagRange's monitor-mode
            // switch, and keeps its own cache of whole data sets.
            var plcTagRangeFileName = GlobalFunctions.PLCTagRangeFileName;
            DSTagRangeList completeTagRangeList = new DSTagRangeList();

            if (htTagRangeDataSetList.ContainsKey(plcTagRangeFileName))
            {
                // Get it from the cache.
                completeTagRangeList = (DSTagRangeList)htTagRangeDataSetList[plcTagRangeFileName];
                // The cached data set itself is returned, so a change one caller makes is seen by
                // every later caller.
                return completeTagRangeList;
            }

            // Not in cache. So get form the XML.
            try
            {
                // Get the available instruction list.
                // Gets the PLC specific instruction list
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag, plcTagRangeFileName);

                if (myStream == null)
                {
                    return null;
                }

                completeTagRangeList.ReadXml(new StreamReader(myStream));

                // Cached only when ReadXml succeeds; a missing file returns null above and is not
                // cached.
                htTagRangeDataSetList.Add(plcTagRangeFileName, completeTagRangeList);
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return completeTagRangeList;
        }

        /// <summary>
        /// Reads the tag-range file for the given PLC type on every call, with no cache. It
        /// converts only the first row of the table for internal relays, shift registers, counters
        /// or data registers. Any other operand type, an empty table or a missing file gives null.
        /// </summary>
        public PLCRange GetOperandTagRange(EnumPLCTypes plcType, EnumOperandTypes operandType)
        {
            DSTagRangeList completeTagRangeList = new DSTagRangeList();
            List<PLCRange> tagRangeList = new List<PLCRange>();
            PLCRange plcRange = null;
            try
            {
                Stream myStream =
                        ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag,
                            GlobalFunctions.GetTagRangeFileNameForPLC(plcType));

                if (myStream == null)
                {
                    return null;
                }

                completeTagRangeList.ReadXml(new StreamReader(myStream));

                // The index stays 0, so only the first row of the chosen table is converted.
                var i = 0;

                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        {
                            if (i < completeTagRangeList.InternalRelay.Count)
                            {
                                DataRow drPlcInstruction = completeTagRangeList.InternalRelay.Rows[i];
                                plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                                plcRange.OperandType = EnumOperandTypes.InternalRelay;
                            }
                        }
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        {
                            if (i < completeTagRangeList.ShiftRegister.Count)
                            {
                                DataRow drPlcInstruction = completeTagRangeList.ShiftRegister.Rows[i];
                                plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                                plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                            }
                        }
                        break;
                    case EnumOperandTypes.Counter:
                        {
                            if (i < completeTagRangeList.Counter.Count)
                            {
                                DataRow drPlcInstruction = completeTagRangeList.Counter.Rows[i];
                                plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                                plcRange.OperandType = EnumOperandTypes.Counter;
                            }
                        }
                        break;
                    case EnumOperandTypes.DataRegister:
                        {
                            if (i < completeTagRangeList.DataRegister.Count)
                            {
                                DataRow drPlcInstruction = completeTagRangeList.DataRegister.Rows[i];
                                plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                                plcRange.OperandType = EnumOperandTypes.DataRegister;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Missing columns in the first row fail inside GetPLCRangeForSingleOperand and are
                // rewrapped here.
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return plcRange;
        }

        /// <summary>
        /// Converts one tag-range row into a PLCRange, using double.Parse for every limit. The
        /// range, bit, word and long columns are required, byte limits are optional, and
        /// OperandType is left for the caller to set.
        /// </summary>
        private PLCRange GetPLCRangeForSingleOperand(DataRow drPLcInstruction)
        {
            PLCRange plcRange = new PLCRange();
            // double.Parse uses the current culture, so the numbers in the XML must be written in
            // that culture's format.
            plcRange.StartRange = double.Parse(drPLcInstruction[STARTRANGE].ToString());
            plcRange.EndRange = double.Parse(drPLcInstruction[ENDRANGE].ToString());
            plcRange.BitMinimum = double.Parse(drPLcInstruction[BITMIN].ToString());
            plcRange.BitMaximum = double.Parse(drPLcInstruction[BITMAX].ToString());
            plcRange.WordMinimum = double.Parse(drPLcInstruction[WORDMIN].ToString());
            plcRange.WordMaximum = double.Parse(drPLcInstruction[WORDMAX].ToString());
            plcRange.LongMinimum = double.Parse(drPLcInstruction[LONGMIN].ToString());
            plcRange.LongMaximum = double.Parse(drPLcInstruction[LONGMAX].ToString());
            try
            {
                // A ByteMinimum that is present is kept even if the ByteMaximum read then throws,
                // because its assignment has already happened.
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMinimum"].ToString()))
                    plcRange.ByteMinimum = double.Parse(drPLcInstruction["ByteMinimum"].ToString());
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMaximum"].ToString()))
                    plcRange.ByteMaximum = double.Parse(drPLcInstruction["ByteMaximum"].ToString());
            }
            catch
            {
                //Added to avoid crash incase ByteMin and ByteMax columns are not added to tag range XML.
            }
            // The octet and bit-device flags are read after the guarded block, so if either column
            // is absent the exception still reaches the caller.
            plcRange.IsTalviniaOctet = Convert.ToBoolean(drPLcInstruction[OCTET].ToString());
            plcRange.IsBitDevice = Convert.ToBoolean(drPLcInstruction[BITDEV]);
            return plcRange;
        }

        /// <summary>
        /// This method reads the XML file and creates the tag range list
        /// </summary>
        /// <returns></returns>
        public List<PLCRange> GetTagRangeList(string tagRangeFileName)
        {
            // Flattens every table of the given tag-range file into one PLCRange list in a fixed
            // table order from Input through NonRetentiveDataRegister and then Unknown, tagging
            // each entry with its operand type. FunctionBlock and AnalogInput rows are not added
            // here.
            DSTagRangeList completeTagRangeList = new DSTagRangeList();
            List<PLCRange> tagRangeList = new List<PLCRange>();

            // This cache is shared with GetTagRangeForCurrentPLC, so the stored list for a file
            // depends on which of the two built it first.
            if (htTagRangeListForCurrentPlc.ContainsKey(tagRangeFileName))
            {
                // Get it from the cache.
                tagRangeList = (List<PLCRange>)htTagRangeListForCurrentPlc[tagRangeFileName];
                return tagRangeList;
            }

            // Not in cache. So get form the XML.
            try
            {
                // Gets the PLC specific instruction list
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag, tagRangeFileName);

                // A missing file gives null and leaves the cache untouched.
                if (myStream == null)
                {
                    return null;
                }

                completeTagRangeList.ReadXml(new StreamReader(myStream));

                // Input
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Input.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drPLcInstruction = completeTagRangeList.Input.Rows[rowIndex];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                    plcRange.OperandType = EnumOperandTypes.InputRelay;
                    tagRangeList.Add(plcRange);
                }

                // Output
                for (int i = 0; i < completeTagRangeList.Output.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPLcInstruction = completeTagRangeList.Output.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                    plcRange.OperandType = EnumOperandTypes.OutputRelay;
                    tagRangeList.Add(plcRange);
                }

                // InternalRelay
                for (int i = 0; i < completeTagRangeList.InternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.InternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.InternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // AsiInternalRelay
                for (int i = 0; i < completeTagRangeList.AsiInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.AsiInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.AsiInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // SpecialInternalRelay
                for (int i = 0; i < completeTagRangeList.SpecialInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.SpecialInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.SpecialInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ReadOnlySpecialInternalRelay
                for (int i = 0; i < completeTagRangeList.ReadOnlySpecialInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ReadOnlySpecialInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    // Read-only special internal relays keep their own operand type in this list,
                    // unlike GetOperandInfoForCurrentPLC, which merges them into the special relay
                    // totals.
                    plcRange.OperandType = EnumOperandTypes.ReadOnlySpecialInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ShiftRegister
                for (int i = 0; i < completeTagRangeList.ShiftRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ShiftRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Timer
                for (int i = 0; i < completeTagRangeList.Timer.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Timer.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.Timer;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Counter
                for (int i = 0; i < completeTagRangeList.Counter.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Counter.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.Counter;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // DataRegister
                for (int i = 0; i < completeTagRangeList.DataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.DataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.DataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // AsiDataRegister
                for (int i = 0; i < completeTagRangeList.AsiDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.AsiDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.AsiDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ExtendedDataRegister
                for (int i = 0; i < completeTagRangeList.ExtendedDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ExtendedDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ExtendedDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // SpecialDataRegister
                for (int i = 0; i < completeTagRangeList.SpecialDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.SpecialDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.SpecialDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ExtraDataRegister
                for (int i = 0; i < completeTagRangeList.ExtraDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ExtraDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ExtraDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // LinkRegister
                for (int i = 0; i < completeTagRangeList.LinkRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.LinkRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.LinkRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // NonRetentiveDataRegister
                for (int i = 0; i < completeTagRangeList.NonRetentiveDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.NonRetentiveDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.NonRetentiveDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Unknown
                for (int i = 0; i < completeTagRangeList.Unknown.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Unknown.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    // Rows from the Unknown table are tagged Undefined.
                    plcRange.OperandType = EnumOperandTypes.Undefined;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Cached only after every row has converted.
                htTagRangeListForCurrentPlc.Add(tagRangeFileName, tagRangeList);
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return tagRangeList;
        }

        /// <summary>
        /// This method reads the XML file and creates the tag range list
        /// </summary>
        /// <returns></returns>
        public List<PLCRange> GetTagRangeForCurrentPLC()
        {
            // Builds the same flattened list as GetTagRangeList for
            // GlobalFunctions.PLCTagRangeFileName, but also appends FunctionBlock rows as
            // BlockRelay and AnalogInput rows after the Unknown rows.
            DSTagRangeList completeTagRangeList = new DSTagRangeList();
            List<PLCRange> tagRangeList = new List<PLCRange>();

            // The cache key is the current tag-range file name, the same key GetTagRangeList uses
            // for that file.
            if (htTagRangeListForCurrentPlc.ContainsKey(GlobalFunctions.PLCTagRangeFileName))
            {
                // Get it from the cache.
                tagRangeList = (List<PLCRange>)htTagRangeListForCurrentPlc[GlobalFunctions.PLCTagRangeFileName];
                return tagRangeList;
            }

            // Not in cache. So get form the XML.
            try
            {
                // Get the available instruction list.
                // Gets the PLC specific instruction list
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag, GlobalFunctions.PLCTagRangeFileName);

                if (myStream == null)
                {
                    return null;
                }

                completeTagRangeList.ReadXml(new StreamReader(myStream));

                // Input
                for (int rowIndex = 0; rowIndex < completeTagRangeList.Input.Count; rowIndex++)
                {
                    // Get the available TagRange
                    DataRow drPLcInstruction = completeTagRangeList.Input.Rows[rowIndex];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                    plcRange.OperandType = EnumOperandTypes.InputRelay;
                    tagRangeList.Add(plcRange);
                }

                // Output
                for (int i = 0; i < completeTagRangeList.Output.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Output.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.OutputRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // InternalRelay
                for (int i = 0; i < completeTagRangeList.InternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.InternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.InternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // AsiInternalRelay
                for (int i = 0; i < completeTagRangeList.AsiInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.AsiInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.AsiInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // SpecialInternalRelay
                for (int i = 0; i < completeTagRangeList.SpecialInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.SpecialInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.SpecialInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ReadOnlySpecialInternalRelay
                for (int i = 0; i < completeTagRangeList.ReadOnlySpecialInternalRelay.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ReadOnlySpecialInternalRelay.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ReadOnlySpecialInternalRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ShiftRegister
                for (int i = 0; i < completeTagRangeList.ShiftRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ShiftRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Timer
                for (int i = 0; i < completeTagRangeList.Timer.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Timer.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.Timer;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Counter
                for (int i = 0; i < completeTagRangeList.Counter.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Counter.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.Counter;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // DataRegister
                for (int i = 0; i < completeTagRangeList.DataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.DataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.DataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // AsiDataRegister
                for (int i = 0; i < completeTagRangeList.AsiDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.AsiDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.AsiDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ExtendedDataRegister
                for (int i = 0; i < completeTagRangeList.ExtendedDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ExtendedDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ExtendedDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // SpecialDataRegister
                for (int i = 0; i < completeTagRangeList.SpecialDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.SpecialDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.SpecialDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // ExtraDataRegister
                for (int i = 0; i < completeTagRangeList.ExtraDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.ExtraDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.ExtraDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // LinkRegister
                for (int i = 0; i < completeTagRangeList.LinkRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.LinkRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.LinkRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // NonRetentiveDataRegister
                for (int i = 0; i < completeTagRangeList.NonRetentiveDataRegister.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.NonRetentiveDataRegister.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.NonRetentiveDataRegister;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Unknown
                for (int i = 0; i < completeTagRangeList.Unknown.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.Unknown.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    // Unknown rows come before FunctionBlock and AnalogInput here, so list
                    // positions differ from GetTagRangeList's for the same file.
                    plcRange.OperandType = EnumOperandTypes.Undefined;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // FunctionBlock
                for (int i = 0; i < completeTagRangeList.FunctionBlock.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.FunctionBlock.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    // FunctionBlock rows are tagged BlockRelay, matching the BlockRelay case in
                    // GetOperandInfoForCurrentPLC.
                    plcRange.OperandType = EnumOperandTypes.BlockRelay;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // AnalogInput
                for (int i = 0; i < completeTagRangeList.AnalogInput.Count; i++)
                {
                    // Get the available TagRange
                    DataRow drPlcInstruction = completeTagRangeList.AnalogInput.Rows[i];
                    PLCRange plcRange = GetPLCRangeForSingleOperand(drPlcInstruction);
                    plcRange.OperandType = EnumOperandTypes.AnalogInput;
                    // Add the TagRange to list
                    tagRangeList.Add(plcRange);
                }

                // Cached under the current file name after all tables have converted.
                htTagRangeListForCurrentPlc.Add(GlobalFunctions.PLCTagRangeFileName, tagRangeList);
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError,
                    "ToolBar Set", "XML Laod Exception", ex);
            }

            return tagRangeList;
        }

        /// <summary>
        /// This method reads the XML file and returns the Instruction Row
        /// </summary>
        /// <param name="instructionName">Name of the instruction to be returned</param>
        /// <returns>Instruction Row</returns>
        public DSInstructionTagRange.InstructionRow GetInstructionRow(string instructionName)
        {
            // Looks up one instruction's row by its Name column in the instruction tag-range file,
            // caching the parsed file by name.
            string filename = string.Empty;

            // FBD programs use the FBD file only while UseLDRFile is false; otherwise every
            // program type reads the ladder instruction tag-range file.
            if (GlobalFunctions.IsFBDProgram() && !useLDRFile)
            {
                filename = GlobalFunctions.FBDPLCTagRangeFileName;
            }
            else
            {
                filename = GlobalFunctions.PLCInstructionTangRangeFileName;
            }

            try
            {
                DSInstructionTagRange completeTagRangeList;

                if (htDSInstructionTagRange.ContainsKey(filename))
                {
                    // Get it from the cache.
                    completeTagRangeList = (DSInstructionTagRange)htDSInstructionTagRange[filename];
                }
                else
                {
                    // Not in cache. So get form the XML.
                    Stream myStream = null;

                    // The FBD file is fetched through a separate ConfigurationDataManager method;
                    // the cache does not care which one supplied it.
                    if (GlobalFunctions.IsFBDProgram() && !useLDRFile)
                    {
                        myStream = ConfigurationDataManager.Instance.GetConfigurationDataResourceFBD(ConfigurationFolder.Tag, filename);
                    }
                    else
                    {
                        myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Tag, filename);
                    }

                    if (myStream == null)
                    {
                        return null;
                    }

                    completeTagRangeList = new DSInstructionTagRange();
                    // The data set is read straight from the stream and cached by file name, so
                    // later lookups for any instruction reuse it.
                    completeTagRangeList.ReadXml(myStream, XmlReadMode.Auto);

                    htDSInstructionTagRange.Add(filename, completeTagRangeList);
                }

                // Fill up the Valid allocation numbers list.
                DSInstructionTagRange.InstructionRow[] instructionRow =
                    (DSInstructionTagRange.InstructionRow[])
                        completeTagRangeList.Instruction.Select("Name = '" + instructionName + "'");

                // Select returns an array, possibly empty. When no row has the given Name,
                // indexing element 0 throws, and the empty catch below turns that into a null
                // return, as it does for any load failure.
                if (instructionRow != null)
                {
                    return instructionRow[0];
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// This method reads the XML file and creates the instruction list
        /// </summary>
        /// <returns></returns>
        public ArrayList GetInstructionName(int cursorId)
        {
            // Returns at most one display string, in the form 'mnemonic (symbol name)', for the
            // instruction using the given cursor id. The list stays empty when the current PLC's
            // instructions have not yet been cached in htInstructionSet.
            string instructionPath = string.Empty;
            string schemaName;
            string plcInstructionFileName = String.Empty;
            ArrayList list = new ArrayList();

            InstructionList instructionList = new InstructionList();

            if (htInstructionSet.ContainsKey(GlobalFunctions.CurrentPLC))
            {
                // This must be set before Find, because FindInstructionWithCursorID reads it.
                cusorIDToSearch = cursorId;
                InstructionListInstruction instruction = ((InstructionList)htInstructionSet[GlobalFunctions.CurrentPLC]).Instruction.Find(FindInstructionWithCursorID);
                if (instruction != null)
                {
                    list.Add(instruction.MnemonicSymbol + " (" + instruction.SymbolName + ")");
                }
                else
                {
                    GetXMLFileNameInformation("instructions", out plcInstructionFileName, out instructionPath, out schemaName);

                    // When the cached PLC list has no instruction with this cursor, the full
                    // Instructions.xml is read and filtered by CursorId. Instructions outside the
                    // current PLC can therefore still be named.
                    Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, "Instructions.xml");

                    if (myStream == null)
                    {
                        return null;
                    }

                    DSInstructionList dsInstructionList = new DSInstructionList();
                    dsInstructionList.ReadXml(new StreamReader(myStream));
                    DSInstructionList.InstructionRow[] instructionRow = (DSInstructionList.InstructionRow[])(dsInstructionList.InstructionList.Select("CursorId =" + cursorId.ToString()));
                    if (instructionRow.Length > 0)
                    {
                        // Rows read fresh from the file are untranslated, so translation is
                        // applied before formatting. Only the first matching row is used.
                        AssignMultilingualTextToInstructionRow(instructionRow[0]);

                        list.Add(instructionRow[0].MnemonicSymbol + " (" + instructionRow[0].SymbolName + ")");
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// This will load the button list file based on the plc name. And return the Data Set
        /// </summary>
        /// <returns>Buttonlist dataset</returns>
        public DSButtonList GetButtonList()
        {
            // Initulaise
            string filename = string.Empty;
            string plcInstructionFileName = string.Empty;
            string plcname = "buttonlist";
            string message = string.Empty;

            // 'buttonlist' resolves to ButtonList.xml through GetXMLFileNameInformation; the file
            // is read from the ErrorMessages folder on every call.
            GetXMLFileNameInformation(plcname, out plcInstructionFileName, out filename, out message);

            Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ErrorMessages, plcInstructionFileName);

            if (myStream == null)
            {
                return null;
            }

            // Create the new dataset
            DSButtonList errorMessageList = new DSButtonList();
            errorMessageList.ReadXml(new StreamReader(myStream));
            return errorMessageList;
        }

        /// <summary>
        /// This will load the error xml file based on the plc name. And return the error info row
        /// </summary>
        /// <param name="fileName">File name of the plc</param>
        /// <param name="errorId">Error Id</param>
        /// <returns>Error information</returns>
        public ErrorInfo GetErrorInformation(string fileName, int errorId)
        {
            // Builds an ErrorInfo for one error id: the error's name and description, plus its
            // buttons, each resolved by ButtonId against the master ButtonList.xml.
            DSErorrList errorMessageList = null;
            ErrorInfo errorInfoStructure = new ErrorInfo();
            // The button list is loaded first, outside the try; it is only consulted when the
            // error row has buttons.
            DSButtonList buttonList = GetButtonList();

            errorMessageList = new DSErorrList();
            try
            {
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ErrorMessages, fileName);

                if (myStream == null)
                {
                    // A missing error file returns null. An id that is not in the file returns an
                    // ErrorInfo with default fields and no button array.
                    return null;
                }

                errorMessageList.ReadXml(new StreamReader(myStream));
                // ErrorId is compared as a number through the DataTable filter expression.
                DSErorrList.ErrorRow[] errorRow = (DSErorrList.ErrorRow[])(errorMessageList.Error.Select("ErrorId =" + errorId.ToString()));
                if (errorRow.Length > 0)
                {
                    errorInfoStructure.ErrorId = errorRow[0].Error_Id;
                    errorInfoStructure.ErrorName = errorRow[0].ErrorName;
                    errorInfoStructure.ErrorDescription = errorRow[0].ErrorDescription;

                    // Gets all button list rows in this error row
                    DSErorrList.ButtonListRow[] buttonListRow = errorRow[0].GetButtonListRows();

                    // The array length matches the error's button rows, and the slots are filled
                    // in that order.
                    errorInfoStructure.ButtonList = new ButtonListButton[buttonListRow.Length];

                    // Gets the information for the each button
                    for (int rowIterator = 0; rowIterator < buttonListRow.Length; rowIterator++)
                    {
                        ButtonListButton details = new ButtonListButton();

                        // Gets the button information from the master button list xml file
                        DSButtonList.ButtonRow[] dsp = (DSButtonList.ButtonRow[])buttonList.Button.Select("ButtonId = " + buttonListRow[rowIterator].ButtonId.ToString());

                        // A ButtonId with no entry in the master list leaves dsp empty, so dsp[0]
                        // throws and the whole call fails with the mismatch exception below.
                        details.ButtonId = dsp[0].ButtonId;
                        details.ButtonName = dsp[0].ButtonName;
                        details.ButtonProperty = dsp[0].ButtonProperty;

                        errorInfoStructure.ButtonList[rowIterator] = details;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.ErrorXMLMismatchError, "Invalid Xml", ex);
            }

            return errorInfoStructure;
        }

        /// <summary>
        /// Returns the PLCID of the first plclist.xml row whose PLCName equals the argument
        /// exactly. It returns 0 when the file is missing or the name is not listed, and read
        /// errors become XmlLoadException.
        /// </summary>
        public int GetPLCID(string a_sPLCName)
        {
            DSPLCList plcList = new DSPLCList();
            int plcID = 0;
            try
            {
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, "plclist.xml");

                if (myStream == null)
                {
                    return plcID;
                }

                plcList.ReadXml(new StreamReader(myStream));
                DSPLCList.PLCInfoRow[] errorRow = (DSPLCList.PLCInfoRow[])(plcList.PLCInfo.Select("PLCName = '" + a_sPLCName + "'"));
                if (errorRow.Length > 0)
                {
                    plcID = errorRow[0].PLCID;
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.ErrorXMLMismatchError, "Invalid Xml", ex);
            }

            return plcID;
        }

        /// <summary>
        /// Loads the PLC list file and returns the information of all PLCs
        /// </summary>
        /// <returns>PLC list information</returns>
        public PLCList GetPLCList()
        {
            // Copies every PLCInfo row of plclist.xml into a PLCListPLCInfo array, keeping the ID,
            // name and configuration path. Returns null when the file is missing.
            DSPLCList plcList = new DSPLCList();
            PLCList plcListInfo = new PLCList();
            try
            {
                Stream myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, "plclist.xml");

                if (myStream == null)
                {
                    return null;
                }

                plcList.ReadXml(new StreamReader(myStream));
                PLCListPLCInfo plcInfoStructure = new PLCListPLCInfo();
                // Select() with no filter returns all rows, so the array length equals the
                // PLCInfo.Count the loop runs to.
                DSPLCList.PLCInfoRow[] plcInfoRow = (DSPLCList.PLCInfoRow[])(plcList.PLCInfo.Select());
                plcListInfo.PLCInfo = new PLCListPLCInfo[plcInfoRow.Length];
                for (int iCount = 0; iCount < plcList.PLCInfo.Count; iCount++)
                {
                    plcInfoStructure.PLCID = plcInfoRow[iCount].PLCID;
                    plcInfoStructure.PLCName = plcInfoRow[iCount].PLCName;
                    plcInfoStructure.configurationPath = plcInfoRow[iCount].configurationPath;
                    plcListInfo.PLCInfo[iCount] = plcInfoStructure;
                    plcInfoStructure = new PLCListPLCInfo();
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.ErrorXMLMismatchError, "Invalid Xml", ex);
            }

            return plcListInfo;
        }

        /// <summary>
        /// This method queries the instruction list to get the list of Data type supported for a Coil
        /// </summary>
        /// <param name="coilType">The coil for which data type list is requested</param>
        /// <returns>List of Data Types</returns>
        public List<EnumDataTypes> GetDataTypes(string plcName, int coilType)
        {
            // Data types come from the PLC-specific list, whose DataTypes were filled from the PLC
            // file's nested DataType rows.
            InstructionList instructionListObj = GetInstructionsList(plcName);
            if (instructionListObj == null)
            {
                return null;
            }

            for (int i = 0; i < instructionListObj.Instruction.Count; i++)
            {
                // Only the first instruction with a matching id is examined, because the method
                // returns inside this branch. Null means no instruction has that id.
                if (instructionListObj.Instruction[i].InstructionId == coilType)
                {
                    List<EnumDataTypes> dataTypeList = new List<EnumDataTypes>();

                    for (int j = 0; j < instructionListObj.Instruction[i].DataTypes.Count; j++)
                    {
                        // Only the five names listed map to enum values. Any other text is
                        // skipped, so the result can be empty even when the file lists types.
                        switch (instructionListObj.Instruction[i].DataTypes[j])
                        {
                            case "Word":
                                dataTypeList.Add(EnumDataTypes.Word);
                                break;

                            case "Integer":
                                dataTypeList.Add(EnumDataTypes.Integer);
                                break;

                            case "Double":
                                dataTypeList.Add(EnumDataTypes.Double);
                                break;

                            case "Long":
                                dataTypeList.Add(EnumDataTypes.Long);
                                break;

                            case "Float":
                                dataTypeList.Add(EnumDataTypes.Float);
                                break;
                        }
                    }

                    return dataTypeList;
                }
            }
            return null;
        }

        /// <summary>
        /// This method queries the instructions to get the number of communication ports required for the coil
        /// </summary>
        /// <param name="coilType">The coil for which data is requested</param>
        /// <returns>Number of Comm. Ports required for the coil</returns>
        public int GetNoOfCommPorts(int coilType)
        {
            // Sets the FindInstruction key, then searches the current PLC's list. A result of 0
            // covers a missing list, a missing instruction and an empty Ports cell alike.
            this.coilTypeToSearch = coilType;
            InstructionList instructionList = this.GetInstructionsList(GlobalFunctions.CurrentPLC);
            if (instructionList == null)
            {
                return 0;
            }

            InstructionListInstruction instructionObject = instructionList.Instruction.Find(FindInstruction);

            if (instructionObject != null)
            {
                return instructionObject.Ports;
            }

            return 0;
        }

        /// <summary>
        /// This method queries the instructions to get the number of outputs for the coil
        /// </summary>
        /// <param name="coilType">The coil for which data is requested</param>
        /// <returns>Number of outputs for the coil</returns>
        public int GetNoOfOutputs(int coilType)
        {
            // Same lookup as GetNoOfCommPorts, returning Outputs; 0 also covers an empty Outputs
            // cell.
            coilTypeToSearch = coilType;
            InstructionList instructionList = GetInstructionsList(GlobalFunctions.CurrentPLC);
            if (instructionList == null)
            {
                return 0;
            }

            InstructionListInstruction instructionObject = instructionList.Instruction.Find(FindInstruction);

            if (instructionObject != null)
            {
                return instructionObject.Outputs;
            }

            return 0;
        }

        /// <summary>
        /// This method queries the instructions to get the maximum allowed quantity for the coil
        /// </summary>
        /// <param name="coilType">Coil type whose data is required</param>
        /// <returns>Maximum Quantity</returns>
        public int GetMaxQuantity(int coilType)
        {
            // Same lookup, returning MaxQuanity from the PLC row's MaxQuantity cell; 0 when that
            // is absent.
            this.coilTypeToSearch = coilType;
            InstructionList instructionList = this.GetInstructionsList(GlobalFunctions.CurrentPLC);
            if (instructionList == null)
            {
                return 0;
            }

            InstructionListInstruction instructionObject = instructionList.Instruction.Find(FindInstruction);

            if (instructionObject != null)
            {
                return instructionObject.MaxQuanity;
            }

            return 0;
        }

        /// <summary>
        /// This method queries the Instruction tag range list to get the no of occupied operands
        /// </summary>
        /// <param name="cursorType">CursorType of the coil</param>
        /// <param name="operandID">Operand Id of the coil</param>
        /// <returns>Number of occupied operands</returns>
        public int GetNoOfOccupiedOperands(string cursorType, string operandID)
        {
            // EnumDataTypes.NoDataType selects the "Default" allocation row unless a row is literally
            // named "None". cursorType is used as the instruction name.
            DSInstructionTagRange.AllocationNumberRow allocationNumber = GetValidAllocationNumbers(cursorType, operandID, EnumDataTypes.NoDataType);
            // Zero covers a missing instruction, operand or allocation row, as well as an empty
            // NoOccupiedOperands cell.
            if (allocationNumber == null || allocationNumber.IsNoOccupiedOperandsNull())
            {
                return 0;
            }

            // The cell text is converted directly, so '2' gives 2.
            return (Convert.ToInt32(allocationNumber.NoOccupiedOperands));
        }

        /// <summary>
        /// This method gets the Instruction object for the given coil
        /// </summary>
        /// <param name="coilType">Coil type whose data is required</param>
        /// <returns>Coil Data Object</returns>
        public InstructionListInstruction GetInstruction(int coilType)
        {
            // Searches the complete, PLC-independent list, so an id is found even when the current
            // PLC does not offer it. CursorName, IconName and the PLC-specific counts stay at
            // their defaults.
            this.coilTypeToSearch = coilType;
            return this.GetCompleteInstructionList().Instruction.Find(FindInstruction);
        }

        /// <summary>
        /// This method gets the Instruction object for the given instruction name
        /// </summary>
        /// <param name="instName">Instruction name whose data is required</param>
        /// <returns>Coil Data Object</returns>
        public InstructionListInstruction GetInstruction(string instName)
        {
            // The untrimmed argument is stored for FindInstructionForName before it is shortened.
            instructionName = instName;
            // Expects display text in the form GetInstructionName builds, so 'MOV (Move)' becomes
            // 'MOV'. Text without '(' makes IndexOf return -1, and Substring then throws.
            instName = instName.Substring(0, instName.IndexOf('(')).Trim();
            foreach (var i in GetCompleteInstructionList().Instruction)
            {
                // A match needs the mnemonic to equal the trimmed text exactly and the instruction
                // name to contain it. The first such instruction in file order wins.
                if (i.InstructionName.Contains(instName) && i.MnemonicSymbol.Equals(instName))
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the Instruction object for the given coil for the given PLC
        /// </summary>
        /// <param name="PLC">PLC name</param>
        /// <param name="coilType">Coil type whose data is required</param>
        /// <returns>Coil Data Object</returns>
        public InstructionListInstruction GetInstruction(string PLC, int coilType)
        {
            // Searches the given PLC's cached or freshly built list, so only instructions that PLC
            // offers are found. Null when the id is absent.
            this.coilTypeToSearch = coilType;
            InstructionListInstruction instructionobj = this.GetInstructionsList(PLC).Instruction.Find(FindInstruction);
            if (instructionobj != null)
            {
                return instructionobj;
            }
            return null;
        }

        /// <summary>
        /// Gets the HelpID for the given coil.If the value for Help Id is NULL then returns 0
        /// </summary>
        /// <param name="coilType">Coil type whose data is required</param>
        /// <returns>HelpID</returns>
        public int GetHelpID(int coilType)
        {
            // The key is set first for FindInstruction, even though the ids listed below return
            // before any search.
            coilTypeToSearch = coilType;

            // These six coil ids get help id 0 without any lookup.
            if (1016 == coilType ||
                1017 == coilType ||
                1018 == coilType ||

                1035 == coilType ||
                1036 == coilType ||
                1037 == coilType)
            {
                return 0;
            }
            else
            {
                // Other ids come from the complete instruction list; an instruction with no HelpID
                // cell keeps the entity default.
                InstructionListInstruction instructionObject = GetCompleteInstructionList().Instruction.Find(FindInstruction);

                if (instructionObject != null)
                {
                    return instructionObject.HelpID;
                }

                return 0;
            }
        }

        /// <summary>
        /// Finds the allocation row for one operand of one instruction. The instruction comes from
        /// GetInstructionRow and its operand is matched by Number text. Among that operand's
        /// allocation rows, an exact data-type name wins over a 'Default' row.
        /// </summary>
        public DSInstructionTagRange.AllocationNumberRow GetValidAllocationNumbers(string instructionID, string operandID, EnumDataTypes dataType)
        {
            try
            {
                // A null instruction row makes GetOperandRows throw; the catch prints the message
                // and null is returned.
                DSInstructionTagRange.InstructionRow selectedInstruction = GetInstructionRow(instructionID);

                DSInstructionTagRange.AllocationNumberRow allocationNumberRow = null;

                foreach (DSInstructionTagRange.OperandRow operandRow in selectedInstruction.GetOperandRows())
                {
                    // Only the first operand with this Number is examined, because the method
                    // returns inside this branch even when no allocation row fits.
                    if (operandRow.Number == operandID)
                    {
                        foreach (DSInstructionTagRange.AllocationNumberRow allocationRow in operandRow.GetAllocationNumberRows())
                        {
                            // 'Default' is remembered but the loop keeps going, so a later exact
                            // match replaces it. Rows Default, Word with dataType Word give Word;
                            // rows Word, Default also give Word, because of the break; with
                            // dataType Integer both orders give Default.
                            if (allocationRow.InstructionDataType.Equals("Default"))
                            {
                                allocationNumberRow = allocationRow;
                            }

                            if (allocationRow.InstructionDataType == dataType.ToString())
                            {
                                allocationNumberRow = allocationRow;
                                break;
                            }
                        }

                        return allocationNumberRow;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return null;
        }

        public List<InstructionInfo> GetInstructionInfoList()
        {
            // Reads the PLC's instruction info file into one InstructionInfo per InstructionInfo
            // row, including the machine code bytes from the linked MachineCodeByte rows. Nothing
            // is cached, a missing file gives null, and any parse failure becomes
            // XmlLoadException.
            DSInstructionInfo dsInstructionInfo = new DSInstructionInfo();
            List<InstructionInfo> instructionInfoList = new List<InstructionInfo>();
            try
            {
                Stream myStream = null;
                myStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Instructions, WindLDR.Globals.Functions.GlobalFunctions.PLCInstructionInfoFileName);

                if (myStream == null)
                {
                    return null;
                }

                dsInstructionInfo.ReadXml(new StreamReader(myStream));

                //InstructionInfo
                for (int i = 0; i < dsInstructionInfo.Tables["InstructionInfo"].Rows.Count; i++)
                {
                    DataRow drInstructionInfo = dsInstructionInfo.Tables["InstructionInfo"].Rows[i];

                    InstructionInfo info = new InstructionInfo();
                    info.OperatorName = drInstructionInfo["OperatorName"].ToString();
                    info.OperatorID = Convert.ToUInt16(drInstructionInfo["OperatorID"]);
                    // MachineCodeSize decides how many byte rows are read. The file must supply at
                    // least that many linked MachineCodeByte rows, or indexing throws.
                    int machineSize = Convert.ToUInt16(drInstructionInfo["MachineCodeSize"]);
                    info.MachineCodeSize = (byte)machineSize;
                    info.MachineCode = new byte[machineSize];
                    string instructionInfoReference = drInstructionInfo["InstructionInfo_Id"].ToString();
                    // Byte rows are linked to their entry by a MachineCode_Id equal to the entry's
                    // InstructionInfo_Id text.
                    DataRow[] machineCode = dsInstructionInfo.Tables["MachineCodeByte"].Select("MachineCode_Id ='" + instructionInfoReference + "'");
                    for (int j = 0; j < machineSize; j++)
                    {
                        DataRow drMachineCode = machineCode[j];
                        // Each byte cell is text whose first two characters are dropped before hex
                        // parsing, so '0x1F' becomes '1F' and then 31.
                        info.MachineCode[j] = Convert.ToByte(drMachineCode.ItemArray[0].ToString().Substring(2), 16);
                    }

                    info.StepSize = Convert.ToByte(drInstructionInfo["StepSize"]);
                    info.NumberOfOperands = Convert.ToByte(drInstructionInfo["NumberOfOperands"]);
                    info.Mnemonic = Convert.ToByte(drInstructionInfo["Mnemonic"]);
                    info.HasRepeatCycleOperand = Convert.ToBoolean(drInstructionInfo["HasRepeatCycleOperand"]);
                    info.InstructionType = Convert.ToByte(drInstructionInfo["InstructionType"]);
                    info.OperandType = Convert.ToByte(drInstructionInfo["OperandType"]);

                    instructionInfoList.Add(info);
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.WindLDR, (short)ErrorConditions.XMLLoadFailError, "Compiler Information", "XML Load Exception", ex);
            }

            return instructionInfoList;
        }

        /// <summary>
        /// This method returns the XML file and schema names for the specified name.
        /// </summary>
        /// <param name="plcName">Name of the PLC or list</param>
        /// <param name="plcInstructionFileName">File Name of the PLC</param>
        /// <param name="schemaName">Schema Name</param>
        /// <param name="schemaFile">Schema Resource Name</param>
        public void GetXMLFileNameInformation(string plcName, out string plcInstructionFileName, out string schemaName, out string schemaFile)
        {
            // The name is lowercased with the current culture before matching, so 'ButtonList' and
            // 'buttonlist' reach the same case.
            plcName = plcName.ToLower(CultureInfo.CurrentCulture);

            switch (plcName)
            {
                case "buttonlist":
                    plcInstructionFileName = "ButtonList.xml";
                    schemaName = "ButtonList.xml";
                    schemaFile = "xsdButtonList";
                    break;

                case "configurationmanager":
                    plcInstructionFileName = "CongfigurationManagerErrorList.xml";
                    schemaName = "xsdErorrList";
                    schemaFile = "ErrorList.xsd";
                    break;

                case "tagmanager":
                    plcInstructionFileName = "TagManagerErrorList.xml";
                    schemaName = "xsdErorrList";
                    schemaFile = "ErrorList.xsd";
                    break;

                case "opennetconstantrange":
                    plcInstructionFileName = "PLCInstructionsConstantRange.xml";
                    schemaName = "xsdInstructionConstantRange";
                    schemaFile = "PLCInstructionsConstantRange.xsd";
                    break;

                case "simulation":
                    plcInstructionFileName = "SimulationFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                case "monitor":
                    plcInstructionFileName = "MonitorFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                case "plclist":
                    plcInstructionFileName = "plclist.xml";
                    schemaName = "xsdPLCList";
                    schemaFile = "plclist.xsd";
                    break;

                case "emptytoolbar":
                    plcInstructionFileName = "EmptyFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                // Any name not listed above, including 'instructions', falls through to this
                // default set of names.
                default:
                    plcInstructionFileName = "OPenNet.xml";
                    schemaName = "xsdPLCInstructionsSet";
                    schemaFile = "OpenNetIns.xsd";
                    break;
            }
        }

        /// <summary>
        /// Resets the catched Instruction Data for Multilingual Text
        /// </summary>
        public void ResetInstructionDataForLanguageChange()
        {
            // Both instruction caches hold names translated when they were built, so clearing them
            // makes the next call rebuild with the new language. The tag-range and instruction
            // tag-range caches are kept.
            if (htCompleteInstructionSet != null)
            {
                htCompleteInstructionSet.Clear();
            }
            htInstructionSet.Clear();
        }

        #region Properties

        /// <summary>
        /// Exposes the same static table that GetInstructionsList fills and GetInstructionName
        /// checks. Assigning replaces the cache for every caller.
        /// </summary>
        public Hashtable InstructionSet
        {
            get
            {
                return htInstructionSet;
            }

            set
            {
                htInstructionSet = value;
            }
        }

        #endregion Properties

        #region Support Methods
        /// <summary>
        ///  Gets the WindLDR Resources file name for the Selected language
        /// </summary>
        /// <returns></returns>
        private string GetWindLDRResourceFileName()
        {
            // Compares the selected language with the Languages enum names. English and any
            // unmatched value both give the plain WindLDRResources.xml.
            WindLDROptionsData options = WindLDROptionsData.Instance;
            if (options.SelectedLanguage == Languages.English.ToString())
            {
                return "WindLDRResources.xml";
            }
            else if (options.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "WindLDRResources_JP.xml";
            }
            else if (options.SelectedLanguage == Languages.German.ToString())
            {
                return "WindLDRResources_DE.xml";
            }
            else if (options.SelectedLanguage == Languages.Spanish.ToString())
            {
                return "WindLDRResources_SP.xml";
            }
            else if (options.SelectedLanguage == Languages.Chinese.ToString())
            {
                return "WindLDRResources_CH.xml";
            }
            else
            {
                return "WindLDRResources.xml";
            }
        }
        /// <summary>
        ///  Gets the Super ToolTip List file name for the Selected language
        /// </summary>
        /// <returns></returns>
        private string GetSuperTooltipFileName()
        {
            // Two parallel name sets: in WNV4 mode every name gets a 'WNV' prefix. Within each set
            // the suffix follows the language, and unknown languages use the unsuffixed file.
            WindLDROptionsData options = WindLDROptionsData.Instance;
            if (!GlobalFunctions.IsWNV4)
            {
                if (options.SelectedLanguage == Languages.English.ToString())
                {
                    return "SuperToolTipList.xml";
                }
                else if (options.SelectedLanguage == Languages.Japanese.ToString())
                {
                    return "SuperToolTipList_JP.xml";
                }
                else if (options.SelectedLanguage == Languages.German.ToString())
                {
                    return "SuperToolTipList_DE.xml";
                }
                else if (options.SelectedLanguage == Languages.Spanish.ToString())
                {
                    return "SuperToolTipList_SP.xml";
                }
                else if (options.SelectedLanguage == Languages.Chinese.ToString())
                {
                    return "SuperToolTipList_CH.xml";
                }
                else
                {
                    return "SuperToolTipList.xml";
                }
            }
            else
            {
                if (options.SelectedLanguage == Languages.English.ToString())
                {
                    return "WNVSuperToolTipList.xml";
                }
                else if (options.SelectedLanguage == Languages.Japanese.ToString())
                {
                    return "WNVSuperToolTipList_JP.xml";
                }
                else if (options.SelectedLanguage == Languages.German.ToString())
                {
                    return "WNVSuperToolTipList_DE.xml";
                }
                else if (options.SelectedLanguage == Languages.Spanish.ToString())
                {
                    return "WNVSuperToolTipList_SP.xml";
                }
                else if (options.SelectedLanguage == Languages.Chinese.ToString())
                {
                    return "WNVSuperToolTipList_CH.xml";
                }
                else
                {
                    return "WNVSuperToolTipList.xml";
                }
            }

        }


        /// <summary>
        ///  Gets the TCE resource file name.
        /// </summary>
        /// <returns></returns>
        public string GetTCEResourceFileName()
        {
            // Maps the language to a TCE resource file, defaulting to the _EN file. LoadLanguage
            // searches for this name under ApplicationPath.
            WindLDROptionsData options = WindLDROptionsData.Instance;

            if (options.SelectedLanguage == Languages.English.ToString())
            {
                return "TCE_EN.xml";
            }
            else if (options.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "TCE_JP.xml";
            }
            else if (options.SelectedLanguage == Languages.German.ToString())
            {
                return "TCE_DE.xml";
            }
            else if (options.SelectedLanguage == Languages.Spanish.ToString())
            {
                return "TCE_SP.xml";
            }
            else if (options.SelectedLanguage == Languages.Chinese.ToString())
            {
                return "TCE_CH.xml";
            }
            else
            {
                return "TCE_EN.xml";
            }
        }

        /// <summary>
        /// True when the PLC's instruction list contains the coil id. A coil whose CursorId is 1403
        /// also needs GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected, or it is reported invalid.
        /// A missing list gives false.
        /// </summary>
        public bool ValidateCoil(string PLC, int coilType)
        {
            this.coilTypeToSearch = coilType;
            InstructionList list = this.GetInstructionsList(PLC);
            if (list == null) return false;
            InstructionListInstruction instructionobj = list.Instruction.Find(FindInstruction);
            if (instructionobj != null && instructionobj.CursorId == 1403 && !GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) return false;
            if (instructionobj != null) return true;
            return false;
        }

        /// <summary>
        /// Lists the operand numbers that the chosen allocation row depends on, parsed from each
        /// Dependency row's text. Returns null when there is no allocation row or no dependency
        /// row, so a returned list is never empty.
        /// </summary>
        public List<int> GetDependentOperand(string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            DSInstructionTagRange.AllocationNumberRow selectedLine = null;

            selectedLine = GetValidAllocationNumbers(instructionID, operandNumber, dataType);

            DSInstructionTagRange.DependencyRow[] dependecyRows = null;

            if (selectedLine != null)
            {
                dependecyRows = selectedLine.GetDependencyRows();
            }

            if (dependecyRows == null || dependecyRows.Length < 1)
            {
                return null;
            }

            List<int> dependingOperandNumbers = new List<int>();

            // Copy the values
            foreach (DSInstructionTagRange.DependencyRow row in dependecyRows)
            {
                // int.Parse throws on non-numeric dependency text, and with no catch here the
                // exception reaches the caller.
                dependingOperandNumbers.Add(int.Parse(row.Dependency_Column));
            }

            return dependingOperandNumbers;
        }

        /// <summary>
        /// False when the coil has no mapped data types, which includes an unknown coil id or only
        /// unrecognised type names; otherwise membership in the mapped list decides.
        /// </summary>
        public bool ValidateDataType(string plcName, int coilType, EnumDataTypes dataType)
        {
            // Gets the Datatype list from the coil
            List<EnumDataTypes> dataTypeList = this.GetDataTypes(plcName, coilType);

            if (dataTypeList == null || dataTypeList.Count < 1)
            {
                return false;
            }

            return (dataTypeList.Contains(dataType));
        }

        /// <summary>
        /// Finds the instruction with the coiltype parameter
        /// </summary>
        /// <param name="Instruction">Instruction object</param>
        /// <returns>true or false</returns>
        private bool FindInstruction(InstructionListInstruction Instruction)
        {
            // Predicate for List.Find that compares against the instance field set by the caller,
            // so coilTypeToSearch must be assigned right before each Find.
            return this.coilTypeToSearch == Instruction.InstructionId;
        }
        private bool FindInstructionForName(InstructionListInstruction Instruction)
        {
            // Exact, case-sensitive match on the full name stored by GetInstruction(string).
            return this.instructionName == Instruction.InstructionName;
        }

        private bool FindInstructionWithCursorID(InstructionListInstruction Instruction)
        {
            // Compares against the cursor id stored by GetInstructionName.
            return this.cusorIDToSearch == Instruction.CursorId;
        }

        /// <summary>
        /// Classifies a timer or counter operand by the flags on its allocation row. Checks run in
        /// order: contact, current, preset, then a Float data type, and the first hit decides, so a
        /// row marked both contact and preset gives the contact type. Other operand types, no row,
        /// no flag or any exception give Invalid.
        /// </summary>
        public EnumOperandTypes GetValidTimerCounterType(string instructionID, string operandID, EnumDataTypes dataType, EnumOperandTypes operandType)
        {
            DSInstructionTagRange.AllocationNumberRow selectedRow = GetValidAllocationNumbers(instructionID, operandID, dataType);

            try
            {
                if (selectedRow == null) return EnumOperandTypes.Invalid;

                switch (operandType)
                {
                    case EnumOperandTypes.Timer:// Timer Coil
                        {
                            // Flags count only when they are exactly 'Yes'; 'yes' or 'Y' do not
                            // match.
                            if (!selectedRow.IsTimerContactNull() && selectedRow.TimerContact.Equals("Yes"))
                            {
                                return EnumOperandTypes.Timer;
                            }
                            else if (!selectedRow.IsTimerCurrentNull() && selectedRow.TimerCurrent.Equals("Yes"))
                            {
                                return EnumOperandTypes.TimerCurrent;
                            }
                            else if (!selectedRow.IsTimerPresetNull() && selectedRow.TimerPreset.Equals("Yes"))
                            {
                                return EnumOperandTypes.TimerPreset;
                            }
                            else if (selectedRow.DataType.Equals("Float") || (!selectedRow.IsDataTypeNull() && selectedRow.DataType.Equals("Float")))
                            {
                                // A Float data type with no flag set is treated as a preset value.
                                return EnumOperandTypes.TimerPreset;
                            }
                        }
                        break;

                    case EnumOperandTypes.Counter:// Counter Coil
                        {
                            if (!selectedRow.IsCounterContactNull() && selectedRow.CounterContact.Equals("Yes"))
                            {
                                return EnumOperandTypes.Counter;
                            }
                            else if (!selectedRow.IsCounterCurrentNull() && selectedRow.CounterCurrent.Equals("Yes"))
                            {
                                return EnumOperandTypes.CounterCurrent;
                            }
                            else if (!selectedRow.IsCounterPresetNull() && selectedRow.CounterPreset.Equals("Yes"))
                            {
                                return EnumOperandTypes.CounterPreset;
                            }
                            else if (selectedRow.DataType.Equals("Float") || (!selectedRow.IsDataTypeNull() && selectedRow.DataType.Equals("Float")))
                            {
                                return EnumOperandTypes.CounterPreset;
                            }
                        }
                        break;
                }

                return EnumOperandTypes.Invalid;
            }
            catch (Exception exception)
            {
                // Exceptions are printed to the console and mapped to Invalid rather than
                // rethrown.
                Console.WriteLine("Unknown exception in GetValidTimerCounterType(...)" + "\n Message : {0}", exception.Message);
                return EnumOperandTypes.Invalid;
            }
        }

        /// <summary>
        /// Returns the upgrade executable's full path only when both it and its configuration file
        /// sit directly in ApplicationPath; otherwise an empty string.
        /// </summary>
        public string GetSystemUpgradeFilename()
        {
            string execDir = ApplicationPath;
            // One separator is appended, so with ApplicationPath 'C:\App' the path checked is
            // 'C:\App\SystemUpgrade.exe'.
            string completePath = execDir + Path.DirectorySeparatorChar.ToString();
            if (File.Exists(completePath + systemUpgradeExecutable) && File.Exists(completePath + systemUpgradeConfiguration))
            {
                return completePath + systemUpgradeExecutable;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same rule for the HTML-to-MPFS converter, which needs only its executable; an empty
        /// string when that is absent.
        /// </summary>
        public string GetCustomHTMLtoMPFSConvertorPath()
        {
            string execDir = ApplicationPath;
            string completePath = execDir + Path.DirectorySeparatorChar.ToString();
            if (File.Exists(completePath + customHTMLToMPFSExecutable))
            {
                return completePath + customHTMLToMPFSExecutable;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Finds the TCE resource file for the current language anywhere under ApplicationPath and
        /// points the multilingual resource manager at the first match before loading it. When no
        /// file is found, the manager is left as it was.
        /// </summary>
        private void LoadLanguage()
        {
            string[] fileNames = Directory.GetFiles(ConfigurationManager.ApplicationPath, GetTCEResourceFileName(), SearchOption.AllDirectories);
            if (fileNames.Length != 0)
            {
                // The location must be set before LoadResources, because loading reads from it.
                Common.Multilang.ResourceManager.Instance.ResourceLocation = fileNames[0];
                Common.Multilang.ResourceManager.Instance.LoadResources();
            }
        }
        #endregion Support Methods
        #region FT
        /// <summary>
        /// Copies one min and max pair into all four Min/Max slots of the property, sets its
        /// display text, and stores it in the dictionary under 'Name_row'. Name 'AI' with iRows 2
        /// gives the key 'AI_2'; a repeated name and row index makes Dictionary.Add throw.
        /// </summary>
        private static void PopulateAnalogInputDeviceAddressForFT1ATOUCH(Dictionary<string, IDeviceProperty> deviceProperties, IDeviceProperty deviceProperty, string ResourceString, DataRow selectedRow, char decimalSeperator, int iRows, uint minValue, uint maxValue)
        {
            deviceProperty.Min1 = minValue;
            deviceProperty.Max1 = maxValue;
            deviceProperty.DisplayText = ResourceString;
            deviceProperty.Min2 = minValue;
            deviceProperty.Max2 = maxValue;
            deviceProperty.Min3 = minValue;
            deviceProperty.Max3 = maxValue;
            deviceProperty.Min4 = minValue;
            deviceProperty.Max4 = maxValue;
            deviceProperties.Add(deviceProperty.Name + "_" + iRows, deviceProperty);
        }
        #endregion
        #endregion
        /// <summary>
        /// Static switch read by GetInstructionRow. Changing it selects another file name, and
        /// because the instruction tag-range cache is keyed by file name, both files can stay
        /// cached side by side.
        /// </summary>
        public static bool UseLDRFile { get { return useLDRFile; } set { useLDRFile = value; } }
    }


}
