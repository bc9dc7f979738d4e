// The ribbon group "Monitor" of the screen editor: a user control holding the RibbonBar that the main form moves into its
// online ribbon panel, with the start button and the monitor dialog buttons (blank images). The monitor manager reaches
// the dialog buttons by their names (NVRibbonButtonName), so they are properties.
namespace WINDLDR.NV3UserControls.Online
{
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using WindOINV3.CDC;
    using WindOINV3.ProjectDB;
    using WindOINV4.MonitorManager;

    public partial class NvMonitorsRibbon : UserControl
    {
        private static NvMonitorsRibbon instance;

        public ButtonItem buttonStartMonitor;
        public RibbonBar RibbonBarMonitor;

        public ButtonItem ButtonOnlineScreens { get; private set; }
        public ButtonItem ButtonOnlineObjectList { get; private set; }
        public ButtonItem ButtonOnlineCustom { get; private set; }
        public ButtonItem ButtonOnlineBatch { get; private set; }
        public ButtonItem ButtonOnlineHost { get; private set; }

        public static NvMonitorsRibbon Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new NvMonitorsRibbon();
                }
                return instance;
            }
        }

        public NvMonitorsRibbon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.buttonStartMonitor = NewButton("buttonStartMonitor", "Start Monitor");
            this.ButtonOnlineScreens = NewButton(NVRibbonButtonName.BUTTON_ONLINE_SCREENS, "Screens");
            this.ButtonOnlineObjectList = NewButton(NVRibbonButtonName.BUTTON_ONLINE_OBJECTLIST, "Object List");
            this.ButtonOnlineCustom = NewButton(NVRibbonButtonName.BUTTON_ONLINE_CUSTOM, "Custom");
            this.ButtonOnlineBatch = NewButton(NVRibbonButtonName.BUTTON_ONLINE_BATCH, "Batch");
            this.ButtonOnlineHost = NewButton(NVRibbonButtonName.BUTTON_ONLINE_HOST, "Host");
            this.RibbonBarMonitor = new RibbonBar();
            this.SuspendLayout();
            this.buttonStartMonitor.Click += new EventHandler(this.buttonStartMonitor_Click);
            this.RibbonBarMonitor.Items.AddRange(new BaseItem[] {
            this.buttonStartMonitor,
            this.ButtonOnlineScreens,
            this.ButtonOnlineObjectList,
            this.ButtonOnlineCustom,
            this.ButtonOnlineBatch,
            this.ButtonOnlineHost});
            this.RibbonBarMonitor.Name = "RibbonBarMonitor";
            this.RibbonBarMonitor.Text = "Monitor";
            this.RibbonBarMonitor.Size = new System.Drawing.Size(300, 92);
            this.Controls.Add(this.RibbonBarMonitor);
            this.Name = "NvMonitorsRibbon";
            this.ResumeLayout(false);
        }

        private static ButtonItem NewButton(string name, string text)
        {
            ButtonItem button = new ButtonItem();
            button.Name = name;
            button.Text = text;
            return button;
        }

        /// <summary>
        /// Starts monitoring the panel with the project's connection settings (as the monitor
        /// manager restarts it after a download), or ends the monitoring that runs.
        /// </summary>
        public void buttonStartMonitor_Click(object sender, EventArgs e)
        {
            if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.EDIT_MODE || WNVMonitorManager.Instance.MonitorMode == MonitorMode.NONE)
            {
                CommunicationCDC communicationCDC = MonitorDelegate.Instance.ToGetCommunicationCDC();
                communicationCDC.m_sProjectName = MonitorDelegate.Instance.ToGetProjectName();
                communicationCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
                communicationCDC.m_sTimeStamp = MonitorDelegate.Instance.ToGetModifiedStamp();
                this.buttonStartMonitor.Checked = WNVMonitorManager.Instance.StartMonitor(communicationCDC);
            }
            else
            {
                this.buttonStartMonitor.Checked = !WNVMonitorManager.Instance.EndMonitor();
            }
        }

        /// <summary>
        /// The monitoring has ended: the start button and the monitor dialog buttons are released.
        /// </summary>
        public void TerminateMonitorMode()
        {
            this.buttonStartMonitor.Checked = false;
            this.ChangeBtnStartSimulationNameAndModeInfo(false);
            foreach (ButtonItem button in new[] { this.ButtonOnlineScreens, this.ButtonOnlineObjectList, this.ButtonOnlineCustom, this.ButtonOnlineBatch, this.ButtonOnlineHost })
            {
                button.Checked = false;
            }
        }

        /// <summary>
        /// The monitor manager starts the monitoring again after a download: the start button shows it
        /// running.
        /// </summary>
        public void RestartMonitor()
        {
            this.buttonStartMonitor.Checked = true;
        }

        /// <summary>
        /// The running mode changed between the panel (monitor) and the simulation that the monitor
        /// manager falls back to: the start button names the mode that runs.
        /// </summary>
        public void ChangeBtnStartSimulationNameAndModeInfo(bool isSimulation)
        {
            this.buttonStartMonitor.Text = isSimulation ? "Start Simulation" : "Start Monitor";
        }
    }
}
