/*
 * Builds the shared frame with an empty tab control and four buttons. Help from both the title bar
 * button and F1 goes to CDC.Helper's HelpBtnClicked, the F1 path through ProcessCmdKey.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// The frame of every part's properties dialog (written from its handlers). The handlers fill tabControl1 with their tab pages, set the title
    /// and sizes, and wire the buttons. Some handlers put their general page in place of the tab
    /// control with Controls.RemoveAt(1), so tabControl1 is the second control.
    /// OK and Cancel keep to the bottom right corner, the other buttons to the bottom left, as the handlers size the dialog.
    /// </summary>
    public class PartObjectPropertiesDialog : Form
    {
        private IContainer components;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.TabControl tabControl1;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnAdvancedBasic;
        public DevComponents.DotNetBar.ButtonX btnPreview;

        public PartObjectPropertiesDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// F1 is consumed here and never reaches base processing, and the handler gets null event
        /// arguments, unlike a title bar help click.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retValue = true;

            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Enter and Escape first move the focus to OK or Cancel, so the control being
                // edited loses the focus and finishes its edit. Only then does base processing
                // pass the key on toward the form's Accept or Cancel button.
                if (keyData == Keys.Return)
                {
                    btnOk.Focus();
                }
                else if (keyData == Keys.Escape)
                {
                    this.btnCancel.Focus();
                }
                retValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return retValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnAdvancedBasic = new DevComponents.DotNetBar.ButtonX();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.SuspendLayout();
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(534, 493);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            //
            // tabControl1
            //
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabIndex = -1;
            this.tabControl1.Size = new System.Drawing.Size(700, 480);
            this.tabControl1.TabIndex = 0;
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(620, 493);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            //
            // btnAdvancedBasic
            //
            this.btnAdvancedBasic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdvancedBasic.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAdvancedBasic.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAdvancedBasic.Location = new System.Drawing.Point(12, 493);
            this.btnAdvancedBasic.Name = "btnAdvancedBasic";
            this.btnAdvancedBasic.Size = new System.Drawing.Size(80, 24);
            this.btnAdvancedBasic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdvancedBasic.TabIndex = 3;
            this.btnAdvancedBasic.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_ADVANCED_50";
            this.btnAdvancedBasic.Text = "Advanced";
            //
            // btnPreview
            //
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPreview.Location = new System.Drawing.Point(98, 493);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreview.TabIndex = 4;
            this.btnPreview.Tag = "TXT=WNV_PART_OBJECT_PROPERTIES_DIALOG_PREVIEW_50";
            this.btnPreview.Text = "&Preview";
            //
            // PartObjectPropertiesDialog
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(712, 526);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdvancedBasic);
            this.Controls.Add(this.btnPreview);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartObjectPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
