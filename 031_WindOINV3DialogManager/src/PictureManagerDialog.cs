/*
 * Builds the picture manager window: InitializeComponent creates and lays out a row of icon
 * buttons, a book drop-down, a picture list view and command buttons anchored to the right and
 * bottom edges, all as public fields for other code to wire up. Both the title-bar help button and
 * the F1 key go to the same HelpBtnClicked delegate.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using static WindOINV3.CDC.Helper;
using WindOINV3.Global.WNVUserControls;
using WindOINV3.DialogManager.Properties;

namespace WindOINV3.DialogManager
{
    public class PictureManagerDialog : Form
    {
        private IContainer components;

        public ButtonX btnRename;

        public ButtonX btnDeleteSelectedPicture;

        public ButtonX btnDeleteUnusedPicture;

        public ButtonX btnCheckAll;

        public ButtonX btnUnCheckAll;

        public ButtonX btnWriteToMemoryCard;

        public ComboBoxEx cmbBooks;

        public ButtonX btnConfigure;

        public ButtonX btnImport;

        public ButtonX btnExport;

        public ButtonX btnSymbol;

        public ButtonX btnSelect;

        public ButtonX btnClose;

        public LabelX labelX1;

        public WNVListViewEX lstPictureList;


        public PictureManagerDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += HelpBtnClicked.Invoke;
        }

        // 키보드를 조작하면 도움말이 실행되도록...
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 returns true, so the key is treated as handled and goes no further; any other key
            // gets the base class's result.
            bool isHandled = true;
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                isHandled = base.ProcessCmdKey(ref msg, keyData);
            }
            return isHandled;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton are both btnClose, so Enter and Esc each trigger Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRename = new ButtonX();
            this.btnDeleteSelectedPicture = new ButtonX();
            this.btnDeleteUnusedPicture = new ButtonX();
            this.btnCheckAll = new ButtonX();
            this.btnUnCheckAll = new ButtonX();
            this.btnWriteToMemoryCard = new ButtonX();
            this.cmbBooks = new ComboBoxEx();
            this.btnConfigure = new ButtonX();
            this.btnImport = new ButtonX();
            this.btnExport = new ButtonX();
            this.btnSymbol = new ButtonX();
            this.btnSelect = new ButtonX();
            this.btnClose = new ButtonX();
            this.labelX1 = new LabelX();
            this.lstPictureList = new WNVListViewEX();
            base.SuspendLayout();
            this.btnRename.AccessibleRole = AccessibleRole.PushButton;
            btnRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRename.Image = (Image)Resources.Rename161;
            this.btnRename.Location = new Point(12, 12);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(27, 21);
            this.btnRename.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnRename.TabIndex = 0;
            this.btnRename.Tag = "";
            this.btnRename.ThemeAware = true;
            this.btnRename.Tooltip = "WNV_PM_RENAME_TOOLTIP_TEXT_50";
            this.btnDeleteSelectedPicture.AccessibleRole = AccessibleRole.PushButton;
            btnDeleteSelectedPicture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeleteSelectedPicture.Image = (Image)Resources.Delete16;
            this.btnDeleteSelectedPicture.Location = new Point(41, 12);
            this.btnDeleteSelectedPicture.Name = "btnDeleteSelectedPicture";
            this.btnDeleteSelectedPicture.Size = new Size(26, 21);
            this.btnDeleteSelectedPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnDeleteSelectedPicture.TabIndex = 1;
            this.btnDeleteSelectedPicture.Tag = "";
            this.btnDeleteSelectedPicture.ThemeAware = true;
            this.btnDeleteSelectedPicture.Tooltip = "WNV_PM_DELETE_SELECTED_PIC_TOOLTIP_TEXT_50";
            this.btnDeleteUnusedPicture.AccessibleRole = AccessibleRole.PushButton;
            btnDeleteUnusedPicture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeleteUnusedPicture.Image = (Image)Resources.DeleteUnusedPictures16;
            this.btnDeleteUnusedPicture.Location = new Point(69, 12);
            this.btnDeleteUnusedPicture.Name = "btnDeleteUnusedPicture";
            this.btnDeleteUnusedPicture.Size = new Size(26, 21);
            this.btnDeleteUnusedPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnDeleteUnusedPicture.TabIndex = 2;
            this.btnDeleteUnusedPicture.Tag = "";
            this.btnDeleteUnusedPicture.ThemeAware = true;
            this.btnDeleteUnusedPicture.Tooltip = "WNV_PM_DELETE_UNUSED_PIC_TOOLTIP_TEXT_50";
            this.btnCheckAll.AccessibleRole = AccessibleRole.PushButton;
            btnCheckAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCheckAll.Image = (Image)Resources.Check16;
            this.btnCheckAll.Location = new Point(97, 12);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new Size(26, 21);
            this.btnCheckAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnCheckAll.TabIndex = 3;
            this.btnCheckAll.Tag = "";
            this.btnCheckAll.ThemeAware = true;
            this.btnCheckAll.Tooltip = "WNV_PM_CHECK_ALL_TOOLTIP_TEXT_50";
            this.btnUnCheckAll.AccessibleRole = AccessibleRole.PushButton;
            btnUnCheckAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUnCheckAll.Image = (Image)Resources.Uncheck16;
            this.btnUnCheckAll.Location = new Point(125, 12);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new Size(26, 21);
            this.btnUnCheckAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnUnCheckAll.TabIndex = 4;
            this.btnUnCheckAll.Tag = "";
            this.btnUnCheckAll.ThemeAware = true;
            this.btnUnCheckAll.Tooltip = "WNV_PM_UNCHECK_ALL_TOOLTIP_TEXT_50";
            this.btnWriteToMemoryCard.AccessibleRole = AccessibleRole.PushButton;
            btnWriteToMemoryCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWriteToMemoryCard.Image = (Image)Resources.CopyToMemoryCard16;
            this.btnWriteToMemoryCard.Location = new Point(153, 12);
            this.btnWriteToMemoryCard.Name = "btnWriteToMemoryCard";
            this.btnWriteToMemoryCard.Size = new Size(26, 21);
            this.btnWriteToMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnWriteToMemoryCard.TabIndex = 5;
            this.btnWriteToMemoryCard.Tag = "";
            this.btnWriteToMemoryCard.ThemeAware = true;
            this.btnWriteToMemoryCard.Tooltip = "WNV_PM_WRITE_TO_MEMORY_CARD_TOOLTIP_TEXT_50";
            this.cmbBooks.DisplayMember = "Text";
            this.cmbBooks.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbBooks.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBooks.FormattingEnabled = true;
            this.cmbBooks.ItemHeight = 15;
            this.cmbBooks.Location = new Point(185, 12);
            this.cmbBooks.Name = "cmbBooks";
            this.cmbBooks.Size = new Size(121, 21);
            this.cmbBooks.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmbBooks.TabIndex = 6;
            this.cmbBooks.IntegralHeight = false;
            this.btnConfigure.AccessibleRole = AccessibleRole.PushButton;
            btnConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigure.Location = new Point(312, 10);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new Size(100, 24);
            this.btnConfigure.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnConfigure.TabIndex = 7;
            this.btnConfigure.Tag = "TXT=WNV_PM_CONFIGURE_50";
            this.btnConfigure.Text = "Confi&gure...";
            this.btnConfigure.ThemeAware = true;
            this.btnImport.AccessibleRole = AccessibleRole.PushButton;
            this.btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Location = new Point(418, 37);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(100, 24);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnImport.TabIndex = 9;
            this.btnImport.Tag = "TXT=WNV_PM_IMPORT_50";
            this.btnImport.Text = "Impo&rt";
            this.btnImport.ThemeAware = true;
            this.btnExport.AccessibleRole = AccessibleRole.PushButton;
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new Point(418, 67);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(100, 24);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnExport.TabIndex = 10;
            this.btnExport.Tag = "TXT=WNV_PM_EXPORT_50";
            this.btnExport.Text = "&Export";
            this.btnExport.ThemeAware = true;
            this.btnSymbol.AccessibleRole = AccessibleRole.PushButton;
            this.btnSymbol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSymbol.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSymbol.Location = new Point(418, 97);
            this.btnSymbol.Name = "btnSymbol";
            this.btnSymbol.Size = new Size(100, 24);
            this.btnSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnSymbol.TabIndex = 11;
            this.btnSymbol.Tag = "TXT=WNV_PM_SYMBOL_FACTORY_50";
            this.btnSymbol.Text = "Symbol &Factory";
            this.btnSymbol.ThemeAware = true;
            this.btnSelect.AccessibleRole = AccessibleRole.PushButton;
            this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelect.Location = new Point(312, 398);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(100, 24);
            this.btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnSelect.TabIndex = 12;
            this.btnSelect.Tag = "TXT=WNV_PM_SELECT_50";
            this.btnSelect.Text = "&Select";
            this.btnSelect.ThemeAware = true;
            this.btnClose.AccessibleRole = AccessibleRole.PushButton;
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new Point(418, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 24);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnClose.TabIndex = 13;
            this.btnClose.Tag = "TXT=WNV_PM_CLOSE_50";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            this.labelX1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new Point(12, 351);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(514, 41);
            this.labelX1.TabIndex = 14;
            this.labelX1.Text = "lbl1";
            this.lstPictureList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstPictureList.LabelEdit = true;
            this.lstPictureList.Location = new Point(12, 37);
            this.lstPictureList.Name = "lstPictureList";
            this.lstPictureList.Size = new Size(400, 308);
            this.lstPictureList.TabIndex = 15;
            this.lstPictureList.UseCompatibleStateImageBehavior = false;
            this.AcceptButton = this.btnClose;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(531, 433);
            this.Controls.Add(this.lstPictureList);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSymbol);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.cmbBooks);
            this.Controls.Add(this.btnWriteToMemoryCard);
            this.Controls.Add(this.btnUnCheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnDeleteUnusedPicture);
            this.Controls.Add(this.btnDeleteSelectedPicture);
            this.Controls.Add(this.btnRename);
            this.Font = new Font("Tahoma", 8.25f);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(547, 471);
            this.Name = "PictureManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_PM_TITLE_50";
            this.Text = "Picture Manager";
            base.ResumeLayout(false);
        }
    }
}
