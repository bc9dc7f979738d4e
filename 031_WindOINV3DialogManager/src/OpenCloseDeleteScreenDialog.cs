/*
 * A modal WinForms dialog built from DotNetBar controls that offers a screen-type combo box and a
 * details list of screens with number, title and type columns. It also has bounded inputs for
 * screen number (1–3015) and copy count (1–3500), with OK and Cancel set as the accept and cancel
 * buttons. F1 and the title-bar help button both call the shared HelpBtnClicked handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using static WindOINV3.CDC.Helper;
using ColumnHeader = System.Windows.Forms.ColumnHeader;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Dialog class for opening, closing or deleting screens
    /// </summary>
    public class OpenCloseDeleteScreenDialog : Form
    {
        #region Member Variables
        /// <summary>
        /// Released by Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Member Controls
        /// <summary>
        /// Controls are public so calling code can fill the combo box and list and then read the
        /// selection and entered numbers.
        /// </summary>
        public LabelX lblScreenType;
        public LabelX lblExistingScreens;
        public ComboBoxEx cmbScreenType;
        public ButtonX btnOk;
        public ButtonX btnCancel;
        public ButtonX btnSelectAll;
        public ListView lstScreenList;
        public ColumnHeader clNO;
        public ColumnHeader clTitle;
        public ColumnHeader clScreenType;
        public IntegerInput ipScreenNo;
        public LabelX lblScreenNo;
        public IntegerInput ipnoofcopies;
        public LabelX lblnoofcopies;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public OpenCloseDeleteScreenDialog()
        {
            InitializeComponent();
            // HelpButton is enabled in the designer code, so this makes a click on it go to the
            // same handler as F1.
            HelpButtonClicked += HelpBtnClicked.Invoke;
        }
        #endregion

        /// <summary>
        /// Overrides ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true tells WinForms the key was handled.
            var result = true;

            if (keyData == (Keys.F1))
            {
                // Since result stays true, F1 goes no further after the help handler runs.
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Every other key goes through normal command-key processing.
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        #region Dispose
        /// <summary>
        /// To dispose all the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base call runs in both cases so the form and its controls are still disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// To Initialize designer code
        /// </summary>
        private void InitializeComponent()
        {
            this.lblScreenType = new DevComponents.DotNetBar.LabelX();
            this.lblExistingScreens = new DevComponents.DotNetBar.LabelX();
            this.cmbScreenType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
            this.lstScreenList = new System.Windows.Forms.ListView();
            this.clNO = new System.Windows.Forms.ColumnHeader();
            this.clTitle = new System.Windows.Forms.ColumnHeader();
            this.clScreenType = new System.Windows.Forms.ColumnHeader();
            this.ipScreenNo = new DevComponents.Editors.IntegerInput();
            this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
            this.ipnoofcopies = new DevComponents.Editors.IntegerInput();
            this.lblnoofcopies = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipnoofcopies)).BeginInit();
            this.SuspendLayout();
            // lblScreenType
            this.lblScreenType.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenType.Location = new System.Drawing.Point(12, 12);
            this.lblScreenType.Name = "lblScreenType";
            this.lblScreenType.Size = new System.Drawing.Size(81, 19);
            this.lblScreenType.TabIndex = 23;
            this.lblScreenType.Tag = "TXT=WNV_SCREEN_TYPE_LIST_50";
            this.lblScreenType.Text = "&Screen Type:";
            // lblExistingScreens
            this.lblExistingScreens.BackColor = System.Drawing.Color.Transparent;
            this.lblExistingScreens.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExistingScreens.Location = new System.Drawing.Point(12, 38);
            this.lblExistingScreens.Name = "lblExistingScreens";
            this.lblExistingScreens.Size = new System.Drawing.Size(180, 19);
            this.lblExistingScreens.TabIndex = 25;
            this.lblExistingScreens.Tag = "TXT=WNV_Existing_Screens_50";
            this.lblExistingScreens.Text = "&Existing Screens:";
            // cmbScreenType
            this.cmbScreenType.DisplayMember = "Text";
            this.cmbScreenType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbScreenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScreenType.FormattingEnabled = true;
            this.cmbScreenType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbScreenType.ItemHeight = 15;
            this.cmbScreenType.Location = new System.Drawing.Point(113, 11);
            this.cmbScreenType.Name = "cmbScreenType";
            this.cmbScreenType.Size = new System.Drawing.Size(148, 21);
            this.cmbScreenType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbScreenType.TabIndex = 24;
            // btnOk
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(198, 315);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 38;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(284, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Tag = "TXT=WNV_SCREEN_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // btnSelectAll
            this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSelectAll.Location = new System.Drawing.Point(97, 315);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(95, 24);
            this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectAll.TabIndex = 37;
            this.btnSelectAll.Tag = "TXT=WNV_SCREEN_SELECT_ALL_50";
            this.btnSelectAll.Text = "Select &All";
            this.btnSelectAll.ThemeAware = true;
            // lstScreenList
            this.lstScreenList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstScreenList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clNO,
            this.clTitle,
            this.clScreenType});
            this.lstScreenList.FullRowSelect = true;
            this.lstScreenList.GridLines = true;
            this.lstScreenList.HideSelection = false;
            this.lstScreenList.Location = new System.Drawing.Point(12, 60);
            this.lstScreenList.Name = "lstScreenList";
            this.lstScreenList.Size = new System.Drawing.Size(352, 195);
            this.lstScreenList.TabIndex = 32;
            this.lstScreenList.UseCompatibleStateImageBehavior = false;
            this.lstScreenList.View = System.Windows.Forms.View.Details;
            // clNO
            this.clNO.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_NO_50";
            this.clNO.Text = "WNV_SCREEN_PROPERTY_COL_NO_50";
            this.clNO.Width = 86;
            // clTitle
            this.clTitle.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_TITLE_50";
            this.clTitle.Text = "WNV_SCREEN_PROPERTY_COL_TITLE_50";
            this.clTitle.Width = 100;
            // clScreenType
            this.clScreenType.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_TYPE_50";
            this.clScreenType.Text = "WNV_SCREEN_PROPERTY_COL_TYPE_50";
            this.clScreenType.Width = 127;
            // ipScreenNo
            this.ipScreenNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo.Location = new System.Drawing.Point(148, 261);
            this.ipScreenNo.MaxValue = 3015;
            this.ipScreenNo.MinValue = 1;
            this.ipScreenNo.Name = "ipScreenNo";
            this.ipScreenNo.ShowUpDown = true;
            this.ipScreenNo.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo.TabIndex = 34;
            this.ipScreenNo.Value = 1;
            // lblScreenNo
            this.lblScreenNo.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Location = new System.Drawing.Point(12, 262);
            this.lblScreenNo.Name = "lblScreenNo";
            this.lblScreenNo.Size = new System.Drawing.Size(104, 19);
            this.lblScreenNo.TabIndex = 33;
            this.lblScreenNo.Tag = "TXT=WNV_SCREEN_NO_50";
            this.lblScreenNo.Text = "Screen &Number:";
            // ipnoofcopies
            this.ipnoofcopies.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipnoofcopies.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipnoofcopies.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipnoofcopies.Location = new System.Drawing.Point(148, 288);
            this.ipnoofcopies.MaxValue = 3500;
            this.ipnoofcopies.MinValue = 1;
            this.ipnoofcopies.Name = "ipnoofcopies";
            this.ipnoofcopies.ShowUpDown = true;
            this.ipnoofcopies.Size = new System.Drawing.Size(70, 21);
            this.ipnoofcopies.TabIndex = 36;
            this.ipnoofcopies.Value = 1;
            // lblnoofcopies
            this.lblnoofcopies.BackColor = System.Drawing.Color.Transparent;
            this.lblnoofcopies.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblnoofcopies.Location = new System.Drawing.Point(12, 289);
            this.lblnoofcopies.Name = "lblnoofcopies";
            this.lblnoofcopies.Size = new System.Drawing.Size(104, 19);
            this.lblnoofcopies.TabIndex = 35;
            this.lblnoofcopies.Tag = "TXT=WNV_SCREEN_NO_OF_COPIES_50";
            this.lblnoofcopies.Text = "Number of &copies:";
            // OpenCloseDeleteScreenDialog
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 351);
            this.Controls.Add(this.ipnoofcopies);
            this.Controls.Add(this.lblnoofcopies);
            this.Controls.Add(this.ipScreenNo);
            this.Controls.Add(this.lblScreenNo);
            this.Controls.Add(this.lstScreenList);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbScreenType);
            this.Controls.Add(this.lblScreenType);
            this.Controls.Add(this.lblExistingScreens);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenCloseDeleteScreenDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OpenCloseDeleteScreen";
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipnoofcopies)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
