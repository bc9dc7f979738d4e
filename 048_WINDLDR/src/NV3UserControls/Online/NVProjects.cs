// The ribbon group "NV Projects" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
// The download and upload buttons hold their project and memory card items as sub items, under the names the code
// finds them by (HGDefines).
namespace WINDLDR.NV3UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVProjects : UserControl
    {
        public ButtonItem ButtonCommunicationSettings;
        public ButtonItem ButtonCompare;
        public ButtonItem ButtonCompareProjects;
        /// <summary>
        /// ButtonProjectData, ButtonDownloadMemoryCard and ButtonDownloadMemoryCardRunning become
        /// sub items of ButtonDownload. Their Names start with "btn" rather than matching their
        /// field names, so any lookup by name must use those strings.
        /// </summary>
        public ButtonItem ButtonDownload;
        public ButtonItem ButtonDownloadExpansionModule;
        public ButtonItem ButtonDownloadMemoryCard;
        public ButtonItem ButtonDownloadMemoryCardRunning;
        public ButtonItem ButtonProjectData;
        public ButtonItem ButtonReverify;
        public ButtonItem ButtonTargetInformation;
        public ButtonItem ButtonWNV3Upload;
        public ButtonItem ButtonWNV3UploadMemoryCard;
        public ButtonItem ButtonWNV3UploadProject;
        public RibbonBar RibbonBarProjects;
        /// <summary>
        /// A separate top-level item that is also labelled "Download". It has no sub items, unlike
        /// ButtonDownload.
        /// </summary>
        public ButtonItem btnDownload;

        public NVProjects()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sub items are added to their parents before their own Name and Text are set. This works
        /// because the same objects are referenced. The bar itself gets only the nine top-level
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonCommunicationSettings = new ButtonItem();
            this.ButtonCompare = new ButtonItem();
            this.ButtonCompareProjects = new ButtonItem();
            this.ButtonDownload = new ButtonItem();
            this.ButtonDownloadExpansionModule = new ButtonItem();
            this.ButtonDownloadMemoryCard = new ButtonItem();
            this.ButtonDownloadMemoryCardRunning = new ButtonItem();
            this.ButtonProjectData = new ButtonItem();
            this.ButtonReverify = new ButtonItem();
            this.ButtonTargetInformation = new ButtonItem();
            this.ButtonWNV3Upload = new ButtonItem();
            this.ButtonWNV3UploadMemoryCard = new ButtonItem();
            this.ButtonWNV3UploadProject = new ButtonItem();
            this.RibbonBarProjects = new RibbonBar();
            this.btnDownload = new ButtonItem();
            this.SuspendLayout();
            this.ButtonCommunicationSettings.Name = "ButtonCommunicationSettings";
            this.ButtonCommunicationSettings.Text = "Communication Settings";
            this.ButtonCompare.Name = "ButtonCompare";
            this.ButtonCompare.Text = "Compare";
            this.ButtonCompareProjects.Name = "ButtonCompareProjects";
            this.ButtonCompareProjects.Text = "Compare Projects";
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Text = "Download";
            this.ButtonDownload.SubItems.AddRange(new BaseItem[] { this.ButtonProjectData, this.ButtonDownloadMemoryCard, this.ButtonDownloadMemoryCardRunning });
            this.ButtonDownloadExpansionModule.Name = "ButtonDownloadExpansionModule";
            this.ButtonDownloadExpansionModule.Text = "Download Expansion Module";
            this.ButtonDownloadMemoryCard.Name = "btnDownloadMemoryCard";
            this.ButtonDownloadMemoryCard.Text = "Download Memory Card";
            this.ButtonDownloadMemoryCardRunning.Name = "btnDownloadMemoryCardRunning";
            this.ButtonDownloadMemoryCardRunning.Text = "Download Memory Card Running";
            this.ButtonProjectData.Name = "btnProjectData";
            this.ButtonProjectData.Text = "Project Data";
            this.ButtonReverify.Name = "ButtonReverify";
            this.ButtonReverify.Text = "Reverify";
            this.ButtonTargetInformation.Name = "ButtonTargetInformation";
            this.ButtonTargetInformation.Text = "Target Information";
            this.ButtonWNV3Upload.Name = "ButtonWNV3Upload";
            this.ButtonWNV3Upload.Text = "Upload";
            this.ButtonWNV3Upload.SubItems.AddRange(new BaseItem[] { this.ButtonWNV3UploadProject, this.ButtonWNV3UploadMemoryCard });
            this.ButtonWNV3UploadMemoryCard.Name = "btnWNV3UploadMemoryCard";
            this.ButtonWNV3UploadMemoryCard.Text = "Upload Memory Card";
            this.ButtonWNV3UploadProject.Name = "btnWNV3UploadProject";
            this.ButtonWNV3UploadProject.Text = "Upload Project";
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Text = "Download";
            this.RibbonBarProjects.Items.AddRange(new BaseItem[] {
            this.ButtonCommunicationSettings,
            this.ButtonCompare,
            this.ButtonCompareProjects,
            this.ButtonDownload,
            this.ButtonDownloadExpansionModule,
            this.ButtonReverify,
            this.ButtonTargetInformation,
            this.ButtonWNV3Upload,
            this.btnDownload});
            this.RibbonBarProjects.Name = "RibbonBarProjects";
            this.RibbonBarProjects.Text = "NV Projects";
            this.RibbonBarProjects.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarProjects);
            this.Name = "NVProjects";
            this.ResumeLayout(false);
        }
    }
}
