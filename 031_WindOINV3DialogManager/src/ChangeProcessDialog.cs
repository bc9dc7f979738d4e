/*
 * Builds a fixed-size progress dialog with no title-bar control box. It holds a read-only
 * two-column grid docked at the top, a progress bar with a percentage label, and a Close button
 * that starts disabled. The controls are public, and nothing in the class changes them after
 * setup, so callers must fill rows, move the bar and enable the button.
 */
namespace WindOINV3.DialogManager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ChangeProcessDialog : Form
    {
        private IContainer components = null;
        public DataGridView ProcessGrid;
        public ProgressBar progressBar;
        public Label lblProcess;
        public Button CancelCloseButton;
        private DataGridViewTextBoxColumn colProcess;
        private DataGridViewTextBoxColumn colStatus;

        public ChangeProcessDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's columns are added between BeginInit and EndInit, and form layout stays
        /// suspended until all controls are added, so the grid and form lay out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProcessGrid = new DataGridView();
            this.colProcess = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.progressBar = new ProgressBar();
            this.lblProcess = new Label();
            this.CancelCloseButton = new Button();
            ((ISupportInitialize)this.ProcessGrid).BeginInit();
            this.SuspendLayout();
            // ProcessGrid
            this.ProcessGrid.AllowUserToAddRows = false;
            this.ProcessGrid.AllowUserToDeleteRows = false;
            this.ProcessGrid.AllowUserToResizeColumns = false;
            this.ProcessGrid.AllowUserToResizeRows = false;
            this.ProcessGrid.BackgroundColor = Color.White;
            this.ProcessGrid.BorderStyle = BorderStyle.Fixed3D;
            this.ProcessGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProcessGrid.Columns.AddRange(new DataGridViewColumn[] { this.colProcess, this.colStatus });
            this.ProcessGrid.Dock = DockStyle.Top;
            this.ProcessGrid.GridColor = Color.White;
            this.ProcessGrid.Location = new Point(0, 0);
            this.ProcessGrid.Name = "ProcessGrid";
            this.ProcessGrid.ReadOnly = true;
            this.ProcessGrid.RowHeadersVisible = false;
            this.ProcessGrid.RowTemplate.Height = 0x15;
            this.ProcessGrid.Size = new Size(0x1bb, 0xad);
            this.ProcessGrid.TabIndex = 0;
            // colProcess
            this.colProcess.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colProcess.DataPropertyName = "colProcess";
            this.colProcess.HeaderText = "WNV_PROCESS_50";
            this.colProcess.Tag = "TXT=WNV_PROCESS_50";
            this.colProcess.Name = "colProcess";
            this.colProcess.ReadOnly = true;
            this.colProcess.SortMode = DataGridViewColumnSortMode.NotSortable;
            // colStatus
            this.colStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.DataPropertyName = "colStatus";
            this.colStatus.HeaderText = "WNV_STATUS_50";
            this.colStatus.Tag = "TXT=WNV_STATUS_50";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // progressBar
            this.progressBar.Location = new Point(0x33, 0xcd);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(0x150, 0x19);
            this.progressBar.TabIndex = 1;
            // lblProcess
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new Point(0xc5, 0xb8);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new Size(0x24, 13);
            this.lblProcess.TabIndex = 3;
            this.lblProcess.Text = "100%";
            this.lblProcess.TextAlign = ContentAlignment.MiddleCenter;
            // CancelCloseButton
            this.CancelCloseButton.Location = new Point(0xb1, 250);
            this.CancelCloseButton.Name = "CancelCloseButton";
            this.CancelCloseButton.Size = new Size(0x4b, 0x17);
            this.CancelCloseButton.TabIndex = 4;
            this.CancelCloseButton.Tag = "TXT=WNV_CLOSE_50";
            this.CancelCloseButton.Text = "Close";
            this.CancelCloseButton.UseVisualStyleBackColor = true;
            this.CancelCloseButton.Enabled = false;

            // ChangeProcessDialog
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1bb, 0x11d);
            this.Controls.Add(this.CancelCloseButton);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.ProcessGrid);
            this.Font = new Font("Tahoma", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ChangeProcessDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ChangeProcessDialog";
            ((ISupportInitialize)this.ProcessGrid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
