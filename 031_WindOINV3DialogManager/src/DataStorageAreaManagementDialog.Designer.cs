#region Imports

using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using static WindOINV3.CDC.Helper;

#endregion

namespace WindOINV3.DialogManager
{
   public class DataStorageAreaManagementDialog : Form
   {

      #region Field

      private IContainer components;

      private LabelX lblFreeSpace;
      private LabelX lblBytes;
      private LabelX labelX13;
      private LabelX labelX14;

      public IntegerInput intInputAL;
      public IntegerInput intInputOl;
      public IntegerInput intInputDL;
      public IntegerInput intInputLKR;
      public IntegerInput intInputLK;
      public LabelX lblMinMaxLKR;
      public LabelX lblMinMaxDL;
      public LabelX lblMinMaxOl;
      public LabelX lblMinMaxAL;
      public LabelX lblMinMaxLK;
      public TextBoxX txtFreeSpace;
      public ButtonX btnDefault;
      public ButtonX btnOK;
      public ButtonX btnCancel;

      public LabelX lblAL;
      public LabelX lblOL;
      public LabelX lblDL;
      public LabelX lblLKR;
      public LabelX lblLK;
      #endregion


      #region Constructor

      public DataStorageAreaManagementDialog()
      {
         this.InitializeComponent();
         this.HelpButtonClicked += HelpBtnClicked.Invoke;
      }
      #endregion


      #region Protected method

      //
      // Summary:
      //     This method is processes a key command that specifies an action.
      //
      // Parameters:
      //   msg:
      //     The Windows System.Windows.Forms.Message to process.
      //
      //   keyData:
      //     The System.Windows.Forms.Keys value that specifies the key to process.
      //
      // Returns:
      //     true if the key was processed; otherwise, false.
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         bool func;
         if (keyData == Keys.F1)
         {
            HelpBtnClicked.Invoke(this, null);
            func = true;
         }
         else
         {
            func = base.ProcessCmdKey(ref msg, keyData);
         }
         return func;
      }

      //
      // Summary:
      //     Releases the components of the dialog.
      //
      // Parameters:
      //   disposing:
      //     true to release All managed and unmanaged resources; false to release only the
      //     unmanaged resources.
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion


      #region Private method

