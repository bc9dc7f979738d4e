 using System.ComponentModel;
 using System.Windows.Forms;
 using DevComponents.DotNetBar;
 using DevComponents.Editors;
 using WindOINV3.Controls;
 using WindOINV3.DialogManager.UserControls;
 using WindOINV3.Global;
 namespace WindOINV3.DialogManager
 {
 
 public class VideoDisplayPropertiesGeneralTabPage : UserControl
 {
     private IContainer components;
 
     public LabelX lblPartName;
 
     public WNVTextBoxControl txtPartName;
 
     private Panel radioBtnPanel;
 
     public RadioButton rbtPlayTheSpecifiedMovie;
 
     public RadioButton rbtPlayTheMovieFileList;
 
     public RadioButton rbtPlayFromTheFileScreen;
 
     public RadioButton rbtPlayFromTheVideoInput;
 
     public IntegerInput intInptDefaultID;
 
     public ButtonX btnDefaultID;
 
     public ButtonX btnDown;
 
     public ButtonX btnUP;
 
     public ButtonX btnDelete;
 
     public ButtonX btnAdd;
 
     private LabelX lblShowAndPlayLine;
 
     public LabelX lblShowAndPlay;
 
     private LabelX lblActionLine;
 
     public LabelX lblAction;
 
     public ExtendedListView lstMovieList;
 
     public LabelX lblDefaultID;
 
     public DevComponents.DotNetBar.Controls.ComboBoxEx cmbChannel;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkFullScreen;
 
     public Panel panelFullScreenDefault;
 
     public TextBoxAndButton txtFullScreenDevice;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkFullScreenDevice;
 
     public LabelX lblFullScreen;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkFullScreenAsDefault;
 
     public Panel pannelCheckBoxGroup;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkNoAudio;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkRepeat;
 
     public DevComponents.DotNetBar.Controls.CheckBoxX chkAutoplay;
 
     public VideoDisplayPropertiesGeneralTabPage()
     {
         InitializeComponent();
     }
 
     protected override void Dispose(bool disposing)
     {
         if (disposing && components != null)
         {
             components.Dispose();
         }
         base.Dispose(disposing);
     }
 
     private void InitializeComponent()
     {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoDisplayPropertiesGeneralTabPage));
         this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
         this.lblPartName = new DevComponents.DotNetBar.LabelX();
         this.radioBtnPanel = new System.Windows.Forms.Panel();
         this.cmbChannel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
         this.lblDefaultID = new DevComponents.DotNetBar.LabelX();
         this.btnDefaultID = new DevComponents.DotNetBar.ButtonX();
         this.intInptDefaultID = new DevComponents.Editors.IntegerInput();
         this.rbtPlayTheSpecifiedMovie = new System.Windows.Forms.RadioButton();
         this.rbtPlayTheMovieFileList = new System.Windows.Forms.RadioButton();
         this.rbtPlayFromTheFileScreen = new System.Windows.Forms.RadioButton();
         this.rbtPlayFromTheVideoInput = new System.Windows.Forms.RadioButton();
         this.btnDown = new DevComponents.DotNetBar.ButtonX();
         this.btnUP = new DevComponents.DotNetBar.ButtonX();
         this.btnDelete = new DevComponents.DotNetBar.ButtonX();
         this.btnAdd = new DevComponents.DotNetBar.ButtonX();
         this.lblShowAndPlayLine = new DevComponents.DotNetBar.LabelX();
         this.lblShowAndPlay = new DevComponents.DotNetBar.LabelX();
         this.lblActionLine = new DevComponents.DotNetBar.LabelX();
         this.lblAction = new DevComponents.DotNetBar.LabelX();
         this.chkFullScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.panelFullScreenDefault = new System.Windows.Forms.Panel();
         this.txtFullScreenDevice = new WindOINV3.DialogManager.UserControls.TextBoxAndButton();
         this.chkFullScreenDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.lblFullScreen = new DevComponents.DotNetBar.LabelX();
         this.chkFullScreenAsDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.pannelCheckBoxGroup = new System.Windows.Forms.Panel();
         this.chkNoAudio = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.chkRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.chkAutoplay = new DevComponents.DotNetBar.Controls.CheckBoxX();
         this.lstMovieList = new WindOINV3.Controls.ExtendedListView(true);
         this.radioBtnPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.intInptDefaultID)).BeginInit();
         this.panelFullScreenDefault.SuspendLayout();
         this.pannelCheckBoxGroup.SuspendLayout();
         this.SuspendLayout();
         this.txtPartName.Border.Class = "TextBoxBorder";
         this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.txtPartName.EnableTextEncoding = false;
         this.txtPartName.Location = new System.Drawing.Point(106, 11);
         this.txtPartName.MaxByteLength = 20u;
         this.txtPartName.Name = "txtPartName";
         this.txtPartName.Size = new System.Drawing.Size(249, 21);
         this.txtPartName.TabIndex = 1;
         this.txtPartName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtPartName.TextEncoding")));
         this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblPartName.Location = new System.Drawing.Point(8, 12);
         this.lblPartName.Name = "lblPartName";
         this.lblPartName.Size = new System.Drawing.Size(110, 19);
         this.lblPartName.TabIndex = 0;
         this.lblPartName.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_PART_NAME_LABEL_50";
         this.lblPartName.Text = "&Part Name:";
         this.radioBtnPanel.Controls.Add(this.cmbChannel);
         this.radioBtnPanel.Controls.Add(this.lblDefaultID);
         this.radioBtnPanel.Controls.Add(this.btnDefaultID);
         this.radioBtnPanel.Controls.Add(this.intInptDefaultID);
         this.radioBtnPanel.Controls.Add(this.rbtPlayTheSpecifiedMovie);
         this.radioBtnPanel.Controls.Add(this.rbtPlayTheMovieFileList);
         this.radioBtnPanel.Controls.Add(this.rbtPlayFromTheFileScreen);
         this.radioBtnPanel.Controls.Add(this.rbtPlayFromTheVideoInput);
         this.radioBtnPanel.Location = new System.Drawing.Point(36, 59);
         this.radioBtnPanel.Name = "radioBtnPanel";
         this.radioBtnPanel.Size = new System.Drawing.Size(466, 100);
         this.radioBtnPanel.TabIndex = 4;
         this.cmbChannel.DisplayMember = "Text";
         this.cmbChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbChannel.FormattingEnabled = true;
         this.cmbChannel.ItemHeight = 15;
         this.cmbChannel.Location = new System.Drawing.Point(272, 4);
         this.cmbChannel.Name = "cmbChannel";
         this.cmbChannel.Size = new System.Drawing.Size(97, 21);
         this.cmbChannel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.cmbChannel.TabIndex = 1;
         this.lblDefaultID.AutoSize = true;
         this.lblDefaultID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblDefaultID.Location = new System.Drawing.Point(272, 54);
         this.lblDefaultID.Name = "lblDefaultID";
         this.lblDefaultID.Size = new System.Drawing.Size(65, 17);
         this.lblDefaultID.TabIndex = 2;
         this.lblDefaultID.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_DEFAULT_ID_LABEL_50";
         this.lblDefaultID.Text = "D&efault ID";
         this.btnDefaultID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnDefaultID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnDefaultID.Location = new System.Drawing.Point(434, 52);
         this.btnDefaultID.Name = "btnDefaultID";
         this.btnDefaultID.Size = new System.Drawing.Size(20, 21);
         this.btnDefaultID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.btnDefaultID.TabIndex = 4;
         this.btnDefaultID.Text = "...";
         this.btnDefaultID.ThemeAware = true;
         this.intInptDefaultID.BackgroundStyle.Class = "DateTimeInputBackground";
         this.intInptDefaultID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.intInptDefaultID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
         this.intInptDefaultID.Location = new System.Drawing.Point(363, 52);
         this.intInptDefaultID.MaxValue = 64;
         this.intInptDefaultID.MinValue = 1;
         this.intInptDefaultID.Name = "intInptDefaultID";
         this.intInptDefaultID.ShowUpDown = true;
         this.intInptDefaultID.Size = new System.Drawing.Size(70, 21);
         this.intInptDefaultID.TabIndex = 3;
         this.intInptDefaultID.Value = 1;
         this.rbtPlayTheSpecifiedMovie.AutoSize = true;
         this.rbtPlayTheSpecifiedMovie.Location = new System.Drawing.Point(16, 75);
         this.rbtPlayTheSpecifiedMovie.Name = "rbtPlayTheSpecifiedMovie";
         this.rbtPlayTheSpecifiedMovie.Size = new System.Drawing.Size(140, 17);
         this.rbtPlayTheSpecifiedMovie.TabIndex = 0;
         this.rbtPlayTheSpecifiedMovie.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ACTION_RADIO_PLAY_THE_SPECIFIED_MOVIE_50";
         this.rbtPlayTheSpecifiedMovie.Text = "Pla&y the specified movie";
         this.rbtPlayTheSpecifiedMovie.UseVisualStyleBackColor = true;
         this.rbtPlayTheMovieFileList.AutoSize = true;
         this.rbtPlayTheMovieFileList.Location = new System.Drawing.Point(16, 52);
         this.rbtPlayTheMovieFileList.Name = "rbtPlayTheMovieFileList";
         this.rbtPlayTheMovieFileList.Size = new System.Drawing.Size(169, 17);
         this.rbtPlayTheMovieFileList.TabIndex = 0;
         this.rbtPlayTheMovieFileList.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ACTION_RADIO_PLAY_THE_MOVIE_FILE_LIST_50";
         this.rbtPlayTheMovieFileList.Text = "Screen Play t&he Movie File List";
         this.rbtPlayTheMovieFileList.UseVisualStyleBackColor = true;
         this.rbtPlayFromTheFileScreen.AutoSize = true;
         this.rbtPlayFromTheFileScreen.Location = new System.Drawing.Point(16, 29);
         this.rbtPlayFromTheFileScreen.Name = "rbtPlayFromTheFileScreen";
         this.rbtPlayFromTheFileScreen.Size = new System.Drawing.Size(260, 17);
         this.rbtPlayFromTheFileScreen.TabIndex = 0;
         this.rbtPlayFromTheFileScreen.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ACTION_RADIO_PLAY_A_MOVIE_OR_RECORDED_FILE_FROM_THE_FILE_SCREEN_50";
         this.rbtPlayFromTheFileScreen.Text = "Play a &movie or recorded file from the File Screen";
         this.rbtPlayFromTheFileScreen.UseVisualStyleBackColor = true;
         this.rbtPlayFromTheVideoInput.AutoSize = true;
         this.rbtPlayFromTheVideoInput.Location = new System.Drawing.Point(16, 6);
         this.rbtPlayFromTheVideoInput.Name = "rbtPlayFromTheVideoInput";
         this.rbtPlayFromTheVideoInput.Size = new System.Drawing.Size(197, 17);
         this.rbtPlayFromTheVideoInput.TabIndex = 0;
         this.rbtPlayFromTheVideoInput.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ACTION_RADIO_DISPLAY_IMAGES_FROM_THE_VIDEO_INPUT_50";
         this.rbtPlayFromTheVideoInput.Text = "&Display images from the Video Input";
         this.rbtPlayFromTheVideoInput.UseVisualStyleBackColor = true;
         this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnDown.Location = new System.Drawing.Point(436, 255);
         this.btnDown.Name = "btnDown";
         this.btnDown.Size = new System.Drawing.Size(80, 24);
         this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.btnDown.TabIndex = 12;
         this.btnDown.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_DOWN_50";
         this.btnDown.Text = "Do&wn";
         this.btnDown.ThemeAware = true;
         this.btnUP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnUP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnUP.Location = new System.Drawing.Point(436, 225);
         this.btnUP.Name = "btnUP";
         this.btnUP.Size = new System.Drawing.Size(80, 24);
         this.btnUP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.btnUP.TabIndex = 11;
         this.btnUP.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_UP_50";
         this.btnUP.Text = "&Up";
         this.btnUP.ThemeAware = true;
         this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnDelete.Location = new System.Drawing.Point(436, 195);
         this.btnDelete.Name = "btnDelete";
         this.btnDelete.Size = new System.Drawing.Size(80, 24);
         this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.btnDelete.TabIndex = 10;
         this.btnDelete.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_DELETE_50";
         this.btnDelete.Text = "De&lete";
         this.btnDelete.ThemeAware = true;
         this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
         this.btnAdd.Location = new System.Drawing.Point(436, 165);
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Size = new System.Drawing.Size(80, 24);
         this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.btnAdd.TabIndex = 9;
         this.btnAdd.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ADD_50";
         this.btnAdd.Text = "&Add...";
         this.btnAdd.ThemeAware = true;
         this.lblShowAndPlayLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblShowAndPlayLine.Location = new System.Drawing.Point(30, 281);
         this.lblShowAndPlayLine.Name = "lblShowAndPlayLine";
         this.lblShowAndPlayLine.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.lblShowAndPlayLine.Size = new System.Drawing.Size(504, 19);
         this.lblShowAndPlayLine.TabIndex = 14;
         this.lblShowAndPlayLine.Text = "______________________________________________________________________________";
         this.lblShowAndPlayLine.TextAlignment = System.Drawing.StringAlignment.Center;
         this.lblShowAndPlay.AutoSize = true;
         this.lblShowAndPlay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblShowAndPlay.Location = new System.Drawing.Point(9, 286);
         this.lblShowAndPlay.Name = "lblShowAndPlay";
         this.lblShowAndPlay.Size = new System.Drawing.Size(79, 17);
         this.lblShowAndPlay.TabIndex = 13;
         this.lblShowAndPlay.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_LABEL_50";
         this.lblShowAndPlay.Text = "Show and Play";
         this.lblActionLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblActionLine.Location = new System.Drawing.Point(30, 34);
         this.lblActionLine.Name = "lblActionLine";
         this.lblActionLine.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.lblActionLine.Size = new System.Drawing.Size(489, 17);
         this.lblActionLine.TabIndex = 3;
         this.lblActionLine.Text = "______________________________________________________________________________";
         this.lblActionLine.TextAlignment = System.Drawing.StringAlignment.Center;
         this.lblAction.AutoSize = true;
         this.lblAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblAction.Location = new System.Drawing.Point(8, 39);
         this.lblAction.Name = "lblAction";
         this.lblAction.Size = new System.Drawing.Size(37, 17);
         this.lblAction.TabIndex = 2;
         this.lblAction.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_ACTION_LABEL_50";
         this.lblAction.Text = "Action";
         this.lstMovieList.Border.Class = "ListViewBorder";
         this.lstMovieList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lstMovieList.FullRowSelect = true;
         this.lstMovieList.GridLines = true;
         this.lstMovieList.HideSelection = false;
         this.lstMovieList.Location = new System.Drawing.Point(70, 165);
         this.lstMovieList.Name = "lstMovieList";
         this.lstMovieList.Size = new System.Drawing.Size(350, 115);
         this.lstMovieList.TabIndex = 8;
         this.lstMovieList.UseCompatibleStateImageBehavior = false;
         this.lstMovieList.Scrollable=(true);
         this.lstMovieList.View = System.Windows.Forms.View.Details;
         this.chkFullScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkFullScreen.Location = new System.Drawing.Point(54, 311);
         this.chkFullScreen.Name = "chkFullScreen";
         this.chkFullScreen.Size = new System.Drawing.Size(219, 17);
         this.chkFullScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkFullScreen.TabIndex = 15;
         this.chkFullScreen.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_FULL_SCREEN_50";
         this.chkFullScreen.Text = "&Full Screen";
         this.panelFullScreenDefault.Controls.Add(this.txtFullScreenDevice);
         this.panelFullScreenDefault.Controls.Add(this.chkFullScreenDevice);
         this.panelFullScreenDefault.Controls.Add(this.lblFullScreen);
         this.panelFullScreenDefault.Controls.Add(this.chkFullScreenAsDefault);
         this.panelFullScreenDefault.Location = new System.Drawing.Point(54, 311);
         this.panelFullScreenDefault.Name = "panelFullScreenDefault";
         this.panelFullScreenDefault.Size = new System.Drawing.Size(465, 67);
         this.panelFullScreenDefault.TabIndex = 15;
         this.txtFullScreenDevice.Font = new System.Drawing.Font("Tahoma", 8.25f);
         this.txtFullScreenDevice.Location = new System.Drawing.Point(243, 46);
         this.txtFullScreenDevice.Name = "txtFullScreenDevice";
         this.txtFullScreenDevice.Size = new System.Drawing.Size(219, 21);
         this.txtFullScreenDevice.TabIndex = 4;
         this.chkFullScreenDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkFullScreenDevice.Location = new System.Drawing.Point(16, 48);
         this.chkFullScreenDevice.Name = "chkFullScreenDevice";
         this.chkFullScreenDevice.Size = new System.Drawing.Size(217, 17);
         this.chkFullScreenDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkFullScreenDevice.TabIndex = 3;
         this.chkFullScreenDevice.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_FULL_SCREEN_DEVICE_50";
         this.chkFullScreenDevice.Text = "&Change by value of Device Address:";
         this.lblFullScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.lblFullScreen.Location = new System.Drawing.Point(0, 0);
         this.lblFullScreen.Name = "lblFullScreen";
         this.lblFullScreen.Size = new System.Drawing.Size(110, 19);
         this.lblFullScreen.TabIndex = 1;
         this.lblFullScreen.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_FULL_SCREEN_LABEL_50";
         this.lblFullScreen.Text = "Full Screen";
         this.chkFullScreenAsDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkFullScreenAsDefault.Location = new System.Drawing.Point(16, 25);
         this.chkFullScreenAsDefault.Name = "chkFullScreenAsDefault";
         this.chkFullScreenAsDefault.Size = new System.Drawing.Size(199, 17);
         this.chkFullScreenAsDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkFullScreenAsDefault.TabIndex = 2;
         this.chkFullScreenAsDefault.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_FULL_SCREEN_DEFAULT_50";
         this.chkFullScreenAsDefault.Text = "&Full Screen as Default";
         this.pannelCheckBoxGroup.Controls.Add(this.chkNoAudio);
         this.pannelCheckBoxGroup.Controls.Add(this.chkRepeat);
         this.pannelCheckBoxGroup.Controls.Add(this.chkAutoplay);
         this.pannelCheckBoxGroup.Location = new System.Drawing.Point(54, 334);
         this.pannelCheckBoxGroup.Name = "pannelCheckBoxGroup";
         this.pannelCheckBoxGroup.Size = new System.Drawing.Size(200, 60);
         this.pannelCheckBoxGroup.TabIndex = 16;
         this.chkNoAudio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkNoAudio.Location = new System.Drawing.Point(0, 0);
         this.chkNoAudio.Name = "chkNoAudio";
         this.chkNoAudio.Size = new System.Drawing.Size(167, 16);
         this.chkNoAudio.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkNoAudio.TabIndex = 1;
         this.chkNoAudio.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_SHOW_AND_PLAY_50";
         this.chkNoAudio.Text = "&No Audio";
         this.chkRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkRepeat.Location = new System.Drawing.Point(0, 22);
         this.chkRepeat.Name = "chkRepeat";
         this.chkRepeat.Size = new System.Drawing.Size(167, 16);
         this.chkRepeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkRepeat.TabIndex = 2;
         this.chkRepeat.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_REPEAT_50";
         this.chkRepeat.Text = "&Repeat";
         this.chkAutoplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
         this.chkAutoplay.Location = new System.Drawing.Point(0, 44);
         this.chkAutoplay.Name = "chkAutoplay";
         this.chkAutoplay.Size = new System.Drawing.Size(167, 16);
         this.chkAutoplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
         this.chkAutoplay.TabIndex = 3;
         this.chkAutoplay.Tag = "TXT=WNV_VIDEO_DISPLAY_GENERAL_SHOW_AND_PLAY_CHECKBOX_AUTOPLAY_50";
         this.chkAutoplay.Text = "Au&toplay";
         this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.lstMovieList);
         this.Controls.Add(this.pannelCheckBoxGroup);
         this.Controls.Add(this.panelFullScreenDefault);
         this.Controls.Add(this.chkFullScreen);
         this.Controls.Add(this.lblAction);
         this.Controls.Add(this.lblShowAndPlay);
         this.Controls.Add(this.btnDown);
         this.Controls.Add(this.btnUP);
         this.Controls.Add(this.btnDelete);
         this.Controls.Add(this.btnAdd);
         this.Controls.Add(this.radioBtnPanel);
         this.Controls.Add(this.txtPartName);
         this.Controls.Add(this.lblPartName);
         this.Controls.Add(this.lblShowAndPlayLine);
         this.Controls.Add(this.lblActionLine);
         this.Font = new System.Drawing.Font("Tahoma", 8.25f);
         this.Name = "VideoDisplayPropertiesGeneralTabPage";
         this.Size = new System.Drawing.Size(600, 452);
         this.radioBtnPanel.ResumeLayout(false);
         this.radioBtnPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.intInptDefaultID)).EndInit();
         this.panelFullScreenDefault.ResumeLayout(false);
         this.pannelCheckBoxGroup.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
     }
 }
 }
