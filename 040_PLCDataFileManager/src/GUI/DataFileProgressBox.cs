namespace PLCDataFileManager.GUI
{
    using System.Windows.Forms;
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// Progress box shown by the data file manager while the SD memory card is read (the folder
    /// being listed) or files are uploaded (files done out of the total, and the percent).
    /// </summary>
    public class DataFileProgressBox : Form
    {
        /// <summary>
        /// Operation text, and the files done out of the total.
        /// </summary>
        private Label lblDisplayText = new Label();

        /// <summary>
        /// Completed percent of the operation.
        /// </summary>
        private ProgressBar progressBar = new ProgressBar();

        /// <summary>
        /// Text of the operation.
        /// </summary>
        private string operationText;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFileProgressBox" /> class.
        /// </summary>
        /// <param name="operationType">Operation type.</param>
        public DataFileProgressBox(EnumSDCardDataOperation operationType)
            : this(operationType, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFileProgressBox" /> class.
        /// </summary>
        /// <param name="operationType">Operation type.</param>
        /// <param name="folderName">Folder being listed.</param>
        public DataFileProgressBox(EnumSDCardDataOperation operationType, string folderName)
        {
            this.Text = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new System.Drawing.Size(360, 70);
            this.lblDisplayText.SetBounds(12, 10, 336, 20);
            this.progressBar.SetBounds(12, 36, 336, 20);
            this.Controls.Add(this.lblDisplayText);
            this.Controls.Add(this.progressBar);

            this.operationText = operationType == EnumSDCardDataOperation.UploadDataFile
                ? XMLResourceManager.Default.GetMLString("UPLOAD_DF_0", "[Upload]")
                : folderName;
            this.lblDisplayText.Text = this.operationText;
        }

        /// <summary>
        /// Gets or sets the total number of files and folders of the operation.
        /// </summary>
        public int TotalFiles { get; set; }

        /// <summary>
        /// Shows the number of files done out of the total.
        /// </summary>
        /// <param name="count">Files done.</param>
        public void UpdateDisplayText(int count)
        {
            this.lblDisplayText.Text = string.Format("{0} {1}/{2}", this.operationText, count, this.TotalFiles);
        }

        /// <summary>
        /// Shows the completed percent; the protocol reports it from its own thread.
        /// </summary>
        /// <param name="percent">Completed percent.</param>
        public void UpdateProgress(int percent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { this.UpdateProgress(percent); });
                return;
            }

            this.progressBar.Value = percent;
        }
    }
}