      //
      // Summary:
      //     Hàm nay thuc ra la phan code Designer cua DataStorageAreaManagementDialog
      //     DO NOT modify the order.
      private void InitializeComponent()
      {
         this.lblAL = new LabelX();
         this.lblOL = new LabelX();
         this.lblDL = new LabelX();
         this.lblLKR = new LabelX();
         this.lblLK = new LabelX();
         this.intInputAL = new IntegerInput();
         this.intInputOl = new IntegerInput();
         this.intInputDL = new IntegerInput();
         this.intInputLKR = new IntegerInput();
         this.intInputLK = new IntegerInput();
         this.lblMinMaxLKR = new LabelX();
         this.lblMinMaxDL = new LabelX();
         this.lblMinMaxOl = new LabelX();
         this.lblMinMaxAL = new LabelX();
         this.lblFreeSpace = new LabelX();
         this.lblMinMaxLK = new LabelX();
         this.txtFreeSpace = new TextBoxX();
         this.lblBytes = new LabelX();
         this.btnDefault = new ButtonX();
         this.btnOK = new ButtonX();
         this.btnCancel = new ButtonX();
         this.labelX13 = new LabelX();
         this.labelX14 = new LabelX();
         ((ISupportInitialize)this.intInputAL).BeginInit();
         ((ISupportInitialize)this.intInputOl).BeginInit();
         ((ISupportInitialize)this.intInputDL).BeginInit();
         ((ISupportInitialize)this.intInputLKR).BeginInit();
         ((ISupportInitialize)this.intInputLK).BeginInit();
         this.SuspendLayout();

         //
         // lblAL
         //
         this.lblAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblAL.Location = new System.Drawing.Point(12, 12);
         this.lblAL.Name = "lblAL";
         this.lblAL.Size = new System.Drawing.Size(314, 19);
         this.lblAL.TabIndex = 0;
         this.lblAL.Tag = "TXT=WNV_NUMBER_OF_STORED_DATA_FOR_AL_50";
         this.lblAL.Text = "Number of Stored Data for &Alarm Log:";

         //
         // lblOL
         //
         this.lblOL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblOL.Location = new System.Drawing.Point(12, 39);
         this.lblOL.Name = "lblOL";
         this.lblOL.Size = new System.Drawing.Size(314, 19);
         this.lblOL.TabIndex = 1;
         this.lblOL.Tag = "TXT=WNV_NUMBER_OF_STORED_DATA_FOR_OL_50";
         this.lblOL.Text = "Number of Stored Data for &Operation Log:";

         //
         // lblDL
         //
         this.lblDL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblDL.Location = new System.Drawing.Point(12, 66);
         this.lblDL.Name = "lblDL";
         this.lblDL.Size = new System.Drawing.Size(314, 19);
         this.lblDL.TabIndex = 2;
         this.lblDL.Tag = "TXT=WNV_NUMBER_OF_STORED_DATA_FOR_DL_50";
         this.lblDL.Text = "Number of Stored Data for Data &Log per Device Address:";

         //
         // lblLKR
         //
         this.lblLKR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblLKR.Location = new System.Drawing.Point(12, 118);
         this.lblLKR.Name = "lblLKR";
         this.lblLKR.Size = new System.Drawing.Size(314, 19);
         this.lblLKR.TabIndex = 3;
         this.lblLKR.Tag = "TXT=WNV_NUMBER_OF_HG_KEEP_REG_50";
         this.lblLKR.Text = "Number of HMI Keep Register (LK&R):";

         //
         // lblLK
         //
         this.lblLK.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblLK.Location = new System.Drawing.Point(12, 145);
         this.lblLK.Name = "lblLK";
         this.lblLK.Size = new System.Drawing.Size(314, 19);
         this.lblLK.TabIndex = 4;
         this.lblLK.Tag = "TXT=WNV_NUMBER_OF_HG_KEEP_RELAY_50";
         this.lblLK.Text = "Number of HMI Keep Relay (L&K):";

         //
         // intInputAL
         //
         this.intInputAL.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInputAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInputAL.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInputAL.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
         this.intInputAL.Location = new System.Drawing.Point(330, 11);
         this.intInputAL.Name = "intInputAL";
         this.intInputAL.ShowUpDown = true;
         this.intInputAL.Size = new System.Drawing.Size(70, 21);
         this.intInputAL.TabIndex = 1;

         //
         // intInputOl
         //
         this.intInputOl.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInputOl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInputOl.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInputOl.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
         this.intInputOl.Location = new System.Drawing.Point(330, 38);
         this.intInputOl.Name = "intInputOl";
         this.intInputOl.ShowUpDown = true;
         this.intInputOl.Size = new System.Drawing.Size(70, 21);
         this.intInputOl.TabIndex = 2;

         //
         // intInputDL
         //
         this.intInputDL.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInputDL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInputDL.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInputDL.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
         this.intInputDL.Location = new System.Drawing.Point(330, 65);
         this.intInputDL.Name = "intInputDL";
         this.intInputDL.ShowUpDown = true;
         this.intInputDL.Size = new System.Drawing.Size(70, 21);
         this.intInputDL.TabIndex = 3;

         //
         // intInputLKR
         //
         this.intInputLKR.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInputLKR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInputLKR.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInputLKR.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
         this.intInputLKR.Location = new System.Drawing.Point(330, 117);
         this.intInputLKR.Name = "intInputLKR";
         this.intInputLKR.ShowUpDown = true;
         this.intInputLKR.Size = new System.Drawing.Size(70, 21);
         this.intInputLKR.TabIndex = 4;
         this.intInputLKR.Value = 1024;

         //
         // intInputLK
         //
         this.intInputLK.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInputLK.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInputLK.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInputLK.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
         this.intInputLK.Location = new System.Drawing.Point(330, 144);
         this.intInputLK.Name = "intInputLK";
         this.intInputLK.ShowUpDown = true;
         this.intInputLK.Size = new System.Drawing.Size(70, 21);
         this.intInputLK.TabIndex = 5;
         this.intInputLK.Value = 1024;

         //
         // lblMinMaxLKR
         //
         this.lblMinMaxLKR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblMinMaxLKR.Location = new System.Drawing.Point(410, 118);
         this.lblMinMaxLKR.Name = "lblMinMaxLKR";
         this.lblMinMaxLKR.Size = new System.Drawing.Size(87, 19);
         this.lblMinMaxLKR.TabIndex = 19;
         this.lblMinMaxLKR.Text = "label0X1000";

         //
         // lblMinMaxDL
         //
         this.lblMinMaxDL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblMinMaxDL.Location = new System.Drawing.Point(410, 66);
         this.lblMinMaxDL.Name = "lblMinMaxDL";
         this.lblMinMaxDL.Size = new System.Drawing.Size(87, 19);
         this.lblMinMaxDL.TabIndex = 18;
         this.lblMinMaxDL.Text = "labelX9";

         //
         // lblMinMaxOl
         //
         this.lblMinMaxOl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblMinMaxOl.Location = new System.Drawing.Point(410, 39);
         this.lblMinMaxOl.Name = "lblMinMaxOl";
         this.lblMinMaxOl.Size = new System.Drawing.Size(87, 19);
         this.lblMinMaxOl.TabIndex = 17;
         this.lblMinMaxOl.Text = "labelX8";

         //
         // lblMinMaxAL
         //
         this.lblMinMaxAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblMinMaxAL.Location = new System.Drawing.Point(410, 12);
         this.lblMinMaxAL.Name = "lblMinMaxAL";
         this.lblMinMaxAL.Size = new System.Drawing.Size(87, 19);
         this.lblMinMaxAL.TabIndex = 16;
         this.lblMinMaxAL.Text = "labelX7";

         //
         // lblFreeSpace
         //
         this.lblFreeSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblFreeSpace.Location = new System.Drawing.Point(12, 197);
         this.lblFreeSpace.Name = "lblFreeSpace";
         this.lblFreeSpace.Size = new System.Drawing.Size(314, 19);
         this.lblFreeSpace.TabIndex = 15;
         this.lblFreeSpace.Tag = "TXT=WNV_FREE_SPACE_50";
         this.lblFreeSpace.Text = "Free Space:";

         //
         // lblMinMaxLK
         //
         this.lblMinMaxLK.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblMinMaxLK.Location = new System.Drawing.Point(410, 145);
         this.lblMinMaxLK.Name = "lblMinMaxLK";
         this.lblMinMaxLK.Size = new System.Drawing.Size(87, 19);
         this.lblMinMaxLK.TabIndex = 20;
         this.lblMinMaxLK.Text = "labelX11";

         //
         // txtFreeSpace
         //
         this.txtFreeSpace.Border.Class = "TextBoxBorder";
         this.txtFreeSpace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.txtFreeSpace.ForeColor = System.Drawing.Color.Black;
         this.txtFreeSpace.Location = new System.Drawing.Point(330, 196);
         this.txtFreeSpace.Name = "txtFreeSpace";
         this.txtFreeSpace.ReadOnly = true;
         this.txtFreeSpace.Size = new System.Drawing.Size(70, 21);
         this.txtFreeSpace.TabIndex = 6;
         this.txtFreeSpace.BackColor = System.Drawing.SystemColors.Control;

         //
         // lblBytes
         //
         this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblBytes.Location = new System.Drawing.Point(410, 197);
         this.lblBytes.Name = "lblBytes";
         this.lblBytes.Size = new System.Drawing.Size(60, 19);
         this.lblBytes.TabIndex = 22;
         this.lblBytes.Tag = "TXT=WNV_FREE_BYTES_50";
         this.lblBytes.Text = "bytes";

         //
         // btnDefault
         //
         this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnDefault.Location = new System.Drawing.Point(12, 237);
         this.btnDefault.Name = "btnDefault";
         this.btnDefault.Size = new System.Drawing.Size(95, 24);
         this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
         this.btnDefault.TabIndex = 7;
         this.btnDefault.Tag = "TXT=WNV_DEFAULT";
         this.btnDefault.Text = "&Default";
         this.btnDefault.ThemeAware = true;

         //
         // btnOK
         //
         this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnOK.Location = new System.Drawing.Point(319, 237);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(80, 24);
         this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
         this.btnOK.TabIndex = 8;
         this.btnOK.Tag = "TXT=WNV_OK_50";
         this.btnOK.Text = "OK";
         this.btnOK.ThemeAware = true;

         //
         // btnCancel
         //
         this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(405, 237);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(80, 24);
         this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
         this.btnCancel.TabIndex = 9;
         this.btnCancel.Tag = "TXT=WNV_CANCEL";
         this.btnCancel.Text = "Cancel";
         this.btnCancel.ThemeAware = true;

         //
         // labelX13
         //
         this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.labelX13.Location = new System.Drawing.Point(3, 93);
         this.labelX13.Name = "labelX13";
         this.labelX13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.labelX13.Size = new System.Drawing.Size(491, 19);
         this.labelX13.TabIndex = 26;
         this.labelX13.Text = "______________________________________________________________________________";
         this.labelX13.TextAlignment = System.Drawing.StringAlignment.Center;

         //
         // labelX14
         //
         this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.labelX14.Location = new System.Drawing.Point(3, 172);
         this.labelX14.Name = "labelX14";
         this.labelX14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.labelX14.Size = new System.Drawing.Size(491, 19);
         this.labelX14.TabIndex = 27;
         this.labelX14.Text = "______________________________________________________________________________";
         this.labelX14.TextAlignment = System.Drawing.StringAlignment.Center;

         //
         // DataStorageAreaManagementDialog
         //
         this.AcceptButton = this.btnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(497, 273);
         this.Controls.Add(this.labelX14);
         this.Controls.Add(this.labelX13);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnDefault);
         this.Controls.Add(this.lblBytes);
         this.Controls.Add(this.txtFreeSpace);
         this.Controls.Add(this.lblMinMaxLK);
         this.Controls.Add(this.lblMinMaxLKR);
         this.Controls.Add(this.lblMinMaxDL);
         this.Controls.Add(this.lblMinMaxOl);
         this.Controls.Add(this.lblMinMaxAL);
         this.Controls.Add(this.lblFreeSpace);
         this.Controls.Add(this.intInputLK);
         this.Controls.Add(this.intInputLKR);
         this.Controls.Add(this.intInputDL);
         this.Controls.Add(this.intInputOl);
         this.Controls.Add(this.intInputAL);
         this.Controls.Add(this.lblLK);
         this.Controls.Add(this.lblLKR);
         this.Controls.Add(this.lblDL);
         this.Controls.Add(this.lblOL);
         this.Controls.Add(this.lblAL);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.HelpButton = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DataStorageAreaManagementDialog";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Tag = "TXT=WNV_DATA_STORAGE_AREA_MGMT_50";
         this.Text = "Data Storage Area Management";
         ((ISupportInitialize)this.intInputAL).EndInit();
         ((ISupportInitialize)this.intInputOl).EndInit();
         ((ISupportInitialize)this.intInputDL).EndInit();
         ((ISupportInitialize)this.intInputLKR).EndInit();
         ((ISupportInitialize)this.intInputLK).EndInit();
         this.ResumeLayout(false);
      }

      #endregion
   }
}
