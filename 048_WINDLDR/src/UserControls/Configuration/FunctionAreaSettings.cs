// The ribbon group "Function Area Settings" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class FunctionAreaSettings : UserControl
    {
        /// <summary>
        /// Public so that code outside this control can attach handlers and change the buttons;
        /// none gets a handler, image or shortcut here.
        /// </summary>
        public ButtonItem btnAccessControlSettings;
        public ButtonItem btnCalendarClock;
        public ButtonItem btnCartridgesModules;
        public ButtonItem btnCommunicationPorts;
        public ButtonItem btnConnections;
        public ButtonItem btnDeviceSettings;
        public ButtonItem btnEmailSettings;
        public ButtonItem btnEthernetPort1;
        public ButtonItem btnEthernetPort2;
        public ButtonItem btnExDataRegisters;
        public ButtonItem btnInputs;
        public ButtonItem btnKeyMatrix;
        public ButtonItem btnLCDSettings;
        public ButtonItem btnManagement;
        public ButtonItem btnMemoryBackup;
        public ButtonItem btnNetworkSettings;
        public ButtonItem btnOpenNetFAS;
        public ButtonItem btnOptions;
        public ButtonItem btnProgramProtection;
        public ButtonItem btnRunStopControl;
        public ButtonItem btnWebServerSettings;
        /// <summary>
        /// The bar that holds all twenty-one buttons as direct items, and the one control added to
        /// Controls here.
        /// </summary>
        public RibbonBar ribFunctionArea;

        public FunctionAreaSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the items are named and added; ResumeLayout(false) ends that
        /// without an immediate layout pass, and the AddRange order sets the button order on the
        /// bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAccessControlSettings = new ButtonItem();
            this.btnCalendarClock = new ButtonItem();
            this.btnCartridgesModules = new ButtonItem();
            this.btnCommunicationPorts = new ButtonItem();
            this.btnConnections = new ButtonItem();
            this.btnDeviceSettings = new ButtonItem();
            this.btnEmailSettings = new ButtonItem();
            this.btnEthernetPort1 = new ButtonItem();
            this.btnEthernetPort2 = new ButtonItem();
            this.btnExDataRegisters = new ButtonItem();
            this.btnInputs = new ButtonItem();
            this.btnKeyMatrix = new ButtonItem();
            this.btnLCDSettings = new ButtonItem();
            this.btnManagement = new ButtonItem();
            this.btnMemoryBackup = new ButtonItem();
            this.btnNetworkSettings = new ButtonItem();
            this.btnOpenNetFAS = new ButtonItem();
            this.btnOptions = new ButtonItem();
            this.btnProgramProtection = new ButtonItem();
            this.btnRunStopControl = new ButtonItem();
            this.btnWebServerSettings = new ButtonItem();
            this.ribFunctionArea = new RibbonBar();
            this.SuspendLayout();
            this.btnAccessControlSettings.Name = "btnAccessControlSettings";
            this.btnAccessControlSettings.Text = "Access Control Settings";
            this.btnCalendarClock.Name = "btnCalendarClock";
            this.btnCalendarClock.Text = "Calendar Clock";
            this.btnCartridgesModules.Name = "btnCartridgesModules";
            this.btnCartridgesModules.Text = "Cartridges Modules";
            this.btnCommunicationPorts.Name = "btnCommunicationPorts";
            this.btnCommunicationPorts.Text = "Communication Ports";
            this.btnConnections.Name = "btnConnections";
            this.btnConnections.Text = "Connections";
            this.btnDeviceSettings.Name = "btnDeviceSettings";
            this.btnDeviceSettings.Text = "Device Settings";
            this.btnEmailSettings.Name = "btnEmailSettings";
            this.btnEmailSettings.Text = "Email Settings";
            this.btnEthernetPort1.Name = "btnEthernetPort1";
            this.btnEthernetPort1.Text = "Ethernet Port 1";
            this.btnEthernetPort2.Name = "btnEthernetPort2";
            this.btnEthernetPort2.Text = "Ethernet Port 2";
            this.btnExDataRegisters.Name = "btnExDataRegisters";
            this.btnExDataRegisters.Text = "Ex Data Registers";
            this.btnInputs.Name = "btnInputs";
            this.btnInputs.Text = "Inputs";
            this.btnKeyMatrix.Name = "btnKeyMatrix";
            this.btnKeyMatrix.Text = "Key Matrix";
            this.btnLCDSettings.Name = "btnLCDSettings";
            this.btnLCDSettings.Text = "LCD Settings";
            this.btnManagement.Name = "btnManagement";
            this.btnManagement.Text = "Management";
            this.btnMemoryBackup.Name = "btnMemoryBackup";
            this.btnMemoryBackup.Text = "Memory Backup";
            this.btnNetworkSettings.Name = "btnNetworkSettings";
            this.btnNetworkSettings.Text = "Network Settings";
            this.btnOpenNetFAS.Name = "btnOpenNetFAS";
            this.btnOpenNetFAS.Text = "Open Net FAS";
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Text = "Options";
            this.btnProgramProtection.Name = "btnProgramProtection";
            this.btnProgramProtection.Text = "Program Protection";
            this.btnRunStopControl.Name = "btnRunStopControl";
            this.btnRunStopControl.Text = "Run Stop Control";
            this.btnWebServerSettings.Name = "btnWebServerSettings";
            this.btnWebServerSettings.Text = "Web Server Settings";
            this.ribFunctionArea.Items.AddRange(new BaseItem[] {
            this.btnAccessControlSettings,
            this.btnCalendarClock,
            this.btnCartridgesModules,
            this.btnCommunicationPorts,
            this.btnConnections,
            this.btnDeviceSettings,
            this.btnEmailSettings,
            this.btnEthernetPort1,
            this.btnEthernetPort2,
            this.btnExDataRegisters,
            this.btnInputs,
            this.btnKeyMatrix,
            this.btnLCDSettings,
            this.btnManagement,
            this.btnMemoryBackup,
            this.btnNetworkSettings,
            this.btnOpenNetFAS,
            this.btnOptions,
            this.btnProgramProtection,
            this.btnRunStopControl,
            this.btnWebServerSettings});
            this.ribFunctionArea.Name = "ribFunctionArea";
            this.ribFunctionArea.Text = "Function Area Settings";
            this.ribFunctionArea.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribFunctionArea);
            this.Name = "FunctionAreaSettings";
            this.ResumeLayout(false);
        }
    }
}
