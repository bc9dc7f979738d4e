// Stand-in: writing a module's system program goes over the PLC's maintenance communication,
// which no file of the project holds. The dialog names the module and slot and says so.
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Kind of module whose system program is written.
    /// </summary>
    public enum EnumModuleType
    {
        OTHER,
        BLUETOOTH,
        Analog,
        Digital,
    }

    /// <summary>
    /// Writes the system program of an expansion module or cartridge (ModuleName in SlotNo).
    /// </summary>
    public class DownloadSystemProgramDialog : Form
    {
        private readonly Label lblModule = new Label() { AutoSize = true };

        public DownloadSystemProgramDialog(ILadder ladder, bool isModule)
        {
            Text = "Update System Software";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel layout = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(lblModule);
            layout.Controls.Add(new Label() { Text = "This build holds no system program transfer to modules.", AutoSize = true });
            Button btnClose = new Button() { Text = "Close", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(btnClose);
            Controls.Add(layout);
            CancelButton = btnClose;
        }

        public string ModuleName { get; set; }

        public int SlotNo { get; set; }

        /// <summary>
        /// Module line of the module (0 = the CPU line).
        /// </summary>
        public int NodeNo { get; set; }

        public EnumModuleType GetModuleType(string moduleName)
        {
            return FC6AExpansionModulesInfo.IsBluetoothCartridge(moduleName) ? EnumModuleType.BLUETOOTH : EnumModuleType.OTHER;
        }

        protected override void OnShown(System.EventArgs e)
        {
            lblModule.Text = SlotNo > 0 ? string.Format("{0} (Line {1}, Slot {2})", ModuleName, NodeNo, SlotNo) : ModuleName;
            base.OnShown(e);
        }
    }
}
