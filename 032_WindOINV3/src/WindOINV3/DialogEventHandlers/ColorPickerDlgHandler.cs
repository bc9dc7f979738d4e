namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Windows.Forms;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.Common.Factory;
    using WindOINV3.DialogManager;
    using WindLDR.Globals;
    using WindOINV3.ProjectDB;

    /// <summary>
    /// Constructing this class shows the color dialog modally. SelectedColor and DialogResult are
    /// meant to be read after construction returns.
    /// </summary>
    class ColorPickerDlgHandler
    {
        #region Private Members

        ColorPickerDialog colorPickerDialog;

        private System.Drawing.Color selectedColor;
        private bool isTextbackgroundClrNone;
        private bool isNoneButtonDisplayed;
        private bool isTMCButtonDisplayed;
        private string colorPickerButtonText;

        /// <summary>
        /// Read once as a field initializer, before either constructor body runs.
        /// IsTMCButtonClicked compares against its label.
        /// </summary>
        WindOINV3.CDC.ColorInfoCDC TMCCDC = WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC();
        private DialogResult dialogResult;

        #endregion Private Members

        #region Public Members

        public System.Drawing.Color SelectedColor
        {
            get { return selectedColor; }
        }

        public DialogResult DialogResult
        {
            get { return dialogResult; }
        }

        #endregion Public Members

        #region Constructors

        /// <summary>
        /// Kept private so the dialog cannot be created without going through a constructor that
        /// shows it.
        /// </summary>
        private ColorPickerDlgHandler()
        {

        }

        /// <summary>
        /// Initializes a new instance of the ColorPicker class.
        /// </summary>
        public ColorPickerDlgHandler(System.Drawing.Color defaultColor, bool isEnableTMC = false, bool isEnableNone = false)
        {
            // The fields must be set before Init, because Init reads them and then blocks in
            // ShowDialog.
            selectedColor = defaultColor;
            this.dialogResult = DialogResult.Cancel;
            this.isTMCButtonDisplayed = isEnableTMC;
            this.isNoneButtonDisplayed = isEnableNone;
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the ColorPicker class.
        /// </summary>
        public ColorPickerDlgHandler(bool isTextbgClr)
        {
            // selectedColor is not set here and stays at the default Color. It is passed to the
            // picker when isTextbgClr is false.
            this.isNoneButtonDisplayed = true;
            this.isTextbackgroundClrNone = isTextbgClr;
            this.dialogResult = DialogResult.Cancel;
            this.Init();
        }

        /// <summary>
        /// Initializes the instance
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.ColorPickerDialog;
            colorPickerDialog = (ColorPickerDialog)DialogFactory.Default.CreateDialog();

            // For a "none" text background, the picker starts in its none state instead of being
            // given a color.
            if (isTextbackgroundClrNone)
            {
                this.colorPickerDialog.customColorPicker1.NoneBtnFunction();
            }
            else
            {
                this.colorPickerDialog.customColorPicker1.SelectedColor = selectedColor;
            }

            this.colorPickerDialog.customColorPicker1.ShowNoneBtn = this.isNoneButtonDisplayed;
            this.colorPickerDialog.customColorPicker1.ShowTMCBtn = this.isTMCButtonDisplayed;
            // Strings are localized before ShowDialog, because the call does not return until the
            // dialog closes.
            MultiLanguage.Default.UpdateStrings(colorPickerDialog);
            this.SubscribeEvents();
            colorPickerDialog.ShowDialog();
            this.colorPickerButtonText = colorPickerDialog.customColorPicker1.colorPickerButton1.Text;
            colorPickerDialog.Dispose();
        }

        /// <summary>
        /// Subscribes the events
        /// </summary>
        private void SubscribeEvents()
        {
            colorPickerDialog.customColorPicker1.SelectedColorChanged += new System.EventHandler(this.customColorPicker1_SelectedColorChanged);
        }

        /// <summary>
        /// Handles the selected color changed event.
        /// </summary>
        /// <param name="sender">source as object</param>
        /// <param name="e">Event argument as EventArgs</param>
        void customColorPicker1_SelectedColorChanged(object sender, EventArgs e)
        {
            selectedColor = colorPickerDialog.customColorPicker1.SelectedColor;
            // Any color change counts as a choice. The result becomes OK and the dialog closes
            // immediately, so only one pick is made per dialog.
            this.dialogResult = colorPickerDialog.DialogResult = DialogResult.OK;
            colorPickerDialog.Close();
        }

        #endregion Constructors
        /// <summary>
        /// Detects TMC by comparing the picker button's text at close with the TMC label, so it
        /// depends on that button showing the label text. It is meaningful after the dialog has
        /// closed.
        /// </summary>
        public bool IsTMCButtonClicked()
        {
            return this.colorPickerButtonText.Equals(TMCCDC.LabelString);
        }

    }
}
