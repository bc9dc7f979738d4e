using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.Controls;

namespace WindOINV3.DialogManager
{
    partial class ReceipeSettingDialog
    {
        #region Variables
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.Editors.IntegerInput intInputNumberofBlocks;
        private DevComponents.DotNetBar.LabelX lblReceipeSettings;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public ExtendedListView listViewSettings;
        public DevComponents.DotNetBar.ButtonX btnWriteReceipeFileToMemoryCard;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceipeSettingDialog));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.intInputNumberofBlocks = new DevComponents.Editors.IntegerInput();
            this.lblReceipeSettings = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.listViewSettings = new ExtendedListView(true);
            this.btnWriteReceipeFileToMemoryCard = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberofBlocks)).BeginInit();
            this.SuspendLayout();
            //
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.Tag = "TXT=WNV_NO_BLOCK_50";
            // 
            // intInputNumberofBlocks
            // 
            // 
            // 
            // 
            this.intInputNumberofBlocks.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputNumberofBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputNumberofBlocks.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            resources.ApplyResources(this.intInputNumberofBlocks, "intInputNumberofBlocks");
            this.intInputNumberofBlocks.MaxValue = 64;
            this.intInputNumberofBlocks.MinValue = 0;
            this.intInputNumberofBlocks.Name = "intInputNumberofBlocks";
            this.intInputNumberofBlocks.ShowUpDown = true;

            // 
            // lblReceipeSettings
            // 
            // 
            // 
            // 
            this.lblReceipeSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblReceipeSettings, "lblReceipeSettings");
            this.lblReceipeSettings.Name = "lblReceipeSettings";
            this.lblReceipeSettings.Tag = "TXT=WNV_RECEIPE_SETTING_50";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.ThemeAware = true;
            // 
            // listViewSettings
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            resources.ApplyResources(this.listViewSettings, "listViewSettings");
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = null;
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            // 
            // btnWriteReceipeFileToMemoryCard
            // 
            this.btnWriteReceipeFileToMemoryCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnWriteReceipeFileToMemoryCard, "btnWriteReceipeFileToMemoryCard");
            this.btnWriteReceipeFileToMemoryCard.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnWriteReceipeFileToMemoryCard.Name = "btnWriteReceipeFileToMemoryCard";
            this.btnWriteReceipeFileToMemoryCard.Tag = "TXT=WNV_WRITE_RECEIPE FILES_TO_MEMORY_CARD_50";

            this.btnWriteReceipeFileToMemoryCard.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "TXT=WNV_EDIT_RECEIPE_50";
            this.btnEdit.ThemeAware = true;

            // 
            // ReceipeSettingDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.listViewSettings);
            this.Controls.Add(this.btnWriteReceipeFileToMemoryCard);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblReceipeSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.intInputNumberofBlocks);
            this.Controls.Add(this.labelX1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceipeSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=WNV_RECEIPE_SETTING_DIALOG_50";
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberofBlocks)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
