/*
 * Builds a full-size panel with three stacked sections (updates, going online and about), each a
 * bold heading label followed by a row that pairs a descriptive label with a hosted button. The
 * two constructors differ only in whether they overwrite three of those labels with
 * caller-supplied text after the designer layout is built. All three buttons start hidden, so
 * their click handlers can only run once the owner makes them visible. The resource manager is
 * shared by the constructors and the go-online handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace UserControls
{
    /// <summary>
    /// Common Resource User Control for Application Menu.
    /// </summary>
    public class CommonResourceTabForApplicationMenu : UserControl
    {
        /// <summary>
        /// Resource manager used to retrieve localized strings
        /// </summary>
        private XMLResourceManager xmlResourceManager;

        #region Constructor
        /// <summary>
        /// Constructor of CommonResourceTabForApplicationMenu
        /// </summary>
        public CommonResourceTabForApplicationMenu()
        {
            //Initialize Component
            InitializeComponent();

            // This constructor keeps the designer texts, so the about row label (labelItem32)
            // stays empty because the designer gives it no text.
            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="About">About</param>
        /// <param name="Version">Version</param>
        /// <param name="CheckUpdate">Check for updates</param>
        public CommonResourceTabForApplicationMenu(string About, string Version, string CheckUpdate)
        {

            //Initialize component
            InitializeComponent();

            //Localize these strings

            labelItem31.Text = About;
            // Each Tag is rewritten to "TXT=" plus the supplied text, the same form the designer
            // uses for its own keys, replacing the designer tags such as "TXT=ABOUT_WINDLDR_0;".
            // The About text goes to the about section heading, not to the about row label.
            labelItem31.Tag = "TXT=" + About;
            // Version fills the label beside the About button, which is otherwise blank.
            labelItem32.Text = Version;
            labelItem32.Tag = "TXT=" + Version;
            // CheckUpdate fills the label beside the Check for Updates button.
            labelItem28.Text = CheckUpdate;
            labelItem28.Tag = "TXT=" + CheckUpdate;
            // Assigned after InitializeComponent, as in the other constructor; the go-online
            // handler needs it set.
            xmlResourceManager = XMLResourceManager.Default;
            
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Loading events for CommonResourceTabForApplicationMenu
        /// </summary>
        /// <param name="sender">Object that triggers the events</param>
        /// <param name="e">Event arguments</param>
        private void CommonResourceTabForApplicationMenu_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Button event for Go Online button
        /// </summary>
        /// <param name="sender">Object that triggers the events</param>
        /// <param name="e">Event argument</param>
        private void btnGoOnline_Click(object sender, EventArgs e)
        {
            // The site address is looked up by key in the resource manager, with a fixed fallback
            // address as the second argument, and the result is handed to Process.Start as the
            // file name.
            Process.Start(new ProcessStartInfo()
            {
                // Indicate that the application to start is a URL
                FileName = xmlResourceManager.GetMLString("IDS_Website_TalviniaCorpGlobal",
                            "http://www.controls-vendor.example/")
            });
        }

        /// <summary>
        /// Runs only if the owner has made btnCheckForUpdates visible, because the designer hides
        /// it.
        /// </summary>
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            GlobalFunctions.LaunchUpgradeCheck(true);
        }

        #endregion
        #region Interface Implementation
        /// <summary>
        /// Dispose the components in CommonResourceTabForApplicationMenu
        /// </summary>
        /// <param name="disposing">Indicates whether to dispose any unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // Only releases the designer container when disposing explicitly; base.Dispose still
            // runs in both cases to release the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Initialization Methods
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonResourceTabForApplicationMenu));
            this.ResourcesPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.btnGoOnline = new DevComponents.DotNetBar.ButtonX();
            this.btnAbout = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer35 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.lblResourcesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem28 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem29 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem30 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem31 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem32 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ResourcesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResourcesPanel
            // 
            this.ResourcesPanel.AutoScroll = true;
            // 
            // 
            // 
            this.ResourcesPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.ResourcesPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.ResourcesPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderRightWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderTopWidth = 1;
            this.ResourcesPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ResourcesPanel.BackgroundStyle.PaddingBottom = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingLeft = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingRight = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingTop = 1;
            this.ResourcesPanel.ContainerControlProcessDialogKey = true;
            this.ResourcesPanel.Controls.Add(this.btnCheckForUpdates);
            this.ResourcesPanel.Controls.Add(this.btnGoOnline);
            this.ResourcesPanel.Controls.Add(this.btnAbout);
            this.ResourcesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResourcesPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ResourcesPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer35,
            this.labelItem27,
            this.itemContainer37,
            this.labelItem29,
            this.itemContainer38,
            this.labelItem31,
            this.itemContainer41});
            this.ResourcesPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ResourcesPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ResourcesPanel.Location = new System.Drawing.Point(0, 0);
            this.ResourcesPanel.Name = "ResourcesPanel";
            this.ResourcesPanel.Size = new System.Drawing.Size(776, 566);
            this.ResourcesPanel.TabIndex = 6;
            this.ResourcesPanel.Text = "itemPanel6";
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCheckForUpdates.Location = new System.Drawing.Point(423, 109);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(140, 21);
            this.btnCheckForUpdates.TabIndex = 1;
            this.btnCheckForUpdates.Tag = "TXT=WNV_WNV4OPTION_CHECKUPDATE";
            this.btnCheckForUpdates.Text = "Check for Updates";
            this.btnCheckForUpdates.ThemeAware = true;
            this.btnCheckForUpdates.Visible = false;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // btnGoOnline
            // 
            this.btnGoOnline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGoOnline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGoOnline.Location = new System.Drawing.Point(423, 175);
            this.btnGoOnline.Name = "btnGoOnline";
            this.btnGoOnline.Size = new System.Drawing.Size(140, 21);
            this.btnGoOnline.TabIndex = 2;
            this.btnGoOnline.Tag = "TXT=WNV_WNV4OPTION_GOONLINE";
            this.btnGoOnline.Text = "Go online";
            this.btnGoOnline.ThemeAware = true;
            this.btnGoOnline.Visible = false;
            this.btnGoOnline.Click += new System.EventHandler(this.btnGoOnline_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAbout.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAbout.Location = new System.Drawing.Point(423, 241);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(140, 21);
            this.btnAbout.TabIndex = 3;
            this.btnAbout.Tag = "TXT=WNV_WNV4OPTION_ABOUTLABLE";
            this.btnAbout.Text = "About";
            this.btnAbout.ThemeAware = true;
            this.btnAbout.Visible = false;
            // 
            // itemContainer35
            // 
            // 
            // 
            // 
            this.itemContainer35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer35.MinimumSize = new System.Drawing.Size(0, 56);
            this.itemContainer35.Name = "itemContainer35";
            this.itemContainer35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer36});
            // 
            // itemContainer36
            // 
            // 
            // 
            // 
            this.itemContainer36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer36.MinimumSize = new System.Drawing.Size(0, 64);
            this.itemContainer36.Name = "itemContainer36";
            this.itemContainer36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblResourcesMain});
            this.itemContainer36.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // lblResourcesMain
            // 
            this.lblResourcesMain.Icon = ((System.Drawing.Icon)(resources.GetObject("lblResourcesMain.Icon")));
            this.lblResourcesMain.Name = "lblResourcesMain";
            this.lblResourcesMain.PaddingLeft = 8;
            // 
            // labelItem27
            // 
            this.labelItem27.BackColor = System.Drawing.Color.White;
            this.labelItem27.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem27.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem27.Font = new System.Drawing.Font("Arial", 12F);
            this.labelItem27.Name = "labelItem27";
            this.labelItem27.PaddingLeft = 8;
            this.labelItem27.PaddingTop = 16;
            this.labelItem27.Tag = "TXT=GET_UPDATES_0;";
            this.labelItem27.Text = "<b>get updates</b>";
            // 
            // itemContainer37
            // 
            // 
            // 
            // 
            this.itemContainer37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer37.ItemSpacing = 20;
            this.itemContainer37.Name = "itemContainer37";
            this.itemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem28,
            this.controlContainerItem16});
            // 
            // labelItem28
            // 
            this.labelItem28.Name = "labelItem28";
            this.labelItem28.PaddingLeft = 8;
            this.labelItem28.Tag = "TXT=GET_LATEST_UPDATES_0;";
            this.labelItem28.Text = "Get the latest updates available for WindLDR";
            this.labelItem28.Width = 400;
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.Control = this.btnCheckForUpdates;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // labelItem29
            // 
            this.labelItem29.BackColor = System.Drawing.Color.White;
            this.labelItem29.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem29.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem29.Font = new System.Drawing.Font("Arial", 12F);
            this.labelItem29.Name = "labelItem29";
            this.labelItem29.PaddingLeft = 8;
            this.labelItem29.PaddingTop = 16;
            this.labelItem29.Tag = "TXT=GO_TO_TALVINIA_0;";
            this.labelItem29.Text = "<b>go to TALVINIA</b>";
            // 
            // itemContainer38
            // 
            // 
            // 
            // 
            this.itemContainer38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer38.ItemSpacing = 20;
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem30,
            this.controlContainerItem17});
            // 
            // labelItem30
            // 
            this.labelItem30.Name = "labelItem30";
            this.labelItem30.PaddingLeft = 8;
            this.labelItem30.Tag = "TXT=WNV_WNV4OPTION_GOONLINELABLE";
            this.labelItem30.Text = "WNV_WNV4OPTION_GOONLINELABLE";
            this.labelItem30.Width = 400;
            this.labelItem30.WordWrap = true;
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.Control = this.btnGoOnline;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // labelItem31
            // 
            this.labelItem31.BackColor = System.Drawing.Color.White;
            this.labelItem31.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem31.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem31.Font = new System.Drawing.Font("Arial", 12F);
            this.labelItem31.Name = "labelItem31";
            this.labelItem31.PaddingLeft = 8;
            this.labelItem31.PaddingTop = 16;
            this.labelItem31.Tag = "TXT=ABOUT_WINDLDR_0;";
            this.labelItem31.Text = "<b>about WindLDR</b>";
           // 
           // itemContainer41
           // 
           // 
            // 
            // 
            this.itemContainer41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer41.ItemSpacing = 20;
            this.itemContainer41.Name = "itemContainer41";
            this.itemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem32,
            this.controlContainerItem18});
            // 
            // labelItem32
            // 
            this.labelItem32.Name = "labelItem32";
            this.labelItem32.PaddingLeft = 8;
            this.labelItem32.Width = 400;
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.Control = this.btnAbout;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // CommonResourceTabForApplicationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ResourcesPanel);
            this.Name = "CommonResourceTabForApplicationMenu";
            this.Size = new System.Drawing.Size(776, 566);
            this.Load += new System.EventHandler(this.CommonResourceTabForApplicationMenu_Load);
            this.ResourcesPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created fields; the numbered names follow the section order set in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ItemPanel ResourcesPanel;
        private DevComponents.DotNetBar.ButtonX btnCheckForUpdates;
        private DevComponents.DotNetBar.ButtonX btnGoOnline;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.LabelItem lblResourcesMain;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.ItemContainer itemContainer37;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.LabelItem labelItem30;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.ItemContainer itemContainer41;
        private DevComponents.DotNetBar.LabelItem labelItem32;
        /// <summary>
        /// btnAbout is public and has no Click handler wired here, so any About action and its
        /// visibility must come from the owning code.
        /// </summary>
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        /// <summary>
        /// About button
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnAbout;
        #endregion
    }
}
