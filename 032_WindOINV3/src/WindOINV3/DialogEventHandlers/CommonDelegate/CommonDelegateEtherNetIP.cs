using System;
using System.Windows.Forms;
using GartaVan.EIP;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Dialog;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers.CommonDelegate
{
    /// <summary>
    /// Joins the program to EtherNetIPManager: hands its delegates the program's functions and
    /// opens the EtherNet/IP settings dialog. Delegates the program holds no function for stay null.
    /// </summary>
    public class CommonDelegateEtherNetIP
    {
        private static CommonDelegateEtherNetIP instance;
        public static CommonDelegateEtherNetIP Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateEtherNetIP());
            }
        }

        public void InitializeEIPManager()
        {
            EtherNetIPManager manager = EtherNetIPManager.Instance;
            manager.FuncGetMLString = (key, defaultValue) => XMLResourceManager.Default.GetMLString(key, defaultValue);
            manager.FuncGlobalGetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.FuncGlobalIncrementOperand = GlobalFunctions.IncrementOperand;
            manager.FuncGlobalAppendDirectorySeparator = GlobalFunctions.AppendDirectorySeparator;
            // A project's EtherNet/IP settings are imported only after the project password kept on
            // this machine is typed; with none kept, the import goes on as opening a project does.
            manager.FuncValidateProjectPassword = fileName =>
            {
                string password = ArchiveManager.LoadProjectPassword();
                return string.IsNullOrEmpty(password) || new dialogManager().ShowProtectErrorDialog(null, ProtectionRemovalMode.VerifyPassword, password, 0);
            };
        }

        public void InitializeEIPManagerAtProjectSettings()
        {
            InitializeEIPManager();
        }

        public EtherNetIPDataTable InitEtherNetIPDialog(EtherNetIPDataTable table, IWin32Window owner)
        {
            return new EtherNetIPSettingDialog().InitEtherNetIPDialog(table, owner);
        }
    }
}
