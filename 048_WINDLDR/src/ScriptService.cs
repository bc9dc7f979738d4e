using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptCompiler;

namespace WINDLDR
{
    /// <summary>
    /// The main program's access to the script manager (ScriptHandler): it prepares the manager
    /// from the INI settings, hands it the editor's device functions for the launcher in use, shows
    /// the script manager dialog and converts scripts to mnemonics. One instance, kept by MainForm.
    /// </summary>
    public class ScriptService
    {
        private static readonly ScriptService instance = new ScriptService();

        private ScriptService()
        {
        }

        public static ScriptService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Whether the script editor shows its function list (written back to the INI file).
        /// </summary>
        public bool FunctionListVisibility
        {
            get { return ConfigManager.Instance.ShowScriptFunctionList; }
        }

        /// <summary>
        /// Takes the "ScriptFunctionList" display setting read from the INI file.
        /// </summary>
        public void PrepareScriptManager(bool showScriptFunctionList)
        {
            ConfigManager.Instance.ShowScriptFunctionList = showScriptFunctionList;
        }

        /// <summary>
        /// Fills the ScriptHandler delegates with the device functions of the editor that launches
        /// the script manager: the ladder's main controller (WLR) or the panel editor (WNV).
        /// </summary>
        public void RegisterDelegates(ScriptLauncher scriptMgrLauncher)
        {
            ScriptHandler scriptHandler = ScriptHandler.Instance;

            if (scriptMgrLauncher == ScriptLauncher.WLR)
            {
                MainController mainController = MainController.Instance;
                scriptHandler.delValidateDevice = mainController.CheckAndAddDeviceForScript;
                scriptHandler.delValidateDeviceString = mainController.IsValidScriptDeviceString;
                scriptHandler.delGetNextDevice = mainController.GetNextDevice;
                scriptHandler.delInsertDevice = mainController.InsertDevice;
                scriptHandler.DelShowScriptInfo = mainController.ShowScriptInfo;
            }
            else if (scriptMgrLauncher == ScriptLauncher.WNV)
            {
                WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WindOINV3.WNVManager.Default.NV3SymbolTable);
                scriptHandler.DelShowScriptInfo = WindOINV3.WNVManager.Default.ShowScriptInfo;
            }
        }

        /// <summary>
        /// Shows the script manager dialog and returns the id of the chosen script; on cancel the
        /// incoming selected index.
        /// </summary>
        public int ShowScriptManagerDialog(ref SortedList<int, IScript> scriptList, ScriptLauncher scriptMgrLauncher, int selectedIndex, Form owner = null, bool isSelectButtonEnable = false, bool isDeleteReduceButtonEnable = true)
        {
            int result = selectedIndex;
            ScriptManagerDialog dlg = new ScriptManagerDialog(ref scriptList, scriptMgrLauncher, selectedIndex, isSelectButtonEnable, isDeleteReduceButtonEnable);

            // Delegates are registered only outside simulator mode.
            if (!GlobalFunctions.IsSimulatorMode)
            {
                RegisterDelegates(scriptMgrLauncher);
            }

            dlg.ConvertDeviceAddressToTagNameEvent += new ScriptManagerDialog.ConvertDeviceAddressToTagName(ConvertDeviceAddressToTagName);
            ScriptHandler.Instance.PrepareShowScriptManagerDialog(dlg);

            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                result = dlg.selectedScriptId;
            }
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Compiles the script; with isGenerateMnemonics the compiler writes its mnemonics, using
        /// scriptArguments (folder, script id, script name). True when it compiles without error.
        /// </summary>
        public bool ConvertScriptToMnemonics(IScript script, bool isGenerateMnemonics, ScriptLauncher scriptMgrLauncher, params string[] scriptArguments)
        {
            global::ScriptManager.ScriptInterfaces.IScriptCode scriptCode = script.ScriptCode;
            int result = ScriptHandler.Instance.CompileScriptString(script.ScriptData, script.ScriptDataType, scriptMgrLauncher, ref scriptCode, isGenerateMnemonics, scriptArguments);
            script.ScriptCode = scriptCode;
            return result == 1;
        }

        /// <summary>
        /// Empties the device lists that compiling scripts fills.
        /// </summary>
        public void ClearScriptDevices()
        {
            CCode.m_dwArrUsedDevicesInfo.Clear();
            CCode.DWArrHostReadDevicesAddress.Clear();
            CCode.DWArrHostWriteDevicesAddress.Clear();
        }

        private string ConvertDeviceAddressToTagName(string scriptData, bool isReuseScreen = false, short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, string>> abTagIDDict = null)
        {
            ScriptHandler.ConvertDeviceAddressFromCDCToDisplayHandler convert = ScriptHandler.Instance.ConvertDeviceAddressFromCDCToDisplay;
            return convert != null ? convert(scriptData, isReuseScreen, maxLKRAddress, maxLKAddress, abTagIDDict) : scriptData;
        }
    }
}
