/*
 * Builds a fixed-size dialog whose only child is a two-page DotNetBar wizard. The first page holds
 * product series and model lists, a read-only details box, four radio-style installation check
 * boxes and two conversion options. The second page holds a manufacturer drop-down, a
 * communication driver list, read-only driver details and a device address format group that
 * starts hidden. The form fills no lists and reads no choices itself, so other code reaches them
 * through the public control fields. F1 and the title-bar help button both route to
 * HelpBtnClicked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Define class for OITypeDialog window
    /// </summary>
    public class OITypeDialog : System.Windows.Forms.Form
    {

       
        #region Class Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control for OITypewizard
        /// </summary>
        public DevComponents.DotNetBar.Wizard MainWizard;
        /// <summary>
        /// Controlfor OITypeWizardPage
        /// </summary>
        private DevComponents.DotNetBar.WizardPage wizardOIType;
        /// <summary>
        /// ListBox for OIType
        /// </summary>
        public System.Windows.Forms.ListBox lstOIType;
        /// <summary>
        /// LabelX for OIType
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblOIType;
        /// <summary>
        /// GroupBox for conversion
        /// </summary>
        public System.Windows.Forms.GroupBox grpConversionOption;
        /// <summary>
        /// CheckBoxX for noconversion group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoNoConversion;
        /// <summary>
        /// CheckBoxX for zooming conversion group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoZoomingConversion;
        /// <summary>
        /// GroupBox for installmation group
        /// </summary>
        public System.Windows.Forms.GroupBox grpInstallation;
        /// <summary>
        /// CheckBoxX for horizontal180 group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoHorizonatal180;
        /// <summary>
        /// CheckBoxX for verticalclock group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoVerticalClock;
        /// <summary>
        /// CheckBoxX for verticalcounter clock group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoVerticalCounterClock;
        /// <summary>
        /// DevComponent for horizontal group
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoHorizontal;
        /// <summary>
        /// TextBoxX for description
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDescription;
        /// <summary>
        /// LabelX for description
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblDescription;
        /// <summary>
        /// ListBox for Model
        /// </summary>
        public System.Windows.Forms.ListBox lstModel;
        /// <summary>
        /// LabelX for model
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblModel;
        #endregion

        #region Initialization

        /// <summary>
        /// Second wizard page. It is added to MainWizard after wizardOIType, so it is shown second.
        /// </summary>
        private WizardPage wizardHostIF;
        public DevComponents.DotNetBar.LabelX lblmanufacturer;
        /// <summary>
        /// Uses the drop-down list style, so only items already added can be chosen; each item is
        /// displayed by its Text member.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbManufacturer;
        public DevComponents.DotNetBar.LabelX lblProtocol;
        /// <summary>
        /// Starts hidden. Its two radio buttons share it as their container, so checking one
        /// unchecks the other; rdoAllenBradley starts checked.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpDeviceAddressFormatExpression;
        public System.Windows.Forms.RadioButton rdoAllenBradley;
        public System.Windows.Forms.RadioButton rdoWNV2;
        public System.Windows.Forms.ListBox lstProtocol;
        public DevComponents.DotNetBar.LabelX lblDetails;
        public DevComponents.DotNetBar.Controls.TextBoxX txtProtocolDetails;

        /// <summary>
        /// Builds the controls, then hooks the title-bar help button, which is shown because
        /// HelpButton is true and both MinimizeBox and MaximizeBox are false.
        /// </summary>
        public OITypeDialog()
        {
            // Creates and lays out every control; all control fields stay null until this returns.
            InitializeComponent();
            // The method group binds to the delegate instance that HelpBtnClicked holds right now,
            // so assigning a new delegate later does not change this form's help button.
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }
        /// <summary>
        /// Process the command key
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Starts true, so F1 is reported as handled and goes no further; for every other key
            // the base result decides.
            bool functionKey = true;
            // Reads HelpBtnClicked at the moment of the key press and passes this form with null
            // event arguments.
            if (keyData == Keys.F1)
            {
                // View help.
                HelpBtnClicked.Invoke(this, null);
            }
            else
                functionKey = base.ProcessCmdKey(ref msg, keyData);

            return functionKey;

        }



        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call; from a finalizer,
            // where disposing is false, they are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases, so the base Form still disposes its child controls, including
            // MainWizard.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainWizard = new DevComponents.DotNetBar.Wizard();
            this.wizardOIType = new DevComponents.DotNetBar.WizardPage();
            this.grpConversionOption = new System.Windows.Forms.GroupBox();
            this.rdoNoConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoZoomingConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpInstallation = new System.Windows.Forms.GroupBox();
            this.rdoHorizonatal180 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoVerticalClock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoVerticalCounterClock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoHorizontal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.lstModel = new System.Windows.Forms.ListBox();
            this.lblModel = new DevComponents.DotNetBar.LabelX();
            this.lstOIType = new System.Windows.Forms.ListBox();
            this.lblOIType = new DevComponents.DotNetBar.LabelX();
            this.wizardHostIF = new DevComponents.DotNetBar.WizardPage();
            this.lblDetails = new DevComponents.DotNetBar.LabelX();
            this.txtProtocolDetails = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpDeviceAddressFormatExpression = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoAllenBradley = new System.Windows.Forms.RadioButton();
            this.rdoWNV2 = new System.Windows.Forms.RadioButton();
            this.lstProtocol = new System.Windows.Forms.ListBox();
            this.lblProtocol = new DevComponents.DotNetBar.LabelX();
            this.cmbManufacturer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblmanufacturer = new DevComponents.DotNetBar.LabelX();
            this.MainWizard.SuspendLayout();
            this.wizardOIType.SuspendLayout();
            this.grpConversionOption.SuspendLayout();
            this.grpInstallation.SuspendLayout();
            this.wizardHostIF.SuspendLayout();
            this.grpDeviceAddressFormatExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainWizard
            // 
            this.MainWizard.BackButtonWidth = 80;
            this.MainWizard.BackColor = System.Drawing.SystemColors.Control;
            this.MainWizard.ButtonHeight = 24;
            this.MainWizard.CancelButtonText = "Cancel";
            this.MainWizard.CancelButtonWidth = 80;
            this.MainWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainWizard.FinishButtonTabIndex = 3;
            this.MainWizard.FinishButtonWidth = 80;
            this.MainWizard.FooterHeight = 45;
            // 
            // 
            // 
            this.MainWizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.MainWizard.FooterStyle.BackColorGradientAngle = 90;
            this.MainWizard.FooterStyle.BorderBottomWidth = 1;
            this.MainWizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.MainWizard.FooterStyle.BorderLeftWidth = 1;
            this.MainWizard.FooterStyle.BorderRightWidth = 1;
            this.MainWizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.MainWizard.FooterStyle.BorderTopWidth = 1;
            this.MainWizard.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MainWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.MainWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.MainWizard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MainWizard.HeaderCaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.MainWizard.HeaderDescriptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainWizard.HeaderDescriptionIndent = 16;
            this.MainWizard.HeaderHeight = 0;
            this.MainWizard.HeaderImageSize = new System.Drawing.Size(48, 47);
            this.MainWizard.HeaderImageVisible = false;
            // 
            // 
            // 
            this.MainWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MainWizard.HeaderStyle.BackColorGradientAngle = 90;
            this.MainWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.MainWizard.HeaderStyle.BorderBottomWidth = 1;
            this.MainWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.MainWizard.HeaderStyle.BorderLeftWidth = 1;
            this.MainWizard.HeaderStyle.BorderRightWidth = 1;
            this.MainWizard.HeaderStyle.BorderTopWidth = 1;
            this.MainWizard.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MainWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.MainWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.MainWizard.HelpButtonVisible = false;
            this.MainWizard.HelpButtonWidth = 80;
            this.MainWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.MainWizard.Location = new System.Drawing.Point(0, 0);
            this.MainWizard.Name = "MainWizard";
            this.MainWizard.NextButtonWidth = 80;
            this.MainWizard.Size = new System.Drawing.Size(647, 426);
            this.MainWizard.TabIndex = 0;
            this.MainWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardOIType,
            this.wizardHostIF});
            // 
            // wizardOIType
            // 
            this.wizardOIType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardOIType.Controls.Add(this.grpConversionOption);
            this.wizardOIType.Controls.Add(this.grpInstallation);
            this.wizardOIType.Controls.Add(this.txtDescription);
            this.wizardOIType.Controls.Add(this.lblDescription);
            this.wizardOIType.Controls.Add(this.lstModel);
            this.wizardOIType.Controls.Add(this.lblModel);
            this.wizardOIType.Controls.Add(this.lstOIType);
            this.wizardOIType.Controls.Add(this.lblOIType);
            this.wizardOIType.Location = new System.Drawing.Point(7, 12);
            this.wizardOIType.Name = "wizardOIType";
            this.wizardOIType.Size = new System.Drawing.Size(629, 357);
            // 
            // 
            // 
            this.wizardOIType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardOIType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardOIType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardOIType.TabIndex = 7;
            this.wizardOIType.Tag = "TXT=WNV_SELECTOITYPE_50";
            // 
            // grpConversionOption
            // 
            this.grpConversionOption.Controls.Add(this.rdoNoConversion);
            this.grpConversionOption.Controls.Add(this.rdoZoomingConversion);
            this.grpConversionOption.Location = new System.Drawing.Point(268, 239);
            this.grpConversionOption.Name = "grpConversionOption";
            this.grpConversionOption.Size = new System.Drawing.Size(366, 118);
            this.grpConversionOption.TabIndex = 51;
            this.grpConversionOption.TabStop = false;
            this.grpConversionOption.Tag = "TXT=WNV_CONVERSION_OPTION_50";
            this.grpConversionOption.Text = "Conversion Option:";
            // 
            // rdoNoConversion
            // 
            this.rdoNoConversion.AutoSize = true;
            this.rdoNoConversion.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoNoConversion.Location = new System.Drawing.Point(16, 40);
            this.rdoNoConversion.Name = "rdoNoConversion";
            this.rdoNoConversion.Size = new System.Drawing.Size(44, 17);
            this.rdoNoConversion.TabIndex = 1;
            this.rdoNoConversion.TabStop = false;
            this.rdoNoConversion.Tag = "TXT=WNV_NO_CONVERSION_50";
            this.rdoNoConversion.Text = "NoConversion";
            // 
            // rdoZoomingConversion
            // 
            this.rdoZoomingConversion.AutoSize = true;
            this.rdoZoomingConversion.Checked = false;
            this.rdoZoomingConversion.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoZoomingConversion.Location = new System.Drawing.Point(16, 17);
            this.rdoZoomingConversion.Name = "rdoZoomingConversion";
            this.rdoZoomingConversion.Size = new System.Drawing.Size(56, 17);
            this.rdoZoomingConversion.TabIndex = 0;
            this.rdoZoomingConversion.TabStop = false;
            this.rdoZoomingConversion.Tag = "TXT=WNV_ZOOMING_CONVERSION_50";
            this.rdoZoomingConversion.Text = "ZoomingConversion";
            // 
            // grpInstallation
            // 
            this.grpInstallation.Controls.Add(this.rdoHorizonatal180);
            this.grpInstallation.Controls.Add(this.rdoVerticalClock);
            this.grpInstallation.Controls.Add(this.rdoVerticalCounterClock);
            this.grpInstallation.Controls.Add(this.rdoHorizontal);
            this.grpInstallation.Location = new System.Drawing.Point(12, 239);
            this.grpInstallation.Name = "grpInstallation";
            this.grpInstallation.Size = new System.Drawing.Size(250, 118);
            this.grpInstallation.TabIndex = 50;
            this.grpInstallation.TabStop = false;
            this.grpInstallation.Tag = "TXT=WNV_INSTALLATION_50";
            this.grpInstallation.Text = "Installation:";
            // 
            // rdoHorizonatal180
            // 
            this.rdoHorizonatal180.AutoSize = true;
            this.rdoHorizonatal180.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoHorizonatal180.Location = new System.Drawing.Point(16, 86);
            this.rdoHorizonatal180.Name = "rdoHorizonatal180";
            this.rdoHorizonatal180.Size = new System.Drawing.Size(100, 17);
            this.rdoHorizonatal180.TabIndex = 3;
            this.rdoHorizonatal180.TabStop = true;
            this.rdoHorizonatal180.Tag = "TXT=WNV_HORIZONTAL180_50";
            this.rdoHorizonatal180.Text = "Horizontal (Flip)";
            // 
            // rdoVerticalClock
            // 
            this.rdoVerticalClock.AutoSize = true;
            this.rdoVerticalClock.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoVerticalClock.Location = new System.Drawing.Point(16, 63);
            this.rdoVerticalClock.Name = "rdoVerticalClock";
            this.rdoVerticalClock.Size = new System.Drawing.Size(117, 17);
            this.rdoVerticalClock.TabIndex = 2;
            this.rdoVerticalClock.TabStop = false;
            this.rdoVerticalClock.Tag = "TXT=WNV_VERTICALCLOCK_50";
            this.rdoVerticalClock.Text = "Vertical (Clockwise)";
            // 
            // rdoVerticalCounterClock
            // 
            this.rdoVerticalCounterClock.AutoSize = true;
            this.rdoVerticalCounterClock.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoVerticalCounterClock.Location = new System.Drawing.Point(16, 40);
            this.rdoVerticalCounterClock.Name = "rdoVerticalCounterClock";
            this.rdoVerticalCounterClock.Size = new System.Drawing.Size(159, 17);
            this.rdoVerticalCounterClock.TabIndex = 1;
            this.rdoVerticalCounterClock.TabStop = false;
            this.rdoVerticalCounterClock.Tag = "TXT=WNV_VERTICALCOUNTERCLOCK_50";
            this.rdoVerticalCounterClock.Text = "Vertical (Counter Clockwise)";
            // 
            // rdoHorizontal
            // 
            this.rdoHorizontal.AutoSize = true;
            this.rdoHorizontal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoHorizontal.Location = new System.Drawing.Point(16, 17);
            this.rdoHorizontal.Name = "rdoHorizontal";
            this.rdoHorizontal.Size = new System.Drawing.Size(73, 17);
            this.rdoHorizontal.TabIndex = 0;
            this.rdoHorizontal.TabStop = false;
            this.rdoHorizontal.Tag = "TXT=WNV_INST_HORIZONTAL_50";
            this.rdoHorizontal.Text = "Horizontal";
            // 
            // txtDescription
            // 
            // 
            // 
            // 
            this.txtDescription.Border.Class = "TextBoxBorder";
            this.txtDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDescription.Location = new System.Drawing.Point(404, 34);
            this.txtDescription.MaxLength = 40;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(210, 199);
            this.txtDescription.TabIndex = 49;
            // 
            // lblDescription
            // 
            // 
            // 
            // 
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(404, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(173, 19);
            this.lblDescription.TabIndex = 48;
            this.lblDescription.Tag = "TXT=WNV_DESCRIPTION_50";
            this.lblDescription.Text = "Details:";
            // 
            // lstModel
            // 
            this.lstModel.FormattingEnabled = true;
            this.lstModel.Location = new System.Drawing.Point(208, 34);
            this.lstModel.Name = "lstModel";
            this.lstModel.Size = new System.Drawing.Size(190, 199);
            this.lstModel.TabIndex = 47;
            // 
            // lblModel
            // 
            // 
            // 
            // 
            this.lblModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModel.Location = new System.Drawing.Point(208, 12);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(173, 19);
            this.lblModel.TabIndex = 46;
            this.lblModel.Tag = "TXT=WNV_MODEL_50";
            this.lblModel.Text = "Model:";
            // 
            // lstOIType
            // 
            this.lstOIType.FormattingEnabled = true;
            this.lstOIType.Location = new System.Drawing.Point(12, 34);
            this.lstOIType.Name = "lstOIType";
            this.lstOIType.Size = new System.Drawing.Size(190, 199);
            this.lstOIType.TabIndex = 45;
            // 
            // lblOIType
            // 
            // 
            // 
            // 
            this.lblOIType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOIType.Location = new System.Drawing.Point(12, 12);
            this.lblOIType.Name = "lblOIType";
            this.lblOIType.Size = new System.Drawing.Size(173, 19);
            this.lblOIType.TabIndex = 44;
            this.lblOIType.Tag = "TXT=WNV_OI_TYPE_50";
            this.lblOIType.Text = "Product Series:";
            // 
            // wizardHostIF
            // 
            this.wizardHostIF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardHostIF.Controls.Add(this.lblDetails);
            this.wizardHostIF.Controls.Add(this.txtProtocolDetails);
            this.wizardHostIF.Controls.Add(this.grpDeviceAddressFormatExpression);
            this.wizardHostIF.Controls.Add(this.lstProtocol);
            this.wizardHostIF.Controls.Add(this.lblProtocol);
            this.wizardHostIF.Controls.Add(this.cmbManufacturer);
            this.wizardHostIF.Controls.Add(this.lblmanufacturer);
            this.wizardHostIF.Location = new System.Drawing.Point(7, 12);
            this.wizardHostIF.Name = "wizardHostIF";
            this.wizardHostIF.PageDescription = "Choose Host I/F Driver for Project";
            this.wizardHostIF.PageTitle = "Select Host I/F Driver";
            this.wizardHostIF.Size = new System.Drawing.Size(629, 357);
            // 
            // 
            // 
            this.wizardHostIF.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardHostIF.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardHostIF.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardHostIF.TabIndex = 8;
            this.wizardHostIF.Tag = "TXT=WNV_COMMUNICATION_DRIVER_DIALOG_TITLE_50";
            this.wizardHostIF.Text = "WNV_COMMUNICATION_DRIVER_DIALOG_TITLE_50";
            // 
            // lblDetails
            // 
            // 
            // 
            // 
            this.lblDetails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDetails.Location = new System.Drawing.Point(368, 37);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(108, 19);
            this.lblDetails.TabIndex = 54;
            this.lblDetails.Tag = "TXT=WNV_DETAILS_50";
            this.lblDetails.Text = "Details:";
            // 
            // txtProtocolDetails
            // 
            // 
            // 
            // 
            this.txtProtocolDetails.Border.Class = "TextBoxBorder";
            this.txtProtocolDetails.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProtocolDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtProtocolDetails.Location = new System.Drawing.Point(368, 59);
            this.txtProtocolDetails.MaxLength = 40;
            this.txtProtocolDetails.Multiline = true;
            this.txtProtocolDetails.Name = "txtProtocolDetails";
            this.txtProtocolDetails.ReadOnly = true;
            this.txtProtocolDetails.Size = new System.Drawing.Size(250, 108);
            this.txtProtocolDetails.TabIndex = 53;
            // 
            // grpDeviceAddressFormatExpression
            // 
            this.grpDeviceAddressFormatExpression.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDeviceAddressFormatExpression.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDeviceAddressFormatExpression.Controls.Add(this.rdoAllenBradley);
            this.grpDeviceAddressFormatExpression.Controls.Add(this.rdoWNV2);
            this.grpDeviceAddressFormatExpression.DrawTitleBox = false;
            this.grpDeviceAddressFormatExpression.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grpDeviceAddressFormatExpression.Location = new System.Drawing.Point(12, 173);
            this.grpDeviceAddressFormatExpression.Name = "grpDeviceAddressFormatExpression";
            this.grpDeviceAddressFormatExpression.Size = new System.Drawing.Size(350, 81);
            this.grpDeviceAddressFormatExpression.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpDeviceAddressFormatExpression.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpDeviceAddressFormatExpression.Style.BackColorGradientAngle = 90;
            this.grpDeviceAddressFormatExpression.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceAddressFormatExpression.Style.BorderBottomWidth = 1;
            this.grpDeviceAddressFormatExpression.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grpDeviceAddressFormatExpression.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceAddressFormatExpression.Style.BorderLeftWidth = 1;
            this.grpDeviceAddressFormatExpression.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceAddressFormatExpression.Style.BorderRightWidth = 1;
            this.grpDeviceAddressFormatExpression.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceAddressFormatExpression.Style.BorderTopWidth = 1;
            this.grpDeviceAddressFormatExpression.Style.CornerDiameter = 4;
            this.grpDeviceAddressFormatExpression.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceAddressFormatExpression.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.grpDeviceAddressFormatExpression.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDeviceAddressFormatExpression.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceAddressFormatExpression.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceAddressFormatExpression.TabIndex = 52;
            this.grpDeviceAddressFormatExpression.Tag = "TXT=WNV_EXPRESSION_OF_DEVICE_ADDRESS_FORMAT_50";
            this.grpDeviceAddressFormatExpression.Text = "Expression of Device Address Format";
            this.grpDeviceAddressFormatExpression.Visible = false;
            // 
            // rdoAllenBradley
            // 
            this.rdoAllenBradley.AutoSize = true;
            this.rdoAllenBradley.Checked = true;
            this.rdoAllenBradley.Location = new System.Drawing.Point(16, 6);
            this.rdoAllenBradley.Name = "rdoAllenBradley";
            this.rdoAllenBradley.Size = new System.Drawing.Size(152, 17);
            this.rdoAllenBradley.TabIndex = 0;
            this.rdoAllenBradley.TabStop = true;
            this.rdoAllenBradley.Tag = "TXT=WNV_EXPRESSION_OF_DEVICE_ADDRESS_FORMAT_ALLEN_BRADLEY_50";
            this.rdoAllenBradley.Text = "Allen-Bradley (B 10:123/5)";
            this.rdoAllenBradley.UseVisualStyleBackColor = true;
            // 
            // rdoWNV2
            // 
            this.rdoWNV2.AutoSize = true;
            this.rdoWNV2.Location = new System.Drawing.Point(16, 29);
            this.rdoWNV2.Name = "rdoWNV2";
            this.rdoWNV2.Size = new System.Drawing.Size(150, 17);
            this.rdoWNV2.TabIndex = 1;
            this.rdoWNV2.TabStop = true;
            this.rdoWNV2.Tag = "TXT=WNV_EXPRESSION_OF_DEVICE_ADDRESS_FORMAT_WNV2_50";
            this.rdoWNV2.Text = "WindO/I-NV4 (B 1012305)";
            this.rdoWNV2.UseVisualStyleBackColor = true;
            // 
            // lstProtocol
            // 
            this.lstProtocol.FormattingEnabled = true;
            this.lstProtocol.Location = new System.Drawing.Point(12, 59);
            this.lstProtocol.Name = "lstProtocol";
            this.lstProtocol.Size = new System.Drawing.Size(350, 108);
            this.lstProtocol.TabIndex = 48;
            // 
            // lblProtocol
            // 
            // 
            // 
            // 
            this.lblProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol.Location = new System.Drawing.Point(12, 37);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(153, 19);
            this.lblProtocol.TabIndex = 47;
            this.lblProtocol.Tag = "TXT=WNV_HOSTPROTOCOL_50";
            this.lblProtocol.Text = "Communication Driver:";
            // 
            // cmbManufacturer
            // 
            this.cmbManufacturer.DisplayMember = "Text";
            this.cmbManufacturer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManufacturer.FormattingEnabled = true;
            this.cmbManufacturer.IntegralHeight = false;
            this.cmbManufacturer.ItemHeight = 15;
            this.cmbManufacturer.Location = new System.Drawing.Point(146, 10);
            this.cmbManufacturer.Name = "cmbManufacturer";
            this.cmbManufacturer.Size = new System.Drawing.Size(216, 21);
            this.cmbManufacturer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbManufacturer.TabIndex = 46;
            // 
            // lblmanufacturer
            // 
            // 
            // 
            // 
            this.lblmanufacturer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblmanufacturer.Location = new System.Drawing.Point(12, 12);
            this.lblmanufacturer.Name = "lblmanufacturer";
            this.lblmanufacturer.Size = new System.Drawing.Size(133, 19);
            this.lblmanufacturer.TabIndex = 45;
            this.lblmanufacturer.Tag = "TXT=WNV_MANUFACTURER_50";
            this.lblmanufacturer.Text = "Manufacturer:";
            // 
            // OITypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 426);
            this.Controls.Add(this.MainWizard);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OITypeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_SELECTOITYPE_50";
            this.Text = "WNV_SELECTOITYPE_50";
            this.MainWizard.ResumeLayout(false);
            this.wizardOIType.ResumeLayout(false);
            this.grpConversionOption.ResumeLayout(false);
            this.grpConversionOption.PerformLayout();
            this.grpInstallation.ResumeLayout(false);
            this.grpInstallation.PerformLayout();
            this.wizardHostIF.ResumeLayout(false);
            this.grpDeviceAddressFormatExpression.ResumeLayout(false);
            this.grpDeviceAddressFormatExpression.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
