/*
 * Lets the user edit script formatting options: font name and size, tab indent, and the colors
 * used for comments, keywords and devices. The constructor takes the options object from
 * ConfigManager.Instance.ScriptFormatSetting. Load fills the font list from the installed families
 * and sets every control from those options. The text boxes and lists keep each other in step, and
 * each list selection rebuilds the sample label's font. Only the OK handler writes control values
 * back into the options, so Cancel leaves them as they were read.
 */
#region Imported Reference
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using System.Drawing.Text;
using System.Drawing;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using static WindOINV3.CDC.Helper;
using WindOINV3.ProjectDB;
using System.Xml;
using System.Security.Cryptography;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

#endregion Imported Reference

namespace WindLDR.ScriptManager.Dialogs
{
    public class ScriptFormattingDlg : Form
    {
        /// <summary>
        /// Read once in the constructor; Load copies it into the controls and btnOK_Click copies
        /// the controls back into it.
        /// </summary>
        ScriptFormat.ScriptFormatOptions scriptFormatOption;
        private IContainer components;
        private LabelX labelX1;
        private LabelX labelX2;
        private TextBoxX txtFontName;
        private GroupPanel groupPanel3;
        private LabelX labelX3;
        private WindLDR.UserControls.NumericUpDown nudTabIndent;
        private GroupPanel groupPanel1;
        private LabelX labelX6;
        private LabelX labelX5;
        private LabelX labelX4;
        private ColorPickerButton colPickComment;
        private ColorPickerButton colPickDevice;
        private ColorPickerButton colPickKeyword;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.ListBox lstFontNames;
        private System.Windows.Forms.ListBox lstFontSize;
        private DoubleInput txtFontSize;
        /// <summary>
        /// After Load removes the "7bar" families, this list is in the same order as lstFontNames,
        /// which is not sorted. SetFontOfSample relies on that, using the list box index directly
        /// as an index into this list.
        /// </summary>
        List<FontFamily> installedFonts = new List<FontFamily>(new InstalledFontCollection().Families);
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public ScriptFormattingDlg()
        {
            InitializeComponent();
            scriptFormatOption = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.ScriptFormatSetting;
            HelpButtonClicked += HelpBtnClicked.Invoke;

        }

        /// <summary>
        /// This method provides ability to trigger help event from main keyboard by
        /// pressing F1 key.
        /// </summary>
        /// <param name="msg">Window Message.</param>
        /// <param name="keyData">One of the Keys values that represents the key.</param>
        /// <returns>True, if the key is processed. False, otherwise.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Starts true so that F1 counts as handled and is not passed on to the base handler.
            bool blbRet = true;
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                blbRet = base.ProcessCmdKey(ref msg, keyData);
            }

