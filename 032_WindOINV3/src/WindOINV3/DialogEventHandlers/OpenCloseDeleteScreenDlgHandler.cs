/*
 * Drives one dialog that opens, closes, saves, duplicates or deletes screens. Init builds the
 * dialog through the factory and fills the screen-type combo. It then fills a list of screens
 * filtered by the combo's current item and by the dialog type, and btnOk_Click dispatches to the
 * action for that type. Screens come from WNVScreenEntityManager's ScreenList, or from
 * ReuseScreenList when GlobalFunctions.IsReuseScreen is set, in which case Open imports reuse
 * screens into the project. Duplicate runs a chain of per-screen limit checks that may ask the
 * user to confirm, then creates and saves clones at consecutive numbers.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.Factory;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV3.ScreenReuse;
using WindOINV3.Serialization;
using WindLDR.Globals.Functions;
using TCE;
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Holds the dialog instance and the selection state for one use of the dialog. Each
    /// constructor builds a fresh dialog through Init, and all event handlers read the controls
    /// Init created, so Init must finish before any user action.
    /// </summary>
    internal class OpenCloseDeleteScreenDlgHandler
    {
        #region Variables

        /// <summary>
        /// Instance of Dialog that calls this screen.
        /// </summary>
        object dialogInvoker;

        /// <summary>
        /// Selected screen (used for FBD).
        /// </summary>
        DrawScreen selectedScreen;

        /// <summary>
        /// Field to hold dialog type.
        /// </summary>
        eScreenDialogType dialogType;

        /// <summary>
        /// Field to hold type of screen.
        /// </summary>
        string screentype;

        /// <summary>
        /// List of screens to be worked on.
        /// </summary>
        public List<IDrawScreen> selectedScreens = new List<IDrawScreen>();

        /// <summary>
        /// Base screen type
        /// </summary>
        string baseScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");

        /// <summary>
        /// Popup screen type
        /// </summary>
        string popupScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50");

        /// <summary>
        /// Password Input screen type
        /// </summary>
        string passwordInputScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_PASSWORD_INPUT_SCREEN_50");

        /// <summary>
        /// All Input screen type
        /// </summary>
        string allScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_ALL_50");

        /// <summary>
        /// OpenCloseDeleteScreenDialog Dialog Box Object
        /// </summary>
        public OpenCloseDeleteScreenDialog openCloseDeleteScreenDialog;

        /// <summary>
        /// Is from loading project
        /// </summary>
        private bool isFromLoadingProject;

        /// <summary>
        /// Is Password Input Screen Type
        /// </summary>
        private bool isPasswordInputScreenType;

        /// <summary>
        /// Whether IsUseCustomizePasswordInputScreen is used in opened project
        /// </summary>
        private bool isCustomizeScreenUsedInCurrentProject;

        /// <summary>
        /// Validation that is run on a screen before duplicating it.
        /// </summary>
        private delegate bool DuplicateValidation(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult);
        #endregion

        #region Constructor

        /// <summary>
        /// Open Close Delete Screen Dialog Handler for a given screen
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="calleddialog"></param>
        /// <param name="isReuseScreenInProject"></param>
        /// <param name="isPasswordInputScreen"></param>
        public OpenCloseDeleteScreenDlgHandler(DrawScreen screen, eScreenDialogType calleddialog, bool isReuseScreenInProject, bool isPasswordInputScreen = false)
        {
            // The screen-based constructor records its arguments only when a screen is given. With
            // null, dialogType keeps its default enum value and the global reuse flag keeps its
            // current value, yet Init still runs. This constructor does not show the dialog, so
            // the caller must call ShowDialog.
            if (screen != null)
            {
                this.selectedScreen = screen;
                this.dialogType = calleddialog;
                // IsReuseScreen is global state, not a field. Setting it here switches which list
                // PopulateScreenList reads and what OK does for Open, and the value stays for
                // later handlers until something sets it again.
                GlobalFunctions.IsReuseScreen = isReuseScreenInProject;
                this.isPasswordInputScreenType = isPasswordInputScreen;
            }

            // Init reads selectedScreen and isPasswordInputScreenType through FillComboBoxes, so
            // both must be assigned before this call.
            this.Init();
        }

        /// <summary>
        /// Open Close Delete Screen Dialog Handler
        /// </summary>
        /// <param name="openscreentype"></param>
        /// <param name="calleddialog"></param>
        /// <param name="isReuseScreenInProject"></param>
        /// <param name="invoker"></param>
        /// <param name="isFromLoadingProject"></param>
        /// <param name="isPasswordInputScreen"></param>
        /// <param name="isCustomizeScreenUsed"></param>
        public OpenCloseDeleteScreenDlgHandler(string openscreentype, eScreenDialogType calleddialog, bool isReuseScreenInProject, object invoker = null, bool isFromLoadingProject = false, bool isPasswordInputScreen = false, bool isCustomizeScreenUsed = false)
        {
            // This constructor assigns every field unconditionally, but it leaves
            // GlobalFunctions.IsReuseScreen with whatever global value it already has.
            this.dialogType = calleddialog;
            this.screentype = openscreentype;
            this.isPasswordInputScreenType = isPasswordInputScreen;
            this.dialogInvoker = invoker;
            this.isFromLoadingProject = isFromLoadingProject;
            this.isCustomizeScreenUsedInCurrentProject = isCustomizeScreenUsed;
            // The fields must be set before Init. FillComboBoxes and PopulateScreenList read
            // screentype, isPasswordInputScreenType, dialogInvoker, isFromLoadingProject and
            // isCustomizeScreenUsedInCurrentProject while building the controls.
            this.Init();
            // ShowDialog is modal, so the constructor does not return until the dialog closes. By
            // then selectedScreens has been filled for the ReplaceDialogHandler case, and a caller
            // can read it right after construction.
            this.ShowDialog();
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is used for initializing screen operations.
        /// </summary>
        void Init()
        {
            // The factory builds the dialog named by DialogType, so the type must be set on the
            // line before CreateDialog, and the cast relies on the factory returning that dialog
            // class.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.OpenCloseDeleteScreenDialog;
            this.openCloseDeleteScreenDialog = (OpenCloseDeleteScreenDialog)WindOINV3.Common.Factory.DialogFactory.Default.CreateDialog();

            // Localized strings are applied first, so SetTitle and LoadDialogInformation can
            // overwrite the caption and label texts with their own keys afterwards.
            MultiLanguage.Default.UpdateStrings(this.openCloseDeleteScreenDialog);
            // The combo must hold its items and initial selection before PopulateScreenList, which
            // reads the selected item to filter screens. SubscribeEvents comes last, so setting
            // SelectedIndex in FillComboBoxes does not raise cmbScreenType_SelectedIndexChanged,
            // and the list is built once here.
            this.FillComboBoxes();
            this.PopulateScreenList();
            this.SetTitle();
            // LoadDialogInformation disables OK after the list was filled. The list's
            // SelectedIndexChanged handler that enables OK is attached only by SubscribeEvents on
            // the next line.
            this.LoadDialogInformation();
            this.SubscribeEvents();
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // the NonPublic and Instance binding flags. Double buffering reduces flicker from the
            // Refresh that lstScreenList_MouseMove calls on every mouse move.
            this.openCloseDeleteScreenDialog.lstScreenList.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.openCloseDeleteScreenDialog.lstScreenList, true, null);
        }
        /// <summary>
        /// OpenCloseDeleteScreenDialog dialog show
        /// </summary>
        public void ShowDialog()
        {
            // The main form is passed as owner, so the dialog is modal to it, and the call returns
            // only after the dialog closes.
            this.openCloseDeleteScreenDialog.ShowDialog(WNVScreenEntityManager.Default.MainForm);
        }

        /// <summary>
        /// This method selects the screens coming from application level
        /// </summary>
        /// <param name="screenString"></param>
        public void SetSelectedScreens(string screenString)
        {
            // Only the text before the first space is compared. For example, an input of "12 Main"
            // matches the list item whose first column reads "12".
            if (screenString.Contains(' '))
            {
                screenString = screenString.Split(' ')[0];
            }

            // Items[i].Text is the first column, the screen number. The first match is selected
            // and the loop stops, earlier selections are not cleared, and when no item matches
            // nothing changes.
            for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.Items.Count; i++)
            {
                if (screenString.Equals(this.openCloseDeleteScreenDialog.lstScreenList.Items[i].Text))
                {
                    this.openCloseDeleteScreenDialog.lstScreenList.Items[i].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// This method is used for setting the title for this dialog box.
        /// </summary> 
        void SetTitle()
        {
            // Each dialog type has its own caption key. A type outside these five keeps the
            // caption that UpdateStrings applied in Init.
            switch (this.dialogType)
            {
                case eScreenDialogType.Open:
                    this.SetText("WNV_OPEN_SCREENS_50");
                    break;
                case eScreenDialogType.Close:
                    this.SetText("WNV_CLOSE_SCREENS_50");
                    break;
                case eScreenDialogType.Save:
                    this.SetText("WNV_SAVE_SCREENS_50");
                    break;
                case eScreenDialogType.Duplicate:
                    this.SetText("WNV_DUPLICATESCREENS_50");
                    break;
                case eScreenDialogType.Delete:
                    this.SetText("WNV_DELETE_SCREENS_RIBBON_50");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Set the text in this dialog box
        /// </summary>
        /// <param name="Key"></param>
        void SetText(string Key)
        {
            // The localized string for the key replaces the whole window caption.
            this.openCloseDeleteScreenDialog.Text = XMLResourceManager.Default.GetMLString(Key);
        }

        /// <summary>
        /// This method is used for filling all combo box contents in this dialog box.
        /// </summary>
        void FillComboBoxes()
        {
            // Combo positions come from this add order, and other methods select and test by
            // index. For Open, Close, Save and Delete the order is All 0, Base 1, Popup 2 and
            // Password Input 3. Duplicate leaves out All, so Base is 0, Popup 1 and Password Input
            // 2; CheckMaxLimit and SetScreenNoAndCopyRange rely on that Duplicate layout.
            if (this.dialogType != eScreenDialogType.Duplicate)
            {
                this.openCloseDeleteScreenDialog.cmbScreenType.Items.Add(allScreenType);
            }
            this.openCloseDeleteScreenDialog.cmbScreenType.Items.Add(baseScreenType);
            this.openCloseDeleteScreenDialog.cmbScreenType.Items.Add(popupScreenType);

            // In reuse mode, the project flag passed to the constructor decides whether the
            // Password Input entry is offered. Otherwise Helper.IsUseCustomizePasswordInputScreen
            // decides. When the entry is not added, index 3, or index 2 for Duplicate, does not
            // exist.
            bool isUseCustomizePasswordInputScreen = false;
            if (GlobalFunctions.IsReuseScreen)
            {
                if (this.isCustomizeScreenUsedInCurrentProject)
                {
                    isUseCustomizePasswordInputScreen = true;
                }
            }
            else
            {
                isUseCustomizePasswordInputScreen = Helper.IsUseCustomizePasswordInputScreen();
            }

            if (isUseCustomizePasswordInputScreen)
            {
                this.openCloseDeleteScreenDialog.cmbScreenType.Items.Add(passwordInputScreenType);
            }

            // The initial selection is picked from screentype or from the given screen's type, and
            // each branch returns after setting it. If no branch matches, the combo stays
            // unselected and PopulateScreenList sees a null SelectedItem.
            if (this.dialogType != eScreenDialogType.Duplicate)
            {
                if (screentype != null || screentype != string.Empty)
                {
                    // screentype may arrive either as the localized All text or as the literal
                    // "All", and both select index 0, the All entry.
                    if (screentype == allScreenType || screentype == "All")
                    {
                        this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 0;
                        return;
                    }
                }
                // Types are compared with the literals "Base Screen" and "Popup Screen", the
                // stored type names, while the combo holds localized text. That is why both forms
                // appear throughout this class.
                if (screentype == "Base Screen" || (selectedScreen != null && selectedScreen.GetComponent().Type == "Base Screen"))
                {
                    this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 1;
                    return;
                }
                else if (screentype == "Popup Screen" || (selectedScreen != null && selectedScreen.GetComponent().Type == "Popup Screen" && !Helper.IsPasswordInputScreen(selectedScreen.GetComponent())) || !this.isPasswordInputScreenType)
                {
                    // The enclosing branch is also entered whenever isPasswordInputScreenType is
                    // false, so a call with no matching type and the flag false ends on Popup,
                    // index 2. With the flag true, index 3 is chosen, which exists only when the
                    // Password Input entry was added above.
                    if (isPasswordInputScreenType)
                    {
                        this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 3;
                        return;
                    }

                    this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 2;
                    return;
                }
            }
            else
            {
                // Duplicate has no All entry, so every index here is one lower than in the branch
                // above.
                if (screentype == "Base Screen" || (selectedScreen != null && selectedScreen.GetComponent().Type == "Base Screen"))
                {
                    this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 0;
                    return;
                }
                else if (screentype == "Popup Screen" || (selectedScreen != null && selectedScreen.GetComponent().Type == "Popup Screen"))
                {
                    // A popup that is being handled as a password input screen selects the
                    // Password Input entry instead of plain Popup.
                    if (isPasswordInputScreenType)
                    {
                        this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 2;
                        return;
                    }

                    this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex = 1;
                    return;
                }
            }
        }

        /// <summary>
        /// This method is used for populating screen list contents in this dialog box.
        /// </summary>
        void PopulateScreenList()
        {
            // Rebuilds lstScreenList from scratch. Each screen becomes a three-column item holding
            // its number, title and localized type label, and it is added only if it passes both
            // the type filter and the dialog-type rule further down.
            DrawList<IDrawScreen> screenListToShow = new DrawList<IDrawScreen>();


            // In reuse mode the list shows ReuseScreenList, the screens available for reuse,
            // rather than the project's ScreenList.
            if (!GlobalFunctions.IsReuseScreen)
            {
                screenListToShow = WNVScreenEntityManager.Default.ScreenList;
            }
            else
            {
                screenListToShow = WNVScreenEntityManager.Default.ReuseScreenList;
            }

            // The list is cleared first because cmbScreenType_SelectedIndexChanged calls this
            // method again on every combo change.
            this.openCloseDeleteScreenDialog.lstScreenList.Items.Clear();
            ListViewItem item = null;
            for (int i = 0; i < screenListToShow.Count; i++)
            {
                // item is reset on each pass. A screen whose type is neither Base nor Popup, or
                // that a popup filter below rejects, leaves it null and is never added.
                item = null;
                // The cast assumes every entry of the shown list is a DrawScreen.
                IScreen screenProperty = ((DrawScreen)screenListToShow[i]).GetComponent();

                if (screenProperty.Type == "Base Screen")
                {
                    // Base screens numbered 3001 or higher are left out. The continue also skips
                    // the dialog-type check below.
                    if (screenProperty.Number >= 3001)
                    {
                        continue;
                    }

                    item = new ListViewItem(new string[] { screenProperty.Number.ToString(), screenProperty.Title, baseScreenType });
                }
                else if (screenProperty.Type == "Popup Screen")
                {
                    // Popup screens take one of three paths depending on the combo. Under All,
                    // both popups and password input screens are shown, each labelled with its own
                    // type. The Password Input filter shows only password input screens, and any
                    // other choice shows popups numbered below 3016 with the Popup label.
                    bool isAddToList = true;
                    // SelectedItem is tested for null first because FillComboBoxes can leave the
                    // combo without a selection.
                    if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem != null && this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem.ToString() == allScreenType)
                    {
                        string type = (Helper.IsPasswordInputScreen(screenProperty)) ? passwordInputScreenType : popupScreenType;

                        if (type == passwordInputScreenType)
                        {
                            // Under All, a password input screen is hidden in two cases. In reuse
                            // mode it is hidden unless both the project flag and the current
                            // setting use the customized password input screen. When the project
                            // is being loaded, it is hidden unless the current setting uses the
                            // customized screen.
                            if ((GlobalFunctions.IsReuseScreen && (!this.isCustomizeScreenUsedInCurrentProject || !Helper.IsUseCustomizePasswordInputScreen())) || (isFromLoadingProject && !Helper.IsUseCustomizePasswordInputScreen()))
                            {
                                isAddToList = false;
                            }
                        }

                        if (isAddToList)
                        {
                            item = new ListViewItem(new string[] { screenProperty.Number.ToString(), screenProperty.Title, type });
                        }
                    }

                    else if (isPasswordInputScreenType)
                    {
                        // In reuse mode the Password Input filter shows nothing when the current
                        // setting does not use the customized password input screen.
                        if (GlobalFunctions.IsReuseScreen && !Helper.IsUseCustomizePasswordInputScreen())
                        {
                            isAddToList = false;
                        }

                        // Only popups that Helper identifies as password input screens are listed
                        // here, and they get the Password Input label.
                        if (isAddToList && Helper.IsPasswordInputScreen(screenProperty))
                        {
                            item = new ListViewItem(new string[] { screenProperty.Number.ToString(), screenProperty.Title, passwordInputScreenType });
                        }
                    }
                    else
                    {
                        // Under the other filters, popups numbered 3016 or higher are skipped,
                        // again without reaching the dialog-type check.
                        if (screenProperty.Number >= 3016)
                        {
                            continue;
                        }

                        item = new ListViewItem(new string[] { screenProperty.Number.ToString(), screenProperty.Title, popupScreenType });
                    }
                }

                // Second filter, by dialog type. IsSelectedScreenType compares the screen's type
                // with the combo's current item. Passing true for containsAll lets the All entry
                // match every type, while Duplicate passes false because its combo has no All
                // entry. IsScreenOpen receives i, the position in the list being shown.
                bool isAdd = false;
                switch (this.dialogType)
                {
                    // Close lists only the screens that are open at the moment.
                    case eScreenDialogType.Close:
                        if (WNVScreenEntityManager.Default.IsScreenOpen(i) && this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                        {
                            isAdd = true;
                        }
                        break;
                    case eScreenDialogType.Delete:
                        if (this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                        {
                            isAdd = true;
                        }
                        break;
                    case eScreenDialogType.Duplicate:
                        if (this.IsSelectedScreenType(screenProperty.Type.ToString(), false, this.isPasswordInputScreenType))
                        {
                            isAdd = true;
                        }
                        break;
                    // An Open started from a ReplaceDialogHandler lists every matching screen,
                    // open or not. OK then hands the chosen screens back through selectedScreens
                    // instead of opening them.
                    case eScreenDialogType.Open:
                        if (this.dialogInvoker != null && this.dialogInvoker is ReplaceDialogHandler)
                        {
                            if (this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                            {
                                isAdd = true;
                            }
                        }
                        else
                        {
                            // A normal Open lists only screens that are not yet open. In reuse
                            // mode every matching reuse screen is listed, because OK imports it
                            // rather than showing an existing project screen.
                            if (!GlobalFunctions.IsReuseScreen)
                            {
                                if (!WNVScreenEntityManager.Default.IsScreenOpen(i) && this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                                {
                                    isAdd = true;
                                }
                            }
                            else
                            {
                                if (this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                                {
                                    isAdd = true;
                                }
                            }
                        }
                        break;
                    case eScreenDialogType.Save:
                        if (this.IsSelectedScreenType(screenProperty.Type.ToString(), true, this.isPasswordInputScreenType))
                        {
                            isAdd = true;
                        }
                        break;
                }

                // Both conditions are required. A screen that passed the dialog-type rule but was
                // rejected by a popup filter has no item and is skipped.
                if (isAdd && item != null)
                {
                    this.openCloseDeleteScreenDialog.lstScreenList.Items.Add(item);
                }
            }

            // For Open the first listed screen is preselected. Other dialog types start with
            // nothing selected.
            if (dialogType == eScreenDialogType.Open)
            {
                if (this.openCloseDeleteScreenDialog.lstScreenList.Items.Count > 0)
                {
                    this.openCloseDeleteScreenDialog.lstScreenList.Items[0].Selected = true;
                }

            }

        }

        /// <summary>
        /// This method is used for getting IsSelectedScreenType.
        /// </summary>
        /// <param name="screenType"></param>
        /// <param name="containsAll"></param>
        /// <returns>IsSelectedScreenType.</returns>
        bool IsSelectedScreenType(string screenType, bool containsAll, bool isPasswordInputScreen = false)
        {
            // Maps the stored type name to the combo's localized text before comparing. A Popup
            // maps to the Password Input text while the isPasswordInputScreenType field is true,
            // which cmbScreenType_SelectedIndexChanged sets for both the Password Input and the
            // All entries.
            if (screenType.Equals("Base Screen"))
            {
                screenType = baseScreenType;
            }
            else if (screenType.Equals("Popup Screen"))
            {
                screenType = (isPasswordInputScreenType) ? passwordInputScreenType : popupScreenType;
            }
            else if (screenType.Equals("All"))
            {
                screenType = allScreenType;
            }
            // The result is true when containsAll is set and the combo shows All, or when the
            // mapped type equals the combo text exactly. ToString is called on SelectedItem
            // directly, so a combo item must be selected before this runs.
            return ((containsAll && this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem.ToString() == allScreenType) || this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem.ToString() == screenType);
        }

        /// <summary>
        /// This method is used for subscribing events for controls in the dialog.
        /// </summary> 
        void SubscribeEvents()
        {
            // These handlers are attached at the end of Init, after the controls were filled and
            // selected, so only later changes reach them.
            this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndexChanged += new EventHandler(cmbScreenType_SelectedIndexChanged);
            this.openCloseDeleteScreenDialog.btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
            this.openCloseDeleteScreenDialog.btnOk.Click += new EventHandler(btnOk_Click);
            this.openCloseDeleteScreenDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.openCloseDeleteScreenDialog.lstScreenList.DoubleClick += new EventHandler(lstScreenList_DoubleClick);
            this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndexChanged += new EventHandler(lstScreenList_SelectedIndexChanged);
            this.openCloseDeleteScreenDialog.lstScreenList.MouseMove += new MouseEventHandler(lstScreenList_MouseMove);
        }


        /// <summary>
        /// On lstScreenList_MouseMove
        /// when the mouse pointer hovere on the control.
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">MouseEventArg</param>
        void lstScreenList_MouseMove(object sender, MouseEventArgs e)
        {
            // Forces a repaint on every mouse move over the list. Any exception is logged and not
            // rethrown, which is the pattern every event handler in this class follows.
            try
            {
                this.openCloseDeleteScreenDialog.lstScreenList.Refresh();
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is fired when the selected index is getting changed in list control.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void lstScreenList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OK stays enabled exactly while at least one list item is selected.
                if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count > 0)
                {
                    this.openCloseDeleteScreenDialog.btnOk.Enabled = true;
                }
                else
                {
                    this.openCloseDeleteScreenDialog.btnOk.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is fired when the user double clicks in the screen list control.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">arguments.</param>
        void lstScreenList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-click acts only for Open and only with a selection. It runs the OK logic
                // directly, then sets DialogResult to OK, which closes the modal dialog.
                if (dialogType == eScreenDialogType.Open)
                {
                    if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count > 0)
                    {
                        this.btnOk_Click(sender, e);
                        this.openCloseDeleteScreenDialog.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is fired when the user clicks on cancel button.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // With no active screen, the ribbon buttons are hidden and the ribbon tabs
                // refreshed before the dialog closes.
                if (WNVManager.Default.ActiveScreen == null)
                {
                    WNVManager.Default.mainForm.HideRibbonButtons();
                    WNVScreenEntityManager.Default.UpdateMainRibbonControl(ApplicationState.MainForm);
                    WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
                }

                this.openCloseDeleteScreenDialog.Close();
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is fired when the user clicks on ok button.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The workspace screen list's event handlers are released for the whole action and
                // added back after the switch, so the list changes made below do not raise them
                // midway. When an exception reaches the catch, the handlers are not added back in
                // this call.
                WNVScreenEntityManager.Default.WorkSpaceScreenList.ReleaseEventHandlers();
                switch (this.dialogType)
                {
                    case eScreenDialogType.Open:
                        // Open with an empty selection does nothing. The status bar and list
                        // handlers are still restored below.
                        if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count > 0)
                        {
                            // Reuse mode first waits on ScreenReuseHandler.ResetHandler, then
                            // loads the files of all selected reuse screens, and only then imports
                            // them into the project.
                            if (GlobalFunctions.IsReuseScreen)
                            {
                                ScreenReuseHandler.ResetHandler.WaitOne();
                                //Load the files required for stand alone screens.
                                this.LoadFilesAboutSelectedScreens();
                                //Import screens
                                this.ImportScreens();
                            }
                            else
                            {
                                // Clearing IsScrenListIntialized makes the check after the switch
                                // skip RefreshScreenListView after a normal Open.
                                WNVScreenEntityManager.Default.WorkSpaceScreenList.IsScrenListIntialized = false;
                                this.ShowOrSaveAllSelectedScreens();
                            }
                            // SetPopupFrameVisible runs after both the reuse and the normal Open
                            // paths, but only when something was selected.
                            WNVScreenEntityManager.Default.SetPopupFrameVisible();
                        }
                        break;
                    case eScreenDialogType.Close:
                        // Close, Duplicate and Delete run without checking the selection here, and
                        // each one handles an empty selection by doing nothing.
                        this.Closescreens();
                        break;
                    case eScreenDialogType.Save:
                        if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count > 0)
                        {
                            this.ShowOrSaveAllSelectedScreens();
                        }
                        break;
                    case eScreenDialogType.Duplicate:
                        this.DuplicateScreen();
                        break;
                    case eScreenDialogType.Delete:
                        this.DeleteScreens();
                        break;
                    default:
                        break;
                }
                // The workspace screen list view is refreshed from ScreenList only while it
                // reports being initialized.
                if (WNVScreenEntityManager.Default.WorkSpaceScreenList.IsScrenListIntialized)
                {
                    WNVScreenEntityManager.Default.WorkSpaceScreenList.RefreshScreenListView(WNVScreenEntityManager.Default.ScreenList, new EventArgs());
                }
                WNVScreenEntityManager.Default.WorkSpaceScreenList.AddEventHandlers();
                // The status bar is made visible after every OK, whatever the dialog type.
                WNVScreenEntityManager.Default.MainForm.mainWNVStatusBar.Visible = true;
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Import required screens from Screen Reuse File. 
        /// </summary> 
        void ImportScreens()
        {

            // anyDeviceRemoved gathers, across all imported screens, whether any had
            // IsDeviceRemoved set, so a single warning can be shown at the end.
            // isShowOverwriteMessageBox turns false after Yes To All, so later clashes overwrite
            // without asking.
            bool anyDeviceRemoved = false;
            bool isShowOverwriteMessageBox = true;

            // Reuse and paste state is reset once before any screen is imported.
            WNVScreenEntityManager.Default.ResetValuesForReuseAndPaste();
            // screenType is the localized label used only in the overwrite message. It keeps the
            // value from the most recent item whose type column matched.
            string screenType = string.Empty;
            for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; i++)
            {
                string selectedScreenType = string.Empty;
                // The type column is matched both case-insensitively against the English type name
                // and exactly against the localized label. A password input item is imported as a
                // Popup Screen with its own message label.
                if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text.ToUpperInvariant() == ("Base Screen").ToUpperInvariant()
                     || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == baseScreenType)
                {
                    selectedScreenType = "Base Screen";
                    screenType = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
                }
                else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text.ToUpperInvariant() == ("Popup Screen").ToUpperInvariant()
                    || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == popupScreenType)
                {
                    selectedScreenType = "Popup Screen";
                    screenType = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
                }
                else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text.ToUpperInvariant() == ("Popup Screen").ToUpperInvariant()
                   || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == passwordInputScreenType)
                {
                    selectedScreenType = "Popup Screen";
                    screenType = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50");
                }
                // ScreenReuseValidation returns true when ScreenList holds no screen with this
                // number and type. For example, reusing popup 5 when the project has no popup 5
                // adds it directly, and if popup 5 exists the user is asked whether to overwrite
                // it.
                if (this.ScreenReuseValidation(Int32.Parse(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), selectedScreenType) == true)
                {

                    int reuseScreenIndex = WNVScreenEntityManager.Default.GetReuseScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), selectedScreenType);
                    // The object from ReuseScreenList itself is appended to ScreenList. Its
                    // position is then looked up again by number and type so ShowScreen receives a
                    // ScreenList index.
                    WNVScreenEntityManager.Default.ScreenList.Add(WNVScreenEntityManager.Default.ReuseScreenList[reuseScreenIndex]);

                    int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), selectedScreenType);

                    WNVScreenEntityManager.Default.ShowScreen(screenIndex, false, true);

                    ScreenPropertyComponent screenPropertyTemp = WNVScreenEntityManager.Default.ScreenList[screenIndex].GetComponent() as ScreenPropertyComponent;

                    // The device-removed state is recorded, then cleared. The screen then gets a
                    // project file path, is saved, and is marked modified, which writes the
                    // imported screen into the project.
                    anyDeviceRemoved = screenPropertyTemp.IsDeviceRemoved ? screenPropertyTemp.IsDeviceRemoved : anyDeviceRemoved;

                    screenPropertyTemp.IsDeviceRemoved = false;
                    screenPropertyTemp.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenPropertyTemp);
                    SerializationManager.Default.SaveScreen(screenPropertyTemp, true);
                    screenPropertyTemp.IsModified = true;
                }
                else
                {
                    // The overwrite prompt is asked per clashing screen until Yes To All. No ends
                    // the whole import loop, and any other result skips only this screen.
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler("WindO/I-NV4", false, false);
                    if (isShowOverwriteMessageBox)
                    {
                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_SAME_SCREEN_REUSE_SCREEN_ERROR_50"), screenType, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text));
                        if (msgBoxHandler.Result == ConfirmationDialogBoxResult.YesToAll || msgBoxHandler.Result == ConfirmationDialogBoxResult.Yes)
                        {
                            string replacedScreen = string.Concat(WNVScreenEntityManager.Default.ScreenList[i].GetComponent().Number.ToString(), " ", WNVScreenEntityManager.Default.ScreenList[i].GetComponent().Title);
                            UndoRedoManager.Default.ClearUndoRedoStackList();
                            // ShowReusedScreen receives the position in SelectedItems and replaces
                            // the project screen that has the same number and type with the reuse
                            // one.
                            this.ShowReusedScreen(i, selectedScreenType, ref anyDeviceRemoved);
                            if (msgBoxHandler.Result == ConfirmationDialogBoxResult.YesToAll)
                            {
                                isShowOverwriteMessageBox = false;
                            }
                        }
                        else if (msgBoxHandler.Result == ConfirmationDialogBoxResult.No)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // After Yes To All, later clashes are replaced here directly, without a
                        // prompt and without clearing the undo and redo stacks again.
                        this.ShowReusedScreen(i, selectedScreenType, ref anyDeviceRemoved);
                    }
                }
            }
            // Runs once after the loop, also when No ended it early, so the warning and the
            // cross-reference refresh cover the screens imported so far.
            ShowDeviceRemovedErrorAndRefreshCRWData(anyDeviceRemoved);
        }

        /// <summary>
        /// This Method is used to load all the screen required 
        /// </summary>
        private void LoadFilesAboutSelectedScreens()
        {
            // Collects the file path of every selected reuse screen and loads them with one
            // LoadFiles call. An item whose type column matches neither name leaves the type
            // empty, and the empty type is then passed to GetReuseScreenIndex.
            List<string> screenPathListToLoad = new List<string>();
            for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; i++)
            {
                string selectedScreenType = string.Empty;
                if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text.ToUpperInvariant() == ("Base Screen").ToUpperInvariant()
                     || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == baseScreenType)
                {
                    selectedScreenType = "Base Screen";
                }
                else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text.ToUpperInvariant() == ("Popup Screen").ToUpperInvariant()
                    || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == popupScreenType
                    || this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text == passwordInputScreenType)
                {
                    selectedScreenType = "Popup Screen";
                }

                // The returned reuse index is used directly as a list index, so it must be valid
                // for every listed item.
                int reuseScreenIndex = WNVScreenEntityManager.Default.GetReuseScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), selectedScreenType);
                screenPathListToLoad.Add(WNVScreenEntityManager.Default.ReuseScreenList[reuseScreenIndex].GetComponent().FilePath);
            }
            WNVManager.Default.LoadFiles(screenPathListToLoad);
        }


        /// <summary>
        /// ShowDeviceRemovedErrorAndRefreshCRWData
        /// </summary>
        /// <param name="anyDeviceRemoved"></param>
        private void ShowDeviceRemovedErrorAndRefreshCRWData(bool anyDeviceRemoved)
        {
            // The warning appears at most once per import. The cross-reference data are refreshed
            // every time, whether a device was removed or not.
            if (anyDeviceRemoved == true)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_REUSE_SCREEN_DEVICE_REMOVED_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_REUSING_SCREENS_50"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            TCEManager.Instance.RefreshNVCRWData(WNVManager.Default.GetNVFilteredCrossReferenceData());
        }


        /// <summary>
        /// ShowReusedScreen
        /// </summary>
        /// <param name="index"></param>
        /// <param name="screenType"></param>
        private void ShowReusedScreen(int index, string screenType, ref bool anyDeviceRemoved)
        {
            // Replaces a project screen with its reuse counterpart. The old screen's messages and
            // pictures are unregistered, the old screen is removed from ScreenList and the reuse
            // screen is appended. The new screen is then shown, the old dock tab removed, and the
            // new screen saved into the project.
            int reuseScreenIndex = WNVScreenEntityManager.Default.GetReuseScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[index].SubItems[0].Text), screenType);
            int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[index].SubItems[0].Text), screenType);

            IDrawScreen ds = WNVScreenEntityManager.Default.ScreenList[screenIndex];
            // Messages and pictures are unregistered while the old screen is still reachable
            // through ds, before it leaves the list.
            WNVScreenEntityManager.Default.UnRegisterMessageAndPicture(ds.GetComponent().Number, ds.GetComponent().Type);

            WNVScreenEntityManager.Default.ScreenList.Remove(ds);

            WNVScreenEntityManager.Default.ScreenList.Add(WNVScreenEntityManager.Default.ReuseScreenList[reuseScreenIndex]);

            // The index is looked up again after the add, because removing the old screen shifted
            // positions, and lookup by number and type now finds the appended screen.
            int reuseIndex = WNVScreenEntityManager.Default.GetScreenIndex(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[index].SubItems[0].Text), screenType);

            WNVScreenEntityManager.Default.ShowScreen(reuseIndex, false, true);

            WNVScreenEntityManager.Default.DeleteScreenFromDockTab(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[index].SubItems[0].Text), screenType);

            ScreenPropertyComponent screenPropertyTemp = WNVScreenEntityManager.Default.ScreenList[reuseIndex].GetComponent() as ScreenPropertyComponent;

            // Same bookkeeping as in ImportScreens: the caller's flag can only turn true here,
            // never back to false.
            anyDeviceRemoved = screenPropertyTemp.IsDeviceRemoved ? screenPropertyTemp.IsDeviceRemoved : anyDeviceRemoved;

            screenPropertyTemp.IsDeviceRemoved = false;
            screenPropertyTemp.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenPropertyTemp);
            SerializationManager.Default.SaveScreen(screenPropertyTemp, true);

            // The screen diagram is refreshed after the new screen was saved, before it is marked
            // modified.
            WNVScreenEntityManager.Default.RefreshScreenDiagram();
           
            screenPropertyTemp.IsModified = true;
        }

        /// <summary>
        /// Converts a list item's type column back to the English type name the entity manager
        /// expects. Both popup and password input labels give "Popup Screen", and any other text
        /// gives an empty string.
        /// </summary>
        private string GetSelectedScreenType(ListViewItem item)
        {
            string screenType = string.Empty;
            if (item.SubItems[2].Text.ToUpperInvariant() == ("Base Screen").ToUpperInvariant()
                    || item.SubItems[2].Text == baseScreenType)
            {
                screenType = "Base Screen";
            }
            else if (item.SubItems[2].Text.ToUpperInvariant() == ("Popup Screen").ToUpperInvariant()
                || item.SubItems[2].Text == popupScreenType
                || item.SubItems[2].Text == passwordInputScreenType)
            {
                screenType = "Popup Screen";
            }
            return screenType;
        }

        /// <summary>
        /// This method is used for showing or saving all selected screens.
        /// </summary>
        void ShowOrSaveAllSelectedScreens()
        {
            // Handles each selected item in one of three ways. An Open started from a
            // ReplaceDialogHandler collects the screen object in selectedScreens instead of
            // opening it, a normal Open shows the screen, and Save serializes it.
            try
            {
                string screenTypeName;
                ListViewItem item;
                for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; i++)
                {
                    item = this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i];
                    screenTypeName = GetSelectedScreenType(item);
                    if (this.dialogType == eScreenDialogType.Open && dialogInvoker != null && dialogInvoker is ReplaceDialogHandler)
                    {
                        DrawScreen li = WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(item.SubItems[0].Text), screenTypeName);
                        this.selectedScreens.Add(li);
                    }
                    else if (this.dialogType == eScreenDialogType.Open)
                    {
                        int index = WNVScreenEntityManager.Default.GetScreenIndex(Convert.ToInt32(item.SubItems[0].Text), screenTypeName);
                        // The third argument is true only for the last selected item. For example,
                        // with three items selected, only the call for the third passes true.
                        WNVScreenEntityManager.Default.ShowScreen(index, isFromLoadingProject, i == this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count - 1);
                    }
                    else if (this.dialogType == eScreenDialogType.Save)
                    {
                        DrawScreen li = WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(item.SubItems[0].Text), screenTypeName);
                        SerializationManager.Default.SaveScreen(li.GetComponent(), true);
                    }
                }

                // The ribbon and tab controls are refreshed once after the loop, and only when
                // IsWNV4 is set.
                if (WNVManager.Default.IsWNV4)
                {
                    WNVScreenEntityManager.Default.UpdateMainRibbonControl(ApplicationState.MainForm);
                    WNVScreenEntityManager.Default.EnableDisableHomeTabControl();
                    WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
                }
            }
            catch (Exception exp)
            {
                // An exception is logged here, inside this method. It stops the remaining items,
                // but btnOk_Click still continues with its post-processing.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }

        }

        /// <summary>
        /// AddScreenToList 
        /// </summary>
        /// <param name="reuseScreenNumber"></param>
        private void AddScreenToList(int reuseScreenNumber)
        {
            // Appends to ScreenList the first reuse screen with the given number, whatever its
            // type. Nothing is added when no reuse screen matches.
            for (int i = 0; i < WNVScreenEntityManager.Default.ReuseScreenList.Count; i++)
            {
                if (((DrawScreen)WNVScreenEntityManager.Default.ReuseScreenList[i]).GetComponent().Number == reuseScreenNumber)
                {
                    WNVScreenEntityManager.Default.ScreenList.Add(WNVScreenEntityManager.Default.ReuseScreenList[i]);
                    break;
                }
            }

        }

        /// <summary>
        /// ScreenReuseValidation
        /// </summary>
        /// <param name="screenNo"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        private bool ScreenReuseValidation(int screenNo, string screenType)
        {
            // Returns false as soon as ScreenList holds a screen with the same type and number,
            // meaning an import would clash. An empty ScreenList gives true.
            for (int i = 0; i < WNVScreenEntityManager.Default.ScreenList.Count; i++)
            {
                if (((DrawScreen)WNVScreenEntityManager.Default.ScreenList[i]).GetComponent().Type == screenType && ((DrawScreen)WNVScreenEntityManager.Default.ScreenList[i]).GetComponent().Number == screenNo)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check for max limit.
        /// </summary>
        /// <returns>boolean.</returns> 
        bool CheckMaxLimit()
        {
            // Checks that the last number a duplication would produce stays within range. That
            // number is the start number plus copies times selected screens, minus one. For
            // example, start 10 with 3 copies of 2 screens gives 10 + 6 - 1 = 15, which is
            // compared with the maximum for the chosen type.
            bool exceedsLimit = false;
            // Indices follow the Duplicate combo layout: 0 is Base, 1 is Popup and 2 is Password
            // Input.
            if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 0)
            {
                if ((this.openCloseDeleteScreenDialog.ipScreenNo.Value + (this.openCloseDeleteScreenDialog.ipnoofcopies.Value * this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count) - 1) > ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Base Screen"))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_50"), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Resetting DialogResult to None keeps the modal dialog from closing on this
                    // click, so the user can correct the values.
                    this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                    exceedsLimit = true;
                }
            }
            else if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 1)
            {
                if ((this.openCloseDeleteScreenDialog.ipScreenNo.Value + (this.openCloseDeleteScreenDialog.ipnoofcopies.Value * this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count) - 1) > ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Popup Screen"))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_50"), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                    exceedsLimit = true;
                }
            }
            else if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 2)
            {
                // Password input screens are checked against the fixed upper number 3033, the same
                // maximum that SetScreenNoAndCopyRange sets for that entry.
                if ((this.openCloseDeleteScreenDialog.ipScreenNo.Value + (this.openCloseDeleteScreenDialog.ipnoofcopies.Value * this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count) - 1) > 3033)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_50"), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                    exceedsLimit = true;
                }
            }
            // Any other index, including -1 with nothing selected, counts as within limits.
            return exceedsLimit;
        }

        /// <summary>
        /// This method to close screen.
        /// </summary>
        void Closescreens()
        {
            // Closes each selected screen by number and English type name, then closes the dialog
            // itself.
            for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; i++)
            {
                string screenTypeName = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i]);

                WNVScreenEntityManager.Default.CloseScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), screenTypeName);
            }
            this.openCloseDeleteScreenDialog.Close();
        }

        /// <summary>
        /// This method is used for deleting screen.
        /// </summary>
        void DeleteScreens()
        {
            // One selection gets a plain Yes/No prompt. Several selections get a custom box for
            // each screen.
            if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count == 1)
            {
                string screenTypeName = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0]);

                // The message template's {0} and {1} are replaced with the type label and the
                // screen number taken from the item's columns.
                if (DialogResult.Yes == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_50").Replace("{0}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[2].Text).Replace("{1}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    WNVScreenEntityManager.Default.DeleteScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), screenTypeName);
                }
            }
            else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count > 1)
            {
                bool deleteAll = false;
                for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; i++)
                {
                    string screenTypeName = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i]);

                    // In the custom box, Yes deletes this screen and No skips it. Cancel stops and
                    // keeps the dialog open, and OK deletes this screen and all remaining ones
                    // without asking again.
                    if (deleteAll == false)
                    {
                        DialogResult msgResult = new CustomMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_TITLE_50"), XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_50").Replace("{0}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[2].Text).Replace("{1}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), MessageBoxIcon.Exclamation).customMessageBox.ShowDialog();

                        if (DialogResult.Yes == msgResult)
                        {
                            WNVScreenEntityManager.Default.DeleteScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), screenTypeName);
                            deleteAll = false;
                        }
                        else if (DialogResult.No == msgResult)
                        {
                            deleteAll = false;
                        }
                        else if (DialogResult.Cancel == msgResult)
                        {
                            // Cancel returns at once and skips the counter refresh and the button
                            // update below, and screens deleted before Cancel stay deleted.
                            this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                            return;
                        }
                        else if (DialogResult.OK == msgResult)
                        {
                            WNVScreenEntityManager.Default.DeleteScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), screenTypeName);
                            deleteAll = true;
                        }
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.DeleteScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[i].SubItems[0].Text), screenTypeName);
                    }
                }
            }
            //To correctly set the counter
            WNVScreenEntityManager.Default.RefreshCounter();

            // Deletion may remove password input screens, so the New and Duplicate buttons for
            // them are re-evaluated after every delete run that does not end in Cancel.
            WNVManager.Default.ProjectWindowTreeManager.EnableDisablePasswordInputScreenNewAndDuplicateButton();
        }

        /// <summary>
        /// ValidationOfMultipleAlarmListOrLogDisplay
        /// </summary>
        /// <param name="component"></param>
        /// <param name="count"></param>
        private void ValidationOfMultipleAlarmListOrLogDisplay(IComponent component, ref int count)
        {
            // Counts alarm list and alarm log displays, recursing into groups. Once the count
            // passes 1, further components are not visited, because the caller only asks whether
            // there is more than one.
            if (count <= 1)
            {
                if (component.ComponentType == "ALARMLISTDISPLAY" || component.ComponentType == "ALARMLOGDISPLAY")
                {
                    count++;
                }
                else if(component.ComponentType == "GROUP")
                {
                    foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                    {
                        ValidationOfMultipleAlarmListOrLogDisplay(subComp, ref count);
                    }
                }

            }

        }

        /// <summary>
        /// ValidationOfPartObjectOnScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationOfPartObjectOnScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // Counts part objects across the screen, including those inside keypads and groups,
            // and compares the count with the per-type maximum from the configuration. An empty
            // screen passes at once. With one screen a Yes/No box decides. With several screens
            // the confirmation handler's result is also written to dialogResult, so the caller can
            // act on Yes To All or No To All.
            bool isValidation = false;
            int countOfPartObject = 0;
            string ScreenType = string.Empty;

            ScreenType = GetScreenType(screenProperty);
            // The maximum is read by the stored type name, while ScreenType holds the localized
            // label used only in messages.
            int maxNumber = ConfigurationDataBase.Default.ScreeenData.QueryScreenMaxPartObject(screenProperty.Type);

            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.GetPartObjectComponentCount(com, ref countOfPartObject);
                }
                // screenListCount chooses the prompt style. ValidationsOfErrorCheck always passes
                // 1, while DuplicateScreenMultiSelected passes the number of selected screens.
                if (screenListCount == 1)
                {
                    if (countOfPartObject > maxNumber)
                    {
                        // The message receives the type label, the screen number, the actual count
                        // and the maximum. Yes accepts the overflow and lets duplication continue.
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_PART_OBJECTS_OVER_LIMIT_ERROR_MESSAGE_50"), ScreenType, selectedItem, countOfPartObject, maxNumber), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    // The handler is created before the limit test but shown only when the limit
                    // is exceeded.
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (countOfPartObject > maxNumber)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_PART_OBJECTS_OVER_LIMIT_ERROR_MESSAGE_50"), ScreenType, selectedItem, countOfPartObject, maxNumber));
                        dialogResult = msgBoxHandler.Result;
                        // Every answer except No lets duplication continue. No To All also returns
                        // true here, and ValicationOfDialogResult then drops the item from the
                        // list.
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }



        /// <summary>
        /// GetScreenType
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <returns></returns>
        private string GetScreenType(ScreenPropertyComponent screenProperty)
        {
            // Gives the localized label for messages. Any type other than Base or Popup gives an
            // empty string.
            string screenType = string.Empty;
            if (string.Equals(screenProperty.Type, "Base Screen"))
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
            }
            else if (string.Equals(screenProperty.Type, "Popup Screen"))
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
            }
            return screenType;
        }


        /// <summary>
        /// GetPartObjectComponentCount
        /// </summary>
        /// <param name="com"></param>
        /// <param name="countOfPartObject"></param>
        private void GetPartObjectComponentCount(IComponent com, ref int countOfPartObject)
        {

            // A component counts once if its type is one of the listed part kinds. Keypads and
            // groups are not counted themselves, but their children are counted recursively, and
            // every other component adds nothing.
            if (com.ComponentType == "BITBUTTON" ||
                   com.ComponentType == "WORDBUTTON" ||
                   com.ComponentType == "GOTOSCREENBUTTON" ||
                   com.ComponentType == "GOTOSCREENCOMMAND" ||
                   com.ComponentType == "WORDCOMMAND" ||
                   com.ComponentType == "PRINTBUTTON" ||
                   com.ComponentType == "PRINTBUTTON" ||
                   com.ComponentType == "KEYBUTTON" ||
                   com.ComponentType == "MULTIBUTTON" ||
                   com.ComponentType == "MULTICOMMAND" ||
                   com.ComponentType == "METER" ||
                   com.ComponentType == "CHARACTERINPUT" ||
                   com.ComponentType == "MESSAGEDISPLAY" ||
                   com.ComponentType == "MESSAGESWITCHINGDISPLAY" ||
                   com.ComponentType == "NUMERICALDISPLAY" ||
                   com.ComponentType == "NUMERICALINPUT" ||
                   com.ComponentType == "CALENDAR" ||
                   com.ComponentType == "BARCHART" ||
                   com.ComponentType == "PICTUREDISPLAY" ||
                   com.ComponentType == "LINECHART" ||
                   com.ComponentType == "PIECHART" ||
                   com.ComponentType == "TIMER" ||
                   com.ComponentType == "MULTISTATELAMP" ||
                   com.ComponentType == "BITCOMMAND" ||
                   com.ComponentType == "PILOTLAMP" ||
                   com.ComponentType == "PRINTCOMMAND" ||
                   com.ComponentType == "SCRIPTCOMMAND" ||
                   com.ComponentType == "ALARMLISTDISPLAY" ||
                   com.ComponentType == "ALARMLOGDISPLAY" ||
                   com.ComponentType == "SELECTORSWITCH" ||
                   com.ComponentType == "POTENTIOMETER" ||
                   com.ComponentType == "QRCODEDISPLAY"
                )
            {
                countOfPartObject++;
            }
            else if (com.ComponentType == "KEYPAD")
            {
                // A keypad's children come from its subComponentsList, while a group's come from
                // ComponentList.
                foreach (IComponent subCom in ((KeyPadComponent)com).subComponentsList)
                {
                    this.GetPartObjectComponentCount(subCom, ref countOfPartObject);
                }
            }
            else if (com.ComponentType == "GROUP")
            {
                foreach (IComponent subCom in ((GroupComponent)com).ComponentList)
                {
                    this.GetPartObjectComponentCount(subCom, ref countOfPartObject);
                }
            }
            else
            {
                return;
            }

        }



        /// <summary>
        /// ValidationsOfMultipleAlarmListOrLogDisplayONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfMultipleAlarmListOrLogDisplayONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // Passes when the screen holds at most one alarm list or alarm log display, counting
            // both kinds together. More than one triggers the prompt.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfMultipleAlarmListOrLogDisplay(com, ref count);
                }

                if (screenListCount == 1)
                {
                    if (count > 1)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_MULTI_ALARMLOG_ALARMLIST_ERROR_MESSAGE"), ScreenType, selectedItem), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (count > 1)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_MULTI_ALARMLOG_ALARMLIST_ERROR_MESSAGE"), ScreenType, selectedItem));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationOfAlwaysEntryModeNumber
        /// </summary>
        /// <param name="component"></param>
        /// <param name="count"></param>
        private void ValidationOfAlwaysEntryModeNumber(IComponent component, ref int count)
        {

            // Counts numerical and character inputs whose always-entry-mode box is checked,
            // recursing into groups. An input without part data adds nothing, and the casts assume
            // these component types are PartObjectComponents carrying the matching data class.
            if (component.ComponentType == "NUMERICALINPUT")
            {
                NumericalInputCDC numericalInput = (NumericalInputCDC)((PartObjectComponent)component).partDataCDC;

                if (numericalInput != null)
                {
                    if (numericalInput.ChkAlwaysEntryMode == eCheckState.E_CHECKED)
                    {
                        count++;
                    }
                }
            }
            else if (component.ComponentType == "CHARACTERINPUT")
            {
                CharacterInputCDC characterInput = (CharacterInputCDC)((PartObjectComponent)component).partDataCDC;

                if (characterInput != null)
                {
                    if (characterInput.ChkAlwaysEntryModeCharacterInput == eCheckState.E_CHECKED)
                    {
                        count++;
                    }
                }
            }
            else if (component.ComponentType == "GROUP")
            {
                foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                {
                    ValidationOfAlwaysEntryModeNumber(subComp, ref count);
                }
            }




        }

        /// <summary>
        /// ValidationsOfAlwaysEntryModeNumberONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfAlwaysEntryModeNumberONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // More than one always-entry-mode input on the screen triggers the prompt. Zero or one
            // passes without asking.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfAlwaysEntryModeNumber(com, ref count);
                }

                if (screenListCount == 1)
                {
                    if (count > 1)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_ALWAYS_ENTRY_MODE_ERROR_MESSAGE"), ScreenType, selectedItem), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (count > 1)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_ALWAYS_ENTRY_MODE_ERROR_MESSAGE"), ScreenType, selectedItem));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationOfNumericalInputNumber
        /// </summary>
        /// <param name="number"></param>
        /// <param name="count"></param>
        private void ValidationOfNumericalInputNumber(IComponent component, ref int count)
        {
            // Counts numerical inputs, recursing into groups, with no check of their settings.
            if (component.ComponentType == "NUMERICALINPUT")
            {
                count++;
            }
            else if (component.ComponentType == "GROUP")
            {
                foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                {
                    ValidationOfNumericalInputNumber(subComp, ref count);
                }
            }
        }

        /// <summary>
        /// ValidationsOfNumericalInputNumberONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfNumericalInputNumberONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // More than 255 numerical inputs, counted through groups, trigger the prompt, which
            // shows the count and the limit of 255.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfNumericalInputNumber(com, ref count);
                }

                if (screenListCount == 1)
                {
                    if (count > 255)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_NUMERICALINPUT_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 255), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (count > 255)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_NUMERICALINPUT_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 255));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationOfCharacterInputNumber
        /// </summary>
        /// <param name="number"></param>
        /// <param name="count"></param>
        private void ValidationOfCharacterInputNumber(IComponent component, ref int count)
        {

            // Counts character inputs, recursing into groups, in the same way as numerical inputs.
            if (component.ComponentType == "CHARACTERINPUT")
            {
                count++;
            }
            else if (component.ComponentType == "GROUP")
            {
                foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                {
                    ValidationOfCharacterInputNumber(subComp, ref count);
                }
            }
        }

        /// <summary>
        /// ValidationsOfCharacterInputNumberONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfCharacterInputNumberONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // More than 255 character inputs, counted through groups, trigger the prompt with the
            // count and the limit.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfCharacterInputNumber(com, ref count);
                }

                if (screenListCount == 1)
                {
                    if (count > 255)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_CHARCETERINPUT_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 255), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (count > 255)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_CHARCETERINPUT_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 255));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationOfApexNumber
        /// </summary>
        /// <param name="component"></param>
        /// <param name="count"></param>
        private void ValidationOfApexNumber(IComponent component, ref int count)
        {
            // Adds up the points of every polyline and polygon, recursing into groups. For
            // example, a 4-point polyline and a 5-point polygon inside a group give 9.
            if (component.ComponentType == "POLYLINE" || component.ComponentType == "POLYGON")
            {
                Point[] p = null;
                p = component.PolyPoints.ToArray();
                if (p != null)
                {
                    count = count + (p).Length;
                }
            }
            else if (component.ComponentType == "GROUP")
            {
                foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                {
                    this.ValidationOfApexNumber(subComp, ref count);
                }
            }
        }

        /// <summary>
        /// ValidationsOfApexNumberONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfApexNumberONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // The apex limit comes from GetApexPolyLineCount, looked up by the localized label
            // from GetScreenType. maxPolyLineCount stays 0 if nothing writes to it.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            int maxPolyLineCount = 0;
            ConfigurationDataBase.Default.GetApexPolyLineCount(ref maxPolyLineCount, ScreenType);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfApexNumber(com, ref count);
                }

                if (screenListCount == 1)
                {
                    // The prompt shows the total apex count and the limit. Yes accepts the
                    // overflow.
                    if (count > maxPolyLineCount)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_APEXES_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, maxPolyLineCount), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
                else
                {
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if (count > maxPolyLineCount)
                    {

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_APEXES_NUMBER_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, maxPolyLineCount));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationOfReferenceDeviceNumber
        /// </summary>
        /// <param name="component"></param>
        /// <param name="count"></param>
        private void ValidationOfReferenceDeviceNumber(IComponent component, ref int count)
        {
            // Counts numerical inputs, character inputs and numerical displays that use a
            // reference device, recursing into groups. Components without part data add nothing.
            if (component.ComponentType == "NUMERICALINPUT")
            {
                NumericalInputCDC numericalInput = (NumericalInputCDC)((PartObjectComponent)component).partDataCDC;
                if (numericalInput != null)
                {
                    if (numericalInput.UseRefDevice == eCheckState.E_CHECKED)
                    {
                        count++;
                    }
                }
            }
            else if (component.ComponentType == "CHARACTERINPUT")
            {
                CharacterInputCDC characterInput = (CharacterInputCDC)((PartObjectComponent)component).partDataCDC;

                if (characterInput != null)
                {
                    if (characterInput.UseRefDevice == eCheckState.E_CHECKED)
                    {
                        count++;
                    }
                }
            }
            else if (component.ComponentType == "NUMERICALDISPLAY")
            {
                NumericDisplayCDC numericalDisplay = (NumericDisplayCDC)((PartObjectComponent)component).partDataCDC;

                if (numericalDisplay != null)
                {
                    if (numericalDisplay.UseReferenceDevice == eCheckState.E_CHECKED)
                    {
                        count++;
                    }
                }
            }
            else if (component.ComponentType == "GROUP")
            {
                foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
                {
                    ValidationOfReferenceDeviceNumber(subComp, ref count);
                }
            }
        }

        /// <summary>
        /// ValidationsOfReferenceDeviceNumberONScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfReferenceDeviceNumberONScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // The limits are fixed here: more than 480 for a Base screen or more than 80 for a
            // Popup screen triggers the prompt. Any other type always passes.
            bool isValidation = false;
            string ScreenType = string.Empty;
            int count = 0;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    this.ValidationOfReferenceDeviceNumber(com, ref count);
                }

                if (screenListCount == 1)
                {
                    string errorMessage = string.Empty;
                    // The same 480 and 80 limits are passed to the message, so it shows the count
                    // next to the limit for this type.
                    if ((screenProperty.Type == "Base Screen" && count > 480) || (screenProperty.Type == "Popup Screen" && count > 80))
                    {
                        if (screenProperty.Type == "Base Screen")
                        {
                            errorMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_REFERENCE_DEVICE_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 480);
                        }
                        else if (screenProperty.Type == "Popup Screen")
                        {
                            errorMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_REFERENCE_DEVICE_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 80);
                        }
                        DialogResult result = MessageBox.Show(errorMessage, XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }
                }
                else
                {
                    // In the multi-screen path the same limits decide, and the answer is also
                    // handed back through dialogResult.
                    ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);
                    if ((screenProperty.Type == "Base Screen" && count > 480) || (screenProperty.Type == "Popup Screen" && count > 80))
                    {
                        if (screenProperty.Type == "Base Screen")
                        {
                            msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_REFERENCE_DEVICE_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 480));
                        }
                        else if (screenProperty.Type == "Popup Screen")
                        {
                            msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_REFERENCE_DEVICE_OVER_LIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, count, 80));
                        }
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            return isValidation;
        }

        /// <summary>
        /// ValidationsOfOutSideScreen
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfOutSideScreen(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // Looks for a top-level component whose EndPoint lies beyond the screen's width or
            // height. Children inside groups are not checked.
            bool isValidation = false;
            string ScreenType = string.Empty;
            ScreenType = GetScreenType(screenProperty);
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else if (screenListCount == 1)
            {
                // The first component found outside the screen prompts once, and its answer ends
                // the scan. If none lies outside, the result is true from the last in-bounds
                // component.
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    if (com.EndPoint.X > screenProperty.Width || com.EndPoint.Y > screenProperty.Height)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_OUTSIDE_ERROR_MESSAGE"), ScreenType, selectedItem), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                            break;
                        }
                        else if (result == DialogResult.No)
                        {
                            isValidation = false;
                            break;
                        }
                    }
                    else
                    {
                        isValidation = true;
                    }

                }
            }
            else
            {
                ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);


                // In the multi-screen path, any answer other than No passes, and the answer is
                // stored in dialogResult for the caller.
                foreach (IComponent com in screenProperty.ComponentList)
                {
                    if (com.EndPoint.X > screenProperty.Width || com.EndPoint.Y > screenProperty.Height)
                    {
                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_OUTSIDE_ERROR_MESSAGE"), ScreenType, selectedItem));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                            break;
                        }
                        else
                        {
                            isValidation = false;
                            break;
                        }

                    }
                    else
                    {
                        isValidation = true;
                    }

                }

            }
            return isValidation;
        }

        /// <summary>
        /// ValidationsOfReadWriteDevicesNumber
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfReadWriteDevicesNumber(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // Read and write device counts come from SerializationManager's per-screen tables,
            // keyed by the screen number parsed from selectedItem as Int16. Entry 0 holds the read
            // list and entry 1 the write list.
            bool isValidation = false;
            uint screenMaxReadDeviceCount = 0;
            uint screenMaxwriteDeviceCount = 0;
            uint totalMaxReadCount = 0;
            uint totalMaxWriteCount = 0;

            //To save screen in background for other device group operation in device manager
            WNVManager.Default.SaveScreensData(string.Empty);

            string ScreenType = string.Empty;
            ScreenType = GetScreenType(screenProperty);
            // A missing table, or a screen number absent from it, leaves both counts at 0, so the
            // check passes.
            if (screenProperty.Type == "Base Screen" && SerializationManager.Default.TotalReadWriteDeviceForBaseScreen != null)
            {
                // Convert.ToInt16 throws when the number text is not numeric or lies outside the
                // Int16 range.
                if (SerializationManager.Default.TotalReadWriteDeviceForBaseScreen.ContainsKey(Convert.ToInt16(selectedItem)))
                {
                    screenMaxReadDeviceCount = GetReadWriteCount(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[Convert.ToInt16(selectedItem)][0]); 
                    screenMaxwriteDeviceCount = GetReadWriteCount(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[Convert.ToInt16(selectedItem)][1]);
                }
            }
            else if (screenProperty.Type == "Popup Screen" && SerializationManager.Default.TotalReadWriteDeviceForPopupScreen != null)
            {
                if (SerializationManager.Default.TotalReadWriteDeviceForPopupScreen.ContainsKey(Convert.ToInt16(selectedItem)))
                {
                    screenMaxReadDeviceCount = GetReadWriteCount(SerializationManager.Default.TotalReadWriteDeviceForPopupScreen[Convert.ToInt16(selectedItem)][0]);
                    screenMaxwriteDeviceCount = GetReadWriteCount(SerializationManager.Default.TotalReadWriteDeviceForPopupScreen[Convert.ToInt16(selectedItem)][1]);
                }
            }

            // The limits come from the configuration for the screen's stored type name.
            totalMaxReadCount = (uint)ConfigurationDataBase.Default.ScreeenData.QueryMaxReadDevicesOnScreen(screenProperty.Type);
            totalMaxWriteCount = (uint)ConfigurationDataBase.Default.ScreeenData.QueryMaxWriteDevicesOnScreen(screenProperty.Type);

            // An empty screen passes even when the table lists devices for it, because the counts
            // are compared only when the screen has components.
            if (screenProperty.ComponentList.Count == 0)
            {
                isValidation = true;
            }
            else
            {
                // Exceeding either limit prompts once, and the message shows both counts and both
                // limits.
                if (screenMaxReadDeviceCount > totalMaxReadCount || screenMaxwriteDeviceCount > totalMaxWriteCount)
                {
                    if (screenListCount == 1)
                    {
                        DialogResult result = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_READWRITE_DEVICE_OVERLIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, screenMaxReadDeviceCount, totalMaxReadCount, screenMaxwriteDeviceCount, totalMaxWriteCount), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            isValidation = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            //Do nothing
                        }
                    }
                    else
                    {
                        ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), false, true);

                        msgBoxHandler.ShowConformationDialog(String.Format(XMLResourceManager.Default.GetMLString("WNV_DUPLICATESCREEN_READWRITE_DEVICE_OVERLIMIT_ERROR_MESSAGE"), ScreenType, selectedItem, screenMaxReadDeviceCount, totalMaxReadCount, screenMaxwriteDeviceCount, totalMaxWriteCount));
                        dialogResult = msgBoxHandler.Result;
                        if (msgBoxHandler.Result != ConfirmationDialogBoxResult.No)
                        {
                            isValidation = true;
                        }


                    }

                }
                else
                {
                    isValidation = true;
                }
            }
            return isValidation;
        }

        /// <summary>
        /// GetReadWriteCount
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns></returns>
        private uint GetReadWriteCount(List<READ_DEVICE_INFO> inputList)
        {
            // A null list counts as zero devices.
            uint readWriteCount = 0;
            if (inputList != null)
            {
                readWriteCount = (uint)inputList.Count;
            }

            return readWriteCount;
        }

        /// <summary>
        /// GetDialogResultFunction
        /// </summary>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool GetDialogResultFunction(ref ConfirmationDialogBoxResult dialogResult)
        {
            // Returns true only for Yes To All. The caller stores the result in the flag that
            // suppresses further validation.
            bool isYesToAll = false;
            if (dialogResult == ConfirmationDialogBoxResult.YesToAll)
            {
                isYesToAll = true;
            }
            return isYesToAll;
        }

        /// <summary>
        /// SaveScreenAfterDuplicate
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screencounter"></param>
        /// <param name="screentooverwrite"></param>
        private void SaveScreenAfterDuplicate(ScreenPropertyComponent screenProperty, ref int screencounter, int screentooverwrite)
        {
            // Overwrites the existing screen at number screencounter with the clone. It saves the
            // source screen first, notes whether the target is open, and deletes the target. The
            // clone is then renumbered, created and saved, and reopened when the target had been
            // open. The third argument is the target's list index, used only for IsScreenOpen.
            IScreen wnvscreen = null;
            SerializationManager.Default.SaveScreen(WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), screenProperty.Type).GetComponent(), true);
            // The open state is read before DeleteScreen, while the target still exists.
            bool isOpen = WNVScreenEntityManager.Default.IsScreenOpen(screentooverwrite);
            WNVScreenEntityManager.Default.DeleteScreen(screencounter, screenProperty.Type);

            // The clone takes the target's number, and its file path is derived from that number
            // before CreateScreen adds it.
            screenProperty.Number = screencounter;
            screenProperty.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenProperty);
            WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
            wnvscreen = WNVScreenEntityManager.Default.GetScreen(screenProperty.Number, screenProperty.Type).GetComponent();
            SerializationManager.Default.SaveScreen(wnvscreen, true); //saving further as it throws exception when the start displaydock index is greater than dockcontainer items.
            wnvscreen.IsModified = true;
            // Only a target that was open is shown again, now as the new copy.
            if (isOpen)
            {
                WNVScreenEntityManager.Default.ShowScreen(WNVScreenEntityManager.Default.GetScreenIndex(screencounter, screenProperty.Type), false, true);
            }

        }

        /// <summary>
        /// ValidationsOfErrorCheck
        /// </summary>
        /// <param name="screenProperty"></param>
        /// <param name="screenListCount"></param>
        /// <param name="selectedItem"></param>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        private bool ValidationsOfErrorCheck(ScreenPropertyComponent screenProperty, int screenListCount, string selectedItem, ref ConfirmationDialogBoxResult dialogResult)
        {
            // Runs all nine checks in a fixed order with a count of 1, so each asks with a plain
            // Yes/No box. The && chain stops at the first check the user declines, and the number
            // shown in messages is that of the first selected item.
            bool isValidation = false;


            if (
               this.ValidationOfPartObjectOnScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfMultipleAlarmListOrLogDisplayONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfAlwaysEntryModeNumberONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfNumericalInputNumberONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfCharacterInputNumberONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfApexNumberONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfReferenceDeviceNumberONScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfReadWriteDevicesNumber(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult)
             && this.ValidationsOfOutSideScreen(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult))
            {
                isValidation = true;
            }
            return isValidation;
        }

        /// <summary>
        /// DuplicationScreenOnlyOneSelected
        /// </summary>
        /// <param name="screencounter"></param>
        /// <param name="noofcopiescounter"></param>
        private void DuplicationScreenOnlyOneSelected(int screencounter, int noofcopiescounter)
        {
            // Handles one selected screen copied once. A target number that holds the source
            // itself is skipped, a number holding another screen asks whether to overwrite, and a
            // free number gets a new clone. Validation runs only for the first copy attempted, and
            // a failed validation returns without creating anything.
            ConfirmationDialogBoxResult dialogResult = ConfirmationDialogBoxResult.None;

            IScreen wnvscreen = null;
            ScreenPropertyComponent screenProperty;
            bool isMsgShown = false;
            // The loop counts down the copies. DuplicateScreen calls this method only with one
            // copy, so the loop runs once.
            for (int i = noofcopiescounter; i > 0; i--)
            {
                string screenTypeName = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0]);

                int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(screencounter, screenTypeName);
                if (screenIndex > -1)
                {
                    // Copying a screen onto its own number does nothing for that copy.
                    if (screencounter.ToString() == this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text)
                    {
                        continue;
                    }

                    // Declining the overwrite keeps the existing screen, and the number still
                    // advances.
                    if (DialogResult.Yes == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_SAVE_SCREEN_AS_MESSAGE_50").Replace("{0}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[2].Text).Replace("{1}", screencounter.ToString()), XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The clone is taken from the source screen and renumbered inside
                        // SaveScreenAfterDuplicate.
                        screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), screenTypeName).GetComponent().Clone();
                        if (isMsgShown == false)
                        {
                            if (this.ValidationsOfErrorCheck(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult))
                            {
                                this.SaveScreenAfterDuplicate(screenProperty, ref screencounter, screenIndex);
                            }
                            else
                            {

                                return;
                            }
                        }
                        else
                        {
                            this.SaveScreenAfterDuplicate(screenProperty, ref screencounter, screenIndex);
                        }
                        isMsgShown = true;
                    }
                    screencounter++;
                }
                else
                {
                    // For a free number, the clone gets that number and a matching file path
                    // before validation.
                    screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), screenTypeName).GetComponent().Clone();
                    screenProperty.Number = screencounter;
                    screenProperty.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenProperty);

                    // The validations run while isMsgShown is false. After the first copy passes,
                    // later copies are created without checks.
                    if ((isMsgShown == false && i == noofcopiescounter) || (isMsgShown == false && i != noofcopiescounter))
                    {
                        if (this.ValidationsOfErrorCheck(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult))
                        {
                            WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                            wnvscreen = WNVScreenEntityManager.Default.GetScreen(screenProperty.Number, screenProperty.Type).GetComponent();
                            SerializationManager.Default.SaveScreen(wnvscreen, true);
                            wnvscreen.IsModified = true;
                            screencounter++;
                        }
                        else
                        {
                            return;
                        }
                        isMsgShown = true;
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                        wnvscreen = WNVScreenEntityManager.Default.GetScreen(screenProperty.Number, screenTypeName).GetComponent();
                        SerializationManager.Default.SaveScreen(wnvscreen, true);
                        wnvscreen.IsModified = true;
                        screencounter++;
                    }
                    // A copy using the text manager registers its TextID as used once more. This
                    // happens only when a new number is created, not when a screen is overwritten.
                    if (screenProperty.UseTextManager)
                    {
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(screenProperty.TextID, 0, UsedIDCntFlg.UsedIDCntAdd);
                    }
                }

            }

            // The last dock item is selected after the loop, but DuplicateScreen afterwards
            // restores the tab index it saved before duplicating.
            if (WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count > 0)
            {
                ((DevComponents.DotNetBar.DockContainerItem)WNVScreenEntityManager.Default.MainForm.wnvBar.Items[WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count - 1]).Selected = true;
            }
        }

        /// <summary>
        /// DuplicationScreenOnlyOneSelectedMoreThanOneCopied
        /// </summary>
        /// <param name="screencounter"></param>
        /// <param name="noofcopiescounter"></param>
        private void DuplicationScreenOnlyOneSelectedMoreThanOneCopied(int screencounter, int noofcopiescounter)
        {

            // One selected screen, several copies at consecutive numbers from screencounter. For
            // example, with source 5, start 4 and 3 copies, copies go to 4 and 6: number 5 is the
            // source and is skipped, and that skip uses up one of the three rounds.
            int startscreenno = screencounter;
            ConfirmationDialogBoxResult dialogResult = ConfirmationDialogBoxResult.None;
            IScreen wnvscreen = null;
            ScreenPropertyComponent screenProperty;
            bool isQueryMsgShown = false;
            bool isValidationDone = false;

            for (int i = noofcopiescounter; i > 0; i--)
            {
                string ScreenTypeName = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0]);
                int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(screencounter, ScreenTypeName);
                if (screenIndex > -1)
                {
                    // Reaching the source's own number advances the counter and uses up the round
                    // without creating a copy.
                    if (screencounter.ToString() == this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text)
                    {
                        screencounter++;
                        continue;
                    }
                    // The overwrite box has four outcomes. Yes overwrites this screen, and OK
                    // overwrites this one and all later ones without asking and without
                    // validation. No skips this number, and Cancel stops and keeps the dialog
                    // open.
                    if (isQueryMsgShown == false)
                    {

                        DialogResult msgResult = new CustomMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), XMLResourceManager.Default.GetMLString("WNV_INVALID_SAVE_SCREEN_AS_MESSAGE_50").Replace("{0}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[2].Text).Replace("{1}", screencounter.ToString()), MessageBoxIcon.Exclamation).customMessageBox.ShowDialog();
                        if (DialogResult.Yes == msgResult)
                        {
                            isQueryMsgShown = false;
                        }
                        else if (DialogResult.OK == msgResult)
                        {

                            isQueryMsgShown = true;
                        }
                        else if (DialogResult.No == msgResult)
                        {
                            isQueryMsgShown = false;
                            screencounter++;
                            continue;
                        }
                        else if (DialogResult.Cancel == msgResult)
                        {
                            this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                            // Cancel leaves the loop, and screens created before it stay. The dock
                            // selection below still runs if the counter moved.
                            break;
                        }
                    }
                    screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), ScreenTypeName).GetComponent().Clone();
                    // The first overwrite that is asked about is validated. Once validation
                    // passed, or after OK, later overwrites are done without checks.
                    if (isQueryMsgShown == false && isValidationDone == false)
                    {
                        if (this.ValidationsOfErrorCheck(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult))
                        {
                            this.SaveScreenAfterDuplicate(screenProperty, ref screencounter, screenIndex);
                        }
                        else
                        {
                            return;
                        }
                        isValidationDone = true;
                    }
                    else
                    {
                        this.SaveScreenAfterDuplicate(screenProperty, ref screencounter, screenIndex);
                    }
                    // screencounter advances after each overwrite, so the next round targets the
                    // next number.
                    screencounter++;
                }
                else
                {
                    screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text), ScreenTypeName).GetComponent().Clone();
                    screenProperty.Number = screencounter;
                    screenProperty.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenProperty);
                    // New-number copies are validated only while isValidationDone is false, so one
                    // successful validation covers all copies of the same source.
                    if (isValidationDone == false)
                    {
                        if (this.ValidationsOfErrorCheck(screenProperty, 1, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[0].SubItems[0].Text, ref dialogResult))
                        {
                            WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                            wnvscreen = WNVScreenEntityManager.Default.GetScreen(screenProperty.Number, screenProperty.Type).GetComponent();
                            SerializationManager.Default.SaveScreen(wnvscreen, true);
                            wnvscreen.IsModified = true;
                            screencounter++;
                        }
                        else
                        {
                            return;
                        }
                        isValidationDone = true;
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                        wnvscreen = WNVScreenEntityManager.Default.GetScreen(screenProperty.Number, ScreenTypeName).GetComponent();
                        SerializationManager.Default.SaveScreen(wnvscreen, true);
                        wnvscreen.IsModified = true;
                        screencounter++;
                    }
                    // As in the single-copy case, only newly numbered copies add a use of the
                    // screen's TextID.
                    if (screenProperty.UseTextManager)
                    {
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(screenProperty.TextID, 0, UsedIDCntFlg.UsedIDCntAdd);
                    }
                }

            }
            // The last dock item is selected only if screencounter moved. Skipped and declined
            // numbers also move it.
            if (startscreenno != screencounter)
            {
                if (WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count > 0)
                {
                    ((DevComponents.DotNetBar.DockContainerItem)WNVScreenEntityManager.Default.MainForm.wnvBar.Items[WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count - 1]).Selected = true;
                }

            }

        }

        /// <summary>
        /// ValicationOfDialogResult
        /// </summary>
        /// <param name="bsuppressoverwritemsgbox"></param>
        /// <param name="dialogResult"></param>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        private bool ValicationOfDialogResult(ref bool bsuppressoverwritemsgbox, ref ConfirmationDialogBoxResult dialogResult, ref int selectedIndex)
        {
            // Interprets the last confirmation result. Yes To All sets bsuppressoverwritemsgbox,
            // so later checks are skipped. No To All removes the current item from the list view
            // and steps selectedIndex back by one, so the caller's loop increment lands on the
            // item that moved into that slot. It also resets dialogResult and returns true, so
            // this screen is skipped.
            bool isValid = false;
            bsuppressoverwritemsgbox = GetDialogResultFunction(ref dialogResult);

            if (dialogResult == ConfirmationDialogBoxResult.NoToAll)
            {
                this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[selectedIndex].Remove();
                selectedIndex = selectedIndex - 1;
                this.openCloseDeleteScreenDialog.lstScreenList.Refresh();
                dialogResult = ConfirmationDialogBoxResult.None;
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Runs the duplicate validations in order on one selected screen.
        /// </summary>
        /// <param name="screenProperty">Screen to validate.</param>
        /// <param name="selectedItemsCount">Number of selected screens.</param>
        /// <param name="checkQueryMsgShown">Whether each step is skipped once the overwrite query is suppressed.</param>
        /// <param name="isValidationDone">Whether the validations are already done.</param>
        /// <param name="isQueryMsgShown">Whether the overwrite query is suppressed.</param>
        /// <param name="dialogResult">Result of the last confirmation dialog.</param>
        /// <param name="selectedIndex">Index of the selected screen.</param>
        /// <returns>-1 to stop duplicating, 0 to skip the screen, 1 to go on.</returns>
        private int ValidateScreenToDuplicate(ScreenPropertyComponent screenProperty, int selectedItemsCount, bool checkQueryMsgShown, bool isValidationDone, ref bool isQueryMsgShown, ref ConfirmationDialogBoxResult dialogResult, ref int selectedIndex)
        {
            // The checks run in the same order as in ValidationsOfErrorCheck. After each one the
            // dialog result is examined, so Yes To All or No To All takes effect before the next
            // check runs.
            DuplicateValidation[] validations =
            {
                this.ValidationOfPartObjectOnScreen,
                this.ValidationsOfMultipleAlarmListOrLogDisplayONScreen,
                this.ValidationsOfAlwaysEntryModeNumberONScreen,
                this.ValidationsOfNumericalInputNumberONScreen,
                this.ValidationsOfCharacterInputNumberONScreen,
                this.ValidationsOfApexNumberONScreen,
                this.ValidationsOfReferenceDeviceNumberONScreen,
                this.ValidationsOfReadWriteDevicesNumber,
                this.ValidationsOfOutSideScreen
            };

            foreach (DuplicateValidation validation in validations)
            {
                // Validation already done, or a suppressed query when checkQueryMsgShown is set,
                // ends the checks and returns 1, meaning continue. For example, Yes To All on the
                // first check skips the remaining eight.
                if (isValidationDone || (checkQueryMsgShown && isQueryMsgShown))
                {
                    break;
                }

                if (!validation(screenProperty, selectedItemsCount, this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[selectedIndex].SubItems[0].Text, ref dialogResult))
                {
                    // A declined check keeps the modal dialog open by resetting DialogResult, and
                    // the caller stops duplicating.
                    this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                    return -1;
                }

                // No To All has removed the item, so 0 tells the caller to skip it.
                if (this.ValicationOfDialogResult(ref isQueryMsgShown, ref dialogResult, ref selectedIndex))
                {
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// DuplicateScreenMultiSelected
        /// </summary>
        /// <param name="screencounter"></param>
        /// <param name="noofcopiescounter"></param>
        private void DuplicateScreenMultiSelected(int screencounter, int noofcopiescounter)
        {
            // Several selected screens. Each copy round walks the selection in order, giving each
            // screen the next number. For example, with screens 2 and 7 selected, start 10 and 2
            // copies, round one creates 10 from 2 and 11 from 7, and round two creates 12 from 2
            // and 13 from 7.
            ConfirmationDialogBoxResult dialogResult = ConfirmationDialogBoxResult.None;
            IScreen wnvscreen = null;
            ScreenPropertyComponent screenProperty;
            int selectedItemsCount = 0;
            ConfirmationMessageBoxHandler msgBoxHandler = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_DUPLICATE_SCREENS_50"), false, true);
            // The count is taken once before the loops, so the checks use the multi-screen prompts
            // that offer Yes To All and No To All.
            selectedItemsCount = this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count;
            bool isQueryMsgShown = false;
            bool isValidationDone = false;
            string screenType = null;
            for (int i = noofcopiescounter; i > 0; i--)
            {

                for (int j = 0; j < this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems.Count; j++)
                {
                    screenType = GetSelectedScreenType(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j]);
                    int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(screencounter, screenType);
                    if (screenIndex > -1)
                    {
                        // A target equal to the source's own number is skipped without advancing
                        // screencounter, so the next selected screen is tried at that same number.
                        if (screencounter.ToString() == this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j].SubItems[0].Text)
                        {
                            continue;
                        }
                        if (isQueryMsgShown == false)
                        {

                            // The box outcomes match the single-screen case. No skips the number,
                            // and Cancel returns with the dialog kept open.
                            DialogResult msgResult = new CustomMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_INVALID_NO_OF_COPIES_TITLE_50"), XMLResourceManager.Default.GetMLString("WNV_INVALID_SAVE_SCREEN_AS_MESSAGE_50").Replace("{0}", this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j].SubItems[2].Text).Replace("{1}", screencounter.ToString()), MessageBoxIcon.Exclamation).customMessageBox.ShowDialog();
                            if (DialogResult.Yes == msgResult)
                            {
                                isQueryMsgShown = false;
                            }
                            else if (DialogResult.OK == msgResult)
                            {

                                isQueryMsgShown = true;
                            }
                            else if (DialogResult.No == msgResult)
                            {
                                isQueryMsgShown = false;
                                screencounter++;
                                continue;
                            }
                            else if (DialogResult.Cancel == msgResult)
                            {
                                this.openCloseDeleteScreenDialog.DialogResult = DialogResult.None;
                                return;
                            }
                        }
                        screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j].SubItems[0].Text), screenType).GetComponent().Clone();

                        // j is passed by reference. After No To All it steps back, and the
                        // continue moves on to the item that took the removed item's place.
                        int validationResult = this.ValidateScreenToDuplicate(screenProperty, selectedItemsCount, true, isValidationDone, ref isQueryMsgShown, ref dialogResult, ref j);
                        if (validationResult < 0)
                        {
                            return;
                        }
                        if (validationResult == 0)
                        {
                            continue;
                        }

                        // Same overwrite sequence as SaveScreenAfterDuplicate, but the source
                        // saved first is the j-th selected screen rather than the first.
                        SerializationManager.Default.SaveScreen(WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j].SubItems[0].Text), screenType).GetComponent(), true);
                        // The open state is read from the target's index before DeleteScreen
                        // removes it.
                        bool isOpen = WNVScreenEntityManager.Default.IsScreenOpen(screenIndex);
                        WNVScreenEntityManager.Default.DeleteScreen(screencounter, screenType);

                        screenProperty.Number = screencounter;
                        screenProperty.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenProperty);
                        WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                        wnvscreen = WNVScreenEntityManager.Default.GetScreen(screencounter, screenType).GetComponent();
                        SerializationManager.Default.SaveScreen(wnvscreen, true); //saving further as it throws exception when the start displaydock index is greater than dockcontainer items.
                        wnvscreen.IsModified = true;
                        if (isOpen)
                        {
                            WNVScreenEntityManager.Default.ShowScreen(WNVScreenEntityManager.Default.GetScreenIndex(screencounter, screenType), false, true);
                        }
                        // screenProperty is cleared after each use, so every item and round takes
                        // a fresh clone.
                        screenProperty = null;
                        screencounter++;
                    }
                    else
                    {
                        screenProperty = (ScreenPropertyComponent)WNVScreenEntityManager.Default.GetScreen(Convert.ToInt32(this.openCloseDeleteScreenDialog.lstScreenList.SelectedItems[j].SubItems[0].Text), screenType).GetComponent().Clone();
                        screenProperty.Number = screencounter;
                        screenProperty.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screenProperty);

                        // In the first copy round each screen is validated when it is created at a
                        // new number, unless Yes To All was given. Later rounds create copies
                        // without checks.
                        if ((isQueryMsgShown == false && isValidationDone == false && i == noofcopiescounter) || (isQueryMsgShown == false && isValidationDone == false && i != noofcopiescounter))
                        {
                            if (i == noofcopiescounter)
                            {
                                int validationResult = this.ValidateScreenToDuplicate(screenProperty, selectedItemsCount, false, isValidationDone, ref isQueryMsgShown, ref dialogResult, ref j);
                                if (validationResult < 0)
                                {
                                    return;
                                }
                                if (validationResult == 0)
                                {
                                    continue;
                                }
                            }
                            WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                            wnvscreen = WNVScreenEntityManager.Default.GetScreen(screencounter, screenType).GetComponent();
                            SerializationManager.Default.SaveScreen(wnvscreen, true);
                            wnvscreen.IsModified = true;
                            screenProperty = null;
                            screencounter++;
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.CreateScreen(screenProperty, false);
                            wnvscreen = WNVScreenEntityManager.Default.GetScreen(screencounter, screenType).GetComponent();
                            SerializationManager.Default.SaveScreen(wnvscreen, true);
                            wnvscreen.IsModified = true;
                            screenProperty = null;
                            screencounter++;
                        }
                    }

                }

            }

        }

        /// <summary>
        /// this method is used for duplicating the selected screen.
        /// </summary> 
        void DuplicateScreen()
        {
            // Nothing is duplicated when CheckMaxLimit reports the range exceeded, but
            // RefreshCounter still runs below.
            if (!this.CheckMaxLimit())
            {
                // The start number and copy count are read from the two input controls that only
                // Duplicate shows.
                int screencounter = this.openCloseDeleteScreenDialog.ipScreenNo.Value;
                int noofcopiescounter = this.openCloseDeleteScreenDialog.ipnoofcopies.Value;
                // The active screen and the selected dock tab are saved first and restored after
                // duplication, whatever the duplication selected.
                int oldSelectedTabIndex = WNVScreenEntityManager.Default.MainForm.wnvBar.DockTabControl.SelectedTabIndex;

                DrawScreen activeDrawScreen = null;
                if (WNVManager.Default.ActiveScreen != null)
                {
                    // The active screen is looked up again by number and type in the entity
                    // manager, and that result is what gets restored.
                    activeDrawScreen = WNVScreenEntityManager.Default.GetScreen(WNVManager.Default.ActiveScreen.GetComponent().Number, WNVManager.Default.ActiveScreen.GetComponent().Type);
                }

                // Dispatches on selection count and copy count. With nothing selected none of the
                // branches runs.
                if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count == 1 && noofcopiescounter == 1)
                {
                    this.DuplicationScreenOnlyOneSelected(screencounter, noofcopiescounter);
                }
                else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count == 1 && noofcopiescounter > 1)
                {
                    this.DuplicationScreenOnlyOneSelectedMoreThanOneCopied(screencounter, noofcopiescounter);
                }
                else if (this.openCloseDeleteScreenDialog.lstScreenList.SelectedIndices.Count > 1)
                {
                    this.DuplicateScreenMultiSelected(screencounter, noofcopiescounter);
                }

                // Restores the active screen and the dock tab. If there was no active screen, null
                // is assigned.
                WNVManager.Default.ActiveScreen = activeDrawScreen;
                WNVScreenEntityManager.Default.MainForm.wnvBar.DockTabControl.SelectedTabIndex = oldSelectedTabIndex;
            }

            // The counter is refreshed after every Duplicate, whether screens were created or not.
            WNVScreenEntityManager.Default.RefreshCounter();
        }

        /// <summary>
        /// This method is fired when the user clicks on select all button.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Every item is selected in turn. The list's SelectedIndexChanged handler then
                // enables OK.
                for (int i = 0; i < this.openCloseDeleteScreenDialog.lstScreenList.Items.Count; i++)
                {
                    this.openCloseDeleteScreenDialog.lstScreenList.Items[i].Selected = true;
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is fired when the selected index is getting changed in this combo box.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void cmbScreenType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // isPasswordInputScreenType follows the combo: it is true for Password Input and
                // also for All, and false otherwise. PopulateScreenList and IsSelectedScreenType
                // read it.
                if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem != null && (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem.ToString() == passwordInputScreenType || this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem.ToString() == allScreenType))
                {
                    isPasswordInputScreenType = true;
                }
                else
                {
                    isPasswordInputScreenType = false;
                }

                // Rebuilding the list clears the previous selection. The number ranges are then
                // set for the new type.
                this.PopulateScreenList();
                this.SetScreenNoAndCopyRange();
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This method is used for loading dialog information.
        /// </summary>
        void LoadDialogInformation()
        {
            // OK starts disabled, and lstScreenList_SelectedIndexChanged enables it once an item
            // is selected.
            this.openCloseDeleteScreenDialog.btnOk.Enabled = false;
            // The start-number and copy controls are shown and given ranges only for Duplicate.
            if (this.dialogType == eScreenDialogType.Duplicate)
            {
                this.ShowHideControls(true);
                this.SetScreenNoAndCopyRange();
            }
            else
            {
                this.ShowHideControls(false);
            }

            // Duplicate, Delete and Open label the list as the screen list, while Close and Save
            // label it as the screens being edited.
            if (this.dialogType == eScreenDialogType.Duplicate || this.dialogType == eScreenDialogType.Delete || this.dialogType == eScreenDialogType.Open)
            {
                this.openCloseDeleteScreenDialog.lblExistingScreens.Text = XMLResourceManager.Default.GetMLString("WNV_SCREEN_LIST_LABEL_50");
            }
            else if (this.dialogType == eScreenDialogType.Close || this.dialogType == eScreenDialogType.Save)
            {
                this.openCloseDeleteScreenDialog.lblExistingScreens.Text = XMLResourceManager.Default.GetMLString("WNV_SCREENS_UNDER_EDITING_50");
            }

            // Select All is offered only for Close, Save and Delete.
            if (this.dialogType == eScreenDialogType.Close || this.dialogType == eScreenDialogType.Save || this.dialogType == eScreenDialogType.Delete)
            {
                this.openCloseDeleteScreenDialog.btnSelectAll.Visible = true;
            }
            else
            {
                this.openCloseDeleteScreenDialog.btnSelectAll.Visible = false;
            }
        }

        /// <summary>
        /// This method is used for showing or hiding controls in this dialog box.
        /// </summary>
        /// <param name="isVisible">isVisible which represents controls are to be shown is true or flase.</param>
        void ShowHideControls(bool isVisible)
        {
            // The two labels and two input controls are always shown or hidden together.
            this.openCloseDeleteScreenDialog.lblScreenNo.Visible = isVisible;
            this.openCloseDeleteScreenDialog.lblnoofcopies.Visible = isVisible;
            this.openCloseDeleteScreenDialog.ipScreenNo.Visible = isVisible;
            this.openCloseDeleteScreenDialog.ipnoofcopies.Visible = isVisible;
        }

        /// <summary>
        /// This method is used for setting Screen No and Copy range.
        /// </summary> 
        void SetScreenNoAndCopyRange()
        {
            // Ranges are set only when a real type is selected. The object cast makes this a
            // reference comparison, which holds because the combo stores the allScreenType string
            // instance itself.
            if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem != null && this.openCloseDeleteScreenDialog.cmbScreenType.SelectedItem != (object)allScreenType)
            {
                this.openCloseDeleteScreenDialog.ipScreenNo.MinValue = 1;
                this.openCloseDeleteScreenDialog.ipnoofcopies.MinValue = 1;

                // Indices follow the Duplicate combo layout. For example, if QueryMaxScreens
                // returns 100 for Base, the start number ranges from 1 to 100 and the copies from
                // 1 to 99.
                if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 0)
                {
                    this.openCloseDeleteScreenDialog.ipScreenNo.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Base Screen");
                    this.openCloseDeleteScreenDialog.ipnoofcopies.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Base Screen") - 1;
                }
                else if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 1)
                {
                    this.openCloseDeleteScreenDialog.ipScreenNo.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Popup Screen");
                    this.openCloseDeleteScreenDialog.ipnoofcopies.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Popup Screen") - 1;
                }
                else if (this.openCloseDeleteScreenDialog.cmbScreenType.SelectedIndex == 2)
                {
                    // Password input screens use the fixed number range 3026 to 3033 and at most 7
                    // copies. The copy minimum of 1 set above still applies.
                    this.openCloseDeleteScreenDialog.ipScreenNo.MinValue = 3026;
                    this.openCloseDeleteScreenDialog.ipScreenNo.MaxValue = 3033;
                    this.openCloseDeleteScreenDialog.ipnoofcopies.MaxValue = 7;
                }

            }
        }
        #endregion
    }
}
