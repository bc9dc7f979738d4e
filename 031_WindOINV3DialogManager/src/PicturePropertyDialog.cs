/*
 * Lays out a fixed-size dialog for a picture's placement: a browse button, blink and top-layer
 * check boxes, X/Y and width/height integer inputs, and OK, Cancel and a hidden Preview button.
 * The controls are public so calling code can fill and read them. The form itself handles only
 * help, routing both the title-bar help button and F1 to the shared help handler.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager
{
	public class PicturePropertyDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        public DevComponents.DotNetBar.ButtonX btnBrowse;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBlink;
        private DevComponents.DotNetBar.LabelX lblCoordinateX;
        /// <summary>
        /// All four integer inputs are limited to 0 through 3000 by their MinValue and MaxValue.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputCoordinateX;
        private DevComponents.DotNetBar.LabelX lblCoordinateY;
        public DevComponents.Editors.IntegerInput intInputCoordinateY;
        private DevComponents.DotNetBar.LabelX lblWidth;
        public DevComponents.Editors.IntegerInput intInputSizeW;
        private DevComponents.DotNetBar.LabelX lblHeight;
        public DevComponents.Editors.IntegerInput intInputSizeH;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnPreview;
        public DevComponents.DotNetBar.Controls.CheckBoxX frontLayer;
		public PicturePropertyDialog()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            // The title-bar help button exists because InitializeComponent sets HelpButton to
            // true.
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool res = true;
            // Handling F1 here opens help before any focused control sees the key, and returning
            // true marks it handled.
            if (keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
                res = base.ProcessCmdKey(ref msg, keyData);
            return res;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it can still be null here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.chkBlink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCoordinateX = new DevComponents.DotNetBar.LabelX();
            this.intInputCoordinateX = new DevComponents.Editors.IntegerInput();
            this.lblCoordinateY = new DevComponents.DotNetBar.LabelX();
            this.intInputCoordinateY = new DevComponents.Editors.IntegerInput();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.intInputSizeW = new DevComponents.Editors.IntegerInput();
            this.lblHeight = new DevComponents.DotNetBar.LabelX();
            this.intInputSizeH = new DevComponents.Editors.IntegerInput();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.frontLayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoordinateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoordinateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSizeH)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(12, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Tag = "TXT=WNV_PICPROPERTY_BROWSE_50";
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.ThemeAware = true;
            // 
            // chkBlink
            // 
            // 
            // 
            // 
            this.chkBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBlink.Location = new System.Drawing.Point(12, 42);
            this.chkBlink.Name = "chkBlink";
            this.chkBlink.Size = new System.Drawing.Size(120, 16);
            this.chkBlink.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.chkBlink.TabIndex = 2;
            this.chkBlink.Tag = "TXT=WNV_PICPROPERTY_BLINK_50";
            this.chkBlink.Text = "Blin&k";
            // 
            // lblCoordinateX
            // 
            // 
            // 
            // 
            this.lblCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX.Location = new System.Drawing.Point(12, 65);
            this.lblCoordinateX.Name = "lblCoordinateX";
            this.lblCoordinateX.Size = new System.Drawing.Size(120, 19);
            this.lblCoordinateX.TabIndex = 3;
            this.lblCoordinateX.Tag = "TXT=WNV_PICPROPERTY_COORDINATEX_50";
            this.lblCoordinateX.Text = "Coordinates    &X:";
            // 
            // intInputCoordinateX
            // 
            // 
            // 
            // 
            this.intInputCoordinateX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputCoordinateX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCoordinateX.Location = new System.Drawing.Point(135, 64);
            this.intInputCoordinateX.MaxValue = 3000;
            this.intInputCoordinateX.MinValue = 0;
            this.intInputCoordinateX.Name = "intInputCoordinateX";
            this.intInputCoordinateX.ShowUpDown = true;
            this.intInputCoordinateX.Size = new System.Drawing.Size(70, 21);
            this.intInputCoordinateX.TabIndex = 4;
            // 
            // lblCoordinateY
            // 
            // 
            // 
            // 
            this.lblCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY.Location = new System.Drawing.Point(230, 65);
            this.lblCoordinateY.Name = "lblCoordinateY";
            this.lblCoordinateY.Size = new System.Drawing.Size(32, 19);
            this.lblCoordinateY.TabIndex = 5;
            this.lblCoordinateY.Tag = "TXT=WNV_PICPROPERTY_COORDINATEY_50";
            this.lblCoordinateY.Text = "&Y:";
            // 
            // intInputCoordinateY
            // 
            // 
            // 
            // 
            this.intInputCoordinateY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputCoordinateY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCoordinateY.Location = new System.Drawing.Point(283, 64);
            this.intInputCoordinateY.MaxValue = 3000;
            this.intInputCoordinateY.MinValue = 0;
            this.intInputCoordinateY.Name = "intInputCoordinateY";
            this.intInputCoordinateY.ShowUpDown = true;
            this.intInputCoordinateY.Size = new System.Drawing.Size(70, 21);
            this.intInputCoordinateY.TabIndex = 6;
            // 
            // lblWidth
            // 
            // 
            // 
            // 
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Location = new System.Drawing.Point(12, 92);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(120, 19);
            this.lblWidth.TabIndex = 7;
            this.lblWidth.Tag = "TXT=WNV_PICPROPERTY_SIZEW_50";
            this.lblWidth.Text = "Size                  &W:";
            // 
            // intInputSizeW
            // 
            // 
            // 
            // 
            this.intInputSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputSizeW.Location = new System.Drawing.Point(135, 91);
            this.intInputSizeW.MaxValue = 3000;
            this.intInputSizeW.MinValue = 0;
            this.intInputSizeW.Name = "intInputSizeW";
            this.intInputSizeW.ShowUpDown = true;
            this.intInputSizeW.Size = new System.Drawing.Size(70, 21);
            this.intInputSizeW.TabIndex = 8;
            // 
            // lblHeight
            // 
            // 
            // 
            // 
            this.lblHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeight.Location = new System.Drawing.Point(230, 92);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(47, 19);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Tag = "TXT=WNV_PICPROPERTY_SIZEH_50";
            this.lblHeight.Text = "&H:";
            // 
            // intInputSizeH
            // 
            // 
            // 
            // 
            this.intInputSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputSizeH.Location = new System.Drawing.Point(283, 91);
            this.intInputSizeH.MaxValue = 3000;
            this.intInputSizeH.MinValue = 0;
            this.intInputSizeH.Name = "intInputSizeH";
            this.intInputSizeH.ShowUpDown = true;
            this.intInputSizeH.Size = new System.Drawing.Size(70, 21);
            this.intInputSizeH.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(187, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnOK.TabIndex = 11;
            this.btnOK.Tag = "";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(273, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "TXT=WNV_PICPROPERTY_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnPreview
            // 
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPreview.Location = new System.Drawing.Point(12, 151);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnPreview.TabIndex = 13;
            this.btnPreview.Tag = "TXT=WNV_PICPROPERTY_PREVIEW_50";
            this.btnPreview.Text = "Preview";
            this.btnPreview.Visible = false;
            // 
            // frontLayer
            // 
            // 
            // 
            // 
            this.frontLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frontLayer.Location = new System.Drawing.Point(12, 118);
            this.frontLayer.Name = "frontLayer";
            this.frontLayer.Size = new System.Drawing.Size(161, 16);
            this.frontLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.frontLayer.TabIndex = 10;
            this.frontLayer.Tag = "TXT=WNV_LAYER_FRONT_50";
            this.frontLayer.Text = "Pl&ace on the Top Layer";
            // 
            // PicturePropertyDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(365, 187);
            this.Controls.Add(this.intInputSizeW);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.intInputSizeH);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.intInputCoordinateY);
            this.Controls.Add(this.lblCoordinateY);
            this.Controls.Add(this.intInputCoordinateX);
            this.Controls.Add(this.lblCoordinateX);
            this.Controls.Add(this.chkBlink);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.frontLayer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PicturePropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_PICPROPERTY_DIALOG_50";
            this.Text = "Properties of Picture";
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoordinateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoordinateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSizeH)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