            return (blbRet);
        }

        private void ScriptFormattingDlg_Load(object sender, EventArgs e)
        {
            //Remove the 7bar fonts, which are used for special character displaying.
            installedFonts.RemoveAll(delegate(FontFamily font) { return (font.Name.Contains("7bar")); });

            // Setting SelectedIndex inside the loop raises lstFontNames_SelectedIndexChanged,
            // which reads installedFonts at that index; this works because items are added in list
            // order. If no name matches the saved font, nothing is selected.
            for (int index = 0; index < installedFonts.Count; index++)
            {
                this.lstFontNames.Items.Add(installedFonts[index].Name);
                if (this.lstFontNames.Items[index].ToString().Equals(scriptFormatOption.ScriptFont))
                    this.lstFontNames.SelectedIndex = index;
            }

            // The size is written with two integer digits, as the list items are, and selects only
            // when that invariant text equals a list item exactly; otherwise no size is selected.
            lstFontSize.SelectedItem = scriptFormatOption.ScriptFontSize.ToString("00.##", CultureInfo.InvariantCulture);
            this.colPickComment.SelectedColor = scriptFormatOption.ScriptCommentColor;
            this.colPickKeyword.SelectedColor = scriptFormatOption.ScriptKeywordColor;
            this.colPickDevice.SelectedColor = scriptFormatOption.ScriptDeviceColor;
            this.nudTabIndent.Value = scriptFormatOption.ScriptTabIndent;
            MultiLanguage.Default.UpdateStrings(this);
        }

        private void txtFontName_TextChanged(object sender, EventArgs e)
        {
            // FindString is a case-insensitive prefix match, so partial text only scrolls the
            // list. For example, "Ari" brings the first name starting with "Ari" to the top. That
            // item is selected only when FindStringExact finds the same index, that is, when the
            // whole name has been typed.
            int findString = this.lstFontNames.FindString(this.txtFontName.Text);
            if (findString != -1)
            {
                this.lstFontNames.TopIndex = this.lstFontNames.FindString(this.txtFontName.Text);
                int selectExactString = this.lstFontNames.FindStringExact(this.txtFontName.Text);
                if (selectExactString == this.lstFontNames.TopIndex)
                {
                    this.lstFontNames.SetSelected(this.lstFontNames.TopIndex, true);
                    // Selecting the item runs lstFontNames_SelectedIndexChanged, which rewrites
                    // this box with the item's own text; this puts the caret back at the end so
                    // typing can continue.
                    this.txtFontName.Select(this.txtFontName.Text.Length, 0);
                }
            }
        }

        private void lstFontNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstFontNames.SelectedIndex != -1)
            {
                // Keeps the chosen item at the top of the visible part of the list.
                lstFontNames.TopIndex = lstFontNames.SelectedIndex;
                this.SetFontOfSample();
                this.txtFontName.Text = this.lstFontNames.SelectedItem.ToString();
            }
        }

        private void lstFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstFontSize.SelectedIndex != -1)
            {
                lstFontSize.TopIndex = lstFontSize.SelectedIndex;
                this.SetFontOfSample();
                this.txtFontSize.Text = this.lstFontSize.SelectedItem.ToString();
            }
        }

        private void txtFontSize_TextChanged(object sender, EventArgs e)
        {
            // Wired to both ValueChanged and TextChanged. Items are two-digit strings, so for
            // example "14" selects "14", while "1" only scrolls to "10", the first item with that
            // prefix, and selects nothing.
            int findString = this.lstFontSize.FindString(this.txtFontSize.Text);
            if (findString != -1)
            {
                this.lstFontSize.TopIndex = this.lstFontSize.FindString(this.txtFontSize.Text);
                int selectExactString = this.lstFontSize.FindStringExact(this.txtFontSize.Text);
                if (selectExactString == this.lstFontSize.TopIndex)
                {
                    this.lstFontSize.SetSelected(this.lstFontSize.TopIndex, true);
                }
            }
        }

        private void txtFontSize_Leave(object sender, EventArgs e)
        {
            // An emptied box is refilled from the list selection on leaving, so the box and the
            // list agree again.
            if (this.txtFontSize.Text == String.Empty && lstFontSize.SelectedIndex != -1)
            {
                this.txtFontSize.Text = this.lstFontSize.SelectedItem.ToString();
                this.SetFontOfSample();
            }
        }

        private void SetFontOfSample()
        {
            // With no selection, the first font and the first size item ("08" after sorting) are
            // used.
            int fontNameIndex = lstFontNames.SelectedIndex != -1 ? lstFontNames.SelectedIndex : 0;
            // The sample size always comes from a list item, never from the text box. For example,
            // "08" converts to 8.
            int fontSize = lstFontSize.SelectedIndex != -1 ? Convert.ToInt32(lstFontSize.SelectedItem.ToString()) : Convert.ToInt32(lstFontSize.Items[0].ToString());
            FontFamily fontFamily = installedFonts[fontNameIndex];

            // Picks the first style the family supports, trying Regular, Bold, Italic and
            // Strikeout. Underline is used last without a check.
            FontStyle fontStyle = FontStyle.Regular;
            if (!fontFamily.IsStyleAvailable(fontStyle))
            {
                fontStyle = FontStyle.Bold;
                if (!fontFamily.IsStyleAvailable(fontStyle))
                {
                    fontStyle = FontStyle.Italic;
                    if (!fontFamily.IsStyleAvailable(fontStyle))
                    {
                        fontStyle = FontStyle.Strikeout;
                        if (!fontFamily.IsStyleAvailable(fontStyle))
                        {
                            fontStyle = FontStyle.Underline;
                        }
                    }
                }
            }
            Font sampleFont = new Font(fontFamily, fontSize, fontStyle);
            // Until the first call, the label shows the font it inherits from its parent panel.
            // Comparing against Parent.Font keeps that font from being disposed, while each font
            // created here is disposed when it is replaced.
            Font oldFont = this.lblSample.Font;
            this.lblSample.Font = sampleFont;
            if (oldFont != this.lblSample.Parent.Font)
                oldFont.Dispose();
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so this runs before the dialog closes with that result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no font selected, the stored font name is kept.
            if (this.lstFontNames.SelectedIndex != -1)
                this.scriptFormatOption.ScriptFont = this.lstFontNames.SelectedItem.ToString();
            // An empty size box falls back first to the list selection and then to the stored
            // size.
            if (this.txtFontSize.Text == String.Empty)
                this.txtFontSize.Text = this.lstFontSize.SelectedIndex != -1 ? this.lstFontSize.SelectedItem.ToString() : this.scriptFormatOption.ScriptFontSize.ToString(CultureInfo.InvariantCulture);
            // Parsed with the invariant culture to match the list items. For example, "08" gives
            // 8.
            this.scriptFormatOption.ScriptFontSize = Single.Parse(this.txtFontSize.Text, CultureInfo.InvariantCulture);
            // nudTabIndent is hidden in the layout, so this stores whatever value Load set.
            this.scriptFormatOption.ScriptTabIndent = this.nudTabIndent.Value;
            this.scriptFormatOption.ScriptCommentColor = this.colPickComment.SelectedColor;
            this.scriptFormatOption.ScriptKeywordColor = this.colPickKeyword.SelectedColor;
            this.scriptFormatOption.ScriptDeviceColor = this.colPickDevice.SelectedColor;

        }

        /// <summary>
        /// This Event is used to trigger the help file when user click the  help button at the top right corner of Title bar
        /// </summary>
        /// <param name="sender">Object of sender of the event</param>
        /// <param name="e">CancelEventArgs of the event</param>
        private void ScriptFormattingDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 157);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lstFontSize is Sorted, and its zero-padded two-digit items make string order equal
        /// numeric order ("08" sorts before "10"). txtFontSize is limited to the range 8 to 72.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScriptFormattingDlg));
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.txtFontName = new TextBoxX();
            this.groupPanel3 = new GroupPanel();
            this.lblSample = new System.Windows.Forms.Label();
            this.labelX3 = new LabelX();
            this.nudTabIndent = new WindLDR.UserControls.NumericUpDown();
            this.groupPanel1 = new GroupPanel();
            this.colPickDevice = new ColorPickerButton();
            this.colPickKeyword = new ColorPickerButton();
            this.colPickComment = new ColorPickerButton();
            this.labelX6 = new LabelX();
            this.labelX5 = new LabelX();
            this.labelX4 = new LabelX();
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.lstFontNames = new System.Windows.Forms.ListBox();
            this.lstFontSize = new System.Windows.Forms.ListBox();
            this.txtFontSize = new DoubleInput();
            this.groupPanel3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize)(this.txtFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Font = new Font("Tahoma", 8.25F);
            this.labelX1.Location = new Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(88, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=FONT;";
            this.labelX1.Text = "Font:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(203, 12);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(62, 19);
            this.labelX2.TabIndex = 1;
            this.labelX2.Tag = "TXT=SIZE;";
            this.labelX2.Text = "&Size:";
            // 
            // txtFontName
            // 
            this.txtFontName.Border.Class = "TextBoxBorder";
            this.txtFontName.Border.CornerType = eCornerType.Square;
            this.txtFontName.Location = new Point(8, 33);
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.Size = new Size(180, 21);
            this.txtFontName.TabIndex = 2;
            this.txtFontName.TextChanged += new EventHandler(this.txtFontName_TextChanged);
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = Color.Transparent;
            this.groupPanel3.CanvasColor = SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.lblSample);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new Point(7, 161);
            this.groupPanel3.MaximumSize = new Size(725, 218);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.RightToLeft = RightToLeft.No;
            this.groupPanel3.Size = new Size(250, 107);
            this.groupPanel3.Style.BackColor = SystemColors.Control;
            this.groupPanel3.Style.BackColor2 = SystemColors.Control;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel3.TabIndex = 6;
            this.groupPanel3.Tag = "TXT=SAMPLE;";
            this.groupPanel3.Text = "Sample";
            // 
            // lblSample
            // 
            this.lblSample.Location = new Point(17, 6);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new Size(210, 66);
            this.lblSample.TabIndex = 0;
            this.lblSample.Text = "AaBbYyZz123";
            this.lblSample.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(16, 248);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(92, 23);
            this.labelX3.TabIndex = 7;
            this.labelX3.Tag = "TXT=TAB_INDENT;";
            this.labelX3.Text = "Tab indent:";
            this.labelX3.Visible = false;
            // 
            // nudTabIndent
            // 
            this.nudTabIndent.BackgroundImageLayout = ImageLayout.Center;
            this.nudTabIndent.Increment = 1;
            this.nudTabIndent.IsContinuosClick = true;
            this.nudTabIndent.Location = new Point(200, 248);
            this.nudTabIndent.MaximumSize = new Size(32768, 19);
            this.nudTabIndent.MaxValue = 20;
            this.nudTabIndent.MinimumSize = new Size(0, 19);
            this.nudTabIndent.MinValue = 1;
            this.nudTabIndent.Name = "nudTabIndent";
            this.nudTabIndent.Size = new Size(47, 19);
            this.nudTabIndent.TabIndex = 8;
            this.nudTabIndent.TextAlign = HorizontalAlignment.Left;
            this.nudTabIndent.Value = 1;
            this.nudTabIndent.Visible = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = Color.Transparent;
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.colPickDevice);
            this.groupPanel1.Controls.Add(this.colPickKeyword);
            this.groupPanel1.Controls.Add(this.colPickComment);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new Point(8, 274);
            this.groupPanel1.MaximumSize = new Size(725, 218);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(250, 113);
            this.groupPanel1.Style.BackColor = SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 9;
            this.groupPanel1.Tag = "TXT=COLOR;";
            this.groupPanel1.Text = "Color";
            // 
            // colPickDevice
            // 
            this.colPickDevice.AccessibleRole = AccessibleRole.PushButton;
            this.colPickDevice.ColorTable = eButtonColor.OrangeWithBackground;
            this.colPickDevice.Image = ((Image)(resources.GetObject("colPickDevice.Image")));
            this.colPickDevice.Location = new Point(200, 63);
            this.colPickDevice.Name = "colPickDevice";
            this.colPickDevice.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.colPickDevice.Size = new Size(37, 23);
            this.colPickDevice.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colPickDevice.TabIndex = 16;
            this.colPickDevice.ThemeAware = true;
            // 
            // colPickKeyword
            // 
            this.colPickKeyword.AccessibleRole = AccessibleRole.PushButton;
            this.colPickKeyword.ColorTable = eButtonColor.OrangeWithBackground;
            this.colPickKeyword.Image = ((Image)(resources.GetObject("colPickKeyword.Image")));
            this.colPickKeyword.Location = new Point(200, 34);
            this.colPickKeyword.Name = "colPickKeyword";
            this.colPickKeyword.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.colPickKeyword.Size = new Size(37, 23);
            this.colPickKeyword.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colPickKeyword.TabIndex = 15;
            this.colPickKeyword.ThemeAware = true;
            // 
            // colPickComment
            // 
            this.colPickComment.AccessibleRole = AccessibleRole.PushButton;
            this.colPickComment.ColorTable = eButtonColor.OrangeWithBackground;
            this.colPickComment.Image = ((Image)(resources.GetObject("colPickComment.Image")));
            this.colPickComment.Location = new Point(200, 4);
            this.colPickComment.Name = "colPickComment";
            this.colPickComment.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.colPickComment.Size = new Size(37, 23);
            this.colPickComment.Style = eDotNetBarStyle.StyleManagerControlled;
            this.colPickComment.TabIndex = 14;
            this.colPickComment.ThemeAware = true;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX6.Location = new Point(5, 60);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(107, 19);
            this.labelX6.TabIndex = 13;
            this.labelX6.Tag = "TXT=DEVICE_1;";
            this.labelX6.Text = "Device:";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Location = new Point(4, 31);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(107, 19);
            this.labelX5.TabIndex = 12;
            this.labelX5.Tag = "TXT=KEYWORD;";
            this.labelX5.Text = "Keyword:";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(4, 6);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(107, 19);
            this.labelX4.TabIndex = 11;
            this.labelX4.Tag = "TXT=COMMENT_2;";
            this.labelX4.Text = "Comment:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(183, 393);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "TXT=CANCEL_1;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(102, 393);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 10;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lstFontNames
            // 
            this.lstFontNames.FormattingEnabled = true;
            this.lstFontNames.Location = new Point(8, 60);
            this.lstFontNames.Name = "lstFontNames";
            this.lstFontNames.ScrollAlwaysVisible = true;
            this.lstFontNames.Size = new Size(180, 95);
            this.lstFontNames.TabIndex = 4;
            this.lstFontNames.SelectedIndexChanged += new EventHandler(this.lstFontNames_SelectedIndexChanged);
            // 
            // lstFontSize
            // 
            this.lstFontSize.FormattingEnabled = true;
            this.lstFontSize.Items.AddRange(new object[] {
            "08",
            "09",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.lstFontSize.Location = new Point(203, 60);
            this.lstFontSize.Name = "lstFontSize";
            this.lstFontSize.ScrollAlwaysVisible = true;
            this.lstFontSize.Size = new Size(54, 95);
            this.lstFontSize.Sorted = true;
            this.lstFontSize.TabIndex = 5;
            this.lstFontSize.SelectedIndexChanged += new EventHandler(this.lstFontSize_SelectedIndexChanged);
            // 
            // txtFontSize
            // 
            this.txtFontSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtFontSize.BackgroundStyle.CornerType = eCornerType.Square;
            this.txtFontSize.ButtonFreeText.Shortcut = eShortcut.F2;
            this.txtFontSize.Increment = 1D;
            this.txtFontSize.Location = new Point(203, 33);
            this.txtFontSize.MaxValue = 72D;
            this.txtFontSize.MinValue = 8D;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new Size(55, 21);
            this.txtFontSize.TabIndex = 3;
            this.txtFontSize.Value = 8D;
            this.txtFontSize.ValueChanged += new EventHandler(this.txtFontSize_TextChanged);
            this.txtFontSize.TextChanged += new EventHandler(this.txtFontSize_TextChanged);
            this.txtFontSize.Leave += new EventHandler(this.txtFontSize_Leave);
            // 
            // ScriptFormattingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(270, 428);
            this.Controls.Add(this.txtFontSize);
            this.Controls.Add(this.lstFontSize);
            this.Controls.Add(this.lstFontNames);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.txtFontName);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.nudTabIndent);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptFormattingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=SCRIPT_FORMATTING;";
            this.Text = "Script Formatting Options";
            this.HelpButtonClicked += new CancelEventHandler(this.ScriptFormattingDlg_HelpButtonClicked);
            this.Load += new EventHandler(this.ScriptFormattingDlg_Load);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtFontSize)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
