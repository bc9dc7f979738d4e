/*
 * Shows and stores two simulator preferences. The constructor reads both values from the INI file
 * into SaveDeviceFlg and ScreenZoom and mirrors them in the check box and radio buttons.
 * btnOK_Click copies the controls back into the properties, writes both keys and refreshes the INI
 * before closing with OK. Cancel closes through its DialogResult without writing anything, so the
 * properties keep the values read at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Settings of the simulator window (written from SimulatorForm.btnSetting_Click and
    /// SimulatorFormHandler's start-up reads).
    /// Whether device values are saved and the screen size in percent (100 or 200) are read from
    /// and written to SIMULATORPREFERENCES.INI under the keys of SimulatorINIConstants; the caller
    /// takes SaveDeviceFlg and ScreenZoom after OK.
    /// </summary>
    public class SimulatorSettings : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSaveDevice;
        private DevComponents.DotNetBar.LabelX lblScreenSize;
        public RadioButton rdo100;
        public RadioButton rdo200;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public SimulatorSettings()
        {
            InitializeComponent();
            this.SaveDeviceFlg = ConfigurationDataBase.Default.GetValueForIniFile(HGDefines.SIMULATORPREFERENCES_INI, SimulatorINIConstants.DEVICE_SAVING, SimulatorINIConstants.SAVE_DEVICE_KEY, 0);
            this.ScreenZoom = ConfigurationDataBase.Default.GetValueForIniFile(HGDefines.SIMULATORPREFERENCES_INI, SimulatorINIConstants.SCREEN_SIZE, SimulatorINIConstants.SCREEN_SIZE_KEY, 100);
            // Any nonzero stored value counts as saving enabled.
            this.chkSaveDevice.Checked = this.SaveDeviceFlg != 0;
            // Only exactly 200 selects 200%. A stored 150 shows 100%, and pressing OK would then
            // store 100.
            this.rdo200.Checked = this.ScreenZoom == 200;
            // Setting this explicitly keeps exactly one radio button checked even when neither
            // value matched.
            this.rdo100.Checked = !this.rdo200.Checked;
        }

        /// <summary>
        /// 1 when device values are saved when the simulator closes, else 0.
        /// </summary>
        public int SaveDeviceFlg { get; private set; }

        /// <summary>
        /// Screen size in percent: 100 or 200.
        /// </summary>
        public int ScreenZoom { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 turns true into 1 and false into 0, so only 0 or 1 is ever written
            // for this key.
            this.SaveDeviceFlg = Convert.ToInt16(this.chkSaveDevice.Checked);
            this.ScreenZoom = this.rdo200.Checked ? 200 : 100;
            // Both keys are set before RefreshIniForSimulatorSettings is called, so the refresh
            // runs after both new values are written.
            ConfigurationDataBase.Default.SetValueForIniFile(HGDefines.SIMULATORPREFERENCES_INI, SimulatorINIConstants.DEVICE_SAVING, SimulatorINIConstants.SAVE_DEVICE_KEY, this.SaveDeviceFlg);
            ConfigurationDataBase.Default.SetValueForIniFile(HGDefines.SIMULATORPREFERENCES_INI, SimulatorINIConstants.SCREEN_SIZE, SimulatorINIConstants.SCREEN_SIZE_KEY, this.ScreenZoom);
            ConfigurationDataBase.Default.RefreshIniForSimulatorSettings(HGDefines.SIMULATORPREFERENCES_INI);
            // btnOK has no DialogResult in the designer, so this handler sets it. Enter reaches
            // this handler too, because btnOK is the AcceptButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkSaveDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblScreenSize = new DevComponents.DotNetBar.LabelX();
            this.rdo100 = new RadioButton();
            this.rdo200 = new RadioButton();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // chkSaveDevice
            //
            this.chkSaveDevice.Location = new System.Drawing.Point(12, 12);
            this.chkSaveDevice.Name = "chkSaveDevice";
            this.chkSaveDevice.Size = new System.Drawing.Size(220, 20);
            this.chkSaveDevice.TabIndex = 0;
            this.chkSaveDevice.Text = "Save device values";
            //
            // lblScreenSize
            //
            this.lblScreenSize.Location = new System.Drawing.Point(12, 40);
            this.lblScreenSize.Name = "lblScreenSize";
            this.lblScreenSize.Size = new System.Drawing.Size(80, 19);
            this.lblScreenSize.TabIndex = 1;
            this.lblScreenSize.Text = "Screen size:";
            //
            // rdo100
            //
            this.rdo100.Location = new System.Drawing.Point(98, 40);
            this.rdo100.Name = "rdo100";
            this.rdo100.Size = new System.Drawing.Size(60, 20);
            this.rdo100.TabIndex = 2;
            this.rdo100.Text = "100%";
            //
            // rdo200
            //
            this.rdo200.Location = new System.Drawing.Point(164, 40);
            this.rdo200.Name = "rdo200";
            this.rdo200.Size = new System.Drawing.Size(60, 20);
            this.rdo200.TabIndex = 3;
            this.rdo200.Text = "200%";
            //
            // btnOK
            //
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(66, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(152, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // SimulatorSettings
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 108);
            this.Controls.Add(this.chkSaveDevice);
            this.Controls.Add(this.lblScreenSize);
            this.Controls.Add(this.rdo100);
            this.Controls.Add(this.rdo200);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulatorSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Simulator Settings";
            this.ResumeLayout(false);
        }
    }
}
