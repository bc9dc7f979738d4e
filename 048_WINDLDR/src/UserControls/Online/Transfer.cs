// The ribbon group "Transfer" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Transfer : UserControl
    {
        /// <summary>
        /// Like the other eleven buttons, it is reached directly by the main form, which wires its
        /// own handlers since none are attached here.
        /// </summary>
        public ButtonItem btnCancel;
        public ButtonItem btnConfirm;
        public ButtonItem btnConvertDownloadMonitor;
        public ButtonItem btnDeviceData;
        public ButtonItem btnDownload;
        public ButtonItem btnDownloadMain;
        public ButtonItem btnMemoryCartridgeUpload;
        public ButtonItem btnRuntimeProgram;
        public ButtonItem btnSystemProgramDownload;
        public ButtonItem btnTest;
        public ButtonItem btnUpload;
        public ButtonItem btnUploadMain;
        public ItemContainer itemContainerTransfer;
        /// <summary>
        /// Holds every item and is the only control added to this UserControl.
        /// </summary>
        public RibbonBar ribTransfer;

        public Transfer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Thirteen items go onto ribTransfer in one AddRange, so their order in the array is their
        /// display order; the bar is sized 600 by 92.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new ButtonItem();
            this.btnConfirm = new ButtonItem();
            this.btnConvertDownloadMonitor = new ButtonItem();
            this.btnDeviceData = new ButtonItem();
            this.btnDownload = new ButtonItem();
            this.btnDownloadMain = new ButtonItem();
            this.btnMemoryCartridgeUpload = new ButtonItem();
            this.btnRuntimeProgram = new ButtonItem();
            this.btnSystemProgramDownload = new ButtonItem();
            this.btnTest = new ButtonItem();
            this.btnUpload = new ButtonItem();
            this.btnUploadMain = new ButtonItem();
            this.itemContainerTransfer = new ItemContainer();
            this.ribTransfer = new RibbonBar();
            this.SuspendLayout();
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Text = "Confirm";
            this.btnConvertDownloadMonitor.Name = "btnConvertDownloadMonitor";
            this.btnConvertDownloadMonitor.Text = "Convert Download Monitor";
            this.btnDeviceData.Name = "btnDeviceData";
            this.btnDeviceData.Text = "Device Data";
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Text = "Download";
            this.btnDownloadMain.Name = "btnDownloadMain";
            this.btnDownloadMain.Text = "Download Main";
            this.btnMemoryCartridgeUpload.Name = "btnMemoryCartridgeUpload";
            this.btnMemoryCartridgeUpload.Text = "Memory Cartridge Upload";
            this.btnRuntimeProgram.Name = "btnRuntimeProgram";
            this.btnRuntimeProgram.Text = "Runtime Program";
            this.btnSystemProgramDownload.Name = "btnSystemProgramDownload";
            this.btnSystemProgramDownload.Text = "System Program Download";
            this.btnTest.Name = "btnTest";
            this.btnTest.Text = "Test";
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Text = "Upload";
            this.btnUploadMain.Name = "btnUploadMain";
            this.btnUploadMain.Text = "Upload Main";
            this.itemContainerTransfer.Name = "itemContainerTransfer";
            this.ribTransfer.Items.AddRange(new BaseItem[] {
            this.btnCancel,
            this.btnConfirm,
            this.btnConvertDownloadMonitor,
            this.btnDeviceData,
            this.btnDownload,
            this.btnDownloadMain,
            this.btnMemoryCartridgeUpload,
            this.btnRuntimeProgram,
            this.btnSystemProgramDownload,
            this.btnTest,
            this.btnUpload,
            this.btnUploadMain,
            this.itemContainerTransfer});
            this.ribTransfer.Name = "ribTransfer";
            this.ribTransfer.Text = "Transfer";
            this.ribTransfer.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribTransfer);
            this.Name = "Transfer";
            this.ResumeLayout(false);
        }
    }
}
