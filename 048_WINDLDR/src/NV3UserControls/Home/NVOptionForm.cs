// The ribbon group "NV Option Form" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVOptionForm : UserControl
    {
        /// <summary>
        /// Each of the 24 public buttons gets a Name equal to its field name in
        /// InitializeComponent, so a lookup by name finds the same item as the field.
        /// </summary>
        public ButtonItem btnChangeCoomunicationDriver;
        public ButtonItem btnChangeProductSeries;
        public ButtonItem btnChangeSecurityGroup;
        public ButtonItem btnChangeToBitButton;
        public ButtonItem btnChangeToGoToScreen;
        public ButtonItem btnChangeToKeyButton;
        public ButtonItem btnChangeToMultiCommand;
        public ButtonItem btnChangeToNumaricalDisplay;
        public ButtonItem btnChangeToNumaricalInput;
        public ButtonItem btnChangeToPrintButton;
        public ButtonItem btnChangeToWordButton;
        public ButtonItem btnChangeTomultiButton;
        public ButtonItem btnCopyToPictureManager;
        public ButtonItem btnDown;
        public ButtonItem btnDuplicateScreen;
        public ButtonItem btnExportToNV;
        public ButtonItem btnGridSetting;
        public ButtonItem btnImportToNV4;
        public ButtonItem btnPreview;
        public ButtonItem btnProperties;
        public ButtonItem btnReshape;
        public ButtonItem btnSecurityGrpSetting;
        public ButtonItem btnSnapToGrid;
        public ButtonItem btnUp;
        /// <summary>
        /// Holds all 24 buttons as direct items of the bar, in their declaration order. It is the
        /// only child control of this user control and is sized 600 by 92.
        /// </summary>
        public RibbonBar ribBarWNVOtherthanRibbon;

        public NVOptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates every item before setting any property. Layout stays suspended while the bar is
        /// filled and added, and ResumeLayout(false) ends that without forcing an immediate layout
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnChangeCoomunicationDriver = new ButtonItem();
            this.btnChangeProductSeries = new ButtonItem();
            this.btnChangeSecurityGroup = new ButtonItem();
            this.btnChangeToBitButton = new ButtonItem();
            this.btnChangeToGoToScreen = new ButtonItem();
            this.btnChangeToKeyButton = new ButtonItem();
            this.btnChangeToMultiCommand = new ButtonItem();
            this.btnChangeToNumaricalDisplay = new ButtonItem();
            this.btnChangeToNumaricalInput = new ButtonItem();
            this.btnChangeToPrintButton = new ButtonItem();
            this.btnChangeToWordButton = new ButtonItem();
            this.btnChangeTomultiButton = new ButtonItem();
            this.btnCopyToPictureManager = new ButtonItem();
            this.btnDown = new ButtonItem();
            this.btnDuplicateScreen = new ButtonItem();
            this.btnExportToNV = new ButtonItem();
            this.btnGridSetting = new ButtonItem();
            this.btnImportToNV4 = new ButtonItem();
            this.btnPreview = new ButtonItem();
            this.btnProperties = new ButtonItem();
            this.btnReshape = new ButtonItem();
            this.btnSecurityGrpSetting = new ButtonItem();
            this.btnSnapToGrid = new ButtonItem();
            this.btnUp = new ButtonItem();
            this.ribBarWNVOtherthanRibbon = new RibbonBar();
            this.SuspendLayout();
            this.btnChangeCoomunicationDriver.Name = "btnChangeCoomunicationDriver";
            this.btnChangeCoomunicationDriver.Text = "Change Coomunication Driver";
            this.btnChangeProductSeries.Name = "btnChangeProductSeries";
            this.btnChangeProductSeries.Text = "Change Product Series";
            this.btnChangeSecurityGroup.Name = "btnChangeSecurityGroup";
            this.btnChangeSecurityGroup.Text = "Change Security Group";
            this.btnChangeToBitButton.Name = "btnChangeToBitButton";
            this.btnChangeToBitButton.Text = "Change To Bit Button";
            this.btnChangeToGoToScreen.Name = "btnChangeToGoToScreen";
            this.btnChangeToGoToScreen.Text = "Change To Go To Screen";
            this.btnChangeToKeyButton.Name = "btnChangeToKeyButton";
            this.btnChangeToKeyButton.Text = "Change To Key Button";
            this.btnChangeToMultiCommand.Name = "btnChangeToMultiCommand";
            this.btnChangeToMultiCommand.Text = "Change To Multi Command";
            this.btnChangeToNumaricalDisplay.Name = "btnChangeToNumaricalDisplay";
            this.btnChangeToNumaricalDisplay.Text = "Change To Numarical Display";
            this.btnChangeToNumaricalInput.Name = "btnChangeToNumaricalInput";
            this.btnChangeToNumaricalInput.Text = "Change To Numarical Input";
            this.btnChangeToPrintButton.Name = "btnChangeToPrintButton";
            this.btnChangeToPrintButton.Text = "Change To Print Button";
            this.btnChangeToWordButton.Name = "btnChangeToWordButton";
            this.btnChangeToWordButton.Text = "Change To Word Button";
            this.btnChangeTomultiButton.Name = "btnChangeTomultiButton";
            this.btnChangeTomultiButton.Text = "Change Tomulti Button";
            this.btnCopyToPictureManager.Name = "btnCopyToPictureManager";
            this.btnCopyToPictureManager.Text = "Copy To Picture Manager";
            this.btnDown.Name = "btnDown";
            this.btnDown.Text = "Down";
            this.btnDuplicateScreen.Name = "btnDuplicateScreen";
            this.btnDuplicateScreen.Text = "Duplicate Screen";
            this.btnExportToNV.Name = "btnExportToNV";
            this.btnExportToNV.Text = "Export To NV";
            this.btnGridSetting.Name = "btnGridSetting";
            this.btnGridSetting.Text = "Grid Setting";
            this.btnImportToNV4.Name = "btnImportToNV4";
            this.btnImportToNV4.Text = "Import To NV4";
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "Preview";
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Text = "Properties";
            this.btnReshape.Name = "btnReshape";
            this.btnReshape.Text = "Reshape";
            this.btnSecurityGrpSetting.Name = "btnSecurityGrpSetting";
            this.btnSecurityGrpSetting.Text = "Security Grp Setting";
            this.btnSnapToGrid.Name = "btnSnapToGrid";
            this.btnSnapToGrid.Text = "Snap To Grid";
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "Up";
            this.ribBarWNVOtherthanRibbon.Items.AddRange(new BaseItem[] {
            this.btnChangeCoomunicationDriver,
            this.btnChangeProductSeries,
            this.btnChangeSecurityGroup,
            this.btnChangeToBitButton,
            this.btnChangeToGoToScreen,
            this.btnChangeToKeyButton,
            this.btnChangeToMultiCommand,
            this.btnChangeToNumaricalDisplay,
            this.btnChangeToNumaricalInput,
            this.btnChangeToPrintButton,
            this.btnChangeToWordButton,
            this.btnChangeTomultiButton,
            this.btnCopyToPictureManager,
            this.btnDown,
            this.btnDuplicateScreen,
            this.btnExportToNV,
            this.btnGridSetting,
            this.btnImportToNV4,
            this.btnPreview,
            this.btnProperties,
            this.btnReshape,
            this.btnSecurityGrpSetting,
            this.btnSnapToGrid,
            this.btnUp});
            this.ribBarWNVOtherthanRibbon.Name = "ribBarWNVOtherthanRibbon";
            this.ribBarWNVOtherthanRibbon.Text = "NV Option Form";
            this.ribBarWNVOtherthanRibbon.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribBarWNVOtherthanRibbon);
            this.Name = "NVOptionForm";
            this.ResumeLayout(false);
        }
    }
}
