// The ribbon group "System Setup" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class WNVSystemSetup : UserControl
    {
        /// <summary>
        /// The fourteen buttons are public fields, so the hosting code can reach each one directly.
        /// </summary>
        public ButtonItem ButtonAlarmLog;
        public ButtonItem ButtonDataCopy;
        public ButtonItem ButtonDataLog;
        public ButtonItem ButtonDataStorageArea;
        public ButtonItem ButtonEmail;
        public ButtonItem ButtonFTPFileTransfer;
        public ButtonItem ButtonGlobalScript;
        public ButtonItem ButtonMultimedia;
        public ButtonItem ButtonOperationLog;
        public ButtonItem ButtonPreventiveMaintainance;
        public ButtonItem ButtonProjectSetting;
        public ButtonItem ButtonRecipe;
        public ButtonItem ButtonSNS;
        public ButtonItem ButtonSound;
        /// <summary>
        /// The bar that holds every button, in the order of the AddRange array, at a size of 600 by
        /// 92.
        /// </summary>
        public RibbonBar RibbonBarSystemSetup;

        public WNVSystemSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All items are created first, then named and captioned, then added to the bar in one
        /// AddRange. Layout stays suspended throughout, and ResumeLayout(false) ends it without
        /// forcing an immediate layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonAlarmLog = new ButtonItem();
            this.ButtonDataCopy = new ButtonItem();
            this.ButtonDataLog = new ButtonItem();
            this.ButtonDataStorageArea = new ButtonItem();
            this.ButtonEmail = new ButtonItem();
            this.ButtonFTPFileTransfer = new ButtonItem();
            this.ButtonGlobalScript = new ButtonItem();
            this.ButtonMultimedia = new ButtonItem();
            this.ButtonOperationLog = new ButtonItem();
            this.ButtonPreventiveMaintainance = new ButtonItem();
            this.ButtonProjectSetting = new ButtonItem();
            this.ButtonRecipe = new ButtonItem();
            this.ButtonSNS = new ButtonItem();
            this.ButtonSound = new ButtonItem();
            this.RibbonBarSystemSetup = new RibbonBar();
            this.SuspendLayout();
            this.ButtonAlarmLog.Name = "ButtonAlarmLog";
            this.ButtonAlarmLog.Text = "Alarm Log";
            this.ButtonDataCopy.Name = "ButtonDataCopy";
            this.ButtonDataCopy.Text = "Data Copy";
            this.ButtonDataLog.Name = "ButtonDataLog";
            this.ButtonDataLog.Text = "Data Log";
            this.ButtonDataStorageArea.Name = "ButtonDataStorageArea";
            this.ButtonDataStorageArea.Text = "Data Storage Area";
            this.ButtonEmail.Name = "ButtonEmail";
            this.ButtonEmail.Text = "Email";
            this.ButtonFTPFileTransfer.Name = "ButtonFTPFileTransfer";
            this.ButtonFTPFileTransfer.Text = "FTP File Transfer";
            this.ButtonGlobalScript.Name = "ButtonGlobalScript";
            this.ButtonGlobalScript.Text = "Global Script";
            this.ButtonMultimedia.Name = "ButtonMultimedia";
            this.ButtonMultimedia.Text = "Multimedia";
            this.ButtonOperationLog.Name = "ButtonOperationLog";
            this.ButtonOperationLog.Text = "Operation Log";
            this.ButtonPreventiveMaintainance.Name = "ButtonPreventiveMaintainance";
            this.ButtonPreventiveMaintainance.Text = "Preventive Maintainance";
            this.ButtonProjectSetting.Name = "ButtonProjectSetting";
            this.ButtonProjectSetting.Text = "Project Setting";
            this.ButtonRecipe.Name = "ButtonRecipe";
            this.ButtonRecipe.Text = "Recipe";
            this.ButtonSNS.Name = "ButtonSNS";
            this.ButtonSNS.Text = "SNS";
            this.ButtonSound.Name = "ButtonSound";
            this.ButtonSound.Text = "Sound";
            this.RibbonBarSystemSetup.Items.AddRange(new BaseItem[] {
            this.ButtonAlarmLog,
            this.ButtonDataCopy,
            this.ButtonDataLog,
            this.ButtonDataStorageArea,
            this.ButtonEmail,
            this.ButtonFTPFileTransfer,
            this.ButtonGlobalScript,
            this.ButtonMultimedia,
            this.ButtonOperationLog,
            this.ButtonPreventiveMaintainance,
            this.ButtonProjectSetting,
            this.ButtonRecipe,
            this.ButtonSNS,
            this.ButtonSound});
            this.RibbonBarSystemSetup.Name = "RibbonBarSystemSetup";
            this.RibbonBarSystemSetup.Text = "System Setup";
            this.RibbonBarSystemSetup.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarSystemSetup);
            this.Name = "WNVSystemSetup";
            this.ResumeLayout(false);
        }
    }
}
