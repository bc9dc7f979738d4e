/*
 * Compiles script text through CCompiler and keeps the breakpoint state of the script debugger,
 * all on one shared instance. Compile attaches the host callbacks to each compiler and refills
 * static CCode tables, which ComplieScript, ReCompileScript and AddCodeAndReadWriteTable copy into
 * an IScript right after it returns. A breakpoint is placed by lexing around a text position to
 * find its statement's begin and end. Breakpoints are kept per script in a debug-info dictionary,
 * saved as small XML files and packed into fixed-size byte blocks. Host converters map
 * device-address text to display text, and breakpoint columns are remapped across that conversion
 * with marker characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;

using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Dialogs;
using ScriptInterfaces = ScriptManager.ScriptInterfaces;
using ScriptHelper = ScriptManager.ScriptHelper;
using ScriptManager.CDC;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ConfigurationManager;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindLDR.Globals.Functions;
using Data.Core;
using eDataType = WindLDR.ScriptManager.Enums.eDataType;



namespace WindLDR.ScriptManager
{
    /// <summary>
    /// One shared instance holds the host callbacks, the last compile's outputs and the per-script
    /// debugger state. Only Compile takes a lock on the instance; the breakpoint and debug-info
    /// methods read and write the same fields without one.
    /// </summary>
    public class ScriptHandler
    {
        #region Variables
        /// <summary>
        /// Taken from the ConfigManager singleton in the constructor and used to turn a data-type
        /// name plus a launcher into an eDataType before compiling.
        /// </summary>
        private ConfigManager cfgMgr;
      
        /// <summary>
        /// Overwritten with the launcher of every Compile call, so it reflects the most recent
        /// compile rather than a fixed setting.
        /// </summary>
        private WindLDR.ScriptManager.Enums.ScriptLauncher launcher = WindLDR.ScriptManager.Enums.ScriptLauncher.WLR;
        private string receiveScriptDebugPipeName = String.Empty;
        private string sendScriptDebugPipeName = String.Empty;
        /// <summary>
        /// Stays -1 until a mouse toggle in UpdateBreakPointByCharIndex stores the begin column of
        /// the statement it hit.
        /// </summary>
        private int currentSelectedStartColumn = -1;
      
        private DataSet scriptInstructionDataSet;

        /// <summary>
        /// Replaced on every Compile pass with the compiler's debug-code list.
        /// UpdateScriptDebugInfoDict falls back to it when no list is passed, so it has to be read
        /// right after the matching compile.
        /// </summary>
        private List<ScriptDebugCodeCDC> scriptDebugCodeList = new List<ScriptDebugCodeCDC>();
        /// <summary>
        /// Debug state per script, keyed by script ID. InitScriptDebugInfoCDCDic replaces the whole
        /// dictionary, while the Set methods add or overwrite single entries.
        /// </summary>
        private Dictionary<int, ScriptDebugInfoCDC> scriptDebugInfoDictionary = new Dictionary<int, ScriptDebugInfoCDC>();
        /// <summary>
        /// Script numbers already taken; this list is handed to each editor dialog that
        /// ShowScriptEditorDialog creates.
        /// </summary>
        private List<int> usedSriptNos = new List<int>();

      
        /// <summary>
        /// Cleared at the start of each Compile and overwritten by every reported error. After
        /// Compile it holds only the message of the last error, without its line number.
        /// </summary>
        private string compilationErrorString = string.Empty;
        /// <summary>
        /// Folder for the per-script .BP breakpoint files. It is read only through SaveBPFilePath,
        /// which creates the folder when needed.
        /// </summary>
        private string saveBPFilePath = string.Empty;
        /// <summary>
        /// Copied into every compiler as IsLogicalAsBit before that compiler runs.
        /// </summary>
        private bool isLogicalAsBit = false;
        /// <summary>
        /// Fill colour for breakpoint dots and highlighted statements while debugging is enabled;
        /// DebugDisableColor is used otherwise.
        /// </summary>
        public readonly Color DebugEnableColor = Color.FromArgb(173, 14, 22);
        public readonly Color DebugDisableColor = Color.FromArgb(147, 148, 148);
        /// <summary>
        /// Set by FindEndPosition when the ending token it found is the first non-blank character
        /// from the start index. UpdateBreakPointByCharIndex reads and resets it right after that
        /// call, and then takes the statement as beginning at its end position.
        /// </summary>
        private bool isBrace = false;
        private bool isSimulateReload = false;

        #endregion Variables

        #region Public Elements
        /// <summary>
        /// Exposes the list object itself, not a copy, as the latest compile pass left it.
        /// </summary>
        public List<ScriptDebugCodeCDC> ScriptDebugCodeList
        {
            get
            {
                return scriptDebugCodeList;
            }
        }

        public bool IsLogicalAsBit
        {
            get { return isLogicalAsBit; }
            set { isLogicalAsBit = value; }
        }

        /// <summary>
        /// Private, so the only instance is the one built by InstanceCreator.
        /// </summary>
        private ScriptHandler()
        {
            cfgMgr = ConfigManager.Instance;

           
        }

        /// <summary>
        /// The nested class with a static constructor defers creating the instance until the first
        /// access to this property, and the runtime runs that initialisation only once.
        /// </summary>
        public static ScriptHandler Instance
        {
            get
            {
                return InstanceCreator.instance;
            }
        }

        private class InstanceCreator
        {
            static InstanceCreator()
            {
            }

            internal static readonly ScriptHandler instance = new ScriptHandler();
        }

        /// <summary>
        /// Non-null while the modal dialog from ShowScriptEditorDialog is open, or when set from
        /// outside. Compile then lexes that dialog's text box and OnCompilationError shows errors
        /// in it; otherwise a temporary text box is used and errors are only stored.
        /// </summary>
        private ScriptEditorDialog scriptEditorDlg;

        public ScriptEditorDialog ScriptEditorDlg
        {
            get { return scriptEditorDlg; }
            set { scriptEditorDlg = value; }
        }

        /// <summary>
        /// Host-supplied callbacks are plain public fields. The private wrappers below fall back
        /// when a callback is null: false for device and string checks and address validation, -1
        /// for the bit check, the input text for conversions, an empty string for device insertion,
        /// and true for the bracket check.
        /// </summary>
        public DelValidateDevice delValidateDevice;

        public GetSerializationDeviceStruct GetDeviceStruct;

        public DelValidateDeviceString delValidateDeviceString;

        public DelGetNextDevice delGetNextDevice;

        public DelInsertDevice delInsertDevice;

        public DelInsertDeviceWNV3 delInsertDeviceWNV3;

        public GetDeviceStructs GetIncrementedDeviceStructs;

        private delShowScriptInfo delShowScriptInfoError;

        public delShowScriptInfo DelShowScriptInfo
        {
            get { return delShowScriptInfoError; }
            set { delShowScriptInfoError = value; }
        }

        public DelGetTagNameForDeviceAddress delGetTagNameForDeviceAddress;

        public delegate void delShowScriptInfo(Int32 selectedIndex);

        public ConvertDeviceAddressFromCDCToDisplayHandler ConvertDeviceAddressFromCDCToDisplay;

        public ConvertDeviceAddressFromDisplayToCDCHandler ConvertDeviceAddressFromDisplayToCDC;

        public DelegateValidateDeviceAddress delegateValidateDeviceAddress;

        /// <summary>
        /// Called with the new dialog before it is shown, and only when the launcher is
        /// SimulatorFunction.
        /// </summary>
        public CreateScriptEditorDialogCallback CreateScriptEditorDialog;

        public delegate void CreateScriptEditorDialogCallback(ScriptEditorDialog scriptEditorDialog);

        public GetCDCDeviceAddressHandler GetCDCDeviceAddress;

        public CheckBitDeviceHandler CheckBitDevice;

        public CCompiler.DelGetDeviceForDeviceAddress delGetDeviceForDeviceAddress;
        /// <summary>
        /// When true, public ValidateDeviceAddress accepts every address and Compile stops after
        /// its first pass whatever the outcome. The flag is also copied into each compiler.
        /// </summary>
        public bool CompileWithoutError = false;
        /// <summary>
        /// Rebuilt on every Compile pass from the compiler's device filters. It uses the same
        /// device-index key and keeps only each DeviceFilter's list of filter strings.
        /// </summary>
        public Dictionary<int, List<string>> DeviceIndexAndDeviceFiltersDict;

        public DelVerifyDeviceInBracket delVerifyDeviceInBracket;

        public EventHandler scriptTextChanged;

        public EventHandler scriptSelectionChanged;

        public EventHandler scriptVsCrollChanged;
        #endregion Public Elements

        #region WNV's Methods

        #region Script Editor Dialog

        /// <summary>
        /// Builds a modal editor for the script and lets the simulator host adjust it. It wires the
        /// insert-device handler (WLR launcher only) plus the tag/address conversion and
        /// bracket-check handlers, then shows the dialog and returns its result.
        /// </summary>
        public DialogResult ShowScriptEditorDialog(ref IScript script, ScriptLauncher scriptMgrLauncher, bool isScriptForEdit, bool isDirectlycalled)
        {
            scriptEditorDlg = new ScriptEditorDialog(ref script, scriptMgrLauncher, isScriptForEdit, UsedScriptNos, isDirectlycalled);

            if (scriptMgrLauncher == ScriptLauncher.SimulatorFunction && CreateScriptEditorDialog != null)
            {
                CreateScriptEditorDialog(scriptEditorDlg);
            }

            if (scriptMgrLauncher == ScriptLauncher.WLR)
            {
                scriptEditorDlg.InsertDevice += new ScriptEditorDialog.DelInsertDevice(InsertDevice);
            }

            scriptEditorDlg.convertDeviceAddressToTagName += new ScriptEditorDialog.ConvertDeviceAddressToTagName(ConvertDeviceAddressToTagName);
            scriptEditorDlg.convertTagNameToDeviceAddress += new ScriptEditorDialog.ConvertTagNameToDeviceAddress(ConvertTagNameToDeviceAddress);
            scriptEditorDlg.delVerifyDeviceInBracket += new ScriptEditorDialog.DelVerifyDeviceInBracket(VerifyDeviceInBracket);

            var result = scriptEditorDlg.ShowDialog();
            // Disposing the dialog and clearing the field matters: Compile and OnCompilationError
            // test this field for null to decide whether an editor is open.
            scriptEditorDlg.Dispose();
            scriptEditorDlg = null;
            return result;
        }
        /// <summary>
        /// Complie Scrip
        /// </summary>
        public void ComplieScript(IScript scriptToComplie)
        {
            // Compiles the script's display form, with device addresses converted to tag text, as
            // a simulator script. It then copies the static used-device list into the script, and
            // byte code plus read/write tables through AddCodeAndReadWriteTable. Error becomes
            // "OK" only when Compile returns 1.
            ScriptInterfaces.IScriptCode scriptCode = scriptToComplie.ScriptCode;
            string sErrorString = string.Empty;
            CCode.m_dwArrUsedDevicesInfo.Clear();
            var result = Compile(
                                                this.ConvertDeviceAddressToTagName(scriptToComplie.ScriptData),
                                                cfgMgr.GetDataType(scriptToComplie.ScriptDataType, ScriptLauncher.SimulatorFunction),
                                                ScriptLauncher.SimulatorFunction,
                                                ref scriptCode,
                                                false, out sErrorString, null, CalledFunction.None);
          
            // A new list is made because CCode.m_dwArrUsedDevicesInfo is static and is cleared by
            // the next compile.
            scriptToComplie.ArrUsedDevicesInfo[scriptToComplie.ScriptId] = new List<UsedDeviceInfo>(CCode.m_dwArrUsedDevicesInfo);
            // Passing true clears the script's read and write tables first, so afterwards they
            // hold only this compile's entries.
            AddCodeAndReadWriteTable(scriptToComplie, true, result);

            if (result.Equals(1))
            {
                scriptToComplie.Error = "OK";
            }
            else
            {
                scriptToComplie.Error = "NG";
            }
        }
        /// <summary>
        /// Recompile Script - when symbol is edited
        /// </summary>
        public void ReCompileScript(IScript script, bool isClearReadWriteTable, bool isReuseScreen = false, short maxLKRAddress = 0,
            short maxLKAddress = 0, Dictionary<int, Dictionary<int, String>> abTagIDDict = null)
        {
            // Works like ComplieScript, except that the reuse-screen flag, the LKR/LK limits and
            // the tag-ID table are passed to the address-to-display conversion. Read and write
            // tables are updated only when the compile succeeds; on failure the old tables are
            // kept.
            var strScriptData = script.ScriptData;
            var errString = string.Empty;

            var code = script.ScriptCode;
            var result = Instance.Compile(
                ConvertDeviceAddressToTagName(strScriptData, isReuseScreen, maxLKRAddress, maxLKAddress, abTagIDDict),
                cfgMgr.GetDataType(script.ScriptDataType, ScriptLauncher.SimulatorFunction),
                ScriptLauncher.SimulatorFunction,
                ref code,
                false, out errString, null, CalledFunction.None);

            // Cleared before the result is checked, so a failed recompile leaves the script
            // without byte code.
            script.ArrByteCode.Clear();

            if (result.Equals(1))
            {
                // Copies from CCode.ArrByteCode, which Compile set from the last compiler's binary
                // code.
                script.ArrByteCode.AddRange(CCode.ArrByteCode);
                script.Error = "OK";

                // With false, the new read and write addresses are appended to whatever the tables
                // already held.
                if (isClearReadWriteTable)
                {
                    (script as Script).ReadTableCount.Clear();
                    (script as Script).WriteTableCount.Clear();
                }

                (script as Script).ReadTableCount.AddRange(CCode.DWArrHostReadDevicesAddress);
                (script as Script).WriteTableCount.AddRange(CCode.DWArrHostWriteDevicesAddress);
            }
            else
            {
                script.Error = "NG";
            }
            // Done on success and failure alike, so a failed compile still records the devices
            // gathered by its last pass.
            script.ArrUsedDevicesInfo[script.ScriptId] = new List<UsedDeviceInfo>(CCode.m_dwArrUsedDevicesInfo);
        }

         /// <summary>
         /// Lets the manager dialog turn display text back into device-address text through the
         /// host converter.
         /// </summary>
         public void PrepareShowScriptManagerDialog(ScriptManagerDialog scriptManagerDialog)
        {
            scriptManagerDialog.ConvertTagNameToDeviceAddressEvent += new ScriptManagerDialog.ConvertTagNameToDeviceAddress(ConvertTagNameToDeviceAddress);
        }

        #endregion


        #region Used for ScriptMgr

        /// <summary>
        /// The list handed to each ScriptEditorDialog that ShowScriptEditorDialog creates.
        /// </summary>
        public List<int> UsedScriptNos
        {
            get { return usedSriptNos; }
            set { usedSriptNos = value; }
        }


        #endregion

        #region Variables

        public string ImportScript()
        {
            return String.Empty;
        }

        public void ExportScript(Int32 scriptId)
        {
           
        }

        #endregion
        #region Methods

        

        /// <summary>
        /// Hooked only for the WLR launcher. Returns the address the host picks, or an empty string
        /// when no host callback is set.
        /// </summary>
        private string InsertDevice(Form form)
        {
            string deviceAddress = String.Empty;

            if (delInsertDevice != null)
            {
                deviceAddress = delInsertDevice(form);
            }

            return deviceAddress;
        }

        

        /// <summary>
        /// When CompileWithoutError is set, every address is accepted without asking the host.
        /// Otherwise the host validator decides, and the Document it returns is discarded.
        /// </summary>
        public bool ValidateDeviceAddress(String deviceAddress, String deviceTypeFilter)
        {
            if (!CompileWithoutError)
            {
                return ValidateDeviceAddress(deviceAddress, deviceTypeFilter, out Document doc, false, false);
            }

            return true;
        }

        /// <summary>
        /// Returns false when the host has not set a validator, so every address fails in that
        /// case; doc stays null then.
        /// </summary>
        private bool ValidateDeviceAddress(String deviceAddress, String deviceTypeFilter, out Document doc, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            doc = null;
            return delegateValidateDeviceAddress != null ? delegateValidateDeviceAddress(deviceAddress, deviceTypeFilter, out doc, isCDCStoreDevice, isInternalOnly) : false;
        }

        /// <summary>
        /// Resolves dataType through ConfigManager for the given launcher and discards the error
        /// text. The return value is Compile's result: 1 for success, 0 otherwise.
        /// </summary>
        public int CompileScriptString(string scriptString, string dataType, ScriptLauncher launcher, ref ScriptInterfaces.IScriptCode scriptCode, bool isGegerateMnemonics, params string[] scriptArguments)
        {
            eDataType eDataTypeToCompileScript = cfgMgr.GetDataType(dataType, launcher);
            string sErrorString = string.Empty;

            return Compile(scriptString, eDataTypeToCompileScript, launcher, ref scriptCode, isGegerateMnemonics, out sErrorString, scriptArguments, CalledFunction.None);
        }

        /// <summary>
        /// Returns 1 only when the compiler reports 1 on text of the original length, as on the
        /// first pass. Otherwise it recompiles the remainder from the column where the compiler
        /// stopped, so later errors are reported too, and returns 0. Outputs go to scriptCode, the
        /// static CCode tables, ScriptDebugCodeList and DeviceIndexAndDeviceFiltersDict, and
        /// reflect the last pass.
        /// </summary>
        public int Compile(
            string scriptString,
            WindLDR.ScriptManager.Enums.eDataType dataType,
            WindLDR.ScriptManager.Enums.ScriptLauncher launcher,
            ref ScriptInterfaces.IScriptCode scriptCode,
            bool isGegerateMnemonics, out string errorString, string[] scriptArguments = null, CalledFunction calledFunction = CalledFunction.None)
        {
            // The lock serialises compiles on the shared instance, because every pass clears and
            // refills the static CCode lists and the error string that callers read afterwards.
            lock (this)
            {
                var columnIndex = 0;
                compilationErrorString = string.Empty;

                var result = 0;
                var writeScreensString = string.Empty;
                this.launcher = launcher;
                // length keeps the original text length, and length2 is the length compiled in the
                // current pass. The two are compared to decide success.
                var length = 0;
                var length2 = 0;
                length = length2 = scriptString.Length;

                try
                {
                    // Each pass drops the first columnIndex characters (none on the first pass),
                    // prefixes any pending data-type opener, compiles, and then decides whether to
                    // stop.
                    while (result == 0)
                    {
                        scriptString = scriptString.Remove(0, columnIndex);

                        if (writeScreensString != string.Empty)
                        {
                            // The opener chosen at the end of the previous pass, for example
                            // "asword {", puts the remaining text under the data type the compiler
                            // was using when it stopped.
                            scriptString = writeScreensString + scriptString;
                            writeScreensString = string.Empty;
                        }


                        var compiler = new CCompiler(scriptString, dataType, ref scriptCode, launcher, isGegerateMnemonics, scriptArguments);
                        
                        // Handlers are attached to a new compiler on each pass. They route device
                        // checks, errors, bit-device tests and address conversion to this
                        // instance's wrappers and through them to the host callbacks.
                        compiler.delValidateDevice += new CCompiler.DelValidateDevice(CheckAndAddDevice);
                        compiler.delValidateDeviceString += new CCompiler.DelValidateDeviceString(IsDeviceStringDataRegister);
                        compiler.OnCompilationError += new CCompiler.DelOnCompileError(OnCompilationError);
                        compiler.CheckBitDevice += new CCompiler.CheckBitDeviceHandler(IsBitDevice);
                        compiler.m_pCode.GetCDCDeviceAddress += new CCode.GetCDCDeviceAddressHandler(GetCDCDeviceAddressForDisplay);
						compiler.delegateValidateDeviceAddress += new CStringTokenizer.DelegateValidateDeviceAddress(ValidateDeviceAddress);
                        compiler.delGetDeviceForDeviceAddress = this.delGetDeviceForDeviceAddress;
                        compiler.CompileWithoutError = CompileWithoutError;
                        compiler.IsLogicalAsBit = isLogicalAsBit;
                        compiler.CalledFunction = calledFunction;

                        length2 = scriptString.Length;

                        // Without an open editor, a throwaway RichTextBox holding the current text
                        // is given to the compiler. It is disposed at the end of the pass or
                        // before the loop breaks.
                        if (scriptEditorDlg == null)
                        {
                            System.Windows.Forms.RichTextBox txtScript = new System.Windows.Forms.RichTextBox();
                            txtScript.Text = scriptString;
                            compiler.textScript = txtScript;

                        }
                        else
                        {
                            compiler.textScript = scriptEditorDlg.txtScript;
                        }

                      

                        // Cleared before each pass, so the static tables contain only the last
                        // pass's devices and read/write addresses.
                        CCode.m_dwArrUsedDevicesInfo.Clear();
                        CCode.DWArrHostReadDevicesAddress.Clear();
                        CCode.DWArrHostWriteDevicesAddress.Clear();

                        result = compiler.Compile();

                        // Only the filter strings of each DeviceFilter are kept, under the
                        // compiler's device-index key, and the dictionary is built fresh on each
                        // pass.
                        Dictionary<int, List<string>> deviceIndexAndDeviceFiltersDict = new Dictionary<int, List<string>>();
                        foreach (KeyValuePair<int, DeviceFilter> item in compiler.DeviceIndexAndDeviceFiltersDict)
                        {
                            deviceIndexAndDeviceFiltersDict.Add(item.Key, item.Value.DeviceFilters);
                        }
                        DeviceIndexAndDeviceFiltersDict = deviceIndexAndDeviceFiltersDict;

                        scriptCode = compiler.ScriptCode;
                        scriptDebugCodeList = compiler.ScriptDebugCodeListCDC;
                        // GetColumnNo gives the column where compilation ended. The next pass
                        // removes that many characters from the front of the text, and -1 ends the
                        // loop.
                        compiler.GetLineNo();
                        columnIndex = compiler.GetColumnNo();

                        // Refreshed for every launcher: the WNV callers (trigger conditions,
                        // scripts) copy CCode.ArrByteCode after Compile as well.
                        CCode.ArrByteCode = compiler.m_pCode.GetBinCode();


                        // Example: a 120-character script that compiles on the first pass gives
                        // length == length2 == 120 and result 1. If a later pass has removed 40
                        // characters, length2 is 80 and the result becomes 0 whatever the compiler
                        // said.
                        if (length == length2 && result == 1)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                            // Stops when no text is left, when the compiler reports no column, or
                            // when CompileWithoutError allows only a single pass.
                            if (length2 == 0 || columnIndex == -1 || CompileWithoutError)
                            {
                                if (scriptEditorDlg == null)
                                    compiler.textScript.Dispose();
                                break;
                            }

                            // When the compiler was inside a data-type change, the opener for its
                            // current type is queued as writeScreensString. Types not listed in
                            // the switch queue nothing.
                            if (compiler.IsChangingDataType)
                            {
                                switch (compiler.m_pCode.m_eDataType)
                                {
                                    case eDataType.E_DT_WORD:
                                        writeScreensString = string.Format("{0} {{", "asword");
                                        break;
                                    case eDataType.E_DT_INTEGER:
                                        writeScreensString = string.Format("{0} {{", "asinteger");
                                        break;
                                    case eDataType.E_DT_LONG:
                                        writeScreensString = string.Format("{0} {{", "aslong");
                                        break;
                                    case eDataType.E_DT_DOUBLE:
                                        writeScreensString = string.Format("{0} {{", "asdoubleword");
                                        break;
                                    case eDataType.E_DT_BCD4:
                                        writeScreensString = string.Format("{0} {{", "asbcd4");
                                        break;
                                    case eDataType.E_DT_BCD8:
                                        writeScreensString = string.Format("{0} {{", "asbcd8");
                                        break;
                                    case eDataType.E_DT_FLOAT:
                                        writeScreensString = string.Format("{0} {{", "asfloat");
                                        break;
                                }
                            }
                        }
                        if (scriptEditorDlg == null)
                            compiler.textScript.Dispose();
                    }
                }
                catch (Exception)
                {
                }
                ////////////////////////here save intermediate code as text -- start

                if (scriptArguments != null && GlobalFunctions.IsInDebugMode && GlobalFunctions.IsSaveScriptIntermediateCode)
                    if (result == 1)
                    {
                        // Reached only when arguments were given, debug mode and the
                        // save-intermediate-code option are both on, and the compile succeeded.
                        // Each mnemonic is written as two tabs, the command, a space, the operand
                        // and a newline. The file name joins arguments 0, 1 and 2, so "out/", "S"
                        // and "3" give out/S_3.txt. A write failure is shown in a message box.
                        List<ScriptInterfaces.IScriptMnemonic> listMnemonics = scriptCode.ScriptMnemonicList;
                        if (listMnemonics.Count > 0)
                        {
                            try
                            {
                                String FilePath = scriptArguments[0].ToString();
                                using (System.IO.StreamWriter file = new System.IO.StreamWriter(FilePath + scriptArguments[1].ToString() + "_" + scriptArguments[2].ToString() + ".txt"))
                                {
                                    foreach (ScriptInterfaces.IScriptMnemonic sMnemonic in listMnemonics)
                                    {
                                        String strMnemonicLine = "\t\t" + sMnemonic.MnemonicCommand + " " + sMnemonic.Operand + "\n";
                                        file.Write(strMnemonicLine);
                                    }
                                    file.Close();
                                }
                            }
                            catch (Exception exception) { System.Windows.Forms.MessageBox.Show(exception.Message); }
                        }
                    }
                ////////////////////////here save intermediate code as text -- end

                errorString = compilationErrorString;
                return result;
            }
        }


        /// <summary>
        /// Copies the static compile outputs into the script. Byte code is copied only when
        /// compileResult is 1 and left empty otherwise; read and write addresses are appended in
        /// every case. scriptToAdd must be a Script for the table access to work.
        /// </summary>
        public void AddCodeAndReadWriteTable(IScript scriptToAdd, bool isClearReadWriteTable, int compileResult)
        {
            scriptToAdd.ArrByteCode.Clear();

            if (compileResult.Equals(1))
            {
                scriptToAdd.ArrByteCode.AddRange(CCode.ArrByteCode);
            }
           
            if (isClearReadWriteTable)
            {
                (scriptToAdd as Script).ReadTableCount.Clear();
                (scriptToAdd as Script).WriteTableCount.Clear();
            }
            (scriptToAdd as Script).ReadTableCount.AddRange(CCode.DWArrHostReadDevicesAddress);
            (scriptToAdd as Script).WriteTableCount.AddRange(CCode.DWArrHostWriteDevicesAddress);
        }

        /// <summary>
        /// Maps the data-type labels to eDataType by exact match, so "BIN32(L)" gives E_DT_LONG.
        /// Any other string, including one that differs only in case, yields the out-of-range value
        /// -1.
        /// </summary>
        public eDataType GetSelectedDataType(string strDataType)
        {
            switch (strDataType)
            {
                case "UBIN16(W)":
                    return eDataType.E_DT_WORD;
                case "BIN16(I)":
                    return eDataType.E_DT_INTEGER;              
                case "UBIN32(D)":
                    return eDataType.E_DT_DOUBLE;
                case "BIN32(L)":
                    return eDataType.E_DT_LONG;
                case "Float32(F)":
                    return eDataType.E_DT_FLOAT;
                case "BCD4(B)":
                    return eDataType.E_DT_BCD4;
                case "BCD8(EB)":
                    return eDataType.E_DT_BCD8;
                default:
                    return (eDataType)(-1);
            }
        }

        /// <summary>
        /// Turns device-address text into display text through the host converter. Without a
        /// converter the text is returned unchanged, so compiles then see the stored form.
        /// </summary>
        private string ConvertDeviceAddressToTagName(String scriptData, bool isReuseScreen = false, short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, String>> abTagIDDict = null)
        {
            return ConvertDeviceAddressFromCDCToDisplay != null ? ConvertDeviceAddressFromCDCToDisplay(scriptData, isReuseScreen, maxLKRAddress, maxLKAddress, abTagIDDict) : scriptData;
        }

        /// <summary>
        /// Converts in the other direction, and also returns the input unchanged when no host
        /// converter is set.
        /// </summary>
        internal string ConvertTagNameToDeviceAddress(String scriptData)
        {
            return ConvertDeviceAddressFromDisplayToCDC != null ? ConvertDeviceAddressFromDisplayToCDC(scriptData) : scriptData;
        }

        /// <summary>
        /// Unlike the other wrappers, this one reports success when no host check is set.
        /// </summary>
        private bool VerifyDeviceInBracket(ref string condition, ref bool isValidDevice)
        {
            return delVerifyDeviceInBracket == null || delVerifyDeviceInBracket(ref condition, ref isValidDevice, false, false);
        }

        private void GetNextDevice(ref string currentDevice)
        {
            if (delGetNextDevice != null)
            {
                delGetNextDevice(ref currentDevice);
            }
        }

        private void OnCompilationError(ScriptCompilationError error)
        {
            string errorMessage = String.Format("(Line No {0}) : {1}", error.lineNumber, error.message);
            compilationErrorString = error.message;

            if (scriptEditorDlg != null)
            {
                scriptEditorDlg.DisplayCompilationError(errorMessage);
            }
        }

        /// <summary>
        /// Lets the compiler ask the host whether a device fits the data type; returns false when
        /// no host check is set.
        /// </summary>
        private bool CheckAndAddDevice(string deviceString, eDataType dataType)
        {
            bool isValid = false;

            if (delValidateDevice != null)
            {
                isValid = delValidateDevice(deviceString, dataType);
            }

            return isValid;
        }

        /// <summary>
        /// Returns the host's bit-device answer, or -1 when no host check is set.
        /// </summary>
        private int IsBitDevice(string displayDeviceAddress)
        {
            int bitDevice = -1;

            if (CheckBitDevice != null)
            {
                bitDevice = CheckBitDevice(displayDeviceAddress);
            }

            return bitDevice;
        }

        /// <summary>
        /// Hooked to the compiler's code generator. Without a host converter, the display address
        /// is used as it is.
        /// </summary>
        private string GetCDCDeviceAddressForDisplay(String displayDeviceAddress, Document doc = null)
        {
            string deviceAddress = displayDeviceAddress;

            if (GetCDCDeviceAddress != null)
            {
                deviceAddress = GetCDCDeviceAddress(displayDeviceAddress, doc);
            }

            return deviceAddress;
        }

        /// <summary>
        /// Returns false when no host check is set; otherwise it returns the host's answer.
        /// </summary>
        private bool IsDeviceStringDataRegister(string deviceString)
        {
            return delValidateDeviceString != null && delValidateDeviceString(deviceString);
        }

        #region Delegates

        public delegate int CheckBitDeviceHandler(string displayDeviceAddress);
        public delegate string ConvertDeviceAddressFromCDCToDisplayHandler(String scriptData, bool isReuseScreen = false, short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, String>> abTagIDDict = null);
        public delegate string ConvertDeviceAddressFromDisplayToCDCHandler(String scriptData);

        public delegate string DelInsertDevice(Form form);
        public delegate string DelInsertDeviceWNV3(string deviceAddress, string filter);
        public delegate bool DelValidateDevice(string deviceString, eDataType dataType);
        public delegate string DelGetTagNameForDeviceAddress(string tagname, bool displayAsTagName = true);
        public delegate bool DelValidateDeviceString(string deviceString);
        public delegate void DelGetNextDevice(ref string deviceString);
        public delegate bool DelVerifyDeviceInBracket(ref string condition, ref bool isDeviceAddressInvalid, bool isCDCStoreDevice = false, bool isOptionCondition = false);
        public delegate bool DelegateValidateDeviceAddress(string deviceAddress, string deviceTypeFilter, out Document doc, bool isCDCStoreDevice = false, bool isInternalOnly =false);

        public delegate string GetCDCDeviceAddressHandler(String displayDeviceAddress, Document doc = null);
        public delegate DEVICE_STRUCT GetSerializationDeviceStruct(String deviceAddress);
        public delegate List<DEVICE_STRUCT> GetDeviceStructs(String cdcDeviceAddress, DEVICE_STRUCT currentDeviceStruct, Int32 deviceCount, Document doc = null);

        #endregion Delegates
        
        #endregion

        #region GUI Missing Methods

        #region Import Project - Support

        /// <summary>
        /// Writes a script export file with three header lines, a blank line and the body. If the
        /// file already exists, the user must confirm with OK; Cancel leaves the file untouched.
        /// </summary>
        public void CreateScriptTxt( String scriptText, String scriptID, String scriptName, String dataType, String fileName )
        {
            var msgTitle = XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE");
            var id = SCRIPT_ID + scriptID;
            var name = SCRIPT_NAME + scriptName;
            var data = SCRIPT_DATA_TYPE + dataType;
            //Create or replace another Script
            if (File.Exists(fileName))
            {
                String strFileName = Path.GetFileName(fileName);

                if (DialogResult.OK == MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_FILE_EXISTED"), strFileName),
                    msgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    CreateTxtFile(fileName, id, name, data, scriptText);
                }
            }
            else
            {
                CreateTxtFile(fileName, id, name, data, scriptText);
            }

        }

        /// <summary>
        /// File.CreateText replaces any existing content. The body is converted to device-address
        /// text and its \n breaks become \r\n, the separator that ReadScriptTxt splits on.
        /// </summary>
        private void CreateTxtFile(String fileName, String id, String name, String dataType, String script)
        {
            using (StreamWriter stWriter = File.CreateText(fileName))
            {
                stWriter.WriteLine(id);
                stWriter.WriteLine(name);
                stWriter.WriteLine(dataType);
                stWriter.WriteLine();
				stWriter.WriteLine(ConvertTagNameToDeviceAddress(script).Replace("\n", "\r\n"));
            }
        }

        /// <summary>
        /// Reads the whole file and splits it only on \r\n, so a file with bare \n breaks is seen
        /// as one line and comes back as all body with ID 0. Parsing is left to TakeNewScripKey.
        /// </summary>
        public void ReadScriptTxt( String fileName, out String scriptContext, out Int32 txtId, out String txtName, out String txtDataype )
        {
            Int32 id = 0;
            String name = String.Empty;
            String dataType = String.Empty;
            String context = String.Empty;

            using (StreamReader stReader = File.OpenText(fileName))
            {
                String[] txt = stReader.ReadToEnd().Split(new String[] { "\r\n" },StringSplitOptions.None);

                    TakeNewScripKey( txt, out context, out id, out name, out dataType );

                scriptContext = context;
                txtId = id;
                txtName = name;
                txtDataype = dataType;
            }
        }

        /// <summary>
        /// Splits header from body. The first four lines are examined only when there are more than
        /// three lines; each header line or empty line among them adds one to a count. The body
        /// starts at the line index equal to that count and is rejoined with \r\n, without a
        /// trailing break.
        /// </summary>
        public void TakeNewScripKey( String[] txt, out String script, out Int32 id, out String name, out String dataType )
        {
            Int32 scriptID = 0;
            String scriptName = String.Empty;
            String scriptDataType = String.Empty;
            String scriptData = String.Empty;
            Int32 columnIndex = 0;

            if (txt.Length>3)
            {
                for (Int32 i = 0; i <= 3; i++)
                {
                    if (txt[i].StartsWith(SCRIPT_ID))
                    {
                        columnIndex++;
                        Int32 outID;
                        // Example: "ScriptID:12" gives 12, while "ScriptID:0", "ScriptID:40000" or
                        // "ScriptID:x" give 0, because only values from 1 to 32000 are accepted.
                        var strId = txt[i].Substring(SCRIPT_ID.Length, txt[i].Length - SCRIPT_ID.Length);

                        if (Int32.TryParse(strId, out outID))
                        {
                            if (outID > 0 && outID <= 32000)
                            {
                                scriptID = outID;
                            }
                            else
                            {
                                scriptID = 0;
                            }
                        }
                        else
                        {
                            scriptID = 0;
                        }
                    }
                    else if (txt[i].StartsWith(SCRIPT_NAME))
                    {
                        columnIndex++;
                        scriptName = txt[i].Substring(SCRIPT_NAME.Length, txt[i].Length - SCRIPT_NAME.Length);
                    }
                    else if (txt[i].StartsWith(SCRIPT_DATA_TYPE))
                    {
                        columnIndex++;
                        scriptDataType = txt[i].Substring(SCRIPT_DATA_TYPE.Length, txt[i].Length - SCRIPT_DATA_TYPE.Length);
                    }
                    else if (String.IsNullOrEmpty(txt[i]))
                    {
                        columnIndex++;
                    }
                }
            }

            // The loop starts at the header count. With three or fewer lines the count is 0, so
            // the whole text, headers included, becomes the body.
            for (Int32 i = columnIndex== 0 ? columnIndex : columnIndex; i < txt.Length;i++ )
            {
                if (i+1 != txt.Length)
                {
                    scriptData += txt[i] + "\r\n";
                }
                else
                {
                    scriptData +=txt[i];
                }
            }
 
            script = scriptData.ToString();
            id = scriptID;
            name = scriptName;
            dataType = scriptDataType;
        }

        #endregion

        #endregion
        #region ScriptDebugHandler

        #region Constants

        /// <summary>
        /// Header prefixes shared by CreateScriptTxt when writing and TakeNewScripKey when reading.
        /// StartsWith is used for matching, so the match is case-sensitive.
        /// </summary>
        private const String SCRIPT_ID = "ScriptID:";
        private const String SCRIPT_NAME = "ScriptName:";
        private const String SCRIPT_DATA_TYPE = "DataType:";
        private const Int32 HEADER_NO = 3;

        #endregion Constants

        #region Methods

        #region Click Event

        /// <summary>
        /// Toggles the breakpoint of the statement on the clicked line. The mouse position is made
        /// relative to the breakpoint panel and then looked up as a point in the text box, so the
        /// two must share vertical coordinates. The line's first character is the starting index,
        /// and the panel is redrawn afterwards.
        /// </summary>
        public void UpdateScriptDebugInfoCDCByMouseClick(RichTextBox rxtScript, Panel pnlBreakPoint, ScriptDebugInfoCDC scriptDebugInfoCDC, bool isDebugEnable = true)
        {
            Point point = Control.MousePosition;                                
            int charIndex = rxtScript.GetCharIndexFromPosition(pnlBreakPoint.PointToClient(point));
            int rowIndex = rxtScript.GetLineFromCharIndex(charIndex);
            int startIndex = rxtScript.GetFirstCharIndexFromLine(rowIndex);

            UpdateBreakPointByCharIndex(rxtScript, startIndex, scriptDebugInfoCDC, true, isDebugEnable);
            DrawBreakPoints(rxtScript, pnlBreakPoint, scriptDebugInfoCDC, isDebugEnable);
        }

        /// <summary>
        /// Repaints the panel by clearing it with its back colour and then drawing one dot per
        /// breakpoint. Each dot sits at the vertical position of its StartColumn, is sized to the
        /// text box's line height and is centred horizontally.
        /// </summary>
        public void DrawBreakPoints(RichTextBox rxtScript, Panel pnlBreakPoint, ScriptDebugInfoCDC scriptDebugInfoCDC, bool isDebugEnable)
        {
            int left = 0;
            int size = 0;
            Point point = new Point(0, 0);
            Point point2;
            int firstIndex = rxtScript.GetCharIndexFromPosition(point);
            int firstLine = rxtScript.GetLineFromCharIndex(firstIndex);
            Point firstPoint = rxtScript.GetPositionFromCharIndex(firstIndex);
            point.Y += rxtScript.Height;
            int lastIndex = rxtScript.GetCharIndexFromPosition(point);
            int lastLine = rxtScript.GetLineFromCharIndex(lastIndex);
            Point lastPoint = rxtScript.GetPositionFromCharIndex(lastIndex);

            if (firstLine != lastLine)
                size = (lastPoint.Y - firstPoint.Y) / (lastLine - firstLine);
            else
                size = Convert.ToInt32(rxtScript.Font.Size);

            using (Graphics g = pnlBreakPoint.CreateGraphics())
            {
                using (Font drawFont = new Font(rxtScript.Font, rxtScript.Font.Style))
                {
                    using (SolidBrush drawBrush = new SolidBrush(pnlBreakPoint.BackColor))
                    {
                        g.FillRectangle(drawBrush, 0, 0, pnlBreakPoint.ClientRectangle.Width, pnlBreakPoint.ClientRectangle.Height);
                        drawBrush.Color = isDebugEnable ? DebugEnableColor : DebugDisableColor;
                        // Example: a 20-pixel panel and a size of 15 give left = 10 - 7 = 3.
                        left = pnlBreakPoint.Width / 2 - size / 2;

                        foreach (var breakPoint in scriptDebugInfoCDC.BreakPointInfoCDCList)
                        {
                            point2 = rxtScript.GetPositionFromCharIndex(breakPoint.StartColumn);
                            g.FillEllipse(drawBrush, left, point2.Y, size, size);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the statement around charIndex, end first and then begin, and keys the breakpoint
        /// by the begin column. A mouse click on a blank or // line does nothing; otherwise a click
        /// toggles the breakpoint, with a cap of 20 per script. Without a click the breakpoint is
        /// moved to the new range or added, with no cap and no highlight.
        /// </summary>
        public void UpdateBreakPointByCharIndex(RichTextBox rtxScript, int charIndex, ScriptDebugInfoCDC scriptDebugInfoCDC, bool mouseClicked = true, bool isDebugEnable = true)
        {
            int focusedBreakPointBegin = 0;
            int focusedBreakPointEnd = 0;
            BreakPointInfoCDC focusedBreakPointInfoCDC = null;
            int lineNumber = rtxScript.GetLineFromCharIndex(charIndex);

            if (!mouseClicked || (mouseClicked && IsVaildLine(rtxScript.Lines[lineNumber])))
            {
                focusedBreakPointEnd = FindEndPosition(rtxScript, charIndex);

                // isBrace comes from the FindEndPosition call just above and is reset here, so the
                // two calls must stay in this order.
                if (isBrace)
                {
                    focusedBreakPointBegin = focusedBreakPointEnd;
                    isBrace = false;
                }
                else
                {
                    focusedBreakPointBegin = FindBegginPosition(rtxScript, focusedBreakPointEnd, lineNumber);
                }
                focusedBreakPointInfoCDC = scriptDebugInfoCDC.BreakPointInfoCDCList.Find(focusedBreakPoint => focusedBreakPoint.StartColumn == focusedBreakPointBegin);

                if (mouseClicked)
                {
                    if (focusedBreakPointInfoCDC == null)
                    {
                        // The limit of 20 is checked only for breakpoints added by mouse. At the
                        // limit an error box is shown and nothing is added.
                        if (scriptDebugInfoCDC.BreakPointInfoCDCList.Count == 20)
                        {
                            DisplayBreakPointsExceedMaximunError();
                        }
                        else
                        {
                            AddBreakPoint(focusedBreakPointBegin, focusedBreakPointEnd, scriptDebugInfoCDC);
                            Color color = isDebugEnable ? DebugEnableColor : DebugDisableColor;
                            // The highlight length includes both ends, so begin 10 and end 14
                            // colour 5 characters. The text turns white on the debug colour.
                            ChangeTheColorOfSelection(focusedBreakPointBegin, focusedBreakPointEnd - focusedBreakPointBegin + 1, rtxScript, color, Color.White);
                        }
                    }
                    else
                    {
                        RemoveBreakPoint(rtxScript, focusedBreakPointInfoCDC, scriptDebugInfoCDC);
                    }

                    // Records the begin column on the singleton and moves the caret to it.
                    Instance.CurrentSelectedStartColumn = focusedBreakPointBegin;
                    rtxScript.SelectionStart = focusedBreakPointBegin;
                }
                else
                {
                    if (focusedBreakPointInfoCDC != null)
                        UpdateBreakPoint(focusedBreakPointBegin, focusedBreakPointEnd, focusedBreakPointInfoCDC);
                    else
                        AddBreakPoint(focusedBreakPointBegin, focusedBreakPointEnd, scriptDebugInfoCDC);
                }
            }
        }

        /// <summary>
        /// Clears IsBreakPoint on every debug-code entry. Then, for each breakpoint, it marks the
        /// entry at the same start column whose NextChild passes IsVaildNextChild, or failing that
        /// the first such entry with NextChild -2. Returns true if any entry was marked.
        /// </summary>
        public static bool AttachBreakPointsToDebugCode(ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            bool bBreakPointAttached = false;
            ScriptDebugCodeCDC scriptDebugCodeCDC = null;
            scriptDebugInfoCDC.ScriptDebugCodeCDCList.ForEach(item => item.IsBreakPoint = false);

            foreach (var breakPointInfoCDC in scriptDebugInfoCDC.BreakPointInfoCDCList)
            {
                scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList.Find(scriptDebugCodeItem => scriptDebugCodeItem.StartColumn == breakPointInfoCDC.StartColumn && IsVaildNextChild(scriptDebugCodeItem.NextChild));

                if (scriptDebugCodeCDC == null)
                {
                    scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FirstOrDefault(scriptDebugCodeItem => scriptDebugCodeItem.StartColumn == breakPointInfoCDC.StartColumn && scriptDebugCodeItem.NextChild == -2);
                }

                if (scriptDebugCodeCDC != null)
                {
                    bBreakPointAttached = true;
                    scriptDebugCodeCDC.IsBreakPoint = true;

                    // For NextChild -5, the later entry at the same column (the first in list
                    // order with a larger StartByte) is marked as well.
                    if (scriptDebugCodeCDC.NextChild == -5)
                    {
                        scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList.Find(scriptDebugCodeItem => scriptDebugCodeItem.StartColumn == scriptDebugCodeCDC.StartColumn && scriptDebugCodeItem.StartByte > scriptDebugCodeCDC.StartByte);
                        scriptDebugCodeCDC.IsBreakPoint = true;
                    }
                }
            }
            return bBreakPointAttached;
        }

        /// <summary>
        /// Keeps only breakpoints whose column matches some debug-code entry. The entry receives a
        /// new list, so references to the old list still hold the removed items.
        /// </summary>
        public static void RemoveInvaildBreakpoints(ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            List<BreakPointInfoCDC> breakPointInfoCDCList = new List<BreakPointInfoCDC>();

            foreach (var breakPointInfoCDC in scriptDebugInfoCDC.BreakPointInfoCDCList)
            {
                if (scriptDebugInfoCDC.ScriptDebugCodeCDCList.FindIndex(item => item.StartColumn == breakPointInfoCDC.StartColumn) != -1)
                {
                    breakPointInfoCDCList.Add(breakPointInfoCDC);
                }
            }
            scriptDebugInfoCDC.BreakPointInfoCDCList = breakPointInfoCDCList;
        }

        #endregion Click Event

        #region Events 

        /// <summary>
        /// A line can take a breakpoint when, after leading tabs and spaces, it is not empty and
        /// does not start with //. For example, "\t// x" is rejected and "  a = 1;" is accepted.
        /// </summary>
        private bool IsVaildLine(string script)
        {
            bool isVaild = true;
            int position = SkipEmptyCharacter(script, 0);

            if (position == script.Length)
            {
                isVaild = false;
            }
            else
            {
                isVaild = !IsCommentLine(script, position);
            }
            return isVaild;
        }

        /// <summary>
        /// Needs two characters from position onward, so a single trailing '/' is not treated as a
        /// comment.
        /// </summary>
        private bool IsCommentLine(string script, int position)
        {
            const string format = "{0}{1}";
            bool isComment = false;

            if (position + 1 < script.Length && String.Format(format, script[position], script[position + 1]) == "//")
            {
                isComment = true;
            }
            return isComment;
        }

        /// <summary>
        /// Returns the index of the first character that is neither a tab nor a space, or the
        /// string length when there is none.
        /// </summary>
        private int SkipEmptyCharacter(string script, int position)
        {
            for (; position < script.Length; position++)
            {
                if (script[position] != '\t' && script[position] != ' ')
                    break;
            }
            return position;
        }

        #endregion Events

        #region Serialize

        /// <summary>
        /// Packs the breakpoints of debug-enabled scripts into one block: 16 four-byte script IDs,
        /// a '|' byte, then 20 four-byte StartByte values per ID slot in the same order. Unused IDs
        /// and slots are filled with -1. With at most 16 scripts and 20 breakpoints each, the block
        /// is 64 + 1 + 1280 = 1345 bytes, in BitConverter's machine byte order.
        /// </summary>
        public byte[] GetScriptDebugList()
        {

                int count = 0;
                List<byte> byteList = new List<byte>();
                List<byte> tmpByteList = new List<byte>();

                foreach (var scriptDebugInfoCDC in Instance.ScriptDebugInfoDictionary.ToList().FindAll(item => item.Value.IsDebugEnabled))
                {
                    // Refreshes IsBreakPoint on the stored debug code, so this call changes the
                    // entries as well as reading them.
                    AttachBreakPointsToDebugCode(scriptDebugInfoCDC.Value);

                    if (scriptDebugInfoCDC.Value.IsDebugEnabled)
                    {
                        count = 0;
                        byteList.AddRange(BitConverter.GetBytes(scriptDebugInfoCDC.Value.ScriptID));

                        foreach (var scriptDebugCode in scriptDebugInfoCDC.Value.ScriptDebugCodeCDCList.FindAll(scriptDebugCode => scriptDebugCode.IsBreakPoint).ToList())
                        {
                            tmpByteList.AddRange(BitConverter.GetBytes(scriptDebugCode.StartByte));
                            count++;
                        }

                        // Example: script 7 with breakpoints at bytes 12 and 40 adds ID 7 to the
                        // first part, and 12, 40 and eighteen -1 values to the second.
                        while (count < 20)
                        {
                            tmpByteList.AddRange(BitConverter.GetBytes(-1));
                            count++;
                        }
                    }
                }

                // Pads the ID part to 16 entries. Each padding ID brings its own 20 -1 slots so
                // the two parts stay aligned. With more than 16 enabled scripts no padding is
                // added and the block grows.
                while ((byteList.Count / 4) < 16)
                {
                    byteList.AddRange(BitConverter.GetBytes(-1));

                    for (int i = 0; i < 20; i++)
                        tmpByteList.AddRange(BitConverter.GetBytes(-1));
                }

                byteList.Add((byte)'|');
                byteList.AddRange(tmpByteList);
                return byteList.ToArray();
       
        }

        /// <summary>
        /// Same layout when nothing is debugged: 16 int.MinValue values, a '|' byte, then 16 more
        /// int.MinValue values, 129 bytes in all.
        /// </summary>
        public byte[] GetNonScriptDebugStartList()
        {
            int size = 64;
            List<byte> byteList = new List<byte>();
            List<byte> tmpByteList = new List<byte>();

            while (byteList.Count < size)
            {
                byteList.AddRange(BitConverter.GetBytes(int.MinValue));
                tmpByteList.AddRange(BitConverter.GetBytes(int.MinValue));
            }
            byteList.Add((byte)'|');
            byteList.AddRange(tmpByteList);
            return byteList.ToArray();
        }

        private void DisplayBreakPointsExceedMaximunError()
        {
            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_BREAKPOINTS_EXCEED_MAXIMUN_50"),
               "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Serialize
        #endregion Methods

        #region FindEndPos

        /// <summary>
        /// Lexes the text from startIndex and stops at the first ending token (58, 59, -50 or -51),
        /// taking the lexer's current index as the end. If token 0 arrives first, the end is the
        /// last character index. For -50 and -51 the end is pulled back over blanks and any
        /// trailing // comment, unless the first non-blank character from startIndex sits at that
        /// index, in which case isBrace is set.
        /// </summary>
        public int FindEndPosition(RichTextBox originalRichScript, int startIndex)
        {
            int token = -1;
            int endIndex = -1;
            string originalScript = originalRichScript.Text;
            RichTextBox richScript = new RichTextBox();
            richScript.Text = originalRichScript.Text;
            CLexAnalyzer cLexAnalyzer = new CLexAnalyzer(ref originalScript);
            cLexAnalyzer.textScript = richScript;
            cLexAnalyzer.SetCurrentIndex(startIndex);
            // The lexer validates device addresses while tokenising, so it gets the instance's
            // validator, which accepts every address when CompileWithoutError is set.
            cLexAnalyzer.delegateValidateDeviceAddress += new CStringTokenizer.DelegateValidateDeviceAddress(Instance.ValidateDeviceAddress);

            do
            {

                token = cLexAnalyzer.NextToken();

                switch (token)
                {
                    case 58:
                        {
                            endIndex = cLexAnalyzer.GetCurrentIndex();
                            break;
                        }
                    case 59:
                        {
                            endIndex = cLexAnalyzer.GetCurrentIndex();
                            break;
                        }
                    case -51:
                    case -50:
                        {
                            endIndex = cLexAnalyzer.GetCurrentIndex();
                            // When code precedes the token, the search starts at endIndex - 1.
                            // Trailing blanks and a // comment are skipped so the end lands on the
                            // last code character.
                            if (SkipTheInvaildCharacterFromBegin(originalRichScript.Text, startIndex) != endIndex)
                            {
                                endIndex = SkipTheInvaildCharacterFromEnd(originalScript, startIndex, endIndex - 1);
                                endIndex = GetTheLastPosition(originalScript, startIndex, endIndex);
                            }
                            else
                            {
                                isBrace = true;
                            }
                           
                            break;
                        }

                }
            } while (token != 0 && endIndex == -1);
            if (endIndex == -1)
            {
                endIndex = originalRichScript.Text.Length-1;
            }

            richScript.Dispose();
            return endIndex;
        }

        /// <summary>
        /// Walks left over tabs, spaces and \n, stopping at leftPosition - 1 at the lowest. For
        /// example, "a;  \n" searched from index 4 returns 1.
        /// </summary>
        private int SkipTheInvaildCharacterFromEnd(string script, int leftPosition, int rightPosition)
        {
            for (; rightPosition >= leftPosition; rightPosition--)
            {
                if (script[rightPosition] != '\t' && script[rightPosition] != ' ' && script[rightPosition] != '\n')
                    break;
            }
            return rightPosition;
        }

        /// <summary>
        /// Works on a copy of the text. Scanning right to left, each // found is blanked up to its
        /// line break; then the trailing blanks from the original right bound are skipped on that
        /// copy. Example: "x = 1 // c" with bounds 0 and 9 blanks indexes 6 to 9 and returns 4, the
        /// '1'.
        /// </summary>
        private int GetTheLastPosition(string script, int leftPosition, int rightPosition)
        {
            int tmpRightPosition = rightPosition;
            StringBuilder sb = new StringBuilder(script);

            while (rightPosition > leftPosition)
            {

                if (sb[rightPosition].Equals('/') && rightPosition - 1 > leftPosition)
                {
                    if (sb[rightPosition - 1].Equals('/'))
                    {
                        int tmpPosition = rightPosition - 1;

                        while (sb[tmpPosition] != '\n')
                        {
                            sb[tmpPosition] = ' ';

                            if (++tmpPosition == sb.Length)
                                break;
                        }
                        rightPosition = SkipTheInvaildCharacterFromEnd(sb.ToString(), leftPosition, rightPosition - 2) - 2;
                        continue;
                    }
                }
                rightPosition--;
            }
            return SkipTheInvaildCharacterFromEnd(sb.ToString(), leftPosition, tmpRightPosition);
        }

        #endregion FindEndPos

        #region FindBeginPos

        /// <summary>
        /// Finds the last ending token before endPosition, working on text cut at endPosition.
        /// Starting at rowIndex, each line is lexed from its start, and the position after the last
        /// ending token is kept. If a line has none, the text is cut at that line's start and the
        /// line above is tried; if no line has one, the start is 0. Leading blanks and whole //
        /// comment lines are then skipped.
        /// </summary>
        public int FindBegginPosition(RichTextBox originalRichScript, int endPosition, int rowIndex)
        {
            int rowStartIndex = 0;
            CLexAnalyzer cLexAnalyzer = null;
            int token = -1;
            int startIndex = -1;
            RichTextBox richScript = new RichTextBox();
            string script = originalRichScript.Text.Substring(0, endPosition);
            richScript.Text = script;

            for (int lineIndex = rowIndex; lineIndex >= 0; lineIndex--)
            {
                script = richScript.Text;
                rowStartIndex = originalRichScript.GetFirstCharIndexFromLine(lineIndex);
                cLexAnalyzer = new CLexAnalyzer(ref script);
                cLexAnalyzer.textScript = richScript;
                cLexAnalyzer.SetCurrentIndex(rowStartIndex);
                cLexAnalyzer.delegateValidateDeviceAddress += new CStringTokenizer.DelegateValidateDeviceAddress(Instance.ValidateDeviceAddress);

                do
                {
                    token = cLexAnalyzer.NextToken();
                    switch (token)
                    {
                        case -51:
                        case -50:
                        case 58:
                        case 59:
                            // Overwritten for each such token until token 0, so the last one in
                            // the scanned stretch wins.
                            startIndex = cLexAnalyzer.GetCurrentIndex() + 1;
                            break;
                    }

                } while (token != 0);
                if (startIndex != -1)
                {
                    break;
                }
                else
                {
                    // When the line start lies past the cut text, one character is trimmed instead
                    // of cutting at the line start.
                    if (rowStartIndex > richScript.Text.Length)
                    {
                        richScript.Text = richScript.Text.Substring(0, richScript.Text.Length - 1);
                    }
                    else
                    {
                        richScript.Text = richScript.Text.Substring(0, rowStartIndex);
                    }
                }
            }
            if (startIndex == -1)
            {
                startIndex = 0;
            }
            richScript.Dispose();
            startIndex = SkipTheInvaildCharacterFromBegin(originalRichScript.Text, startIndex);
            startIndex = GetTheBeginPosition(originalRichScript.Text, endPosition, startIndex);
            return startIndex;
        }

        /// <summary>
        /// Forward counterpart of SkipTheInvaildCharacterFromEnd; returns the script length when
        /// only tabs, spaces and \n remain.
        /// </summary>
        private int SkipTheInvaildCharacterFromBegin(string script, int position)
        {
            for (; position < script.Length; position++)
            {
                if (script[position] != '\t' && script[position] != ' ' && script[position] != '\n')
                    break;
            }
            return position;
        }

        /// <summary>
        /// Moves right from leftPosition over tabs, spaces, \n and whole // comments (each skipped
        /// through its line break) and returns the index of the first code character. Example: "
        /// // c\n  x" from 0 returns 9.
        /// </summary>
        private int GetTheBeginPosition(string script, int rightPosition, int leftPosition)
        {
            int tmpPosition = leftPosition;

            while (leftPosition < rightPosition)
            {
                if (script[leftPosition].Equals('/') && leftPosition + 1 > leftPosition)
                {
                    if (script[leftPosition + 1].Equals('/'))
                    {
                        leftPosition += 2;
                        while (script[leftPosition] != '\n')
                            leftPosition++;

                        tmpPosition = leftPosition = leftPosition + 1;
                        continue;
                    }
                }
                if (script[leftPosition] != '\t' && script[leftPosition] != ' ' && script[leftPosition] != '\n')
                {
                   
                    break;
                }
                tmpPosition = leftPosition+1;
                leftPosition++;
            }
            return tmpPosition;
        }

        #endregion FindBeginPos

        #region Update

        /// <summary>
        /// The length counts both ends, as in AddBreakPoint.
        /// </summary>
        private void UpdateBreakPoint(int selectionBegin, int selectionEnd, BreakPointInfoCDC breakPointInfo)
        {
            breakPointInfo.StartColumn = selectionBegin;
            breakPointInfo.Length = selectionEnd - selectionBegin + 1;
        }

        /// <summary>
        /// New breakpoints are appended unsorted; WriteBPFile sorts them and removes duplicates
        /// when saving.
        /// </summary>
        private void AddBreakPoint(int selectionStart, int selectionEnd, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            BreakPointInfoCDC breakPointInfoCDC = new BreakPointInfoCDC();
            breakPointInfoCDC.StartColumn = selectionStart;
            breakPointInfoCDC.Length = selectionEnd - selectionStart + 1;
            scriptDebugInfoCDC.BreakPointInfoCDCList.Add(breakPointInfoCDC);
        }

        /// <summary>
        /// Colours a range by selecting it, then sets SelectionLength to 0 so no selection stays
        /// visible. The caret is left at selectionStart.
        /// </summary>
        public void ChangeTheColorOfSelection(int selectionStart, int selectionLength, RichTextBox txtScript, Color selectionBackColor, Color selectionColor)
        {
            txtScript.SelectionStart = selectionStart;
            txtScript.SelectionLength = selectionLength;
            txtScript.SelectionBackColor = selectionBackColor;
            txtScript.SelectionColor = selectionColor;
            txtScript.SelectionLength = 0;
        }

        /// <summary>
        /// Restores the text colours of the breakpoint's lines, using a temporary
        /// ScriptDebugCodeCDC that only carries the column range. It then clears IsBreakPoint on
        /// the first debug-code entry in list order whose start is at or before the breakpoint, and
        /// removes the breakpoint from the list.
        /// </summary>
        private void RemoveBreakPoint(RichTextBox rxtScript, BreakPointInfoCDC breakPointInfoCDC, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = new ScriptDebugCodeCDC();
            scriptDebugCodeCDC.StartColumn = breakPointInfoCDC.StartColumn;
            scriptDebugCodeCDC.EndColumn = breakPointInfoCDC.StartColumn + breakPointInfoCDC.Length;
            ResetOriginalColor(scriptDebugCodeCDC, rxtScript);

            if (scriptDebugInfoCDC.ScriptDebugCodeCDCList != null &&
                scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count > 0)
            {
                scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FirstOrDefault(scriptDebugCode => scriptDebugCode.StartColumn <= breakPointInfoCDC.StartColumn);
                scriptDebugCodeCDC.IsBreakPoint = false;
            }
            scriptDebugInfoCDC.BreakPointInfoCDCList.Remove(breakPointInfoCDC);
        }

        /// <summary>
        /// Reformats every whole line, from the one holding StartColumn to the one holding
        /// EndColumn, through ScriptHelper, then collapses the selection.
        /// </summary>
        public void ResetOriginalColor(ScriptDebugCodeCDC scriptDebugCodeCDC, RichTextBox rxtScript)
        {
            int startIndex = 0;
            int length = 0;
            int stratLineNumber = rxtScript.GetLineFromCharIndex(scriptDebugCodeCDC.StartColumn);
            int endLineNumber = rxtScript.GetLineFromCharIndex(scriptDebugCodeCDC.EndColumn);


            for (int i = stratLineNumber; i <= endLineNumber; i++)
            {
                startIndex = rxtScript.GetFirstCharIndexFromLine(i);
                length = rxtScript.Lines[i].Length;

                ScriptHelper.Default.RestFont(startIndex, length, rxtScript, false);
                ScriptHelper.Default.FormatAllScriptText(startIndex, length, false, ScriptHelper.Default.SetFontFamily(), rxtScript, false);
            }
            rxtScript.SelectionLength = 0;
        }

        #endregion Update

        #region Used for ScriptDebug

        public DataSet ScriptInstructions
        {
            get { return scriptInstructionDataSet; }
            set { scriptInstructionDataSet = value; }
        }

        /// <summary>
        /// Reading this property creates the folder when it does not exist, so every .BP load,
        /// write or delete makes sure of the folder first.
        /// </summary>
        public string SaveBPFilePath
        {
            get
            {
                if (Directory.Exists(saveBPFilePath))
                {
                    return saveBPFilePath;
                }
                else
                {
                    Directory.CreateDirectory(saveBPFilePath);
                    return saveBPFilePath;
                }
            }
            set
            {
                saveBPFilePath = value;
            }
        }

        public String ReceiveDebugPipeName
        {
            get
            {
                return receiveScriptDebugPipeName;
            }
            set
            {
                receiveScriptDebugPipeName = value;
            }
        }

        public String SendScriptDebugPipeName
        {
            get
            {
                return sendScriptDebugPipeName;
            }
            set
            {
                sendScriptDebugPipeName = value;
            }
        }

        public Dictionary<int, ScriptDebugInfoCDC> ScriptDebugInfoDictionary
        {
            get { return scriptDebugInfoDictionary; }
            set { scriptDebugInfoDictionary = value; }
        }

        public bool IsSimulateReload
        {
            get { return isSimulateReload; }
            set { isSimulateReload = value; }
        }

        /// <summary>
        /// Looked up from the resource manager on each access rather than cached.
        /// </summary>
        public static string DebugEnable
        {
            get { return XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_ENABLE_50"); }
        }

        public static string DebugDisable
        {
            get { return XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_DISABLE_50"); }
        }

        #region Set

        /// <summary>
        /// Reuses the script's existing entry or starts a new one, marks it modified when the
        /// stored text differs from the script's current text, then refreshes it. The flag stays
        /// set until GetScriptDebugInfoCDCXML reports it.
        /// </summary>
        public void SetOneScriptToDebugCDC(IScript txtScript, List<ScriptDebugCodeCDC> scriptDebugCodeList = null, List<UsedDeviceInfo> usedDevicesInfo = null)
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC = null;

            if (scriptDebugInfoDictionary.ContainsKey(txtScript.ScriptId))
            {
                scriptDebugInfoCDC = scriptDebugInfoDictionary[txtScript.ScriptId];
            }
            else
            {
                scriptDebugInfoCDC = new ScriptDebugInfoCDC();
                scriptDebugInfoCDC.ScriptID = txtScript.ScriptId;
            }

            if (scriptDebugInfoCDC.ScriptData != txtScript.ScriptData)
            {
                scriptDebugInfoCDC.IsModified = true;
            }

            UpdateScriptDebugInfoDict(txtScript, scriptDebugInfoCDC, scriptDebugCodeList, usedDevicesInfo);
        }

        public void DeleteOneScriptFromDebugCDC(int scriptID)
        {
            scriptDebugInfoDictionary.Remove(scriptID);
        }

        /// <summary>
        /// Copies ID, name, text and data type into the entry. The debug code comes from the
        /// argument or from the last compile, and the used devices from the argument or from the
        /// static compile list. The entry is then stored under the script ID, replacing any old
        /// one.
        /// </summary>
        public void UpdateScriptDebugInfoDict(IScript script, ScriptDebugInfoCDC scriptDebugInfoCDC = null, List<ScriptDebugCodeCDC> tmpScriptDebugCodeList = null, List<UsedDeviceInfo> tmpUsedDevicesInfo = null)
        {
            if (scriptDebugInfoCDC == null)
            {
                scriptDebugInfoCDC = new ScriptDebugInfoCDC();
            }
            scriptDebugInfoCDC.ScriptID = script.ScriptId;
            scriptDebugInfoCDC.ScriptName = script.ScriptName;
            scriptDebugInfoCDC.ScriptData = script.ScriptData;
            scriptDebugInfoCDC.ScriptDataType = script.ScriptDataType;
            if (tmpScriptDebugCodeList != null)
            {
                scriptDebugInfoCDC.ScriptDebugCodeCDCList = tmpScriptDebugCodeList;
            }
            else
            {
                scriptDebugInfoCDC.ScriptDebugCodeCDCList = this.scriptDebugCodeList;
            }
            if (tmpUsedDevicesInfo != null)
            {
                // Duplicates by device name are dropped, keeping the first, and the rest are
                // sorted by name; for example D2, D0, D2 become D0, D2.
                scriptDebugInfoCDC.UsedDevicesInfoList = tmpUsedDevicesInfo.Where((item, compareItem) => tmpUsedDevicesInfo.FindIndex(findItem => findItem.m_sDeviceName == item.m_sDeviceName) == compareItem)
                                                                                            .OrderBy(deviceInfo => deviceInfo.m_sDeviceName).ToList();
            }
            else
            {
                scriptDebugInfoCDC.UsedDevicesInfoList = CCode.m_dwArrUsedDevicesInfo.Where((item, compareItem) => CCode.m_dwArrUsedDevicesInfo.FindIndex(findItem => findItem.m_sDeviceName == item.m_sDeviceName) == compareItem)
                                                                   .OrderBy(deviceInfo => deviceInfo.m_sDeviceName).ToList();
            }

            if (scriptDebugInfoDictionary.ContainsKey(script.ScriptId))
            {
                scriptDebugInfoDictionary[script.ScriptId] = scriptDebugInfoCDC;
            }
            else
            {
                scriptDebugInfoDictionary.Add(script.ScriptId, scriptDebugInfoCDC);
            }
        }

        #endregion Set

        #region Get


        /// <summary>
        /// Reads Script#####.BP from SaveBPFilePath, with the ID left-padded with zeros to five
        /// digits, so "42" gives Script00042.BP. The debug flag is always taken from the file.
        /// Without a file, only the ID is set.
        /// </summary>
        public ScriptDebugInfoCDC LoadBPFile(string scriptID, ScriptDebugInfoCDC scriptDebugInfoCDC = null)
        {
            BreakPointInfoCDC breakPoint = null;

            if (scriptDebugInfoCDC == null)
            {
                scriptDebugInfoCDC = new ScriptDebugInfoCDC();
            }
            else
            {
                // Clearing first means a passed-in entry ends up with either the file's
                // breakpoints or none, never a mix.
                scriptDebugInfoCDC.BreakPointInfoCDCList.Clear();
            }

            string saveBPFile = Instance.SaveBPFilePath;
            String debugFileName = saveBPFile + Path.DirectorySeparatorChar + String.Format("Script{0}.BP", scriptID.PadLeft(5, '0'));

            if (File.Exists(debugFileName))
            {
                XElement xml = XDocument.Load(debugFileName).Root;
                XElement isNew = xml.Element("DebugEnable");

                scriptDebugInfoCDC.ScriptID = Convert.ToInt32(scriptID);
                scriptDebugInfoCDC.IsDebugEnabled = isNew.Value == "1";

                IEnumerable<XElement> xBreakPointElements = xml.Elements("BreakPoint");

                if (!scriptDebugInfoCDC.IsModified)
                {
                    foreach (var xBreakPointElement in xBreakPointElements)
                    {
                        breakPoint = new BreakPointInfoCDC();

                        foreach (var xBreakPoint in xBreakPointElement.Elements())
                        {
                            if (xBreakPoint.Name == "Start")
                            {
                                // Only Start is read, so loaded breakpoints keep the default
                                // Length.
                                breakPoint.StartColumn = Convert.ToInt32(xBreakPoint.Value);
                            }
                        }
                        scriptDebugInfoCDC.BreakPointInfoCDCList.Add(breakPoint);
                    }
                }
                else
                {
                    // For a modified entry, the saved breakpoints are discarded: the flag just
                    // read is written back with the now-empty list.
                    WriteBPFile(scriptDebugInfoCDC);
                }
            }
            else
            {
                scriptDebugInfoCDC.ScriptID = Convert.ToInt32(scriptID);
            }
            return scriptDebugInfoCDC;
        }

        #endregion Get

        #region IO

        #region Write

        /// <summary>
        /// Saves the flag as 0 or 1, plus one Start per breakpoint. Before writing, the entry's own
        /// breakpoint list is replaced by a copy with duplicate columns removed (the first is kept)
        /// in ascending order, so this call also changes the in-memory state.
        /// </summary>
        public void WriteBPFile(ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            StringBuilder sbBreakPoint = new StringBuilder();
            string saveBPFile = Instance.SaveBPFilePath;
            string debugFileName = saveBPFile + Path.DirectorySeparatorChar + String.Format("Script{0}.BP", scriptDebugInfoCDC.ScriptID.ToString().PadLeft(5, '0'));

            sbBreakPoint.Append(String.Format("<DebugEnable>{0}</DebugEnable>", Convert.ToInt32(scriptDebugInfoCDC.IsDebugEnabled)));
            scriptDebugInfoCDC.BreakPointInfoCDCList = scriptDebugInfoCDC.BreakPointInfoCDCList.Where((item, compareItem) => scriptDebugInfoCDC.BreakPointInfoCDCList.FindIndex(findItem => findItem.StartColumn == item.StartColumn) == compareItem)
                                                                                        .OrderBy(orderByItem => orderByItem.StartColumn).ToList();

            foreach (var breakPointInfoCDC in scriptDebugInfoCDC.BreakPointInfoCDCList)
            {
                sbBreakPoint.Append(String.Format("<BreakPoint><Start>{0}</Start></BreakPoint>", breakPointInfoCDC.StartColumn));
            }

            var doc = new XmlDocument();
            doc.LoadXml(String.Format("<DebugSettings>{0}</DebugSettings>", sbBreakPoint.ToString()));

            using (XmlTextWriter xOut = new XmlTextWriter(debugFileName, null))
            {
                xOut.Formatting = Formatting.Indented;
                doc.Save(xOut);
            }
        }

        #endregion Write

        #region Delete

        /// <summary>
        /// Uses the same file naming as LoadBPFile; a missing file is ignored.
        /// </summary>
        public void DeleteBPFile(int scriptID)
        {
            string saveBPFile = Instance.SaveBPFilePath;
            string debugFileName = saveBPFile + Path.DirectorySeparatorChar + String.Format("Script{0}.BP", scriptID.ToString().PadLeft(5, '0'));

            if (File.Exists(debugFileName))
            {
                File.Delete(debugFileName);
            }
        }

        #endregion Delete

        #region XML

        /// <summary>
        /// Builds the ScriptList XML that InitScriptDebugInfoCDCDic reads back. There is one Script
        /// element per entry whose script is in use. Each reported entry is marked modified if its
        /// text changed, sends that flag, and then has it cleared, so a change is reported only
        /// once.
        /// </summary>
        public string GetScriptDebugInfoCDCXML(SortedList<int, IScript> scriptListWNV)
        {
            StringBuilder sbScriptDebugInfoCDCXML = new StringBuilder();

            sbScriptDebugInfoCDCXML.Append("<ScriptList>");

            foreach (var scriptDebugInfoDictionary in Instance.ScriptDebugInfoDictionary)
            {
                // Every dictionary ID must be present in scriptListWNV; otherwise the indexer
                // throws KeyNotFoundException.
                IScript script = scriptListWNV[scriptDebugInfoDictionary.Value.ScriptID];

                // Scripts with NoOfTimesUsed of zero are left out and keep their modified flag.
                if (script.NoOfTimesUsed > 0)
                {
                    if (!scriptDebugInfoDictionary.Value.IsModified && scriptDebugInfoDictionary.Value.ScriptData != script.ScriptData)
                    {
                        scriptDebugInfoDictionary.Value.IsModified = true;
                    }
                    sbScriptDebugInfoCDCXML.Append("<Script>");
                    sbScriptDebugInfoCDCXML.Append(String.Format("<ScriptID>{0}</ScriptID>", scriptDebugInfoDictionary.Value.ScriptID));
                    sbScriptDebugInfoCDCXML.Append(String.Format("<ScriptDataType>{0}</ScriptDataType>", scriptDebugInfoDictionary.Value.ScriptDataType));
                    sbScriptDebugInfoCDCXML.Append(String.Format("<IsModified>{0}</IsModified>", Convert.ToInt32(scriptDebugInfoDictionary.Value.IsModified)));

                    AppendScriptDebugCode(sbScriptDebugInfoCDCXML, scriptDebugInfoDictionary.Value);
                    AppendUsedDevicesInfo(sbScriptDebugInfoCDCXML, scriptDebugInfoDictionary.Value);

                    sbScriptDebugInfoCDCXML.Append("</Script>");
                    scriptDebugInfoDictionary.Value.IsModified = false;
                }
            }
            sbScriptDebugInfoCDCXML.Append("</ScriptList>");

            return sbScriptDebugInfoCDCXML.ToString();
        }

        /// <summary>
        /// Shifts columns to match the display text. Each entry's delta is the display length of
        /// Code minus the length of CompileCode. StartColumn moves by the sum of earlier deltas,
        /// and EndColumn also by its own delta. Example: deltas +4 and +2 with columns 0–10 and
        /// 12–20 give 0–14 and 16–26.
        /// </summary>
        private void AppendScriptDebugCode(StringBuilder sbScriptDebugInfoCDCXML, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            int stringLengthDelta = 0;
            int tagLengthDelta = 0;

            foreach (var scriptDebugCode in scriptDebugInfoCDC.ScriptDebugCodeCDCList)
            {
                var cdcLength = scriptDebugCode.CompileCode.Length;
                tagLengthDelta = this.ConvertDeviceAddressToTagName(scriptDebugCode.Code).Length - cdcLength;

                sbScriptDebugInfoCDCXML.Append("<Code>");
                sbScriptDebugInfoCDCXML.Append(String.Format("<LineNumber>{0}</LineNumber>", scriptDebugCode.LineNumber));
                sbScriptDebugInfoCDCXML.Append(String.Format("<StartByte>{0}</StartByte>", scriptDebugCode.StartByte));

                sbScriptDebugInfoCDCXML.Append(String.Format("<EndByte>{0}</EndByte>", scriptDebugCode.EndByte));
                sbScriptDebugInfoCDCXML.Append(String.Format("<ByteLength>{0}</ByteLength>", scriptDebugCode.ByteLength));
                sbScriptDebugInfoCDCXML.Append(String.Format("<TheLastStepLength>{0}</TheLastStepLength>", scriptDebugCode.TheLastStepLength));

                sbScriptDebugInfoCDCXML.Append(String.Format("<StartColumn>{0}</StartColumn>", scriptDebugCode.StartColumn + stringLengthDelta));
                sbScriptDebugInfoCDCXML.Append(String.Format("<EndColumn>{0}</EndColumn>", scriptDebugCode.EndColumn + stringLengthDelta + tagLengthDelta));
                // NextChild is written under the name NextLineNumber, which
                // GetScriptDebugCodeCDCByXML maps back.
                sbScriptDebugInfoCDCXML.Append(String.Format("<NextLineNumber>{0}</NextLineNumber>", scriptDebugCode.NextChild));
      
                sbScriptDebugInfoCDCXML.Append("</Code>");
                stringLengthDelta += tagLengthDelta;
            }
        }

        private void AppendUsedDevicesInfo(StringBuilder sbScriptDebugInfoCDCXML, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            foreach (var item in scriptDebugInfoCDC.UsedDevicesInfoList)
            {
                sbScriptDebugInfoCDCXML.Append("<UsedDevice>");
                sbScriptDebugInfoCDCXML.Append(String.Format("<InternalDeviceID>{0}</InternalDeviceID>", item.m_dwInternalDeviceID));
                sbScriptDebugInfoCDCXML.Append(String.Format("<DeviceName>{0}</DeviceName>", item.m_sDeviceName));
                sbScriptDebugInfoCDCXML.Append(String.Format("<ReadOrWriteDevice>{0}</ReadOrWriteDevice>", item.m_bReadOrWriteDevice));
                sbScriptDebugInfoCDCXML.Append(String.Format("<DeviceCount>{0}</DeviceCount>", item.m_uiDeviceCount));
                sbScriptDebugInfoCDCXML.Append("</UsedDevice>");
            }
        }

        #endregion XML

        #endregion IO

        #region Convert

        /// <summary>
        /// Rebuilds the dictionary from the XML. Name and text come from simulatorScriptList by ID,
        /// with the text stored in display form. The .BP file is loaded and its columns are
        /// remapped from the simulator text to the display text; LoadBPFile must run before
        /// SetBreakPointToTagFormat, because the remap reads the breakpoints it loads. A repeated
        /// ScriptID makes Dictionary.Add throw.
        /// </summary>
        public void InitScriptDebugInfoCDCDic(string scriptDebugInfoCDCXML, SortedList<int, SimulatorScript> simulatorScriptList)
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC = null;
            // Assigned before parsing, so a parse failure leaves the dictionary empty or partly
            // filled.
            scriptDebugInfoDictionary = new Dictionary<int, ScriptDebugInfoCDC>();

            using (StringReader sr = new StringReader(scriptDebugInfoCDCXML))
            {
                using (XmlReader xr = XmlReader.Create(sr))
                {
                    XElement xmlRoot = XDocument.Load(xr).Root;
                    IEnumerable<XElement> xmlScriptElements = xmlRoot.Elements("Script");

                    foreach (var xmlScriptElement in xmlScriptElements)
                    {
                        scriptDebugInfoCDC = new ScriptDebugInfoCDC();

                        XElement xScript = xmlScriptElement.Element("ScriptID");
                        scriptDebugInfoCDC.ScriptID = Convert.ToInt32(xScript.Value);
                        // simulatorScriptList must contain every ScriptID in the XML; otherwise
                        // the indexer throws.
                        scriptDebugInfoCDC.ScriptName = simulatorScriptList[scriptDebugInfoCDC.ScriptID].ScriptName;

                        XElement xScriptDataType = xmlScriptElement.Element("ScriptDataType");
                        scriptDebugInfoCDC.ScriptDataType = xScriptDataType.Value.ToString();

                        XElement xIsModified = xmlScriptElement.Element("IsModified");
                        scriptDebugInfoCDC.IsModified = xIsModified.Value == "1";

                        IEnumerable<XElement> xmlCodeElements = xmlScriptElement.Elements("Code");
                        scriptDebugInfoCDC.ScriptDebugCodeCDCList = GetScriptDebugCodeCDCByXML(xmlCodeElements);

                        IEnumerable<XElement> xmlUsedDeviceElements = xmlScriptElement.Elements("UsedDevice");
                        scriptDebugInfoCDC.UsedDevicesInfoList = GetUsedDevicesInfoListByXML(xmlUsedDeviceElements);

                        scriptDebugInfoCDC.ScriptData = ConvertDeviceAddressToTagName(simulatorScriptList[scriptDebugInfoCDC.ScriptID].ScriptData);
                        LoadBPFile(scriptDebugInfoCDC.ScriptID.ToString(), scriptDebugInfoCDC);
                        SetBreakPointToTagFormat(simulatorScriptList[scriptDebugInfoCDC.ScriptID].ScriptData, scriptDebugInfoCDC);
                        scriptDebugInfoDictionary.Add(scriptDebugInfoCDC.ScriptID, scriptDebugInfoCDC);
                    }
                }
            }
        }

        /// <summary>
        /// Unknown child elements are ignored, and missing ones keep their defaults. Non-numeric
        /// values make Convert.ToInt32 throw.
        /// </summary>
        private List<ScriptDebugCodeCDC> GetScriptDebugCodeCDCByXML(IEnumerable<XElement> codeElements)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = null;
            List<ScriptDebugCodeCDC> scriptDebugCodeCDCList = new List<ScriptDebugCodeCDC>();

            foreach (var xmlcodeElement in codeElements)
            {
                scriptDebugCodeCDC = new ScriptDebugCodeCDC();

                foreach (var xCode in xmlcodeElement.Elements())
                {
                    switch (xCode.Name.ToString())
                    {
                        case "LineNumber":
                            scriptDebugCodeCDC.LineNumber = Convert.ToInt32(xCode.Value);
                            break;

                        case "StartByte":
                            scriptDebugCodeCDC.StartByte = Convert.ToInt32(xCode.Value);
                            break;

                        case "EndByte":
                            scriptDebugCodeCDC.EndByte = Convert.ToInt32(xCode.Value);
                            break;

                        case "ByteLength":
                            scriptDebugCodeCDC.ByteLength = Convert.ToInt32(xCode.Value);
                            break;

                        case "TheLastStepLength":
                            scriptDebugCodeCDC.TheLastStepLength = Convert.ToInt32(xCode.Value);
                            break;

                        case "StartColumn":
                            scriptDebugCodeCDC.StartColumn = Convert.ToInt32(xCode.Value);
                            break;

                        case "EndColumn":
                            scriptDebugCodeCDC.EndColumn = Convert.ToInt32(xCode.Value);
                            break;

                        case "NextLineNumber":
                            scriptDebugCodeCDC.NextChild = Convert.ToInt32(xCode.Value);
                            break;
                    }
                }
                scriptDebugCodeCDCList.Add(scriptDebugCodeCDC);
            }
            return scriptDebugCodeCDCList;
        }

        /// <summary>
        /// Follows the same rules as GetScriptDebugCodeCDCByXML; DeviceCount is parsed as unsigned,
        /// so a negative value throws.
        /// </summary>
        private List<UsedDeviceInfo> GetUsedDevicesInfoListByXML(IEnumerable<XElement> usedDeviceElements)
        {
            UsedDeviceInfo usedDeviceInfo = null;
            List<UsedDeviceInfo> usedDevicesInfoList = new List<UsedDeviceInfo>();

            foreach (var xmlUsedDeviceElement in usedDeviceElements)
            {
                usedDeviceInfo = new UsedDeviceInfo();

                foreach (var xUsedDevice in xmlUsedDeviceElement.Elements())
                {
                    switch (xUsedDevice.Name.ToString())
                    {
                        case "InternalDeviceID":
                            usedDeviceInfo.m_dwInternalDeviceID = Convert.ToInt32(xUsedDevice.Value);
                            break;

                        case "DeviceName":
                            usedDeviceInfo.m_sDeviceName = xUsedDevice.Value.ToString();
                            break;

                        case "ReadOrWriteDevice":
                            usedDeviceInfo.m_bReadOrWriteDevice = Convert.ToInt32(xUsedDevice.Value);
                            break;

                        case "DeviceCount":
                            usedDeviceInfo.m_uiDeviceCount = Convert.ToUInt32(xUsedDevice.Value);
                            break;
                    }
                }
                usedDevicesInfoList.Add(usedDeviceInfo);
            }
            return usedDevicesInfoList;
        }

        public int CurrentSelectedStartColumn
        {
            get { return currentSelectedStartColumn; }
            set { currentSelectedStartColumn = value; }
        }

        /// <summary>
        /// Change BreakPoint Index to break tag format.
        /// </summary>
        public void SetBreakPointToTagFormat(string script, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            StringBuilder sbScript = new StringBuilder(script);
            InsertBreakPointSymbol(sbScript, scriptDebugInfoCDC.BreakPointInfoCDCList);
            scriptDebugInfoCDC.BreakPointInfoCDCList = GetBreakPointInfoCDCList(ConvertDeviceAddressToTagName(sbScript.ToString()));
        }

        /// <summary>
        /// Performs the same remapping in the other direction, from display text to device-address
        /// text.
        /// </summary>
        public void SetBreakPointToCDCFormat(string script, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            StringBuilder sbScript = new StringBuilder(script);
            InsertBreakPointSymbol(sbScript, scriptDebugInfoCDC.BreakPointInfoCDCList);
            scriptDebugInfoCDC.BreakPointInfoCDCList = GetBreakPointInfoCDCList(ConvertTagNameToDeviceAddress(sbScript.ToString()));
        }

        /// <summary>
        /// Inserts from the highest column down so that earlier insertions do not shift later ones.
        /// Columns at or past the text end are skipped, so those breakpoints vanish after the round
        /// trip. The sorted copy replaces only the parameter, not the order of the caller's list.
        /// </summary>
        public static void InsertBreakPointSymbol(StringBuilder sbScript, List<BreakPointInfoCDC> breakPointInfoCDCList)
        {
            breakPointInfoCDCList = breakPointInfoCDCList.OrderByDescending(orderByItem => orderByItem.StartColumn).ToList();

            foreach (var breakPointInfoCDC in breakPointInfoCDCList)
            {
                if (breakPointInfoCDC.StartColumn < sbScript.Length)
                {
                    sbScript.Insert(breakPointInfoCDC.StartColumn, '\u0007');
                }
            }
        }

        public static List<BreakPointInfoCDC> GetBreakPointInfoCDCList(string script)
        {
            int difference = 0;
            List<BreakPointInfoCDC> breakPointInfoCDCList = new List<BreakPointInfoCDC>();

            int breakIndex = script.IndexOf('\u0007', difference);
            BreakPointInfoCDC breakPointInfoCDC = null;

            while (breakIndex != -1)
            {
                breakPointInfoCDC = new BreakPointInfoCDC();
                breakPointInfoCDC.StartColumn = breakIndex - difference;
                breakPointInfoCDCList.Add(breakPointInfoCDC);
                breakIndex = script.IndexOf('\u0007', breakIndex + 1);
                difference++;
            }
            return breakPointInfoCDCList;
        }


        /// <summary>
        /// Rejects WHENKEY and WHENDEVICEANY; AttachBreakPointsToDebugCode uses this check to skip
        /// those entries when choosing which entry to mark.
        /// </summary>
        public static bool IsVaildNextChild(int nextChild)
        {
            bool isVaild = true;

            if (nextChild == (int)NextChild.WHENKEY || nextChild == (int)NextChild.WHENDEVICEANY)
            {
                isVaild = false;
            }
            return isVaild;
        }

        /// <summary>
        /// Returns false for the five listed NextChild kinds and true for every other value.
        /// </summary>
        public static bool HasNextChild(int nextChild)
        {
            bool hasChild = true;

            if (nextChild == (int)NextChild.WHENDEVICEANY ||
                nextChild == (int)NextChild.WHENDEVICEON ||
                nextChild == (int)NextChild.WHENKEY ||
                nextChild == (int)NextChild.HALT ||
                nextChild == (int)NextChild.WHENDEVICEOFF)
            {
                hasChild = false;
            }
            return hasChild;
        }


        #endregion Convert

        #endregion

        #endregion ScriptDebug

        #endregion
    }
}
