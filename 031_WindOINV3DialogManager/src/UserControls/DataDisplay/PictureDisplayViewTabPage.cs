/*
 * A Windows Forms user control that lays out a list of settings with Remove, Up and Down buttons,
 * an image preview, and integer inputs for X/Y coordinates and width/height. The constructor
 * builds every child control through InitializeComponent. No event handlers are wired here, so an
 * owning dialog uses the public fields to fill the list, enable the buttons and read or set the
 * image and the four numbers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public class PictureDisplayViewTabPage : UserControl
    {
        /// <summary>
        /// Stays null because InitializeComponent never creates it, which is why Dispose checks for
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.GroupPanel settingsGroupPanel;
        private DevComponents.DotNetBar.LabelX settingsLbl;
        /// <summary>
        /// Single-select list with one header-less column; the Remove, Up and Down buttons start
        /// disabled until the owner enables them.
        /// </summary>
        public System.Windows.Forms.ListView settingsListView;
        public DevComponents.DotNetBar.ButtonX settingsDownBtn;
        public DevComponents.DotNetBar.ButtonX settingsUpBtn;
        public DevComponents.DotNetBar.ButtonX settingsRemoveBtn;
        private DevComponents.DotNetBar.LabelX imageLbl;
        /// <summary>
        /// Stretches any assigned image to fill its 121 by 103 pixel area.
        /// </summary>
        public System.Windows.Forms.PictureBox imagePictureBox;
        public DevComponents.DotNetBar.LabelX lblSizeH;
        public DevComponents.DotNetBar.LabelX lblCordinateY;
        public DevComponents.Editors.IntegerInput ipSizeH;
        public DevComponents.Editors.IntegerInput ipSizeW;
        public DevComponents.Editors.IntegerInput ipCoordinateY;
        public DevComponents.Editors.IntegerInput ipCoordinateX;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblCoordinates;
        private System.Windows.Forms.ColumnHeader Pictures;

        public PictureDisplayViewTabPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout is suspended and initialization is held open on the picture box and the four
        /// inputs while their properties are set, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.settingsDownBtn = new DevComponents.DotNetBar.ButtonX();
            this.settingsListView = new System.Windows.Forms.ListView();
            this.Pictures = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.settingsRemoveBtn = new DevComponents.DotNetBar.ButtonX();
            this.settingsUpBtn = new DevComponents.DotNetBar.ButtonX();
            this.settingsLbl = new DevComponents.DotNetBar.LabelX();
            this.imageLbl = new DevComponents.DotNetBar.LabelX();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.lblSizeH = new DevComponents.DotNetBar.LabelX();
            this.lblCordinateY = new DevComponents.DotNetBar.LabelX();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.ipCoordinateY = new DevComponents.Editors.IntegerInput();
            this.ipCoordinateX = new DevComponents.Editors.IntegerInput();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinates = new DevComponents.DotNetBar.LabelX();
            this.settingsGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateX)).BeginInit();
            this.SuspendLayout();
            // 
            // settingsGroupPanel
            // 
            this.settingsGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.settingsGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.settingsGroupPanel.Controls.Add(this.settingsDownBtn);
            this.settingsGroupPanel.Controls.Add(this.settingsListView);
            this.settingsGroupPanel.Controls.Add(this.settingsRemoveBtn);
            this.settingsGroupPanel.Controls.Add(this.settingsUpBtn);
            this.settingsGroupPanel.DrawTitleBox = false;
            this.settingsGroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsGroupPanel.Location = new System.Drawing.Point(8, 22);
            this.settingsGroupPanel.Name = "settingsGroupPanel";
            this.settingsGroupPanel.Size = new System.Drawing.Size(392, 157);
            this.settingsGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.settingsGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.settingsGroupPanel.Style.BackColorGradientAngle = 90;
            this.settingsGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.settingsGroupPanel.Style.BorderBottomWidth = 1;
            this.settingsGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.settingsGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.settingsGroupPanel.Style.BorderLeftWidth = 1;
            this.settingsGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.settingsGroupPanel.Style.BorderRightWidth = 1;
            this.settingsGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.settingsGroupPanel.Style.BorderTopWidth = 1;
            this.settingsGroupPanel.Style.CornerDiameter = 4;
            this.settingsGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.settingsGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.settingsGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.settingsGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.settingsGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.settingsGroupPanel.TabIndex = 2;
            this.settingsGroupPanel.TabStop = true;
            this.settingsGroupPanel.Tag = "";
            // 
            // settingsDownBtn
            // 
            this.settingsDownBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.settingsDownBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.settingsDownBtn.Enabled = false;
            this.settingsDownBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsDownBtn.Location = new System.Drawing.Point(291, 66);
            this.settingsDownBtn.Name = "settingsDownBtn";
            this.settingsDownBtn.Size = new System.Drawing.Size(80, 24);
            this.settingsDownBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.settingsDownBtn.TabIndex = 6;
            this.settingsDownBtn.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SETTINGS_DOWN_BUTTON_50";
            this.settingsDownBtn.Text = "D&own";
            this.settingsDownBtn.ThemeAware = true;
            // 
            // settingsListView
            // 
            this.settingsListView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.settingsListView.BackColor = System.Drawing.Color.White;
            this.settingsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.Pictures});
            this.settingsListView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsListView.ForeColor = System.Drawing.Color.Black;
            this.settingsListView.FullRowSelect = true;
            this.settingsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.settingsListView.HideSelection = false;
            this.settingsListView.LabelWrap = false;
            this.settingsListView.Location = new System.Drawing.Point(16, 6);
            this.settingsListView.MinimumSize = new System.Drawing.Size(262, 140);
            this.settingsListView.MultiSelect = false;
            this.settingsListView.Name = "settingsListView";
            this.settingsListView.Size = new System.Drawing.Size(264, 140);
            this.settingsListView.TabIndex = 3;
            this.settingsListView.UseCompatibleStateImageBehavior = false;
            this.settingsListView.View = System.Windows.Forms.View.Details;
            // 
            // Pictures
            // 
            this.Pictures.Width = 240;
            // 
            // settingsRemoveBtn
            // 
            this.settingsRemoveBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.settingsRemoveBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.settingsRemoveBtn.Enabled = false;
            this.settingsRemoveBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsRemoveBtn.Location = new System.Drawing.Point(291, 6);
            this.settingsRemoveBtn.Name = "settingsRemoveBtn";
            this.settingsRemoveBtn.Size = new System.Drawing.Size(80, 24);
            this.settingsRemoveBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.settingsRemoveBtn.TabIndex = 4;
            this.settingsRemoveBtn.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SETTINGS_REMOVE_BUTTON_50";
            this.settingsRemoveBtn.Text = "Re&move";
            this.settingsRemoveBtn.ThemeAware = true;
            // 
            // settingsUpBtn
            // 
            this.settingsUpBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.settingsUpBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.settingsUpBtn.Enabled = false;
            this.settingsUpBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsUpBtn.Location = new System.Drawing.Point(291, 36);
            this.settingsUpBtn.Name = "settingsUpBtn";
            this.settingsUpBtn.Size = new System.Drawing.Size(80, 24);
            this.settingsUpBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.settingsUpBtn.TabIndex = 5;
            this.settingsUpBtn.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SETTINGS_UP_BUTTON_50";
            this.settingsUpBtn.Text = "&Up";
            this.settingsUpBtn.ThemeAware = true;
            // 
            // settingsLbl
            // 
            this.settingsLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.settingsLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.settingsLbl.Location = new System.Drawing.Point(12, 12);
            this.settingsLbl.Name = "settingsLbl";
            this.settingsLbl.Size = new System.Drawing.Size(82, 19);
            this.settingsLbl.TabIndex = 1;
            this.settingsLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SETTINGS_50";
            this.settingsLbl.Text = "S&ettings";
            // 
            // imageLbl
            // 
            this.imageLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.imageLbl.Location = new System.Drawing.Point(8, 185);
            this.imageLbl.Name = "imageLbl";
            this.imageLbl.Size = new System.Drawing.Size(331, 19);
            this.imageLbl.TabIndex = 7;
            this.imageLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_IMAGE_LABLE_50";
            this.imageLbl.Text = "Image:";
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Location = new System.Drawing.Point(8, 210);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(121, 103);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagePictureBox.TabIndex = 66;
            this.imagePictureBox.TabStop = false;
            // 
            // lblSizeH
            // 
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSizeH.Location = new System.Drawing.Point(273, 348);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(54, 19);
            this.lblSizeH.TabIndex = 14;
            this.lblSizeH.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SIZE_HEIGHT_50";
            this.lblSizeH.Text = "&H:";
            // 
            // lblCordinateY
            // 
            this.lblCordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordinateY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCordinateY.Location = new System.Drawing.Point(273, 320);
            this.lblCordinateY.Name = "lblCordinateY";
            this.lblCordinateY.Size = new System.Drawing.Size(45, 19);
            this.lblCordinateY.TabIndex = 10;
            this.lblCordinateY.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_COORDINATES_Y_50";
            this.lblCordinateY.Text = "&Y:";
            // 
            // ipSizeH
            // 
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ipSizeH.Location = new System.Drawing.Point(330, 348);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.TabIndex = 15;
            // 
            // ipSizeW
            // 
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ipSizeW.Location = new System.Drawing.Point(146, 346);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.TabIndex = 13;
            // 
            // ipCoordinateY
            // 
            this.ipCoordinateY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCoordinateY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ipCoordinateY.Location = new System.Drawing.Point(330, 319);
            this.ipCoordinateY.Name = "ipCoordinateY";
            this.ipCoordinateY.ShowUpDown = true;
            this.ipCoordinateY.Size = new System.Drawing.Size(70, 21);
            this.ipCoordinateY.TabIndex = 11;
            // 
            // ipCoordinateX
            // 
            this.ipCoordinateX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCoordinateX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ipCoordinateX.Location = new System.Drawing.Point(146, 319);
            this.ipCoordinateX.Name = "ipCoordinateX";
            this.ipCoordinateX.ShowUpDown = true;
            this.ipCoordinateX.Size = new System.Drawing.Size(70, 21);
            this.ipCoordinateX.TabIndex = 9;
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSize.Location = new System.Drawing.Point(8, 348);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(132, 19);
            this.lblSize.TabIndex = 12;
            this.lblSize.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SIZE_WIDTH_50";
            this.lblSize.Text = "Size                      &W:";
            // 
            // lblCoordinates
            // 
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCoordinates.Location = new System.Drawing.Point(8, 320);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(132, 19);
            this.lblCoordinates.TabIndex = 8;
            this.lblCoordinates.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_COORDINATES_X_50";
            this.lblCoordinates.Text = "Coordinates        &X:";
            // 
            // PictureDisplayViewTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ipSizeH);
            this.Controls.Add(this.ipSizeW);
            this.Controls.Add(this.ipCoordinateY);
            this.Controls.Add(this.ipCoordinateX);
            this.Controls.Add(this.imagePictureBox);
            this.Controls.Add(this.imageLbl);
            this.Controls.Add(this.settingsLbl);
            this.Controls.Add(this.settingsGroupPanel);
            this.Controls.Add(this.lblSizeH);
            this.Controls.Add(this.lblCordinateY);
            this.Controls.Add(this.lblCoordinates);
            this.Controls.Add(this.lblSize);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PictureDisplayViewTabPage";
            this.Size = new System.Drawing.Size(409, 381);
            this.settingsGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateX)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
