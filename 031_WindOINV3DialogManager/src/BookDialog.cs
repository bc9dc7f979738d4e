/*
 * Builds a fixed-size dialog whose controls are public fields, so calling code fills the sorted
 * list, reads the hidden name box and handles the new, delete and edit buttons. After
 * InitializeComponent creates the controls, the constructor routes the title-bar help button to
 * CDC.Helper.HelpBtnClicked, and ProcessCmdKey sends F1 there too. Cancel has DialogResult.Cancel
 * and is the CancelButton, so Escape closes the dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using WindOINV3.Global;
using WindOINV3.Common;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Summary description for BookDialog.
    /// </summary>
    public class BookDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// No click handlers are attached to these buttons in this class; the code that opens the
        /// dialog wires them.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnEditBook;
        public DevComponents.DotNetBar.ButtonX btnDeleteBook;
        public DevComponents.DotNetBar.ButtonX btnNewBook;
        public WindOINV3.Controls.ListBoxNV3 lstBookList;
        public WNVTextBoxControl txtName;
        public DevComponents.DotNetBar.LabelX lblBookList;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        /// <summary>
        /// BookDialog Class Constructor.
        /// 
        /// </summary>
        public BookDialog() //TXT=WNV_PM_BOOK_DIALOG_TITLE_50
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// Only a bare F1 is taken here and reported as handled by returning true, so the base
        /// class never sees it; Shift+F1 does not equal Keys.F1 and goes to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processed = true;

            if (keyData == Keys.F1)
            {
                CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                processed = base.ProcessCmdKey(ref msg, keyData);
            }

            return processed;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and the null check is
            // what keeps Dispose from calling into it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookDialog));
            this.btnEditBook = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteBook = new DevComponents.DotNetBar.ButtonX();
            this.btnNewBook = new DevComponents.DotNetBar.ButtonX();
            this.lblBookList = new DevComponents.DotNetBar.LabelX();
            this.lstBookList = new WindOINV3.Controls.ListBoxNV3();
            this.txtName = new WindOINV3.Global.WNVTextBoxControl();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnEditBook
            // 
            this.btnEditBook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditBook.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEditBook.Image = global::WindOINV3.DialogManager.Properties.Resources.EditBook16;
            this.btnEditBook.Location = new System.Drawing.Point(69, 12);
            this.btnEditBook.Name = "btnEditBook";
            this.btnEditBook.Size = new System.Drawing.Size(26, 20);
            this.btnEditBook.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditBook.TabIndex = 5;
            this.btnEditBook.Tag = "";
            this.btnEditBook.ThemeAware = true;
            this.btnEditBook.Tooltip = "WNV_PM_EDIT_BOOK_TOOLTIP_TEXT_50";
            // 
            // btnDeleteBook
            // 
            this.btnDeleteBook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteBook.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeleteBook.Image = global::WindOINV3.DialogManager.Properties.Resources.DeleteBook16;
            this.btnDeleteBook.Location = new System.Drawing.Point(41, 12);
            this.btnDeleteBook.Name = "btnDeleteBook";
            this.btnDeleteBook.Size = new System.Drawing.Size(26, 20);
            this.btnDeleteBook.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeleteBook.TabIndex = 4;
            this.btnDeleteBook.Tag = "";
            this.btnDeleteBook.ThemeAware = true;
            this.btnDeleteBook.Tooltip = "WNV_PM_DELETE_SELECTED_BOOK_TOOLTIP_TEXT_50";
            // 
            // btnNewBook
            // 
            this.btnNewBook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewBook.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNewBook.Image = global::WindOINV3.DialogManager.Properties.Resources.NewBook16;
            this.btnNewBook.Location = new System.Drawing.Point(12, 12);
            this.btnNewBook.Name = "btnNewBook";
            this.btnNewBook.Size = new System.Drawing.Size(27, 20);
            this.btnNewBook.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNewBook.TabIndex = 3;
            this.btnNewBook.Tag = "";
            this.btnNewBook.ThemeAware = true;
            this.btnNewBook.Tooltip = "WNV_PM_ADD_NEW_BOOK_TOOLTIP_TEXT_50";
            // 
            // lblBookList
            // 
            this.lblBookList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBookList.Location = new System.Drawing.Point(12, 38);
            this.lblBookList.Name = "lblBookList";
            this.lblBookList.Size = new System.Drawing.Size(83, 19);
            this.lblBookList.TabIndex = 6;
            this.lblBookList.Tag = "TXT=WNV_PM_BOOK_LIST_LABEL_50";
            this.lblBookList.Text = "&Category List:";
            // 
            // lstBookList
            // 
            this.lstBookList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstBookList.Location = new System.Drawing.Point(12, 60);
            this.lstBookList.Name = "lstBookList";
            this.lstBookList.Size = new System.Drawing.Size(226, 225);
            this.lstBookList.Sorted = true;
            this.lstBookList.TabIndex = 7;
            this.lstBookList.HorizontalScrollbar = true;
            this.lstBookList.MultiColumn = false;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "ListViewBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.WordWrap = true;
            this.txtName.EnableTextEncoding = false;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtName.Location = new System.Drawing.Point(0, 0);
            this.txtName.MaxByteLength = ((uint)(256U));
            this.txtName.MaxLength = 256;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(80, 20);
            this.txtName.TabIndex = 2;
            this.txtName.Visible = false;
            this.txtName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtName.TextEncoding")));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(72, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 8;
            this.btnOK.Tag = "TXT=WNV_PM_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(158, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "TXT=WNV_PM_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // BookDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 333);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstBookList);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblBookList);
            this.Controls.Add(this.btnEditBook);
            this.Controls.Add(this.btnDeleteBook);
            this.Controls.Add(this.btnNewBook);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_PM_BOOK_DIALOG_TITLE_50";
            this.Text = "Category";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
