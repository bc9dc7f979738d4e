/*
 * Builds a fixed-size, non-resizable modal settings form with three tabs: a movie file list with
 * edit buttons, event-recording options, and a video input signal choice. Every input control is a
 * public field, so the calling code fills and reads them. The constructor lays the form out and
 * sends the title-bar help button to a shared help handler. ProcessCmdKey sends F1 to that same
 * handler and moves focus before letting Return and Escape through.
 */
#pragma warning disable 1591

namespace WindOINV3.DialogManager
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    using Controls;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    using WindOINV3.DialogManager.UserControls;

    public class MultimediaSettingsDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public ButtonX btnOK;
        public ButtonX btnCancel;
        /// <summary>
        /// Sits at the same position as btnOK and starts hidden. ProcessCmdKey focuses it on Return
        /// only when btnOK is not visible.
        /// </summary>
        public ButtonX btnSelect;
        public DevComponents.DotNetBar.TabControl tabControlMultimediaSetting;
        private TabControlPanel tabControlPanel1;
        public TabControlPanel tabControlPanel2;
        public TabControlPanel tabControlPanel3;
        public TabItem tabMovie;
        public TabItem tabRecord;
        public TabItem tabVideoInput;
        public LabelX lblMovieFileList;
        public ExtendedListView listViewSettings;
        public TextBoxAndButton textBoxAndButton;
        public ButtonX btnDelete;
        public ButtonX btnUp;
        public ButtonX btnDown;
        public ButtonX btnImport;
        public ButtonX btnExport;
        public CheckBoxX chkBoxUseEventRecording;
        public LabelX lblRecodingTarget;
        public CheckBoxX radioVideoAudio;
        public CheckBoxX radioVideoOnly;
        public LabelX lblTriggerDevice;
        public LabelX lblTimeBefore;
        public LabelX lblTimeAfter;
        public TextBoxX txtBoxTriggerDevice;
        public ButtonX btnTriggerDevice;
        /// <summary>
        /// Both event-time inputs accept 1 to 15, start at 1 and show an up-down spinner.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputEventBefore;
        public DevComponents.Editors.IntegerInput intInputEventAfter;
        public LabelX lblSecBefore;
        public LabelX lblSecAfter;
        public LabelX lblComment;
        public LabelX lblInputSignal;
        public CheckBoxX radioNTSC;
        public CheckBoxX radioPAL;
        /// <summary>
        /// Occupies the same 211x65 rectangle at (24,34) on the Record tab as panelAudio, so the
        /// two panels overlap.
        /// </summary>
        public Panel panelChannel;
        public LabelX lblChannel;
        public CheckBoxX radioChannel1;
        public CheckBoxX radioChannel2;
        public Panel panelAudio;

        public MultimediaSettingsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The help button raises HelpButtonClicked, which reaches the same handler that F1
            // calls in ProcessCmdKey.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// method of key event
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnValue = true;

            // F1 returns true without calling the base, so the key counts as handled and goes no
            // further.
            if(keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this,null);
            }
            else
            {
                if(keyData == Keys.Return)
                {
                    // Moving focus to the visible confirm button first makes the current control
                    // lose focus before base processing runs. If neither button is visible, focus
                    // stays where it is.
                    if (btnOK.Visible)
                    {
                        this.btnOK.Focus();
                    }
                    else if (btnSelect.Visible)
                    {
                        this.btnSelect.Focus();
                    }
                }
                else if (keyData == Keys.Escape)
                {
                    this.btnCancel.Focus();
                }

                returnValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return returnValue;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    // components owns the three TabItems, which are constructed with it as their
                    // container.
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnSelect = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabControlMultimediaSetting = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.lblMovieFileList = new DevComponents.DotNetBar.LabelX();
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView(true);
            this.textBoxAndButton = new WindOINV3.DialogManager.UserControls.TextBoxAndButton();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.tabMovie = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.lblInputSignal = new DevComponents.DotNetBar.LabelX();
            this.radioNTSC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioPAL = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabVideoInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkBoxUseEventRecording = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRecodingTarget = new DevComponents.DotNetBar.LabelX();
            this.radioVideoAudio = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioVideoOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.lblTimeBefore = new DevComponents.DotNetBar.LabelX();
            this.lblTimeAfter = new DevComponents.DotNetBar.LabelX();
            this.txtBoxTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.intInputEventBefore = new DevComponents.Editors.IntegerInput();
            this.intInputEventAfter = new DevComponents.Editors.IntegerInput();
            this.lblSecBefore = new DevComponents.DotNetBar.LabelX();
            this.lblSecAfter = new DevComponents.DotNetBar.LabelX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.tabRecord = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelAudio = new System.Windows.Forms.Panel();
            this.panelChannel = new System.Windows.Forms.Panel();
            this.lblChannel = new DevComponents.DotNetBar.LabelX();
            this.radioChannel1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioChannel2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMultimediaSetting)).BeginInit();
            this.tabControlMultimediaSetting.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelAudio.SuspendLayout();
            this.panelChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputEventBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputEventAfter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(406, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSelect.Location = new System.Drawing.Point(406, 375);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 24);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Tag = "TXT=WNV_SELECT_50";
            this.btnSelect.Text = "Select";
            this.btnSelect.ThemeAware = true;
            this.btnSelect.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(492, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // tabControlMultimediaSetting
            // 
            this.tabControlMultimediaSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMultimediaSetting.CanReorderTabs = false;
            // 
            // 
            // 
            this.tabControlMultimediaSetting.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.tabControlMultimediaSetting.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabControlMultimediaSetting.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabControlMultimediaSetting.Controls.Add(this.tabControlPanel2);
            this.tabControlMultimediaSetting.Controls.Add(this.tabControlPanel3);
            this.tabControlMultimediaSetting.Controls.Add(this.tabControlPanel1);
            this.tabControlMultimediaSetting.Location = new System.Drawing.Point(12, 12);
            this.tabControlMultimediaSetting.Name = "tabControlMultimediaSetting";
            this.tabControlMultimediaSetting.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlMultimediaSetting.SelectedTabIndex = 0;
            this.tabControlMultimediaSetting.Size = new System.Drawing.Size(560, 357);
            this.tabControlMultimediaSetting.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabControlMultimediaSetting.TabIndex = 0;
            this.tabControlMultimediaSetting.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlMultimediaSetting.Tabs.Add(this.tabMovie);
            this.tabControlMultimediaSetting.Tabs.Add(this.tabRecord);
            this.tabControlMultimediaSetting.Tabs.Add(this.tabVideoInput);
            this.tabControlMultimediaSetting.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.lblMovieFileList);
            this.tabControlPanel1.Controls.Add(this.listViewSettings);
            this.tabControlPanel1.Controls.Add(this.textBoxAndButton);
            this.tabControlPanel1.Controls.Add(this.btnDelete);
            this.tabControlPanel1.Controls.Add(this.btnUp);
            this.tabControlPanel1.Controls.Add(this.btnDown);
            this.tabControlPanel1.Controls.Add(this.btnImport);
            this.tabControlPanel1.Controls.Add(this.btnExport);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(560, 333);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabMovie;
            // 
            // lblMovieFileList
            // 
            // 
            // 
            // 
            this.lblMovieFileList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMovieFileList.Location = new System.Drawing.Point(8, 12);
            this.lblMovieFileList.Name = "lblMovieFileList";
            this.lblMovieFileList.Size = new System.Drawing.Size(180, 19);
            this.lblMovieFileList.TabIndex = 0;
            this.lblMovieFileList.Tag = "TXT=WNV_MULTIMEDIA_MOVIE_FILE_LIST_50";
            this.lblMovieFileList.Text = "&Movie File List:";
            // 
            // listViewSettings
            // 
            this.listViewSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = null;
            this.listViewSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.HideSelection = false;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Location = new System.Drawing.Point(8, 34);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(436, 290);
            this.listViewSettings.TabIndex = 1;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            this.listViewSettings.LabelWrap = false;
            // 
            // textBoxAndButton
            // 
            this.textBoxAndButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxAndButton.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAndButton.Location = new System.Drawing.Point(8, 280);
            this.textBoxAndButton.Name = "textBoxAndButton";
            this.textBoxAndButton.Size = new System.Drawing.Size(200, 21);
            this.textBoxAndButton.TabIndex = 7;
            this.textBoxAndButton.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(452, 34);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "TXT=WNV_MULTIMEDIA_DELETE_50";
            this.btnDelete.Text = "D&elete";
            this.btnDelete.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUp.Location = new System.Drawing.Point(452, 64);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(100, 24);
            this.btnUp.TabIndex = 3;
            this.btnUp.Tag = "TXT=WNV_UP_50";
            this.btnUp.Text = "&Up";
            this.btnUp.ThemeAware = true;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDown.Location = new System.Drawing.Point(452, 94);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 24);
            this.btnDown.TabIndex = 4;
            this.btnDown.Tag = "TXT=WNV_DOWN_50";
            this.btnDown.Text = "&Down";
            this.btnDown.ThemeAware = true;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnImport.Location = new System.Drawing.Point(452, 124);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 24);
            this.btnImport.TabIndex = 5;
            this.btnImport.Tag = "TXT=WNV_MULTIMEDIA_IMPORT_50";
            this.btnImport.Text = "&Import...";
            this.btnImport.ThemeAware = true;
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExport.Location = new System.Drawing.Point(452, 154);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 24);
            this.btnExport.TabIndex = 6;
            this.btnExport.Tag = "TXT=WNV_MULTIMEDIA_EXPORT_50";
            this.btnExport.Text = "E&xport...";
            this.btnExport.ThemeAware = true;
            // 
            // tabMovie
            // 
            this.tabMovie.AttachedControl = this.tabControlPanel1;
            this.tabMovie.Name = "tabMovie";
            this.tabMovie.Tag = "TXT=WNV_MULTIMEDIA_MOVIE_TABNAME_50";
            this.tabMovie.Text = "Movie";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.lblInputSignal);
            this.tabControlPanel3.Controls.Add(this.radioNTSC);
            this.tabControlPanel3.Controls.Add(this.radioPAL);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(560, 333);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 0;
            this.tabControlPanel3.TabItem = this.tabVideoInput;
            // 
            // lblInputSignal
            // 
            // 
            // 
            // 
            this.lblInputSignal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputSignal.Location = new System.Drawing.Point(8, 12);
            this.lblInputSignal.Name = "lblInputSignal";
            this.lblInputSignal.Size = new System.Drawing.Size(70, 19);
            this.lblInputSignal.TabIndex = 0;
            this.lblInputSignal.Tag = "TXT=WNV_MULTIMEDIA_INPUT_SIGNAL_50";
            this.lblInputSignal.Text = "Input Signal:";
            // 
            // radioNTSC
            // 
            // 
            // 
            // 
            this.radioNTSC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioNTSC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioNTSC.Location = new System.Drawing.Point(24, 37);
            this.radioNTSC.Name = "radioNTSC";
            this.radioNTSC.Size = new System.Drawing.Size(75, 17);
            this.radioNTSC.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioNTSC.TabIndex = 1;
            this.radioNTSC.TabStop = false;
            this.radioNTSC.Tag = "TXT=WNV_MULTIMEDIA_NTSC_50";
            this.radioNTSC.Text = "&NTSC";
            // 
            // radioPAL
            // 
            // 
            // 
            // 
            this.radioPAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioPAL.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioPAL.Location = new System.Drawing.Point(24, 60);
            this.radioPAL.Name = "radioPAL";
            this.radioPAL.Size = new System.Drawing.Size(75, 17);
            this.radioPAL.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioPAL.TabIndex = 2;
            this.radioPAL.TabStop = false;
            this.radioPAL.Tag = "TXT=WNV_MULTIMEDIA_PAL_50";
            this.radioPAL.Text = "&PAL";
            // 
            // tabVideoInput
            // 
            this.tabVideoInput.AttachedControl = this.tabControlPanel3;
            this.tabVideoInput.Name = "tabVideoInput";
            this.tabVideoInput.Tag = "TXT=WNV_MULTIMEDIA_VIDEOINPUT_TABNAME_50";
            this.tabVideoInput.Text = "Video Input";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.chkBoxUseEventRecording);
            this.tabControlPanel2.Controls.Add(this.lblTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.lblTimeBefore);
            this.tabControlPanel2.Controls.Add(this.lblTimeAfter);
            this.tabControlPanel2.Controls.Add(this.txtBoxTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.btnTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.intInputEventBefore);
            this.tabControlPanel2.Controls.Add(this.intInputEventAfter);
            this.tabControlPanel2.Controls.Add(this.lblSecBefore);
            this.tabControlPanel2.Controls.Add(this.lblSecAfter);
            this.tabControlPanel2.Controls.Add(this.lblComment);
            this.tabControlPanel2.Controls.Add(this.panelAudio);
            this.tabControlPanel2.Controls.Add(this.panelChannel);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(560, 333);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabRecord;
            // 
            // chkBoxUseEventRecording
            // 
            // 
            // 
            // 
            this.chkBoxUseEventRecording.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseEventRecording.Location = new System.Drawing.Point(8, 12);
            this.chkBoxUseEventRecording.Name = "chkBoxUseEventRecording";
            this.chkBoxUseEventRecording.Size = new System.Drawing.Size(190, 16);
            this.chkBoxUseEventRecording.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkBoxUseEventRecording.TabIndex = 0;
            this.chkBoxUseEventRecording.Tag = "TXT=WNV_MULTIMEDIA_USE_EVENT_RECORDING_50";
            this.chkBoxUseEventRecording.Text = "&Use Event Recording";
            // 
            // lblRecodingTarget
            // 
            // 
            // 
            // 
            this.lblRecodingTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecodingTarget.Location = new System.Drawing.Point(0, 0);
            this.lblRecodingTarget.Name = "lblRecodingTarget";
            this.lblRecodingTarget.Size = new System.Drawing.Size(95, 19);
            this.lblRecodingTarget.TabIndex = 1;
            this.lblRecodingTarget.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_TARGET_50";
            this.lblRecodingTarget.Text = "Recoding Target:";
            // 
            // radioVideoAudio
            // 
            // 
            // 
            // 
            this.radioVideoAudio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioVideoAudio.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioVideoAudio.Location = new System.Drawing.Point(16, 25);
            this.radioVideoAudio.Name = "radioVideoAudio";
            this.radioVideoAudio.Size = new System.Drawing.Size(195, 17);
            this.radioVideoAudio.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioVideoAudio.TabIndex = 0;
            this.radioVideoAudio.TabStop = false;
            this.radioVideoAudio.Tag = "TXT=WNV_MULTIMEDIA_VIDEO_AND_AUDIO_50";
            this.radioVideoAudio.Text = "&Video and Audio";
            // 
            // radioVideoOnly
            // 
            // 
            // 
            // 
            this.radioVideoOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioVideoOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioVideoOnly.Location = new System.Drawing.Point(16, 48);
            this.radioVideoOnly.Name = "radioVideoOnly";
            this.radioVideoOnly.Size = new System.Drawing.Size(195, 17);
            this.radioVideoOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioVideoOnly.TabIndex = 3;
            this.radioVideoOnly.TabStop = false;
            this.radioVideoOnly.Tag = "TXT=WNV_MULTIMEDIA_VIDEO_ONLY_50";
            this.radioVideoOnly.Text = "V&ideo only (No Audio)";
            // 
            // lblTriggerDevice
            // 
            // 
            // 
            // 
            this.lblTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerDevice.Location = new System.Drawing.Point(24, 105);
            this.lblTriggerDevice.Name = "lblTriggerDevice";
            this.lblTriggerDevice.Size = new System.Drawing.Size(135, 19);
            this.lblTriggerDevice.TabIndex = 4;
            this.lblTriggerDevice.Tag = "TXT=WNV_MULTIMEDIA_TRIGGER_DEVICE_ADDRESS_50";
            this.lblTriggerDevice.Text = "&Trigger Device　Address:";
            // 
            // lblTimeBefore
            // 
            // 
            // 
            // 
            this.lblTimeBefore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeBefore.Location = new System.Drawing.Point(24, 132);
            this.lblTimeBefore.Name = "lblTimeBefore";
            this.lblTimeBefore.Size = new System.Drawing.Size(175, 19);
            this.lblTimeBefore.TabIndex = 7;
            this.lblTimeBefore.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_TIME_BEFORE_50";
            this.lblTimeBefore.Text = "&Recording Time Before Event:";
            // 
            // lblTimeAfter
            // 
            // 
            // 
            // 
            this.lblTimeAfter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeAfter.Location = new System.Drawing.Point(24, 159);
            this.lblTimeAfter.Name = "lblTimeAfter";
            this.lblTimeAfter.Size = new System.Drawing.Size(175, 19);
            this.lblTimeAfter.TabIndex = 10;
            this.lblTimeAfter.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_TIME_AFTER_50";
            this.lblTimeAfter.Text = "R&ecording Time After Event:";
            // 
            // txtBoxTriggerDevice
            // 
            // 
            // 
            // 
            this.txtBoxTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtBoxTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTriggerDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxTriggerDevice.Location = new System.Drawing.Point(260, 105);
            this.txtBoxTriggerDevice.Name = "txtBoxTriggerDevice";
            this.txtBoxTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxTriggerDevice.TabIndex = 5;
            // 
            // btnTriggerDevice
            // 
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(459, 105);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.TabIndex = 6;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // 
            // intInputEventBefore
            // 
            // 
            // 
            // 
            this.intInputEventBefore.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputEventBefore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputEventBefore.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputEventBefore.Location = new System.Drawing.Point(260, 132);
            this.intInputEventBefore.MaxValue = 15;
            this.intInputEventBefore.MinValue = 1;
            this.intInputEventBefore.Name = "intInputEventBefore";
            this.intInputEventBefore.ShowUpDown = true;
            this.intInputEventBefore.Size = new System.Drawing.Size(70, 21);
            this.intInputEventBefore.TabIndex = 8;
            this.intInputEventBefore.Value = 1;
            // 
            // intInputEventAfter
            // 
            // 
            // 
            // 
            this.intInputEventAfter.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputEventAfter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputEventAfter.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputEventAfter.Location = new System.Drawing.Point(260, 159);
            this.intInputEventAfter.MaxValue = 15;
            this.intInputEventAfter.MinValue = 1;
            this.intInputEventAfter.Name = "intInputEventAfter";
            this.intInputEventAfter.ShowUpDown = true;
            this.intInputEventAfter.Size = new System.Drawing.Size(70, 21);
            this.intInputEventAfter.TabIndex = 11;
            this.intInputEventAfter.Value = 1;
            // 
            // lblSecBefore
            // 
            // 
            // 
            // 
            this.lblSecBefore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecBefore.Location = new System.Drawing.Point(335, 132);
            this.lblSecBefore.Name = "lblSecBefore";
            this.lblSecBefore.Size = new System.Drawing.Size(25, 19);
            this.lblSecBefore.TabIndex = 9;
            this.lblSecBefore.Tag = "TXT=WNV_MULTIMEDIA_SEC_50";
            this.lblSecBefore.Text = "sec";
            // 
            // lblSecAfter
            // 
            // 
            // 
            // 
            this.lblSecAfter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecAfter.Location = new System.Drawing.Point(335, 159);
            this.lblSecAfter.Name = "lblSecAfter";
            this.lblSecAfter.Size = new System.Drawing.Size(25, 19);
            this.lblSecAfter.TabIndex = 12;
            this.lblSecAfter.Tag = "TXT=WNV_MULTIMEDIA_SEC_50";
            this.lblSecAfter.Text = "sec";
            // 
            // lblComment
            // 
            // 
            // 
            // 
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(8, 186);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(320, 19);
            this.lblComment.TabIndex = 13;
            this.lblComment.Tag = "TXT=WNV_MULTIMEDIA_RECORD_COMMENT_50";
            this.lblComment.Text = "You can record manually by using Key Button.";
            // 
            // tabRecord
            // 
            this.tabRecord.AttachedControl = this.tabControlPanel2;
            this.tabRecord.Name = "tabRecord";
            this.tabRecord.Tag = "TXT=WNV_MULTIMEDIA_RECORD_TABNAME_50";
            this.tabRecord.Text = "Record";
            // 
            // panelAudio
            // 
            this.panelAudio.Controls.Add(this.lblRecodingTarget);
            this.panelAudio.Controls.Add(this.radioVideoAudio);
            this.panelAudio.Controls.Add(this.radioVideoOnly);
            this.panelAudio.Location = new System.Drawing.Point(24, 34);
            this.panelAudio.Name = "panelAudio";
            this.panelAudio.Size = new System.Drawing.Size(211, 65);
            this.panelAudio.TabIndex = 1;
            // 
            // panelChannel
            // 
            this.panelChannel.Controls.Add(this.lblChannel);
            this.panelChannel.Controls.Add(this.radioChannel1);
            this.panelChannel.Controls.Add(this.radioChannel2);
            this.panelChannel.Location = new System.Drawing.Point(24, 34);
            this.panelChannel.Name = "panelChannel";
            this.panelChannel.Size = new System.Drawing.Size(211, 65);
            this.panelChannel.TabIndex = 1;
            // 
            // lblChannel
            // 
            // 
            // 
            // 
            this.lblChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannel.Location = new System.Drawing.Point(0, 0);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(135, 19);
            this.lblChannel.TabIndex = 5;
            this.lblChannel.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_CHANNEL_50";
            this.lblChannel.Text = "Recoding Channel:";
            // 
            // radioChannel1
            // 
            // 
            // 
            // 
            this.radioChannel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioChannel1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioChannel1.Location = new System.Drawing.Point(16, 25);
            this.radioChannel1.Name = "radioChannel1";
            this.radioChannel1.Size = new System.Drawing.Size(175, 17);
            this.radioChannel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioChannel1.TabIndex = 0;
            this.radioChannel1.TabStop = false;
            this.radioChannel1.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_CHANNEL_1_50";
            this.radioChannel1.Text = "&Channel 1";
            // 
            // radioChannel2
            // 
            // 
            // 
            // 
            this.radioChannel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioChannel2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioChannel2.Location = new System.Drawing.Point(16, 48);
            this.radioChannel2.Name = "radioChannel2";
            this.radioChannel2.Size = new System.Drawing.Size(175, 17);
            this.radioChannel2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.radioChannel2.TabIndex = 3;
            this.radioChannel2.TabStop = false;
            this.radioChannel2.Tag = "TXT=WNV_MULTIMEDIA_RECORDING_CHANNEL_2_50";
            this.radioChannel2.Text = "C&hannel 2";
            // 
            // MultimediaSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.tabControlMultimediaSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultimediaSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_MULTIMEDIA_SETTING_DIALOG_50";
            this.Text = "Multimedia Settings";
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMultimediaSetting)).EndInit();
            this.tabControlMultimediaSetting.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelAudio.ResumeLayout(false);
            this.panelChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputEventBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputEventAfter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
