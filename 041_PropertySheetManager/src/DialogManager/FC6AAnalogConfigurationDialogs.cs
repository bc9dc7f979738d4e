using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of an FC6A analog cartridge, in their plainest form: a property grid over the
    /// cartridge module of the slot (1-origin). The callers write the cartridge settings to the
    /// function area settings after OK.
    /// </summary>
    public class FC6AAnalogCartridgeConfigurationDialog : Form
    {
        private readonly PropertyGrid grdSettings = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FC6AAnalogCartridgeConfigurationDialog(ILadder ladder, string moduleType, int slot, byte[] inputType)
        {
            List<IFC6AExpansionModule> cartridges = ladder == null || ladder.FC6AExpansionModulesInfo == null ? null : ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList;
            grdSettings.SelectedObject = cartridges != null && slot >= 1 && slot <= cartridges.Count ? cartridges[slot - 1] : null;
            FC6AAnalogModuleConfigurationDialog.LayoutSettingsDialog(this, grdSettings, btnOK, btnCancel, moduleType + " Slot " + slot);
        }
    }

    /// <summary>
    /// Settings of an FC6A analog I/O module, in their plainest form: a property grid over the
    /// module of the slot (1-origin) in its expansion line (list index).
    /// </summary>
    public class FC6AAnalogModuleConfigurationDialog : Form
    {
        private readonly PropertyGrid grdSettings = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FC6AAnalogModuleConfigurationDialog(ILadder ladder, string moduleType, int slot, ITagProvider tagProvider, bool isConfigured, int listIndex)
        {
            List<List<IFC6AExpansionModule>> lines = ladder == null || ladder.FC6AExpansionModulesInfo == null ? null : ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList;
            List<IFC6AExpansionModule> modules = lines != null && listIndex >= 0 && listIndex < lines.Count ? lines[listIndex] : null;
            grdSettings.SelectedObject = modules != null && slot >= 1 && slot <= modules.Count ? modules[slot - 1] : null;
            LayoutSettingsDialog(this, grdSettings, btnOK, btnCancel, moduleType + " Slot " + slot);
        }

        internal static void LayoutSettingsDialog(Form form, PropertyGrid grdSettings, Button btnOK, Button btnCancel, string caption)
        {
            grdSettings.SetBounds(10, 10, 400, 350);
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 370, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 370, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            form.Text = caption;
            form.ClientSize = new System.Drawing.Size(420, 405);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;
            form.Controls.AddRange(new Control[] { grdSettings, btnOK, btnCancel });
        }
    }

    /// <summary>
    /// Expansion modules of the controllers that configure them in a dialog, in their plainest
    /// form: a property grid over a copy of the program's expansion module information. OK hands
    /// the copy back through OpenDialog's info.
    /// </summary>
    public class ExpansionModulesMainDialog : Form
    {
        private readonly PropertyGrid grdSettings = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public ExpansionModulesMainDialog()
        {
            FC6AAnalogModuleConfigurationDialog.LayoutSettingsDialog(this, grdSettings, btnOK, btnCancel, "Expansion Modules");
        }

        /// <summary>
        /// Shows the dialog over a copy of info; on OK info becomes the edited copy and true is
        /// returned.
        /// </summary>
        public bool OpenDialog(ref IExpansionModulesInfo info, ITagProvider tagProvider)
        {
            IExpansionModulesInfo copy = info == null ? null : info.DeepClone();
            grdSettings.SelectedObject = copy;
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            info = copy;
            return true;
        }
    }
}
