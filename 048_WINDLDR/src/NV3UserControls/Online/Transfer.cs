// The ribbon group "Transfer" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
// The download and upload buttons hold their project and memory card items as sub items, under the names the code
// finds them by (HGDefines).
namespace WINDLDR.NV3UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Transfer : UserControl
    {
        public ButtonItem ButtonDownloadExpansionModule;
        /// <summary>
        /// Its three sub items carry Names starting with "btnOnline", which differ from their field
        /// names.
        /// </summary>
        public ButtonItem ButtonOnlineDownload;
        public ButtonItem ButtonOnlineDownloadMemoryCard;
        public ButtonItem ButtonOnlineDownloadMemoryCardRunning;
        public ButtonItem ButtonOnlineProjectData;
        public ButtonItem ButtonOnlineUpload;
        /// <summary>
        /// Shares the text "Online Upload" with its parent ButtonOnlineUpload, so only its Name,
        /// "btnWNV3OnlineUpload", tells the two apart.
        /// </summary>
        public ButtonItem ButtonWNV3OnlineUpload;
        public ButtonItem ButtonWNV3OnlineUploadMemoryCard;
        /// <summary>
        /// Holds just three top-level items, and the five sub items are reached only through their
        /// parents.
        /// </summary>
        public RibbonBar RibbonBarTransfer;

        public Transfer()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonDownloadExpansionModule = new ButtonItem();
            this.ButtonOnlineDownload = new ButtonItem();
            this.ButtonOnlineDownloadMemoryCard = new ButtonItem();
            this.ButtonOnlineDownloadMemoryCardRunning = new ButtonItem();
            this.ButtonOnlineProjectData = new ButtonItem();
            this.ButtonOnlineUpload = new ButtonItem();
            this.ButtonWNV3OnlineUpload = new ButtonItem();
            this.ButtonWNV3OnlineUploadMemoryCard = new ButtonItem();
            this.RibbonBarTransfer = new RibbonBar();
            this.SuspendLayout();
            this.ButtonDownloadExpansionModule.Name = "ButtonDownloadExpansionModule";
            this.ButtonDownloadExpansionModule.Text = "Download Expansion Module";
            this.ButtonOnlineDownload.Name = "ButtonOnlineDownload";
            this.ButtonOnlineDownload.Text = "Online Download";
            this.ButtonOnlineDownload.SubItems.AddRange(new BaseItem[] { this.ButtonOnlineProjectData, this.ButtonOnlineDownloadMemoryCard, this.ButtonOnlineDownloadMemoryCardRunning });
            this.ButtonOnlineDownloadMemoryCard.Name = "btnOnlineDownloadMemoryCard";
            this.ButtonOnlineDownloadMemoryCard.Text = "Online Download Memory Card";
            this.ButtonOnlineDownloadMemoryCardRunning.Name = "btnOnlineDownloadMemoryCardRunning";
            this.ButtonOnlineDownloadMemoryCardRunning.Text = "Online Download Memory Card Running";
            this.ButtonOnlineProjectData.Name = "btnOnlineProjectData";
            this.ButtonOnlineProjectData.Text = "Online Project Data";
            this.ButtonOnlineUpload.Name = "ButtonOnlineUpload";
            this.ButtonOnlineUpload.Text = "Online Upload";
            this.ButtonOnlineUpload.SubItems.AddRange(new BaseItem[] { this.ButtonWNV3OnlineUpload, this.ButtonWNV3OnlineUploadMemoryCard });
            this.ButtonWNV3OnlineUpload.Name = "btnWNV3OnlineUpload";
            this.ButtonWNV3OnlineUpload.Text = "Online Upload";
            this.ButtonWNV3OnlineUploadMemoryCard.Name = "btnWNV3OnlineUploadMemoryCard";
            this.ButtonWNV3OnlineUploadMemoryCard.Text = "Online Upload Memory Card";
            this.RibbonBarTransfer.Items.AddRange(new BaseItem[] {
            this.ButtonDownloadExpansionModule,
            this.ButtonOnlineDownload,
            this.ButtonOnlineUpload});
            this.RibbonBarTransfer.Name = "RibbonBarTransfer";
            this.RibbonBarTransfer.Text = "Transfer";
            this.RibbonBarTransfer.Size = new System.Drawing.Size(480, 92);
            this.Controls.Add(this.RibbonBarTransfer);
            this.Name = "Transfer";
            this.ResumeLayout(false);
        }
    }
}
