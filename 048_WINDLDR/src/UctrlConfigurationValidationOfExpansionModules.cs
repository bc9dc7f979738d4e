using System;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// The module configuration editor's setting whether the PLC checks the configuration of the
    /// expansion modules at start: a check box on the function area settings' flag, editable in
    /// edit mode only.
    /// </summary>
    public class UctrlConfigurationValidationOfExpansionModules : UserControl
    {
        private readonly CheckBox chkValidation = new CheckBox();
        private IFASforExpansionModule fas;

        public UctrlConfigurationValidationOfExpansionModules()
        {
            chkValidation.Text = XMLResourceManager.Default.GetMLString("MODULE_CONFIGURATION_VALIDATION_0", "Validate the configuration of expansion modules");
            chkValidation.AutoSize = true;
            chkValidation.CheckedChanged += ChkValidation_CheckedChanged;
            Controls.Add(chkValidation);
        }

        public bool EditMode
        {
            get { return chkValidation.Enabled; }
            set { chkValidation.Enabled = value; }
        }

        public void InitializeControl(IFASforExpansionModule fas)
        {
            this.fas = null;
            chkValidation.Checked = fas.IsConfigurationValidationOfExpansionModules;
            this.fas = fas;
        }

        private void ChkValidation_CheckedChanged(object sender, EventArgs e)
        {
            if (fas != null)
            {
                fas.IsConfigurationValidationOfExpansionModules = chkValidation.Checked;
            }
        }
    }
}
