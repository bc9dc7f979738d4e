/*
 * Drives the general page of the key-button properties dialog: it clones the selected part's
 * key-button data, fills the page from the clone, keeps the page's controls in step with the
 * chosen key code, interface and view mode, and on OK validates the page and writes the clone back
 * to the part. The constructor picks a single-function or multi-function setup, and each setup
 * builds the dialog, wires its events and shows it modally, so the constructor returns only after
 * the dialog closes. Almost every handler reads and writes KeyButtonCDC_LocalCopy, which
 * newPartLabelCDC also refers to, so edits made through either name are shared. The visibility
 * helpers are called in a fixed order, because the transfer-settings reset also hides popup and
 * scroll controls that later helpers show again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.KeyBrowserDataClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
	  /// <summary>
	  /// Adds key-button pages and rules on top of the shared part-object dialog handler;
	  /// partObjectPropertiesDialog, newPartLabelCDC, initialPartLabelCDC, m_ValidateChild,
	  /// IsAdvancedPropVisited and the other tab pages are not declared here and come from the base
	  /// class.
	  /// </summary>
	  internal class KeyButtonPropertiesGeneralDlgHandler : PartObjectPropertiesDlgHandler
	  {
		    #region Class Variables
		    /// <summary>
		    /// Built anew by each Init overload; every handler reads its controls from this page,
		    /// so none of them can run before Init has created it.
		    /// </summary>
		    private KeyButtonPropertiesGeneralTabPage keyButtonPropertiesGeneralTabPage;
		    private TabControlPanel generalTbCtrlPanel;
		
		    /// <summary>
		    /// Part being edited; a successful OK replaces its partDataCDC with the local copy and
		    /// recomputes its start, end, width and height from that copy.
		    /// </summary>
		    private PartObjectComponent selectedComponent;
		
		    /// <summary>
		    /// Working clone that the dialog edits; the part only receives it when OK succeeds, so
		    /// Cancel discards every edit simply by closing the dialog.
		    /// </summary>
		    private KeyButtonCDC KeyButtonCDC_LocalCopy;
		    /// <summary>
		    /// Reference to the part's own CDC as it was when the dialog opened; the dialog writes
		    /// its edits to the clone instead.
		    /// </summary>
		    private KeyButtonCDC KeyButtonCDC_Original;
		    
		    /// <summary>
		    /// Symbol table taken from WNVManager by both Init overloads.
		    /// </summary>
		    private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;
		    /// <summary>
		    /// Set only on the multi-function constructor path; it switches OK, the mode toggle and
		    /// the view-switch handling to their reduced form.
		    /// </summary>
		    private bool isCalledFromMultiFunction;
		    /// <summary>
		    /// Last accepted popup screen number; PopupScreenNoInput_ValueChanged compares each new
		    /// value with it to decide which way to jump over the range of screen numbers that
		    /// cannot be used. LoadPopupScreenControls seeds it from the stored number, and it
		    /// becomes 1 after a POPUP key is browsed.
		    /// </summary>
		    private int oldValueOfPopupscreenNo;
		    #endregion Class Variables
		
		    #region Properties
		    /// <summary>
		    /// Starts as the Japanese language type; the dialog itself tracks the language through
		    /// KeyButtonLanguageType on the local copy.
		    /// </summary>
		    private int currentLanguageID = (int)KeyButtonLanguageType.Japanese;
		
		    public int CurrentLanguageID
		    {
			      get { return currentLanguageID; }
			      set { currentLanguageID = value; }
		    }
		    /// <summary>
		    /// Stays -1 until the key browser returns a key other than DEFAULT_KEY; BrowseBtn_Click
		    /// then stores that key code here.
		    /// </summary>
		    private int selectedKeyCode = -1;
		
		    public int SelectedKeyCode
		    {
			      get { return selectedKeyCode; }
			      set { selectedKeyCode = value; }
		    }
		
		    /// <summary>
		    /// Display names for the language combo; SetSelectedLanguageInCDC maps a selection back
		    /// to a language type by comparing it with these same strings, so the combo items must
		    /// be exactly these texts.
		    /// </summary>
		    protected string languageEuropean = XMLResourceManager.Default.GetMLString("WNV_European_50");
		    protected string languageJapanese = XMLResourceManager.Default.GetMLString("WNV_Japanese_50");
		    protected string languageCentral_European = XMLResourceManager.Default.GetMLString("WNV_Central European_50");
		    protected string languageBaltic = XMLResourceManager.Default.GetMLString("WNV_Baltic_50");
		    protected string languageCyrillic = XMLResourceManager.Default.GetMLString("WNV_Cyrillic_50");
		    /// <summary>
		    /// SetFilePathForUSBOrSDCard compares a drive combo's text with this string and
		    /// strngUSB1 to choose the A: prefix; any other text gives B:.
		    /// </summary>
		    protected string strngSDMemoryCard = XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50");
		    /// <summary>
		    /// The only item in the single-drive combos filled by the ForFT1A populate methods.
		    /// </summary>
		    protected string strngUSBFrashDrive = XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50");
			  protected string strngUSB1 = XMLResourceManager.Default.GetMLString("WNV_DRIVER1_NAME");
		    /// <summary>
		    /// Message texts loaded once per dialog from the resource manager and shown by the path
		    /// and key checks made on OK.
		    /// </summary>
		    protected string ErrMsgNoKeySelected = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_NO_KEY_SELECTED_50");
		    protected string ErrMsgEmptyPath = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_BLANK_PATH_50");
		    protected string ErrMsgExtensionZLD = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_EXTENSION_ZLD_50");
		    protected string ErrMsgExtensionZNV = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_EXTENSION_ZNV_50");
		    protected string ErrMsgExtensionZNVZNX = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_EXTENSION_ZNV_ZNX");
		    protected string ErrMsgInvalidCharsInPath = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_ERRMSG_INVALID_CHARS_IN_PATH_50");
		
			  /// <summary>
			  /// Stored as the IP address whenever a station number is chosen instead of an IP, and
			  /// used to reset the IP boxes.
			  /// </summary>
			  private const string DEFAULT_IP_STR = "0.0.0.0";
			  /// <summary>
			  /// Screen number that PopupScreenNoInput_ValueChanged jumps to from the top of the
			  /// normal popup range when the customized password input screen is in use.
			  /// </summary>
			  private const int CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO = 3026;
		
		    #endregion Properties
		
		    #region Constructor
		    //Constructor for single Function
		    public KeyButtonPropertiesGeneralDlgHandler()
		    {
			      // Runs the single-function setup with no component assigned.
			      Init();    
		    }
		    #endregion
		    /// <summary>
		    /// Prepares the working state before Init: a clone to edit, a second clone kept as
		    /// initialPartLabelCDC to compare against on OK, and newPartLabelCDC pointing at the
		    /// first clone.
		    /// </summary>
		    public KeyButtonPropertiesGeneralDlgHandler(IComponent component, bool isCallFromMultiFunction = false)
		    {  
			      selectedComponent = (PartObjectComponent)component;
			      entityID = selectedComponent.EntityID;
			      layerOrderFrontBack = selectedComponent.LayerOrder;
			
			      // Editing a clone keeps changes off the part until OK, so Cancel needs no undo
			      // step.
			      KeyButtonCDC_LocalCopy = ((KeyButtonCDC)((ShapeComponent)selectedComponent).partDataCDC).Clone() as KeyButtonCDC;
			      KeyButtonCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as KeyButtonCDC;
			
			      // A separate snapshot that the edits never touch; on OK it is passed with
			      // newPartLabelCDC to SetImageProperties and
			      // UpdateTextIdUsedDictionaryForPartObject as the before state.
			      initialPartLabelCDC = (PartLabelCDC)KeyButtonCDC_LocalCopy.Clone();
			
			      // The same object as the local copy, so base-class code that edits
			      // newPartLabelCDC changes the data this class reads.
			      newPartLabelCDC = KeyButtonCDC_LocalCopy;
			
			      newPartLabelCDC.EntityType = eEntityType.E_KEYBUTTON;
            
            // Both Init overloads end in ShowDialog, so control stays in the constructor until the
            // dialog closes.
            if (!isCallFromMultiFunction)
            {
                //For KeyButton as single Function
                Init();
            }
			      else
			      {
				        isCalledFromMultiFunction = true;
				        Init(isCallFromMultiFunction);
			      }
		    }
		
		    #region Methods
		    /// <summary>
		    /// Single-function setup: creates the dialog and the general tab, lets base.Init add
		    /// the shared tabs, wires the events, fills the controls and then shows the dialog
		    /// modally.
		    /// </summary>
		    private void Init()
		    {
			      ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
			
			      dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_PROPERTIES_DIALOG_TITLE_50");
			
			      symbolTable = WNVManager.Default.NV3SymbolTable;
			      DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
			      partObjectPropertiesDialog = DialogFactory.Default.CreateDialog() as PartObjectPropertiesDialog;
			      partObjectPropertiesDialog.Text = dialogTitleString;
			      keyButtonPropertiesGeneralTabPage = new KeyButtonPropertiesGeneralTabPage();
			      // The part name is limited in bytes rather than characters.
			      keyButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;
			      CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, keyButtonPropertiesGeneralTabPage);
			      
			      generalTbItem.Text = generalTabTitleString;          
			
			      // Sets the mode button text early; SetCurrentModeOnUI at the end of
			      // SetDialogInfo applies it again and also decides whether groupBox2 is visible.
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			      {
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
			      }
			      else
			      {                
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
				        keyButtonPropertiesGeneralTabPage.groupBox2.Visible = true;
			      }

            // Raises the device-ID minimum to 1 when control devices are enabled; in the same case
            // SetDefaultValueToEthernet uses DISABLED + 1 as its default.
            if(MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                keyButtonPropertiesGeneralTabPage.intInptExtDevID1.MinValue = 1;
                keyButtonPropertiesGeneralTabPage.intInptExtDevID2.MinValue = 1;
            }

			      partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

			      SetDeviceImeModeFromAutoChangeIME();
			      // The shared tabs are added here; viewPropertiesTabPage and
			      // registrationTextTbItem are used further down, so this call must come before
			      // them.
			      base.Init();
			      partObjectPropertiesDialog.tabControl1.Refresh();
			      // Events are wired before SetDialogInfo, so filling the controls there already
			      // runs their handlers (part name, language, radios, combos, integer inputs)
			      // against the local copy.
			      SubscribeEvents();
			      SetDialogInfo();
			
			      // Reset after SetDialogInfo because checking a view-switching radio there can
			      // run ViewSwitchingMethodRadioButton_CheckedChanged, which sets this flag; left
			      // set, OK would run the advanced-mode check even when the user never touched
			      // those settings.
			      IsAdvancedPropVisited = false;
			
			      //if the dialog is invoked from context menu the registration text tab should be the default tab
			      if (IsInvokedFromContextMenu())
			      {
				        partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
			      }

			      // Lets the base class choose the starting tab for this component after the
			      // context-menu case above.
			      SetSelectedTab(selectedComponent);
			
			      // Both pattern pickers are told the component type so they can offer patterns
			      // for a key button.
			      viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
			      viewPropertiesTabPage.OnPatternPicker.SelectedComponent = selectedComponent.ComponentType;
			      // Modal; this call returns only when OK or Cancel closes the dialog.
			      partObjectPropertiesDialog.ShowDialog();
		    }
		
		    private void SetDeviceImeModeFromAutoChangeIME()
		    {
			      // Applies the automatic IME setting to the view-switching device text box.
			      ImeMode imeModeFromAutoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
						keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.ImeMode = imeModeFromAutoChangeIME;
		    }
		
		    /// <summary>
		    /// Initialization for Multifunction
		    /// </summary>
		    /// <param name="isCallFromMultiFunction"></param>
		    private void Init(bool isCallFromMultiFunction)
		    {
			      // Multi-function setup: no tabs are added and base.Init is not called; the
			      // general page takes the place of the control at index 1 of the dialog's
			      // Controls, and the OFF/ON text buttons are hidden.
			      dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_KEY_TITLE_50");
			
			      symbolTable = WNVManager.Default.NV3SymbolTable;
			      DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
			      partObjectPropertiesDialog = DialogFactory.Default.CreateDialog() as PartObjectPropertiesDialog;
			      partObjectPropertiesDialog.Text = dialogTitleString;
			      keyButtonPropertiesGeneralTabPage = new KeyButtonPropertiesGeneralTabPage();
			      keyButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;
			      // Colour and position are taken from the dialog's tab control, because the page
			      // is placed straight onto the dialog instead of into a tab.
			      keyButtonPropertiesGeneralTabPage.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
			      keyButtonPropertiesGeneralTabPage.Location = new Point(partObjectPropertiesDialog.Location.X, partObjectPropertiesDialog.Location.Y);
			      keyButtonPropertiesGeneralTabPage.TabIndex = 0;
			      keyButtonPropertiesGeneralTabPage.partNameLbl.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";
			
			      keyButtonPropertiesGeneralTabPage.offTextBtn.Visible = false;
			      keyButtonPropertiesGeneralTabPage.onTextBtn.Visible = false;
			
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			      {
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
			      }
			      else
			      {
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
			      }
			
			//remove tab 
			      partObjectPropertiesDialog.Controls.RemoveAt(1);
			      
			//add keypage 
			      partObjectPropertiesDialog.Controls.Add(keyButtonPropertiesGeneralTabPage);

			//to avoid black page
			      partObjectPropertiesDialog.tabControl1.Refresh();
			      SubscribeEvents();
			      SetDialogInfo();
			      
			      // Same reset as in the single-function setup, since SetDialogInfo may have set
			      // the flag through the radio handlers.
			      IsAdvancedPropVisited = false;
			
			      // Modal, as in the single-function setup.
			      partObjectPropertiesDialog.ShowDialog();
		    }
		
		    /// <summary>
		    /// Copies the local data into the page. Order matters here: the languages are added
		    /// before one is selected, the Set helpers reset and show controls before the Load
		    /// helpers put the stored values into them, and SetCurrentModeOnUI runs last so that
		    /// basic mode hides controls the earlier helpers may have shown.
		    /// </summary>
		    private void SetDialogInfo()
		    {
			      MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
			      // Assigning the name runs PartNameTxtBx_TextChanged, which stores the name and
			      // sets the OFF/ON text buttons.
			      keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text = KeyButtonCDC_LocalCopy.PartName;
			      PopulateLanguagesCmbBx();
			      SetSelectedLanguageOnUI();
			      // Assigning an empty name to an empty box changes nothing and raises no
			      // TextChanged, so the handler is called directly to set the OFF/ON button state
			      // anyway.
			      if (string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.PartName))
			      {
				        PartNameTxtBx_TextChanged(keyButtonPropertiesGeneralTabPage.partNameTxtBx, new EventArgs());
			      }
			      // Channel 2 of the data-log recording key is labelled through channel 1's code,
			      // while the stored KeyCode stays as it is; for example a KeyCode of
			      // SVDATALOGFILE_CH2 looks up the label of SVDATALOGFILE_CH1.
			      int i = KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH2 ? KeyButtonConstants.SVDATALOGFILE_CH1 : KeyButtonCDC_LocalCopy.KeyCode;
			      GetKeyLabelFromKeyCode(i);
			      if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.KeyLabel))
			      {
				        // The key label is shown wrapped in double quotes, for example a label
				        // Enter is shown as "Enter".
				        string quotedLabel = "\"" + KeyButtonCDC_LocalCopy.KeyLabel + "\"";
				        keyButtonPropertiesGeneralTabPage.keyLbl.Text = quotedLabel;
			      }
			
			      // DEFAULT_KEY means no key is assigned; the description label is hidden here,
			      // and further down all key-specific controls are hidden too.
			      if (KeyButtonCDC_LocalCopy.KeyCode == Constants.DEFAULT_KEY)
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Visible = false;
			      }
			      else
			      {
				        SetDislpayKeyLabel();
			      }           
			      
			      // Any view mode other than no-image or device, including a value that was never
			      // set, shows as the button radio.
			      switch (KeyButtonCDC_LocalCopy.ViewMode)
			      {
				        case eViewMode.E_NOIMAGE:
					          keyButtonPropertiesGeneralTabPage.viewSwithchingMethodNoImageRb.Checked = true;
					          break;
				        case eViewMode.E_DEVICE:
					          keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Checked = true;
					          break;
				        default:
					          keyButtonPropertiesGeneralTabPage.viewSwitchingMethodeButtonRb.Checked = true;
					          keyButtonPropertiesGeneralTabPage.viewSwitchingMethodeButtonRb.Checked = true;
					          break;
			      }

			      UpdateTextBoxValues(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1, KeyButtonCDC_LocalCopy.SReferenceOrTriggerDevice);

			      //Common
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_MODE_NOT_SET)
			      {
				        // An unset mode is treated as basic from here on, both for the page and
				        // for what OK stores.
				        KeyButtonCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
			      }

			      if (KeyButtonCDC_LocalCopy.KeyCode == Constants.DEFAULT_KEY)
			      {
				        HideAllTransferSettingsControls();
				        HideAllRecodringTargetControls();
			      }
			      else
			      {
				        // Transfer settings go first because HideAllTransferSettingsControls also
				        // hides the popup and scroll controls; the two calls after it show those
				        // again when the key needs them.
				        SetTransferSettingsControls();
				        SetScrollSizeGroup();
				        SetPopupScreenControls();
				        SetRecordingTargetControls();

				        // The Load helpers run after the Set helpers because the Set helpers clear
				        // the path boxes and select default drives and interfaces; the Load
				        // helpers then restore the stored paths, flags, numbers and addresses.
				        LoadScrollSizeGroup();
				        LoadPopupScreenControls();
				        LoadTransferSettingsControls();
				        LoadRecordingTargetControls();
			      }

			      // Runs last so that basic mode hides the scroll controls even when the Set
			      // helpers showed them.
			      SetCurrentModeOnUI();

            ((GartaVan.Controls.IPAddressControlLib.IPAddressControl)keyButtonPropertiesGeneralTabPage.destIPAddressBox).Text = KeyButtonCDC_LocalCopy.DestIPAddress;
            ((GartaVan.Controls.IPAddressControlLib.IPAddressControl)keyButtonPropertiesGeneralTabPage.srcIPAddressBx).Text = KeyButtonCDC_LocalCopy.SrcIPAddress;
		    }
		
		
		    /// <summary>
		    /// Gets the keylabel from keycode
		    /// </summary>
		    /// <param name="keyCode"></param>
		    private void GetKeyLabelFromKeyCode(int keyCode)
		    {
			      // Only a real key is looked up; with DEFAULT_KEY the stored KeyLabel is left as
			      // it is.
			      if (keyCode != Constants.DEFAULT_KEY)
			      {
				        KeyButtonCDC_LocalCopy.KeyLabel = KeyCodes.Instance.GetKeyLabelFromKeyCode(keyCode);
			      }
		    }
		
		    /// <summary>
		    /// Applies the current mode to the page and resizes the dialog: the tab control becomes
		    /// the page height plus 50 and the dialog the tab control height plus 100, so a
		    /// 400-pixel page gives a 450-pixel tab control and a 550-pixel dialog.
		    /// </summary>
		    private void SetCurrentModeOnUI()
		    {
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			      {
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
				        keyButtonPropertiesGeneralTabPage.groupBox2.Visible = false;
				        keyButtonPropertiesGeneralTabPage.scrollSizeLbl.Visible = false;
				        keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Visible = false;
			      }
			      else if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			      {
				        partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
				
				        // In multi-function mode the visited flag and groupBox2 are left as they
				        // are; only the button text and the scroll controls follow the mode.
				        if (!isCalledFromMultiFunction)
				        {
					          IsAdvancedPropVisited = true;
					          keyButtonPropertiesGeneralTabPage.groupBox2.Visible = true;
				        }
				        SetScrollSizeGroup();
			      }
			      partObjectPropertiesDialog.tabControl1.Height = keyButtonPropertiesGeneralTabPage.Height + 50;
			      partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
		    }
		
		    /// <summary>
		    /// Opens the key browser on the local copy; the browser writes the chosen KeyCode and
		    /// KeyLabel straight into that copy, and nothing below runs when the browser was
		    /// cancelled.
		    /// </summary>
		    private void BrowseBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // The key-code table is prepared and set to the part's language before
				        // browsing, so the labels it returns match that language.
				        KeyCodes.Instance.initialize();
				        KeyCodes.Instance.CurrentLanguageID = KeyButtonCDC_LocalCopy.KeyButtonLanguageType;
				
				        string selectedKeyName = keyButtonPropertiesGeneralTabPage.keyLbl.Text;
				        KeyBrowserDlgHandler keyBrowserDlgHandler = new KeyBrowserDlgHandler(KeyButtonCDC_LocalCopy);
				        // IsCancelButtonClicked is read right after the browser handler is
				        // constructed, so the browsing has already finished at this point.
				        if (!keyBrowserDlgHandler.IsCancelButtonClicked)
				        {
					          if (KeyButtonCDC_LocalCopy.KeyCode != Constants.DEFAULT_KEY)
					          {
						            SelectedKeyCode = KeyButtonCDC_LocalCopy.KeyCode;
						            string quotedLabel = "\"" + KeyButtonCDC_LocalCopy.KeyLabel + "\"";
						            keyButtonPropertiesGeneralTabPage.keyLbl.Text = quotedLabel;
						            keyButtonPropertiesGeneralTabPage.buttonLbl.Visible = true;
						            SetDislpayKeyLabel();
						            // A new key may also replace the OFF/ON texts with its label,
						            // after asking the user.
						            RegisterONOFFLabelText();
					          }
					          else
					          {
						            keyButtonPropertiesGeneralTabPage.keyLbl.Text = string.Empty;
						            keyButtonPropertiesGeneralTabPage.buttonLbl.Visible = false;
						            KeyButtonCDC_LocalCopy.KeyLabel = string.Empty;
					          }

					          // A newly chosen key starts from interface number zero; the helpers
					          // below then rebuild the page for the new key code, transfer
					          // settings first because that reset hides the popup and scroll
					          // controls that the later calls may show again.
					          KeyButtonCDC_LocalCopy.InterfaceNo = 0x00;
					          SetTransferSettingsControls();
					          SetRecordingTargetControls();
					          SetPopupScreenControls();
					          SetScrollSizeGroup();
					          // Puts starting values into the controls the new key has just made
					          // visible.
					          SetControlsAfterBrowseButton();
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    /// <summary>
		    /// Chooses the description label: the hiragana, alarm and data-log display key groups
		    /// and the two password-input codes each use the LABEL2 format with their own content
		    /// text, and every other key gets the plain label. The three groups are arrays searched
		    /// for the current code; the password codes are compared directly.
		    /// </summary>
		    private void SetDislpayKeyLabel()
		    {
			      if (KeyButtonConstants.HIRAGANA_UP_DOWN.Any((int code) => code == KeyButtonCDC_LocalCopy.KeyCode))
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_BTN_LABEL2"), XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_CONTENT2"));
			      }
			      else if (KeyButtonConstants.ALARM_UP_DOWN.Any((int code) => code == KeyButtonCDC_LocalCopy.KeyCode))
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_BTN_LABEL2"), XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_CONTENT1"));
			      }
			      else if (KeyButtonConstants.DATALOGDIS_UP_DOWN.Any((int code) => code == KeyButtonCDC_LocalCopy.KeyCode))
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_BTN_LABEL2"), XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_CONTENT3"));
			      }
			      else if (KeyButtonConstants.PASSWORDINPUT == KeyButtonCDC_LocalCopy.KeyCode
                  || KeyButtonConstants.PASSWORD_INPUT_HEX == KeyButtonCDC_LocalCopy.KeyCode)
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_BTN_LABEL2"), XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PASSWORD_INPUT_CONTENT_50"));
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.buttonLbl.Text = XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_PROPERTIES_BTN_BTN_LABEL");
			      }
		    }
		
		    /// <summary>
		    /// Gives a freshly browsed key its starting values: popup number 1, scroll size 1,
		    /// empty paths, and for the PLC download and upload keys a reset device panel as well.
		    /// </summary>
		    private void SetControlsAfterBrowseButton()
		    {
			      if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.POPUP)
			      {
				        // Setting the value runs PopupScreenNoInput_ValueChanged against the
				        // previous baseline; the next line then sets the baseline to 1.
				        keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = 1;
                oldValueOfPopupscreenNo = 1;
			      }
			      else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SCROLL_SIZE || KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.ANALOG_CURSOR_SIZE || KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTALARM_SCROLL_SIZE || KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTDATALOGDISPLAY_SCROLL_SIZE)
			      {
				        keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Value = 1;
			      }
			      else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SOURCEDATATRANSFER_DT)
			      {
				        keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;
			      }
			      else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.DESTINATIONDATATRANSFER_DT)
			      {
				        keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;
			      }
						else if(KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SOURCETODEST_COPY_DT)
						{
										keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;
										keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;
						}
						else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE)
						{
										keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;
                    // The PLC download key uses the destination-side device panel, so that panel
                    // is reset together with the source path.
                    SetDefaultValueToDestPanelInDestination();
						}
						else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE)
						{
										keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;
                    // The PLC upload key uses the source-side device panel, so that panel is reset
                    // together with the folder path.
                    SetDefaultValueToDestPanelInSource();
						}
					}
					
		    /// <summary>
		    /// Resets the destination device panel: first interface, slave number 0, the device
		    /// name looked up for that slave, then the Ethernet defaults.
		    /// </summary>
		    private void SetDefaultValueToDestPanelInDestination()
		    {
		    	  // Choosing index 0 can run CmbBxInterface2_SelectedIndexChanged, which stores
		    	  // the interface number; the explicit resets below cover the case where the index
		    	  // was already 0 and no event was raised.
		    	  keyButtonPropertiesGeneralTabPage.cmbBxInterface2.SelectedIndex = 0;

			      SetDefaultValueToSerial(ref keyButtonPropertiesGeneralTabPage.intInptSlaveNo2);
            keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value);
			      SetDefaultValueToEthernet(ref keyButtonPropertiesGeneralTabPage.intInptExtDevID2, ref keyButtonPropertiesGeneralTabPage.destIPAddressBox, ref keyButtonPropertiesGeneralTabPage.destPortIntergerInput);
		    }		
					
		    /// <summary>
		    /// Source-side counterpart of SetDefaultValueToDestPanelInDestination, used by the PLC
		    /// upload key.
		    /// </summary>
		    private void SetDefaultValueToDestPanelInSource()
		    {
			      keyButtonPropertiesGeneralTabPage.cmbBxInterface1.SelectedIndex = 0;

			      SetDefaultValueToSerial(ref keyButtonPropertiesGeneralTabPage.intInptSlaveNo1);
            keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value);
			      SetDefaultValueToEthernet(ref keyButtonPropertiesGeneralTabPage.intInptExtDevID1, ref keyButtonPropertiesGeneralTabPage.srcIPAddressBx, ref keyButtonPropertiesGeneralTabPage.srcPortIntInput);
		    }
		    private void SetDefaultValueToSerial(ref IntegerInput SlaveNo)
		    {
			      // Slave number 0 is the serial default.
			      SlaveNo.Value = 0;
		    }

		    /// <summary>
		    /// Ethernet defaults: device ID DISABLED, or DISABLED + 1 when control devices are
		    /// enabled to match the raised minimum set in Init; IP DEFAULT_IP_STR; port 2101.
		    /// </summary>
		    private void SetDefaultValueToEthernet(ref IntegerInput externalDeviceID, ref GartaVan.Controls.IPAddressControlLib.IPAddressControl IPAddressBox, ref IntegerInput portInterger)
      {
              if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
              {
                  externalDeviceID.Value = (int) eExternalDeviceCommunication.DISABLED + 1;
              }
              else
              {
			      externalDeviceID.Value = (int)eExternalDeviceCommunication.DISABLED;
              }
			      IPAddressBox.Text = DEFAULT_IP_STR;
			      portInterger.Value = 2101;
		    }
		
		
		    /// <summary>
		    /// Asks whether the OFF/ON label texts should be replaced by the key label.
		    /// </summary>
		    private void RegisterONOFFLabelText()
		    {
			      // Applies only when the text browser is off. When both the OFF and ON texts are
			      // empty, AreBothOFFONTextEmptyOrNull fills them with the key label itself and
			      // returns true, so no question is asked; otherwise the user must answer Yes
			      // before both are overwritten.
			      if (newPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
			      {
				        if (!AreBothOFFONTextEmptyOrNull())
				        {
					          if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_KEY_BROWSER_CONFIRMATION_MESSAGE_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
					                              MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					          {
						            KeyButtonCDC_LocalCopy.OFFLabel = KeyButtonCDC_LocalCopy.KeyLabel;
						            KeyButtonCDC_LocalCopy.ONLabel = KeyButtonCDC_LocalCopy.KeyLabel;
					          }
				        }
			      }
		    }
		
		    /// <summary>
		    /// Besides testing, it fills both labels with the key label when both are empty and
		    /// then returns true. It reads newPartLabelCDC and writes KeyButtonCDC_LocalCopy, which
		    /// are the same object.
		    /// </summary>
		    private bool AreBothOFFONTextEmptyOrNull()
		    {
			      bool isInvalidEntry = false;
			      if (string.IsNullOrEmpty(newPartLabelCDC.OFFLabel) && string.IsNullOrEmpty(newPartLabelCDC.ONLabel))
			      {
				        KeyButtonCDC_LocalCopy.OFFLabel = KeyButtonCDC_LocalCopy.KeyLabel;
				        KeyButtonCDC_LocalCopy.ONLabel = KeyButtonCDC_LocalCopy.KeyLabel;
				        isInvalidEntry = true;
			      }
			      return isInvalidEntry;
		    }
				public void SetTransferSettingsControls()
				{
					// Each transfer key gets its own layout of source, destination and option
					// controls; any other key hides them all and reapplies the mode, so the scroll
					// controls follow basic or advanced mode.
					switch (KeyButtonCDC_LocalCopy.KeyCode)
					{
									case KeyButtonConstants.SOURCEDATATRANSFER_DT:
											SetDownloadNV3ProjectContols();
									break;

									case KeyButtonConstants.DESTINATIONDATATRANSFER_DT:
											SetUploadNV3ProjectControls();
									break;

									case KeyButtonConstants.SOURCETODEST_COPY_DT:
											SetCopyDataControls();
									break;

									case KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE:
											SetDownloadPLCProgramControls();
									break;

									case KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE:
											SetUploadPLCProgramControls();
									break;

									default:
									HideAllTransferSettingsControls();
									SetCurrentModeOnUI();										
									break;
						}
					}

		
		    /// <summary>
		    /// Puts the stored transfer values back into the controls after
		    /// SetTransferSettingsControls has reset them; the key code chooses which paths, flags
		    /// and device values are restored.
		    /// </summary>
		    private void LoadTransferSettingsControls()
		    {
			
					switch (KeyButtonCDC_LocalCopy.KeyCode)
					{		
									case KeyButtonConstants.SOURCEDATATRANSFER_DT:
													if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.SourcePath))
													{
																	SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.srcComboBx, keyButtonPropertiesGeneralTabPage.srcPathTxtBx, KeyButtonCDC_LocalCopy.SourcePath);
													}

													// DownloadProjectParameter holds one flag per bit,
													// the same positions BtnOk_Click packs: 0 clear keep
													// register, 1 no result window, 2 auto-run PLC, 3
													// alarm log, 4 data log, 5 operation log. For
													// example 0x05 checks the keep-register and auto-run
													// boxes only.
													keyButtonPropertiesGeneralTabPage.cbClearKeepRegister.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 0);
													keyButtonPropertiesGeneralTabPage.chkWithoutDisplayingTheResultWindow.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 1);
													keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 2);

													keyButtonPropertiesGeneralTabPage.cbClearAlarmLogData.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 3);
													keyButtonPropertiesGeneralTabPage.cbClearDataLogData.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 4);
													keyButtonPropertiesGeneralTabPage.cbClearOperationLogData.Checked = BitOperations.GetBitAtPosition((ushort)KeyButtonCDC_LocalCopy.DownloadProjectParameter, 5);
									break;

									case KeyButtonConstants.DESTINATIONDATATRANSFER_DT:
													if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.DestinationPath))
													{
																	SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.destComboBx, keyButtonPropertiesGeneralTabPage.folderPathTxtBx, KeyButtonCDC_LocalCopy.DestinationPath);
													}
									break;

									case KeyButtonConstants.SOURCETODEST_COPY_DT:
										if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.SourcePath))
										{
														SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.srcComboBx, keyButtonPropertiesGeneralTabPage.srcPathTxtBx, KeyButtonCDC_LocalCopy.SourcePath);
										}

										if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.DestinationPath))
										{
														SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.destComboBx, keyButtonPropertiesGeneralTabPage.folderPathTxtBx, KeyButtonCDC_LocalCopy.DestinationPath);
										}
									break;

									case KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE:
													if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.SourcePath))
													{
																	SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.srcComboBx, keyButtonPropertiesGeneralTabPage.srcPathTxtBx, KeyButtonCDC_LocalCopy.SourcePath);
													}
                          // Restores the slave number for a serial interface, or the
                          // station-number or IP choice when InterfaceNo is 0x03; any other
                          // interface restores nothing here.
                          if(IsComPortSelected())
                          {
                              keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value = KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible;
                          }
                          else if(KeyButtonCDC_LocalCopy.InterfaceNo == 0x03)
                          {
                              if(true == KeyButtonCDC_LocalCopy.DestStationNoOrIPaddrChecked)
                              {
                                  keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Checked = true;
                                  // The handler is called directly after checking the radio, so
                                  // the enabled state of the IP, port and device-ID controls
                                  // follows the restored choice.
                                  DestSpecifyStationNoRBtn_Click(new object(), new EventArgs());
                                  // The device ID is set after the handler has run, so the
                                  // handler's enabling cannot disturb the restored value.
                                  keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Value = KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible;
                              }
                              else
                              {
                                  keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.Checked = true;
                                  DestSpecifyIpAddressRBtn_Click(new object(), new EventArgs());
                                  keyButtonPropertiesGeneralTabPage.destIPAddressBox.Text = KeyButtonCDC_LocalCopy.DestIPAddress;
                                  keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Value = KeyButtonCDC_LocalCopy.DestPortNo;
                              }
                          }
									break;

									case KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE:
													if (!string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.DestinationPath))
													{
																	SetComboBoxIndexAndTextValues(keyButtonPropertiesGeneralTabPage.destComboBx, keyButtonPropertiesGeneralTabPage.folderPathTxtBx, KeyButtonCDC_LocalCopy.DestinationPath);
													}
                          if(IsComPortSelected())
                          {
                                keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value = KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible;
                          }
                          else if(KeyButtonCDC_LocalCopy.InterfaceNo == 0x03)
                          {
                              // Source-side counterpart of the destination restore above, used by
                              // the PLC upload key.
                              if(true == KeyButtonCDC_LocalCopy.SrcStationNoOrIPaddrChecked)
                              {
                                  keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Checked = true;
                                  SpecifyStnNoRBtn_Click(new object(), new EventArgs());
                                  keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Value = KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible;
                              }
                              else
                              {
                                  keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.Checked = true;
                                  SrcIpAddressRBtn_Click(new object(), new EventArgs());
                                  keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Text = KeyButtonCDC_LocalCopy.SrcIPAddress;
                                  keyButtonPropertiesGeneralTabPage.srcPortIntInput.Value = KeyButtonCDC_LocalCopy.SrcPortNo;
                              }
                          }
									break;

									default:
									SetCurrentModeOnUI();										
									break;
						}
		    }
		
				/// <summary>
				/// Splits a stored path into drive and relative text: "A:\" selects the first drive
				/// and "B:\" the second, or the first when the combo holds only one item. For
				/// example "B:\proj\x.ZNV" in a one-item combo gives index 0 and the text
				/// proj\x.ZNV. Paths with any other start change neither control.
				/// </summary>
				private void SetComboBoxIndexAndTextValues(ComboBoxEx srcComboBx, TextBoxX srcPathTxtBx, string filePath)
		    {		
					if (filePath.StartsWith(@"A:\"))
						{
										srcComboBx.SelectedIndex = 0;
										srcPathTxtBx.Text = filePath.Remove(0, @"A:\".Length);
						}
						else if (filePath.StartsWith(@"B:\"))
						{
										srcComboBx.SelectedIndex = (srcComboBx.Items.Count > 1) ? 1 : 0;
										srcPathTxtBx.Text = filePath.Remove(0, @"B:\".Length);
						}
		    }
		
		
		    /// <summary>
		    /// Channel keys restore the channel radios when the target has dual channels; otherwise
		    /// the stored video setting chooses video-with-audio or video-only.
		    /// </summary>
		    private void LoadRecordingTargetControls()
		    {
			      if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH1 || KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH2)
			      {
			          if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
				        {
					          keyButtonPropertiesGeneralTabPage.channel1RBtn.Checked = KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH1;
					          keyButtonPropertiesGeneralTabPage.channel2RBtn.Checked = KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH2;
				        }
				        else
				        {
					          keyButtonPropertiesGeneralTabPage.videoAudioRBtn.Checked = KeyButtonCDC_LocalCopy.IsMovieAndVideoSettings;
					          keyButtonPropertiesGeneralTabPage.videoOnlyRBtn.Checked = !KeyButtonCDC_LocalCopy.IsMovieAndVideoSettings;
				        }
			      }
		    }
		    
		    /// <summary>
		    /// Restores the stored scroll size only in advanced mode and only for the keys that
		    /// SetScrollSizeGroup shows the input for.
		    /// </summary>
		    private void LoadScrollSizeGroup()
		    {
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			      {
				        if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SCROLL_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.ANALOG_CURSOR_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTALARM_SCROLL_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTDATALOGDISPLAY_SCROLL_SIZE ||
				            //Manage -Collect Data
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPDATE_MANAGE_COLLECT_DATA ||
				            //Technology - Collect Data
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPDATE_TECHNOLOGY_COLLECT_DATA)
				        {
					          keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Value =
					              KeyButtonCDC_LocalCopy.ScrollSizeNo;
				        }
			      }
		    }
		
		    /// <summary>
		    /// The value is assigned first and the baseline afterwards, so the ValueChanged run
		    /// caused by the assignment compares against the previous baseline and the stored
		    /// number becomes the new one.
		    /// </summary>
		    private void LoadPopupScreenControls()
		    {
			      if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.POPUP)
			      {
				        keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = KeyButtonCDC_LocalCopy.PopupScreenNo;
				        oldValueOfPopupscreenNo = KeyButtonCDC_LocalCopy.PopupScreenNo;
			      }
		    }
				
		    /// <summary>
		    /// Acts only in advanced mode; in basic mode the scroll controls are hidden by
		    /// SetCurrentModeOnUI instead.
		    /// </summary>
		    private void SetScrollSizeGroup()
		    {
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			      {
				        if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SCROLL_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.ANALOG_CURSOR_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTALARM_SCROLL_SIZE ||
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SELECTDATALOGDISPLAY_SCROLL_SIZE ||
				            //Manage -Collect Data
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPDATE_MANAGE_COLLECT_DATA ||
				            //Technology - Collect Data
				            KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPDATE_TECHNOLOGY_COLLECT_DATA)
				        {
					          keyButtonPropertiesGeneralTabPage.scrollSizeLbl.Visible = true;
					          keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Visible = true;

					          // The same upper limit is used for every key that has a scroll size.
					          keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.MaxValue = KeyButtonConstants.WNV_MAX_SCROLLVALUE1023;
				        }
				        else
				        {
					          keyButtonPropertiesGeneralTabPage.scrollSizeLbl.Visible = false;
					          keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Visible = false;
				        }
			      }
		    }

		    /// <summary>
		    /// Shows the popup number only for the POPUP key; its upper limit depends on whether
		    /// the customized password input screen is in use.
		    /// </summary>
		    private void SetPopupScreenControls()
		    {
			      if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.POPUP)
			      {
				        keyButtonPropertiesGeneralTabPage.popupScrnNoLbl.Visible = true;
				        if (Helper.IsUseCustomizePasswordInputScreen())
				        {
				            keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.MaxValue = RegisterConstants.VirtualScreenRange.WNV_MAX_USE_CUSTOMIZE_PASSWORD_INPUT_SCREEN;
				        }
				        else
				        {
					          // Without the customized screen, the limit is the configured number
					          // of popup screens.
					          keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.MaxValue = ConfigurationDataBase.Default.GetMaxPopupScreens();
				        }
				        keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Visible = true;
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.popupScrnNoLbl.Visible = false;
				        keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Visible = false;
			      }
		    }
		    /// <summary>
		    /// Hides every transfer, popup and scroll control and unchecks the transfer options, so
		    /// switching keys leaves no ticked option behind; the labels and interface controls it
		    /// does not touch stay as the previous layout left them.
		    /// </summary>
		    private void HideAllTransferSettingsControls()
		    {
			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = false;
			      keyButtonPropertiesGeneralTabPage.lblSourceOIType.Visible = false;
			      keyButtonPropertiesGeneralTabPage.srcPanelInSource.Visible = false;
			      keyButtonPropertiesGeneralTabPage.destPanelInSource.Visible = false;


			      keyButtonPropertiesGeneralTabPage.lblDestOIType.Visible = false;
			      keyButtonPropertiesGeneralTabPage.cbClearKeepRegister.Visible = false;
			      keyButtonPropertiesGeneralTabPage.cbClearKeepRegister.Checked = false;
			      keyButtonPropertiesGeneralTabPage.cbClearAlarmLogData.Visible = false;
			      keyButtonPropertiesGeneralTabPage.cbClearAlarmLogData.Checked = false;
			      keyButtonPropertiesGeneralTabPage.cbClearDataLogData.Visible = false;
			      keyButtonPropertiesGeneralTabPage.cbClearDataLogData.Checked = false;
			      keyButtonPropertiesGeneralTabPage.cbClearOperationLogData.Visible = false;
			      keyButtonPropertiesGeneralTabPage.cbClearOperationLogData.Checked = false;

			      keyButtonPropertiesGeneralTabPage.chkWithoutDisplayingTheResultWindow.Visible = false;
			      keyButtonPropertiesGeneralTabPage.chkWithoutDisplayingTheResultWindow.Checked = false;

			      keyButtonPropertiesGeneralTabPage.srcPanelInDestination.Visible = false;
			      keyButtonPropertiesGeneralTabPage.destPanelInDestination.Visible = false;
			
			      keyButtonPropertiesGeneralTabPage.popupScrnNoLbl.Visible = false;
			      keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Visible = false;
			      
			      keyButtonPropertiesGeneralTabPage.scrollSizeLbl.Visible = false;
			      keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Visible = false;
			      
			      keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Visible = false;
			      
			     // The source path box and its label go back to their default position as part of
			     // every reset.
			     SetDefaultPositionForZNVSourcePath();
			        }

		    private void SetDefaultPositionForZNVSourcePath()
		    {
			      keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Location = new Point(142, 34);
			      keyButtonPropertiesGeneralTabPage.Pathlabel.Location = new Point(13, 35);
		    }

		    private void HideAllRecodringTargetControls()
		    {
			      keyButtonPropertiesGeneralTabPage.recordingTrgtPanel.Visible = false;
			      keyButtonPropertiesGeneralTabPage.recordingChannelPanel.Visible = false;
		    }


		    /// <summary>
		    /// Layout for the project download key: source drive and path, the destination type
		    /// label, and the clear and result-window options, with auto-run PLC offered on
		    /// Linux-series targets that have the control function.
		    /// </summary>
		    private void SetDownloadNV3ProjectContols()
		    {
			      HideAllTransferSettingsControls();

			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = true;

			      keyButtonPropertiesGeneralTabPage.SourceLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInSource.Visible = true;

            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Visible = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
            }
			
			      keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;
			      // Auto-run starts unchecked and enabled whenever the target has the control
			      // function.
			      SetAutoPLCCheckBox();

			      // Targets without the SD card or USB1 choice offer only the USB flash drive.
			      if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
			      {
				        keyButtonPropertiesGeneralTabPage.srcComboBx.Text = strngUSBFrashDrive;
				        PopulateSourcecomboBoxForFT1A();
			      }
			      else
			      {
				        PopulateSourcecomboBox();
			      }

            keyButtonPropertiesGeneralTabPage.destLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.lblDestOIType.Visible = true;
			      
			      
			      keyButtonPropertiesGeneralTabPage.cbClearKeepRegister.Visible = true;
			      keyButtonPropertiesGeneralTabPage.cbClearAlarmLogData.Visible = true;
			      keyButtonPropertiesGeneralTabPage.cbClearDataLogData.Visible = true;
			      keyButtonPropertiesGeneralTabPage.cbClearOperationLogData.Visible = true;
			      keyButtonPropertiesGeneralTabPage.chkWithoutDisplayingTheResultWindow.Visible = true;
		    }
		    
		    private void SetAutoPLCCheckBox()
		    {
			      if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
			      {
				        keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Checked = false;
				        keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Enabled = true;
			      }
		    }
		
		
		    /// <summary>
		    /// Layout for the project upload key: the folder path and destination drive on the
		    /// destination side, with the source given only by labels.
		    /// </summary>
		    private void SetUploadNV3ProjectControls()
		    {
			      HideAllTransferSettingsControls();

			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = true;

			      keyButtonPropertiesGeneralTabPage.SourceLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.lblSourceOIType.Visible = true;

			      keyButtonPropertiesGeneralTabPage.destLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInDestination.Visible = true;
				  
				  keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;
			
			      
			     if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
			      {
				        keyButtonPropertiesGeneralTabPage.destComboBx.Text = strngUSBFrashDrive;
				        PopulateDestcomboBoxForFT1A();
			      }
			      else
			      {
				        PopulateDestcomboBox();
			      }
		    }

		    /// <summary>
		    /// Layout for the copy key: a source and a destination drive with their paths; targets
		    /// without file-copy support get one USB flash drive item in each combo.
		    /// </summary>
		    private void SetCopyDataControls()
		    {
			      HideAllTransferSettingsControls();

			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = true;

			      keyButtonPropertiesGeneralTabPage.SourceLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInSource.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;

			      ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

			      if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCopyFilesEnable())
			      {
				        keyButtonPropertiesGeneralTabPage.srcComboBx.Text = strngUSBFrashDrive;
				        keyButtonPropertiesGeneralTabPage.destComboBx.Text = strngUSBFrashDrive;
				        PopulateDestcomboBoxForFT1A();
				        PopulateSourcecomboBoxForFT1A();
			      }
			      else
			      {
				        PopulateSourcecomboBox();
				        PopulateDestcomboBox();
			      }

			      keyButtonPropertiesGeneralTabPage.destLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInDestination.Visible = true;
			      keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;
		    }
		
		    /// <summary>
		    /// Layout for the PLC download key: the source drive and path, plus a destination
		    /// interface combo with the device name fields.
		    /// </summary>
		    private void SetDownloadPLCProgramControls()
		    {
			      HideAllTransferSettingsControls();

			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = true;

			      keyButtonPropertiesGeneralTabPage.SourceLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInSource.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text = string.Empty;
			
		    if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
			      {
				        PopulateSourcecomboBoxForFT1A();
			      }
			      else
			      {
				        PopulateSourcecomboBox();
			      }
			      keyButtonPropertiesGeneralTabPage.destLbl.Visible = true;

			      ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(WNVManager.Default.projectSettingCDC.Protocol);
			      ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(WNVManager.Default.projectSettingCDC.Protocol);

			      keyButtonPropertiesGeneralTabPage.lbInterface2.Visible = true;
			      keyButtonPropertiesGeneralTabPage.cmbBxInterface2.Visible = true;

			      PopulateInterFaceCmbBx(keyButtonPropertiesGeneralTabPage.cmbBxInterface2);
			      // Selecting the stored interface can run CmbBxInterface2_SelectedIndexChanged,
			      // which resets the device fields to defaults and shows the matching panel;
			      // LoadTransferSettingsControls later puts the stored values back.
			      GetInterfaceNumber(ref keyButtonPropertiesGeneralTabPage.cmbBxInterface2, KeyButtonCDC_LocalCopy.InterfaceNo);

			      // The download key stores its device values on the destination side, so the
			      // source-side values are cleared in the copy.
			      KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
			      KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte)eExternalDeviceCommunication.DISABLED;

			      //device name
			      keyButtonPropertiesGeneralTabPage.lblExtDevName2.Visible = true;
			      keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Visible = true;
		    }
		
		    /// <summary>
		    /// ShowDevice of Destination
		    /// </summary>
		    private void ShowDeviceNoDest()
		    {
			      // Shows the destination device panel; when InterfaceNo is 0x03 it also shows the
			      // device ID, the station/IP radios, the IP box and the port, and otherwise it
			      // hides them.
			      keyButtonPropertiesGeneralTabPage.destPanelInDestination.Visible = true;
			      if (KeyButtonCDC_LocalCopy.InterfaceNo == 0x03)
			      {
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Visible = true;
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Visible = true;
				        keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.Visible = true;
				        keyButtonPropertiesGeneralTabPage.destIPAddressBox.Visible = true;
				        keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Visible = true;
				        keyButtonPropertiesGeneralTabPage.destPortLbl.Visible = true;
				        //device name
				        keyButtonPropertiesGeneralTabPage.lblExtDevName2.Enabled = true;
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Visible = false;
				        keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Visible = false;
				        keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.Visible = false;
				        keyButtonPropertiesGeneralTabPage.destIPAddressBox.Visible = false;
				        keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Visible = false;
				        keyButtonPropertiesGeneralTabPage.destPortLbl.Visible = false;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName2.Enabled = true;
			      }
		    }
		
		    /// <summary>
		    /// ShowDevice of Source
		    /// </summary>
		    private void ShowDeviceNoSrc()
		    {
			      // Source-side counterpart of ShowDeviceNoDest, driven by the same InterfaceNo
			      // test.
			      keyButtonPropertiesGeneralTabPage.destPanelInSource.Visible = true;
			      if (KeyButtonCDC_LocalCopy.InterfaceNo == 0x03)
			      {
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Visible = true;
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Visible = true;
				        keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.Visible = true;
				        keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Visible = true;
				        keyButtonPropertiesGeneralTabPage.srcPortIntInput.Visible = true;
				        keyButtonPropertiesGeneralTabPage.srcPortLbl.Visible = true;
				        //device name
				        keyButtonPropertiesGeneralTabPage.lblExtDevName1.Enabled = true;
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Visible = false;
				        keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Visible = false;
				        keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.Visible = false;
				        keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Visible = false;
				        keyButtonPropertiesGeneralTabPage.srcPortIntInput.Visible = false;
				        keyButtonPropertiesGeneralTabPage.srcPortLbl.Visible = false;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName1.Enabled = true;
			      }
		    }
		
		    /// <summary>
		    /// Show SlaveNo of Destination
		    /// </summary>
		    private void ShowSlaveNoDest()
		    {
			      // For a serial interface it shows the slave number, restores it from the copy
			      // and looks up the device name for it; otherwise it hides the slave controls.
			      keyButtonPropertiesGeneralTabPage.destPanelInDestination.Visible = true;
			      if (IsComPortSelected())
			      {
				        keyButtonPropertiesGeneralTabPage.lblSlaveNo2.Visible = true;
				        keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Visible = true;
                        keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value = KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible;
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value);
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.lblSlaveNo2.Visible = false;
				        keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Visible = false;
			      }
		    }
		
		    /// <summary>
		    /// Show SlaveNo of Source
		    /// </summary>
		    private void ShowSlaveNoSrc()
		    {
			      // Source-side counterpart of ShowSlaveNoDest.
			      keyButtonPropertiesGeneralTabPage.destPanelInSource.Visible = true;
			      if (IsComPortSelected())
			      {
				        keyButtonPropertiesGeneralTabPage.lblSlaveNo1.Visible = true;
				        keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Visible = true;
				        keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value = KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible;
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value);
			      }
			      else
			      {
				        keyButtonPropertiesGeneralTabPage.lblSlaveNo1.Visible = false;
				        keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Visible = false;
			      }
		    }
		
		    /// <summary>
		    /// Layout for the PLC upload key: the destination drive and folder, plus a source
		    /// interface combo with the device name fields; the destination-side device values are
		    /// cleared because this key stores its device on the source side.
		    /// </summary>
		    private void SetUploadPLCProgramControls()
		    {
			      HideAllTransferSettingsControls();

			      keyButtonPropertiesGeneralTabPage.transferSettingGrpBx.Visible = true;

			      keyButtonPropertiesGeneralTabPage.SourceLbl.Visible = true;

			      keyButtonPropertiesGeneralTabPage.destLbl.Visible = true;
			      keyButtonPropertiesGeneralTabPage.srcPanelInDestination.Visible = true;

			      if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
			      {
				        PopulateDestcomboBoxForFT1A();
			      }
			      else
			      {
				        PopulateDestcomboBox();
			      }
			      keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text = string.Empty;

			      keyButtonPropertiesGeneralTabPage.lbInterface1.Visible = true;
			      keyButtonPropertiesGeneralTabPage.cmbBxInterface1.Visible = true;
			
			      PopulateInterFaceCmbBx(keyButtonPropertiesGeneralTabPage.cmbBxInterface1);

			      // Selecting the stored interface can run CmbBxInterface1_SelectedIndexChanged,
			      // which resets the source device fields and shows the matching panel.
			      GetInterfaceNumber(ref keyButtonPropertiesGeneralTabPage.cmbBxInterface1, KeyButtonCDC_LocalCopy.InterfaceNo);

			      KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
			      KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte)eExternalDeviceCommunication.DISABLED;

			      //device name
			      keyButtonPropertiesGeneralTabPage.lblExtDevName1.Visible = true;
			      keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Visible = true;
		    }
		    private void SrcIpAddressRBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // Each radio of the source pair sets the other to its opposite; both
				        // handlers are attached to CheckedChanged, so changing one radio also runs
				        // the other's handler.
				        keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Checked = !keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.Checked;
				        keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.srcPortLbl.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.srcPortIntInput.Enabled = true;
				        // Choosing an IP address leaves the device ID and device name label
				        // disabled.
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName1.Enabled = false;
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    private void SpecifyStnNoRBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // Choosing a station number enables the device ID and disables the IP
				        // address and port.
				        keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.Checked = !keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Checked;
				        keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.srcPortLbl.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.srcPortIntInput.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName1.Enabled = true;
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    private void DestSpecifyStationNoRBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // Destination-side pair; same opposite-setting rule as the source radios.
				        keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.Checked = !keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Checked;
				        keyButtonPropertiesGeneralTabPage.destIPAddressBox.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.destPortLbl.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName2.Enabled = true;
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    private void DestSpecifyIpAddressRBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // Destination IP choice enables the IP box and port and disables the
				        // device ID.
				        keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Checked = !keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.Checked;
				        keyButtonPropertiesGeneralTabPage.destIPAddressBox.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.destPortLbl.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Enabled = true;
				        keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.lblExtDevName2.Enabled = false;
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

        /// <summary>
        /// Set view of dual recording target controls 
        /// </summary>
		    private void SetRecordingTargetControls()
		    {
            // Channel keys hide the transfer controls and show either the channel panel (dual
            // channel targets, channel 1 checked) or the video target panel (video with audio
            // checked); LoadRecordingTargetControls then restores the stored choice.
            if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH1 || KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.SVDATALOGFILE_CH2)
			      {
				        HideAllTransferSettingsControls();
				        if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
				        {
					          keyButtonPropertiesGeneralTabPage.recordingTrgtPanel.Visible = false;
					          keyButtonPropertiesGeneralTabPage.recordingChannelPanel.Visible = true;
					          keyButtonPropertiesGeneralTabPage.channel1RBtn.Checked = true;
				        }
				        else
				        {
					          keyButtonPropertiesGeneralTabPage.recordingTrgtPanel.Visible = true;
					          keyButtonPropertiesGeneralTabPage.recordingChannelPanel.Visible = false;
					          keyButtonPropertiesGeneralTabPage.videoAudioRBtn.Checked = true;
				        }
			      }
			      else
			      {
				        //hide recording target controls
				        keyButtonPropertiesGeneralTabPage.recordingTrgtPanel.Visible = false;

				        keyButtonPropertiesGeneralTabPage.recordingChannelPanel.Visible = false;
			      }
		    }

		      
		    private void PopulateLanguagesCmbBx()
		    {
			      // Items are appended without clearing, so this must run only once per dialog, as
			      // it does from SetDialogInfo.
			      keyButtonPropertiesGeneralTabPage.languageCmbBx.Items.Add(languageEuropean);
			      keyButtonPropertiesGeneralTabPage.languageCmbBx.Items.Add(languageJapanese);
            keyButtonPropertiesGeneralTabPage.languageCmbBx.Items.Add(languageCentral_European);
            keyButtonPropertiesGeneralTabPage.languageCmbBx.Items.Add(languageBaltic);
            keyButtonPropertiesGeneralTabPage.languageCmbBx.Items.Add(languageCyrillic);
		    }
		
		    /// <summary>
		    /// PopulateSourcecomboBox
		    /// </summary>
		    private void PopulateSourcecomboBox()
		    {
			      // Rebuilds the source drive list from the target's two drive names and selects
			      // the first.
			      keyButtonPropertiesGeneralTabPage.srcComboBx.Items.Clear();
			      keyButtonPropertiesGeneralTabPage.srcComboBx.Items.Add(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName());

				  keyButtonPropertiesGeneralTabPage.srcComboBx.Items.Add(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName());

			      keyButtonPropertiesGeneralTabPage.srcComboBx.SelectedIndex = 0;
		    }
		    /// <summary>
		    /// PopulateDestcomboBox
		    /// </summary>
		    private void PopulateDestcomboBox()
		    {
			      keyButtonPropertiesGeneralTabPage.destComboBx.Items.Clear();
			      keyButtonPropertiesGeneralTabPage.destComboBx.Items.Add(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName());
					
            keyButtonPropertiesGeneralTabPage.destComboBx.Items.Add(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName());

			      keyButtonPropertiesGeneralTabPage.destComboBx.SelectedIndex = 0;
		    }
		    /// <summary>
		    /// Single-drive lists holding only the USB flash drive text.
		    /// </summary>
		    private void PopulateDestcomboBoxForFT1A()
		    {
			      keyButtonPropertiesGeneralTabPage.destComboBx.Items.Clear();
			      keyButtonPropertiesGeneralTabPage.destComboBx.Items.Add(strngUSBFrashDrive);
			      keyButtonPropertiesGeneralTabPage.destComboBx.SelectedIndex = 0;
		    }
		    private void PopulateSourcecomboBoxForFT1A()
		    {
			      keyButtonPropertiesGeneralTabPage.srcComboBx.Items.Clear();
			      keyButtonPropertiesGeneralTabPage.srcComboBx.Items.Add(strngUSBFrashDrive);
			      keyButtonPropertiesGeneralTabPage.srcComboBx.SelectedIndex = 0;
		    }
		    #region Multi Language
		    protected void SetSelectedLanguageOnUI()
		    {
			      // Any unknown language type shows as Japanese.
			      switch (KeyButtonCDC_LocalCopy.KeyButtonLanguageType)
			      {
				        case (byte)KeyButtonLanguageType.Japanese:
					          keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageJapanese;
					          break;
				        case (byte)KeyButtonLanguageType.European:
					          keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageEuropean;
					          break;
                case (byte)KeyButtonLanguageType.Centraleuropean:
                    keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageCentral_European;
                    break;
                case (byte)KeyButtonLanguageType.Baltic:
                    keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageBaltic;
                    break;
                case (byte)KeyButtonLanguageType.Cyrillic:
                    keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageCyrillic;
                    break;
				        default:
					          keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem = languageJapanese;
					          break;
			      }
		    }
		    protected void SetSelectedLanguageInCDC()
		    {
			      // Matches the selected text against the display strings; a text that matches
			      // none leaves the stored language unchanged.
			      string selectedLanguage = keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedItem.ToString();
			      if (selectedLanguage.Equals(languageJapanese))
				        KeyButtonCDC_LocalCopy.KeyButtonLanguageType = (byte)KeyButtonLanguageType.Japanese;
			      else if (selectedLanguage.Equals(languageEuropean))
				        KeyButtonCDC_LocalCopy.KeyButtonLanguageType = (byte)KeyButtonLanguageType.European;
            else if (selectedLanguage.Equals(languageCentral_European))
                KeyButtonCDC_LocalCopy.KeyButtonLanguageType = (byte)KeyButtonLanguageType.Centraleuropean;
            else if (selectedLanguage.Equals(languageBaltic))
                KeyButtonCDC_LocalCopy.KeyButtonLanguageType = (byte)KeyButtonLanguageType.Baltic;
            else if (selectedLanguage.Equals(languageCyrillic))
                KeyButtonCDC_LocalCopy.KeyButtonLanguageType = (byte)KeyButtonLanguageType.Cyrillic;
		    }
		    #endregion
		
		    private void PopulateInterFaceCmbBx(ComboBoxEx cmbBxInterface)
		    {
			      cmbBxInterface.Items.Clear();
			      // Items come from the current target type, so their count and order follow
			      // IsCOM3Enable as the index mappings below expect.
			      cmbBxInterface.Items.AddRange(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetInterfaceItems());
		    }
		
		    /// <summary>
		    /// Maps a combo index to an interface number. Without COM3: 0 INF1, 1 INF2, 2 NETWORK;
		    /// with COM3: 0 INF1, 1 INF2, 2 INF_CN5, 3 NETWORK. Any other index, including -1,
		    /// gives INF1.
		    /// </summary>
		    private void SetInterfaceNumber(ComboBoxEx cmbBxInterface, ref short interfaceNumber)
		    {
			      if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
			      {
				        switch (cmbBxInterface.SelectedIndex)
				        {
					          case 0:
						            interfaceNumber = (short)WNV_INF3.WNV_INF1;
						            break;
					          case 1:
						            interfaceNumber = (short)WNV_INF3.WNV_INF2;
						            break;
					          case 2:
						            interfaceNumber = (short)WNV_INF3.WNV_INF_NETWORK;
						            break;
					          default:
						            interfaceNumber = (short)WNV_INF3.WNV_INF1;
						            break;
				        }
			      }
			      else
			      {
				        switch (cmbBxInterface.SelectedIndex)
				        {
					          case 0:
						            interfaceNumber = (short)WNV_INF3.WNV_INF1;
						            break;
					
					          case 1:
						            interfaceNumber = (short)WNV_INF3.WNV_INF2;
						            break;
					
					          case 2:
						            interfaceNumber = (short)WNV_INF3.WNV_INF_CN5;
						            break;
					          case 3:
						            interfaceNumber = (short)WNV_INF3.WNV_INF_NETWORK;
						            break;
					          default:
						            interfaceNumber = (short)WNV_INF3.WNV_INF1;
						            break;
				        }
			      }
		    }
		
		    /// <summary>
		    /// Reverse of SetInterfaceNumber; an interface number not offered by the target selects
		    /// index 0. For example INF_CN5 selects index 2 with COM3 and index 0 without it.
		    /// </summary>
		    private void GetInterfaceNumber(ref ComboBoxEx cmbBxInterface, short interfaceNumber)
		    {
			      if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
			      {
				        switch (interfaceNumber)
				        {
					          case (short)WNV_INF3.WNV_INF1:
						            cmbBxInterface.SelectedIndex = 0;
						            break;
					          case (short)WNV_INF3.WNV_INF2:
						            cmbBxInterface.SelectedIndex = 1;
						            break;
					          case (short)WNV_INF3.WNV_INF_NETWORK:
						            cmbBxInterface.SelectedIndex = 2;
						            break;
					          default:
						            cmbBxInterface.SelectedIndex = 0;
						            break;
				        }
			      }
			      else
			      {
				        switch (interfaceNumber)
				        {
					          case (short)WNV_INF3.WNV_INF1:
						            cmbBxInterface.SelectedIndex = 0;
						            break;
					          case (short)WNV_INF3.WNV_INF2:
						            cmbBxInterface.SelectedIndex = 1;
						            break;
					          case (short)WNV_INF3.WNV_INF_CN5:
						            cmbBxInterface.SelectedIndex = 2;
						            break;
					          case (short)WNV_INF3.WNV_INF_NETWORK:
						            cmbBxInterface.SelectedIndex = 3;
						            break;
					          default:
						            cmbBxInterface.SelectedIndex = 0;
						            break;
				        }
			      }
		    }
		
		    /// <summary>
		    /// A new interface starts from default serial and Ethernet values, stores the interface
		    /// number in the copy and shows the matching slave or device panel.
		    /// </summary>
		    private void CmbBxInterface1_SelectedIndexChanged(object sender, EventArgs e)
		    {
			      try
			      {  
				        SetDefaultValueToSerial(ref keyButtonPropertiesGeneralTabPage.intInptSlaveNo1);
				        SetDefaultValueToEthernet(ref keyButtonPropertiesGeneralTabPage.intInptExtDevID1, ref keyButtonPropertiesGeneralTabPage.srcIPAddressBx, ref keyButtonPropertiesGeneralTabPage.srcPortIntInput);
				        // Starts from INF1 so that an index outside the mapping still yields a
				        // valid number.
				        short interfaceNumber = (short)WNV_INF3.WNV_INF1;
				        SetInterfaceNumber(keyButtonPropertiesGeneralTabPage.cmbBxInterface1, ref interfaceNumber);
				        KeyButtonCDC_LocalCopy.InterfaceNo = interfaceNumber;
				        ShowSlaveNoSrc();
				        ShowDeviceNoSrc();

                        // For interface 0x03 the station-number radio is chosen by default and the
                        // device name is looked up from the default device ID.
                        if (0x03 == KeyButtonCDC_LocalCopy.InterfaceNo)
                        {
							keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Checked = true;
                            SpecifyStnNoRBtn_Click(new object(), new EventArgs());
                            keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Text = FetchDeviceNameFromDeviceID(keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Value);
                        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void CmbBxInterface2_SelectedIndexChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        SetDefaultValueToSerial(ref keyButtonPropertiesGeneralTabPage.intInptSlaveNo2);
				        SetDefaultValueToEthernet(ref keyButtonPropertiesGeneralTabPage.intInptExtDevID2, ref keyButtonPropertiesGeneralTabPage.destIPAddressBox, ref keyButtonPropertiesGeneralTabPage.destPortIntergerInput);
				        short interfaceNumber = (short)WNV_INF3.WNV_INF1;
				        SetInterfaceNumber(keyButtonPropertiesGeneralTabPage.cmbBxInterface2, ref interfaceNumber);
				        KeyButtonCDC_LocalCopy.InterfaceNo = interfaceNumber;
				        ShowSlaveNoDest();
				        ShowDeviceNoDest();

				        if (0x03 == KeyButtonCDC_LocalCopy.InterfaceNo)
				        {
				            keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Checked = true;
				            DestSpecifyStationNoRBtn_Click(new object(), new EventArgs());
				            keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Text = FetchDeviceNameFromDeviceID(keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Value);
				        }              
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    /// <summary>
		    /// The device name box follows the slave number as it changes.
		    /// </summary>
		    private void IntInptSlaveNo1_ValueChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value);
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void IntInptSlaveNo2_ValueChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Text = FetchDeviceNameFromSlaveNo(keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value);
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void IntInptExtDevID1_ValueChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        // The device name box follows the device ID as it changes.
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName1.Text = FetchDeviceNameFromDeviceID(keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Value);
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void IntInptExtDevID2_ValueChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        keyButtonPropertiesGeneralTabPage.txtBxExtDevName2.Text = FetchDeviceNameFromDeviceID(keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Value);
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    /// <summary>
		    /// Finds the name of a serial device by slave number. The interface settings are taken
		    /// by InterfaceNo (INF1, INF2 or INF_CN5; otherwise an empty InterfaceBaseCDC). A
		    /// device matches when its communication slot n pairs with protocol COMn, the slot's
		    /// driver is serial, and the slave number is equal. The first match wins; none gives an
		    /// empty string.
		    /// </summary>
		    private String FetchDeviceNameFromSlaveNo(int slaveNo)
		    {
			      string deviceName = String.Empty;
			      InterfaceBaseCDC infBaseCDC = new InterfaceBaseCDC();

			      //fetch the protocol of the current interface
			      if (KeyButtonCDC_LocalCopy.InterfaceNo == (short)WNV_INF3.WNV_INF1)
			      {
				        infBaseCDC = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[(int)eInterfaceType.COMMUNICATION];
			      }
			      else if (KeyButtonCDC_LocalCopy.InterfaceNo == (short)WNV_INF3.WNV_INF2)
			      {
				        infBaseCDC = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[(int)eInterfaceType.TRANSPARENT];
			      }
			      else if (KeyButtonCDC_LocalCopy.InterfaceNo == (short)WNV_INF3.WNV_INF_CN5)
			      {
				        infBaseCDC = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[(int)eInterfaceType.USERPROGRAM];				
			      }

			      foreach (NetworkSettingForDeviceCDC networkSettingForDeviceCDC in WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList)
			      {
				        if (networkSettingForDeviceCDC.ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
				        {
					          if ((networkSettingForDeviceCDC.ExternalDeviceCommunication == eExternalDeviceCommunication.COMMUNICATION && infBaseCDC.SelectableProtocol == eSelectableProtocol.COM1) ||
					              (networkSettingForDeviceCDC.ExternalDeviceCommunication == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_2 && infBaseCDC.SelectableProtocol == eSelectableProtocol.COM2) ||
					              (networkSettingForDeviceCDC.ExternalDeviceCommunication == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_3 && infBaseCDC.SelectableProtocol == eSelectableProtocol.COM3) ||
					              (networkSettingForDeviceCDC.ExternalDeviceCommunication == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_4 && infBaseCDC.SelectableProtocol == eSelectableProtocol.COM4))
					          {
						            // The driver list is indexed by the slot's integer value minus
						            // one.
						            string driverName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[(int)networkSettingForDeviceCDC.ExternalDeviceCommunication - 1].Protocol;
						
						            if (ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(driverName) == (int)eCommunicationType.SERIAL
						                && networkSettingForDeviceCDC.SlaveNo == slaveNo)
						            {
							              deviceName = networkSettingForDeviceCDC.ExternalDeviceName;
							              break;
						            }
					          }
				        }
			      }
			      return deviceName;
		    }

		    /// <summary>
		    /// Searches enabled devices for the ID; the loop does not stop, so with duplicate IDs
		    /// the last match wins, and no match gives an empty string.
		    /// </summary>
		    private String FetchDeviceNameFromDeviceID(int deviceID)
		    {
			      string deviceName = String.Empty;

			      foreach (NetworkSettingForDeviceCDC networkSettingForDeviceCDC in WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList)
			      {
				        if (networkSettingForDeviceCDC.ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
				        {
					          if(networkSettingForDeviceCDC.ExternalDeviceID == deviceID)
					          {
                         deviceName = networkSettingForDeviceCDC.ExternalDeviceName;
					          }
				        }
			      }
			      return deviceName;
		    }
		
		    #region Events
		    private void SubscribeEvents()
		    {
			      // The page's handlers are attached once per dialog; the path boxes share one
			      // handler, and the station/IP radios use their _Click handlers on
			      // CheckedChanged.
			      partObjectPropertiesDialog.btnOk.Click += BtnOk_Click;
			      partObjectPropertiesDialog.btnCancel.Click += BtnCancel_Click;
			      partObjectPropertiesDialog.btnAdvancedBasic.Click += BtnAdvancedBasic_Click;
			      partObjectPropertiesDialog.tabControl1.SelectedTabChanged += TabControl1_SelectedTabChanged;

			      keyButtonPropertiesGeneralTabPage.partNameTxtBx.TextChanged += PartNameTxtBx_TextChanged;
			      keyButtonPropertiesGeneralTabPage.offTextBtn.Click += OffTextBtn_Click;
			      keyButtonPropertiesGeneralTabPage.onTextBtn.Click += OnTextBtn_Click;
			      keyButtonPropertiesGeneralTabPage.browseBtn.Click += BrowseBtn_Click;
			      keyButtonPropertiesGeneralTabPage.deviceBrowseBtn.Click += DeviceBtn_Click;

			      keyButtonPropertiesGeneralTabPage.viewSwitchingMethodeButtonRb.CheckedChanged += ViewSwitchingMethodRadioButton_CheckedChanged;
			      keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += ViewSwitchingMethodRadioButton_CheckedChanged;
			      keyButtonPropertiesGeneralTabPage.viewSwithchingMethodNoImageRb.CheckedChanged += ViewSwitchingMethodRadioButton_CheckedChanged;
	        
	          keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.CheckedChanged += DestSpecifyStationNoRBtn_Click;
	          keyButtonPropertiesGeneralTabPage.destSpecifyIpAddressRBtn.CheckedChanged += DestSpecifyIpAddressRBtn_Click;
	
	          keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.CheckedChanged += SpecifyStnNoRBtn_Click;
	          keyButtonPropertiesGeneralTabPage.srcIpAddressRBtn.CheckedChanged += SrcIpAddressRBtn_Click;

			      keyButtonPropertiesGeneralTabPage.cmbBxInterface1.SelectedIndexChanged += CmbBxInterface1_SelectedIndexChanged;
			      keyButtonPropertiesGeneralTabPage.cmbBxInterface2.SelectedIndexChanged += CmbBxInterface2_SelectedIndexChanged;

				  keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.ValueChanged += IntInptSlaveNo1_ValueChanged;
				  keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.ValueChanged += IntInptSlaveNo2_ValueChanged;
				  keyButtonPropertiesGeneralTabPage.intInptExtDevID1.ValueChanged += IntInptExtDevID1_ValueChanged;
				  keyButtonPropertiesGeneralTabPage.intInptExtDevID2.ValueChanged += IntInptExtDevID2_ValueChanged;

			      keyButtonPropertiesGeneralTabPage.languageCmbBx.SelectedIndexChanged += LanguageCmbBx_SelectedIndexChanged;
			      keyButtonPropertiesGeneralTabPage.srcPathTxtBx.TextChanged += SrcPathTxtBx_TextChanged;
			      keyButtonPropertiesGeneralTabPage.folderPathTxtBx.TextChanged += SrcPathTxtBx_TextChanged;

			      keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.ValueChanged += PopupScreenNoInput_ValueChanged;
		    }
			
			  /// <summary>
			  /// With the customized password input screen in use, numbers between the popup
			  /// maximum and CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO are skipped. If the maximum is 100:
			  /// from 100 to 101 jumps to 3026, from 3026 down to 3025 drops to 100, and from 50 a
			  /// typed 500 goes to 3026 while from 2000 a typed 500 goes to 100.
			  /// </summary>
			  private void PopupScreenNoInput_ValueChanged(object sender, EventArgs e)
			  {
			      try
			      {
			          if (Helper.IsUseCustomizePasswordInputScreen())
			          {
			              int passValue = ConfigurationDataBase.Default.GetMaxPopupScreens();
			              if (oldValueOfPopupscreenNo == passValue)
			              {
			                  if (keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value > oldValueOfPopupscreenNo && keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value < CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO)
			                  {
			                      // Assigning here runs this handler again; that run finds the
			                      // value outside the skipped range and changes nothing.
			                      keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO;
			                  }
			              }
			              else if (oldValueOfPopupscreenNo == CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO)
			              {
			                  if (keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value < oldValueOfPopupscreenNo && keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value > passValue)
			                  {
			                      keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = passValue;
			                  }
			              }
			              else
			              {
			                  if (keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value > passValue && keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value < CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO)
			                  {
			                      if (keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value > oldValueOfPopupscreenNo)
			                      {
			                          keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = CUSTOMIZE_PASSWORD_INPUT_SCREEN_NO;
			                      }
			                      else
			                      {
			                          keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value = passValue;
			                      }
			                  }
			              }
			          }
			          // The accepted value becomes the baseline for the next change, including
			          // after a jump.
			          oldValueOfPopupscreenNo = keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value;
			      }
			      catch (Exception expPopup)
			      {
			          ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(expPopup.Message, expPopup.StackTrace, ErrorType.Exception), null);
			      }
			  }
		
		    ///<summary>
		    /// This method gets executed when we type any thing in the source or folder path
		    ///</summary>
		    private void SrcPathTxtBx_TextChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        // The sender is one of the two path boxes; its handler is detached while
				        // the text is rewritten, so the rewrite does not run this method again,
				        // and it is attached again afterwards.
				        TextBox senderBx = (sender as TextBox);
				        senderBx.TextChanged -= SrcPathTxtBx_TextChanged;

				        if(WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
				        {
							string invalidChars = "[\"-$]|[&-*]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]";
							// On Linux-series targets the box text is reformatted by
							// Helper.FormatLinuxFileName with this character-class pattern.
							Helper.FormatLinuxFileName(senderBx, invalidChars);
				        }
				        else
				        {
					        StringBuilder sb = new StringBuilder();
					        for (int i = 0; i < senderBx.Text.Length; i++)
					        {
						        if (!WNVHelperFunction.IsInvalidCharacter(senderBx.Text[i], "[ -~]"))
						        {
							        sb.Append(senderBx.Text[i]);
						        }
					        }
					        string changedPath = sb.ToString();
				        }
				        senderBx.TextChanged += SrcPathTxtBx_TextChanged;
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

			  /// <summary>
			  /// True for INF1, INF2 and INF_CN5, the interfaces that use a slave number; any other
			  /// value, including 0x03, gives false.
			  /// </summary>
			  private bool IsComPortSelected()
			  {
				  	bool retVal = false;
				  	if( ((WNV_INF3) KeyButtonCDC_LocalCopy.InterfaceNo == WNV_INF3.WNV_INF1) ||
						((WNV_INF3) KeyButtonCDC_LocalCopy.InterfaceNo == WNV_INF3.WNV_INF2) ||
						((WNV_INF3) KeyButtonCDC_LocalCopy.InterfaceNo == WNV_INF3.WNV_INF_CN5) )
				  	{
				  			retVal = true;
				  	}
				return retVal;
			  }
		    private void LanguageCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        // Each change of language is written straight into the local copy.
				        SetSelectedLanguageInCDC();
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    /// <summary>
		    /// Validates the page, packs the transfer options, sets station values for the PLC
		    /// keys, and then either hands the copy to the caller's part (multi-function) or runs
		    /// the full save. A failed check or a No answer leaves the dialog open.
		    /// </summary>
		    private void BtnOk_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        byte reg = 0;
				        bool isDeviceNameToBeKeptEmpty = false;
				        // The device-name flag only passes through the general-page checks; the
				        // save below does not read it.
				        bool isValidEntry = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);

				        // Packs the transfer checkboxes into one byte, using the bit positions
				        // LoadTransferSettingsControls reads. reg starts at 0, so without the
				        // control function bit 2 stays clear; for example keep register and
				        // operation log checked give 0x21.
				        BitOperations.SetBitAtPosition(ref reg, 0, keyButtonPropertiesGeneralTabPage.cbClearKeepRegister.Checked);
				        BitOperations.SetBitAtPosition(ref reg, 1, keyButtonPropertiesGeneralTabPage.chkWithoutDisplayingTheResultWindow.Checked);
                if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    BitOperations.SetBitAtPosition(ref reg, 2, keyButtonPropertiesGeneralTabPage.chkAutoRunPLC.Checked);
                }
		            BitOperations.SetBitAtPosition(ref reg, 3, keyButtonPropertiesGeneralTabPage.cbClearAlarmLogData.Checked);
		            BitOperations.SetBitAtPosition(ref reg, 4, keyButtonPropertiesGeneralTabPage.cbClearDataLogData.Checked);
		            BitOperations.SetBitAtPosition(ref reg, 5, keyButtonPropertiesGeneralTabPage.cbClearOperationLogData.Checked);
            
		            KeyButtonCDC_LocalCopy.DownloadProjectParameter = reg;
		            
                // When InterfaceNo is 0x03 the slave numbers are cleared, and the device ID on the
                // side in use is kept only while the station-number choice is set.
                if (0x03 == KeyButtonCDC_LocalCopy.InterfaceNo)
                {
                    if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE)
                    {
                        KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        if (false == KeyButtonCDC_LocalCopy.DestStationNoOrIPaddrChecked)
                        {
                            KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte)eExternalDeviceCommunication.DISABLED;
                        }
                    }
                    else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE)
                    {
                        KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte)eExternalDeviceCommunication.DISABLED;
                        KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        if (false == KeyButtonCDC_LocalCopy.SrcStationNoOrIPaddrChecked)
                        {
                            KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte)eExternalDeviceCommunication.DISABLED;
                        }
                    }
                }
                else if (IsComPortSelected())
                {
                    if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE)
                    {
                        KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte) eExternalDeviceCommunicationSlaveNoIni.NONE;
                        KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte) eExternalDeviceCommunicationSlaveNoIni.NONE;
                        KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte) eExternalDeviceCommunication.DISABLED;
                    }
                    else if (KeyButtonCDC_LocalCopy.KeyCode == KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE)
                    {
                        KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte) eExternalDeviceCommunication.DISABLED;
                        KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte) eExternalDeviceCommunication.DISABLED;
                        KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte) eExternalDeviceCommunicationSlaveNoIni.NONE;
                    }
                }
		            // The view-switching device is stored in its CDC form from the text box.
		            KeyButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1);

				        // Multi-function keeps only the no-key check and then stores the copy on
				        // the part; the symbol table, image and layout steps of the full save are
				        // skipped.
				        if (isCalledFromMultiFunction)
				        {
				            if (isValidEntry)
				            {
				                ValidateForNoKeySelected();
				
				                if (m_ValidateChild)
				                {
				                    ((ShapeComponent)selectedComponent).partDataCDC = KeyButtonCDC_LocalCopy;
				                    partObjectPropertiesDialog.DialogResult = DialogResult.OK;
				                    ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
				                    partObjectPropertiesDialog.Close();
				                }
				                // Set back to true after every check, so a No answer to the no-key
				                // question only cancels this one click.
				                m_ValidateChild = true;
				            }
				        }
				        else
				        {
				          // Only a passing validation saves, even when the device name was allowed
				          // to stay empty.
				          if(isValidEntry)
				          {
					            // The base step runs the shared checks and can clear
					            // m_ValidateChild to stop the save.
					            base.OnBtnOkClick();
					            if (m_ValidateChild)
                      {
                          // Cancelling the line-chart warning stops the save.
                          m_ValidateChild = !ChangeGroupedLineChartToStandard();
                      }
					            if (m_ValidateChild)
					            {
						              ValidateForNoKeySelected();						
						              if (!m_ValidateChild)
						              {
							                m_ValidateChild = true;
							                // Answering No to the no-key question keeps the dialog
							                // open; the flag is set back first so the next OK
							                // starts clean.
							                return;
						              }
						              // Devices are registered before the copy is stored on the
						              // part.
						              AddDevicesToSymbolTable();

						              WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
						              WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
						              if (newPartLabelCDC.ImageType == eImageType.WNV_ONOFF)
						              {
							                // The part list is updated only for ON/OFF images.
							                UpdatePartList();
						              }
						              // Font modification flags are cleared so the saved copy does
						              // not carry them.
						              if (((PartDataCDC)newPartLabelCDC).WinFontOFFCDC.IsModified == true)
						              {
							                ((PartDataCDC)newPartLabelCDC).WinFontOFFCDC.IsModified = false;
						              }
						              if (((PartDataCDC)newPartLabelCDC).WinFontONCDC.IsModified == true)
						              {
							                ((PartDataCDC)newPartLabelCDC).WinFontONCDC.IsModified = false;
						              }
						              ((ShapeComponent)selectedComponent).partDataCDC = KeyButtonCDC_LocalCopy;
						              // The component's bounds are rebuilt from the copy, for
						              // example start (10,20) and end (110,60) give width 100 and
						              // height 40.
						              selectedComponent.StartPoint = new Point(KeyButtonCDC_LocalCopy.ptStart.X, KeyButtonCDC_LocalCopy.ptStart.Y);
						              selectedComponent.EndPoint = new Point(KeyButtonCDC_LocalCopy.ptEnd.X, KeyButtonCDC_LocalCopy.ptEnd.Y);
						              selectedComponent.Width = KeyButtonCDC_LocalCopy.ptEnd.X - KeyButtonCDC_LocalCopy.ptStart.X;
						              selectedComponent.Height = KeyButtonCDC_LocalCopy.ptEnd.Y - KeyButtonCDC_LocalCopy.ptStart.Y;
						              // The layer order captured by the constructor is restored on
						              // the part.
						              selectedComponent.LayerOrder = layerOrderFrontBack;
						
						              // The language is written once more from the combo before
						              // the copy is recorded.
						              SetSelectedLanguageInCDC();
						
						              WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
						              UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC,IsShowInputColumn);

                      ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
						              // Trigger conditions held while the dialog was open are
						              // applied through the screen entity manager.
						              WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
						              partObjectPropertiesDialog.Close();
					            }
				          }
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

        /// <summary>
        /// Change line chart group component type to standard one, if required.
        /// If any line chart in the group has no image type, prompt and get confirmation
        /// before resetting the line chart images.
        /// </summary>
        /// <returns>bool isCancelled</returns>
        private bool ChangeGroupedLineChartToStandard()
        {
            // True only when the user cancels the line-chart warning; the caller turns that into
            // m_ValidateChild false and stops the save.
            bool isCancelled = false;

            List<IDrawComponent> selectedDrawComponents = WNVManager.Default.ActiveScreen.SelectedComponents.List;

            // case 1: Default Line chart key In a group with line chart, prompt modification
            if (CDC.Helper.IsLineChartGroupKeyButton(KeyButtonCDC_LocalCopy.KeyCode))
            {
                // The group lookup runs only when something is selected on the active screen.
                if (selectedDrawComponents.Count > 0)
                {
                    DrawGroupComponent parentDrawGroup = WNVScreenEntityManager.Default.FindParentGroupByComponent(selectedDrawComponents, selectedComponent);

                    if (null != parentDrawGroup)
                    {
                        // get line chart sub components of parent group
                        List<IDrawComponent> lineChartDrawComponents = 
                            parentDrawGroup.DrawComponentList.Where(o => o.GetComponent() is PartObjectComponent &&
                            o.GetComponent().ComponentType == BuilderConstants.COMPONENT_LINECHART).ToList();


                        // if no of line charts in the parent group is 1, and all other child components are
                        // line chart or line chart default keys, change group's special component type
                        // to line chart.
                        if (lineChartDrawComponents.Count == 1)
                        {
                            // The group becomes a line-chart group only when everything in it
                            // other than this key is the one line chart or another line-chart
                            // group key; for example one chart, this key and a second chart key
                            // qualify, while an added text part does not.
                            bool shouldMakeComponentTypeLineChart = true;
                            foreach (IComponent item in (parentDrawGroup.GetComponent() as GroupComponent).ComponentList)
                            {
                                if (item != selectedComponent && item.ComponentType != BuilderConstants.COMPONENT_LINECHART)
                                {
                                    if (item.ComponentType == BuilderConstants.COMPONENT_KEYBUTTON && 
                                        CDC.Helper.IsLineChartGroupKeyButton((((ShapeComponent)(PartObjectComponent)item).partDataCDC as KeyButtonCDC).KeyCode))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        shouldMakeComponentTypeLineChart = false;
                                        break;
                                    }
                                }
                            }
                            if (shouldMakeComponentTypeLineChart)
                            {
                                ((GroupComponent)parentDrawGroup.GetComponent()).SpecialGroupComponentType =
                                    BuilderConstants.COMPONENT_LINECHART;
                            }
                        }

                        // Any line chart in the group without an image triggers the warning;
                        // accepting it gives every such chart the ON/OFF chart image and a black
                        // plate.
                        if (lineChartDrawComponents.Any(comp => ((PartImageCDC)(((ShapeComponent)(PartObjectComponent)comp.GetComponent()).partDataCDC as LineChartCDC)).ImageType == eImageType.E_NO_IMAGE))
                        {
                            isCancelled = WNVScreenEntityManager.Default.ShowLineChartGroupWarningMessage();

                            // user allows us to replace the lines
                            if (!isCancelled)
                            {
                                foreach (IDrawComponent comp in lineChartDrawComponents)
                                {
                                    LineChartCDC lineChartCDC = ((ShapeComponent)(PartObjectComponent)comp.GetComponent()).partDataCDC as LineChartCDC;

                                    if (((PartImageCDC)lineChartCDC).ImageType == eImageType.E_NO_IMAGE)
                                    {
                                        // modify line chart images
                                        ((PartImageCDC)lineChartCDC).ImageType = eImageType.WNV_ONOFF;
                                        ((PartImageCDC)lineChartCDC).OFFImageID = DrawConstants.WNV_LINECHART_START_IMAGE_ID;
                                        ((PartImageCDC)lineChartCDC).ONImageID = DrawConstants.WNV_LINECHART_START_IMAGE_ID;
                                        ((PartImageCDC)lineChartCDC).PlateColor = Color.Black;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //  case 2: Default Line chart key changed to a different key, demote newly
            //  created group to standard mode, remove special ComponentType
            else
            {
                if (selectedDrawComponents.Count > 0)
                {
                    // A key that is no longer a line-chart key removes the line-chart type from
                    // its group.
                    DrawGroupComponent parentDrawGroup = WNVScreenEntityManager.Default.FindParentGroupByComponent(selectedDrawComponents, selectedComponent);
                    if (null != parentDrawGroup)
                    {
                        if (((GroupComponent)parentDrawGroup.GetComponent()).SpecialGroupComponentType == 
                            BuilderConstants.COMPONENT_LINECHART)
                        {
                            ((GroupComponent)parentDrawGroup.GetComponent()).SpecialGroupComponentType = string.Empty;
                        }
                    }
                }
            }
            return isCancelled;
        }

		    /// <summary>
		    /// Runs only while validation is still passing and no key is chosen: it refreshes the
		    /// device text box from the copy and asks whether to save without a key; No clears
		    /// m_ValidateChild.
		    /// </summary>
		    private void ValidateForNoKeySelected()
		    {
			      if ((m_ValidateChild == true) && (KeyButtonCDC_LocalCopy.KeyCode == Constants.DEFAULT_KEY))
			      {
				        SetDeviceAddressValuesFromCDCToTextBox();
				
				        if (System.Windows.Forms.MessageBox.Show(ErrMsgNoKeySelected, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				        {
					          m_ValidateChild = true;
				        }
				        else
				        {
					          m_ValidateChild = false;
				        }
			      }
		    }

		    private void BtnCancel_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // Closes without writing anything, because all edits live in the local
				        // copy.
				        partObjectPropertiesDialog.Close();
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void BtnAdvancedBasic_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        // The single-function dialog uses the base toggle; the multi-function
				        // dialog uses this class's override, which does not involve the base
				        // dialog.
				        if (!isCalledFromMultiFunction)
				        {
					          base.BtnAdvancedBasic_Click();
				        }
				        else
				        {
					          BtnAdvancedBasic_Click();
				        }
				        // The page is refreshed for the new mode in both cases.
				        SetCurrentModeOnUI();
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    /// <summary>
		    /// Toggles between basic and advanced mode without the base dialog handling
		    /// </summary>
		    protected override void BtnAdvancedBasic_Click()
		    {
			      // Swaps basic and advanced mode on newPartLabelCDC; any other mode stays as it
			      // is. The copy is then given the same mode, although both names refer to the
			      // same object.
			      if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
			      {
				        newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
			      }
			      else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			      {
				        newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
			      }
				  KeyButtonCDC_LocalCopy.CurrentMode = newPartLabelCDC.CurrentMode;
		    }
		
		    /// <summary>
		    /// The view-switching device is always registered; the trigger-condition devices only
		    /// in advanced mode.
		    /// </summary>
		    private void AddDevicesToSymbolTable()
		    {
			      WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Text);

			      if (((PartDataCDC)KeyButtonCDC_LocalCopy).CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			      {
				        CheckAndAddTrigerConditionDevices();
				        CheckAndAddTrigerConditionDevicesForVisibleCondition();
			      }
		    }
		
		    /// <summary>
		    /// The mode check runs only when advanced settings were visited, and the general-page
		    /// checks only when the mode check passed.
		    /// </summary>
		    private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
		    {
			      bool result = true;

			      if (IsAdvancedPropVisited)
			      {
				        result = ValidationsForAdvancedAndBasicMode();
			      }
			
			      if (result)
			      {
				        result = IsDataValidForGeneralTabPage(ref isDeviceNameToBeKeptEmpty);
			      }
			      return result;
		    }
		
		    /// <summary>
		    /// Only basic mode is checked: OK resets every advanced setting (view mode button,
		    /// trigger device, scroll size 1, trigger and option settings) and clears the visited
		    /// flag, while Cancel fails the validation and keeps the dialog open.
		    /// </summary>
		    private bool ValidationsForAdvancedAndBasicMode()
		    {
			      bool result = true;
			
			      if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			      {
				        if (System.Windows.Forms.MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString
				                                                 , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
				        {
					          result = true;
					          KeyButtonCDC_LocalCopy.ViewMode = eViewMode.E_BUTTON;
					          keyButtonPropertiesGeneralTabPage.viewSwitchingMethodeButtonRb.Checked = true;
					          keyButtonPropertiesGeneralTabPage.groupBox2.Text = string.Empty;
						      KeyButtonCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
					          KeyButtonCDC_LocalCopy.ScrollSizeNo = 1;
					          ResetTriggerConditionSettings();
					          ResetVisibleTriggerConditionSettings();
					          ResetOptionTabSettings();

					          IsAdvancedPropVisited = false;
				        }
				        else
				        {
					          result = false;
				        }
			      }    
			      return result;
		    }
		
		    private void SetButtonState()
		    {
			      // Button view: the device text is cleared and the device input and browse button
			      // disabled.
			      KeyButtonCDC_LocalCopy.ViewMode = eViewMode.E_BUTTON;
						keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Text = string.Empty;
						keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled = false;
						keyButtonPropertiesGeneralTabPage.deviceBrowseBtn.Enabled = false;
		    }
		
		    private void SetNoImageState()
		    {
			      // No-image view: the device input is cleared and disabled as for the button
			      // view.
			      KeyButtonCDC_LocalCopy.ViewMode = eViewMode.E_NOIMAGE;
						keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Text = string.Empty;
						keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled = false;
						keyButtonPropertiesGeneralTabPage.deviceBrowseBtn.Enabled = false;
		    }
		
		    private void SetDeviceState()
		    {
			      // Device view enables the device input and browse button only if they are
			      // disabled, and keeps any text already typed.
			      KeyButtonCDC_LocalCopy.ViewMode = eViewMode.E_DEVICE;
						if (!keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled)
						{
										keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled = true;
										keyButtonPropertiesGeneralTabPage.deviceBrowseBtn.Enabled = true;
						}
		    }
		
		    /// <summary>
		    /// Validates the data of the general tab when the ok button is clicked
		    /// </summary>
		    private bool IsDataValidForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty)
		    {
			      // Checks the view-switching device and then the fields of the current key code;
			      // the path keys write their final prefixed path into the copy only when their
			      // checks pass, and the first failure stops the remaining checks of the same key.
			      bool result = true;
			      //Checking the view switching device
			      if (result && !string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Text) &&
			          keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled &&
			          !ValidateSelectedDeviceNameForInvalidCase(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1, "BIT_R_RW", null, null, false))
			      {
				        result = false;
			      }

			      if (result)
			      {
				        isDeviceNameToBeKeptEmpty = false;

				        // isDeviceNameToBeKeptEmpty was just set false, so the test reduces to:
				        // fail when the empty-name check returns true and leaves the flag false.
				        if (keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1.Enabled && !isDeviceNameToBeKeptEmpty)
				        {
                if ((ValidateOtherThanDestinationDeviceNameForEmpty(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1, ref isDeviceNameToBeKeptEmpty) ||
                    isDeviceNameToBeKeptEmpty) && !isDeviceNameToBeKeptEmpty) 
                {
					                result = false;
                }
				        }
			      }
			      if (result)
			      {
				        switch (KeyButtonCDC_LocalCopy.KeyCode)
				        {
								case KeyButtonConstants.SOURCEDATATRANSFER_DT:

												// Source project path: on non-Linux targets the edge
												// backslashes are trimmed, then it must not be
												// blank, must contain no invalid characters and must
												// end in the project extension before the drive
												// prefix is added.
												string path = keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text;

												if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
												{
													ValidateFilePath(ref path);
												}

												if (result)
												{
													result = CheckIfPathIsNotBlank(path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx);
												}

												if (result)
												{
													result = IsFilePathValid(path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx);
												}

												if (result)
												{
													result = CheckFilePathExtensionZNVZNX(path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx);
												}
                                    
												if (result)
												{
													path = SetFilePathForUSBOrSDCard(path, keyButtonPropertiesGeneralTabPage.srcComboBx);
												}
												
												if (result)
												{
													KeyButtonCDC_LocalCopy.SourcePath = path;
												}
									break;

								case KeyButtonConstants.DESTINATIONDATATRANSFER_DT:

												// No blank check for the destination folder, so an
												// empty folder is stored as the bare drive prefix,
												// such as "A:\".
												string dest_path = keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text;
                        
												if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
												{
													ValidateFilePath(ref dest_path);
												}

												if (result)
												{
													result = IsFilePathValid(dest_path, keyButtonPropertiesGeneralTabPage.folderPathTxtBx);
												}

												if (result)
												{
													dest_path = SetFilePathForUSBOrSDCard(dest_path, keyButtonPropertiesGeneralTabPage.destComboBx);
												}

												if (result)
												{
													KeyButtonCDC_LocalCopy.DestinationPath = dest_path;
												}
									break;

					case KeyButtonConstants.SOURCETODEST_COPY_DT:

									string src_path = keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text;
									string dst_path = keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text;

								if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
								{
									ValidateFilePath(ref src_path);
									ValidateFilePath(ref dst_path);
								}

								// Both paths must pass; a failure leaves both stored paths
								// unchanged.
								result = IsFilePathValid(src_path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx) && IsFilePathValid(dst_path, keyButtonPropertiesGeneralTabPage.folderPathTxtBx);

								if (!result)
									break;

								src_path = SetFilePathForUSBOrSDCard(src_path, keyButtonPropertiesGeneralTabPage.srcComboBx);
								dst_path = SetFilePathForUSBOrSDCard(dst_path, keyButtonPropertiesGeneralTabPage.destComboBx);

								KeyButtonCDC_LocalCopy.SourcePath = src_path;
								KeyButtonCDC_LocalCopy.DestinationPath = dst_path;
								break;

							case KeyButtonConstants.DOWNLOAD_PLCPROJECT_SOURCE:
									// PLC download path: the same sequence as the project source
									// path, but it must end in .ZLD; after that the destination
									// slave, station or IP values are stored.
									string download_path = keyButtonPropertiesGeneralTabPage.srcPathTxtBx.Text;

									if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
									{
										ValidateFilePath(ref download_path);
									}

									if (result)
									{
										result = CheckIfPathIsNotBlank(download_path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx);
									}

									if (result)
									{
										result = IsFilePathValid(download_path, keyButtonPropertiesGeneralTabPage.srcPathTxtBx);
									}

                  if (result)
									{
										result = CheckFilePathExtensionZLD(download_path);
									}

									if (result)
									{
										download_path = SetFilePathForUSBOrSDCard(download_path, keyButtonPropertiesGeneralTabPage.srcComboBx);
									}
                           
									if (result)
									{
										KeyButtonCDC_LocalCopy.SourcePath = download_path;
                    if(IsComPortSelected())
                    {
                        KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte)keyButtonPropertiesGeneralTabPage.intInptSlaveNo2.Value;
                    }
                    else if(0x03 == KeyButtonCDC_LocalCopy.InterfaceNo)
                    {
                        if(keyButtonPropertiesGeneralTabPage.destSpecifyStationNoRBtn.Checked == true)
                        {
                            KeyButtonCDC_LocalCopy.DestStationNoOrIPaddrChecked = true;
                            KeyButtonCDC_LocalCopy.destStationNoDeviceIDVisible = (byte)keyButtonPropertiesGeneralTabPage.intInptExtDevID2.Value;
                            // Choosing a station number stores the default IP instead of the box's
                            // text.
                            KeyButtonCDC_LocalCopy.DestIPAddress = DEFAULT_IP_STR;
                        }
                        else
                        {
                            KeyButtonCDC_LocalCopy.DestStationNoOrIPaddrChecked = false;
                            KeyButtonCDC_LocalCopy.DestIPAddress = keyButtonPropertiesGeneralTabPage.destIPAddressBox.Text;
                            KeyButtonCDC_LocalCopy.DestPortNo = (ushort)keyButtonPropertiesGeneralTabPage.destPortIntergerInput.Value;
                            KeyButtonCDC_LocalCopy.destStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                        }
                    }
									}
									break;

								case KeyButtonConstants.UPLOAD_PLCPROJECT_SOURCE:
										string upload_path = keyButtonPropertiesGeneralTabPage.folderPathTxtBx.Text;

										if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
										{
											ValidateFilePath(ref upload_path);
										}

										if (result)
										{
											result = IsFilePathValid(upload_path, keyButtonPropertiesGeneralTabPage.folderPathTxtBx);
										}

										if (result)
										{
											upload_path = SetFilePathForUSBOrSDCard(upload_path, keyButtonPropertiesGeneralTabPage.destComboBx);
										}

										if (result)
										{
											KeyButtonCDC_LocalCopy.DestinationPath = upload_path;
                      if(IsComPortSelected())
                      {
                         KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte)keyButtonPropertiesGeneralTabPage.intInptSlaveNo1.Value;
                      }
                      else if(0x03 == KeyButtonCDC_LocalCopy.InterfaceNo)
                      {
                          if(keyButtonPropertiesGeneralTabPage.specifyStnNoRBtn.Checked == true)
                          {
                              KeyButtonCDC_LocalCopy.SrcStationNoOrIPaddrChecked = true;
                              KeyButtonCDC_LocalCopy.srcStationNoDeviceIDVisible = (byte)keyButtonPropertiesGeneralTabPage.intInptExtDevID1.Value;
                              KeyButtonCDC_LocalCopy.SrcIPAddress = DEFAULT_IP_STR;
                          }
                          else
                          {
                              KeyButtonCDC_LocalCopy.SrcStationNoOrIPaddrChecked = false;
                              KeyButtonCDC_LocalCopy.SrcIPAddress = keyButtonPropertiesGeneralTabPage.srcIPAddressBx.Text;
                              KeyButtonCDC_LocalCopy.SrcPortNo = (ushort)keyButtonPropertiesGeneralTabPage.srcPortIntInput.Value;
                              KeyButtonCDC_LocalCopy.srcStationNoSlaveNoVisible = (byte)eExternalDeviceCommunicationSlaveNoIni.NONE;
                          }
                      }
										}
										break;

							  case KeyButtonConstants.SVDATALOGFILE_CH1:
							  case KeyButtonConstants.SVDATALOGFILE_CH2:
				           if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
				           {
						             // On dual-channel targets the channel radio chooses which of
						             // the two key codes is stored.
						             KeyButtonCDC_LocalCopy.KeyCode = keyButtonPropertiesGeneralTabPage.channel1RBtn.Checked ? KeyButtonConstants.SVDATALOGFILE_CH1 : KeyButtonConstants.SVDATALOGFILE_CH2;
				           }
				           else
				           {
							        KeyButtonCDC_LocalCopy.IsMovieAndVideoSettings = keyButtonPropertiesGeneralTabPage.videoAudioRBtn.Checked;
						    }
				            break;
							  case KeyButtonConstants.POPUP:
									// The popup number is stored as accepted by
									// PopupScreenNoInput_ValueChanged.
									KeyButtonCDC_LocalCopy.PopupScreenNo = keyButtonPropertiesGeneralTabPage.popupScrnNoIntInput.Value;
									break;
							  case KeyButtonConstants.SCROLL_SIZE:
							  case KeyButtonConstants.ANALOG_CURSOR_SIZE:
							  case KeyButtonConstants.SELECTALARM_SCROLL_SIZE:
							  case KeyButtonConstants.SELECTDATALOGDISPLAY_SCROLL_SIZE:
							  //Manage -Collect Data
							  case KeyButtonConstants.UPDATE_MANAGE_COLLECT_DATA:
							  //Technology - Collect Data
							  case KeyButtonConstants.UPDATE_TECHNOLOGY_COLLECT_DATA:
								// Basic mode always stores a scroll size of 1.
								if (KeyButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
								{
									KeyButtonCDC_LocalCopy.ScrollSizeNo = keyButtonPropertiesGeneralTabPage.scrollSizeIntegerInput.Value;
								}
								else
								{
									KeyButtonCDC_LocalCopy.ScrollSizeNo = 1;
								}
									break;
				        }
			      }

			      return result;
		    }
		
		    /// <summary>
		    /// Adds the drive prefix: "A:\" for the SD card or USB1 text, "B:\" for any other text.
		    /// For example "data\x.ZNV" with the USB flash drive text becomes "B:\data\x.ZNV".
		    /// </summary>
		    private string SetFilePathForUSBOrSDCard(string filePath, ComboBoxEx comboBox)
		    {
			      if (comboBox.Text == strngSDMemoryCard || comboBox.Text == strngUSB1)
			      {
            filePath = @"A:\" + filePath;
			      }
			      else
			      {
				          filePath = @"B:\" + filePath;
			      }
			      return filePath;
		    }
		
		    /// <summary>
		    /// Removes every leading and trailing backslash sign, for example "\\proj\a.ZNV\"
		    /// becomes "proj\a.ZNV".
		    /// </summary>
		    private void ValidateFilePath(ref string path)
		    {
			      while (path.StartsWith(DriversConstants.backSlashSign))
			      {
				        path = path.Remove(0, 1);
			      }

			      while (path.EndsWith(DriversConstants.backSlashSign))
			      {
				        path = path.Remove(path.Length - 1, 1);
			      }
		    }
		
		    /// <summary>
		    /// An empty path shows the general tab, focuses the box and reports the error.
		    /// </summary>
		    private bool CheckIfPathIsNotBlank(string path, TextBox txtBox)
		    {
			      if (string.IsNullOrEmpty(path))
			      {
				        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
				        txtBox.Focus();
				        MessageBox.Show(ErrMsgEmptyPath, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
				        return false;
			      }
			      return true;
		    }
		
		    /// <summary>
		    /// Case-insensitive extension check: Linux-series targets accept .ZNV or .ZNX, other
		    /// targets only .ZNV, so "proj.znx" passes on Linux and fails elsewhere.
		    /// </summary>
		    private bool CheckFilePathExtensionZNVZNX(string path, TextBox textBox)
		    {
			      bool result = false;
			if(MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
			{
				result = path.EndsWith(".ZNV", StringComparison.InvariantCultureIgnoreCase) || path.EndsWith(".ZNX", StringComparison.InvariantCultureIgnoreCase);
			}
			else
			{
				result = path.EndsWith(".ZNV", StringComparison.InvariantCultureIgnoreCase);
			}
			      if (!result)
			      {
				        textBox.Select();
				        textBox.Focus();
				        string message;
				        if(MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
								message = ErrMsgExtensionZNVZNX;
				        else
								message = ErrMsgExtensionZNV;
				        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
										MessageBox.Show(message, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
			      }
			      return result;
		    }

		    /// <summary>
		    /// Linux-series targets reject two periods in a row anywhere in the path, for example
		    /// "a..b"; other targets reject any of the characters / , * ; : " &lt; &gt; ? |, for
		    /// example "dir:x".
		    /// </summary>
		    private bool IsFilePathValid(string path, TextBox textBox)
		    {
				string invalidChars = string.Empty;
				string errorMsg = string.Empty;

                string conditionMessageCaption = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

				if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
				{
					invalidChars = "([.]){2}";
					errorMsg = XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
				}
				else
				{
					invalidChars = "[/,*;:\"<>?|]+";
					errorMsg = ErrMsgInvalidCharsInPath;
                }

                if (Regex.IsMatch(path, invalidChars))
                {
                    textBox.Select();
                    textBox.Focus();
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;

                    MessageBox.Show(errorMsg, conditionMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                return true;
		    }
		
		    private bool CheckFilePathExtensionZLD(string path)
		    {
			      // Case-insensitive, so "prog.zld" passes.
			      if (path.EndsWith(".ZLD", StringComparison.InvariantCultureIgnoreCase))
			      {
				        return true;
			      }
			      else
			      {
					  MessageBox.Show(ErrMsgExtensionZLD, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
				        return false;
			      }
		    }
		
		    /// <summary>
		    /// No image disables both OFF/ON text buttons, and so does an active text browser.
		    /// Otherwise OFF follows whether a part name exists, and ON is disabled unless
		    /// set-by-state is checked and a part name exists.
		    /// </summary>
		    private void EnabledDisableOnOffTextBtn()
		    {
			      if (eImageType.E_NO_IMAGE == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType)
			      {
				        keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
			      }
			      else
			      {
				        switch (((PartDataCDC)KeyButtonCDC_LocalCopy).UseTextBrowser)
				        {
					          case eCheckState.E_UNCHECKED:
						            switch (((PartLabelCDC)KeyButtonCDC_LocalCopy).SetByState)
						            {
							              case eCheckState.E_UNCHECKED:
								                keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
								                break;
							
							              case eCheckState.E_CHECKED:
							                  if (string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
							                  {
							                      keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
							                  }
							                  else
							                  {
							                      keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
							                  }
								                break;
						            }
						            if (string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
						            {
						                keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
						            }
						            else
						            {
						                keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;
						            }
						            break;
					
					          case eCheckState.E_CHECKED:
						            keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
						            keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
						            break;
				        }
			      }
		    }
		
		    private void PartNameTxtBx_TextChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        // The part name is stored first; the buttons then require an image and a
				        // non-empty name before the detailed rules are applied.
				        SavePartName(keyButtonPropertiesGeneralTabPage.partNameTxtBx);
				        if (((PartImageCDC) KeyButtonCDC_LocalCopy).ImageType == eImageType.E_NO_IMAGE)
				        {
					          keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
					          keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
				        }
				        else if (string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
				        {
					          keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
					          keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
				        }
				        else
				        {
					          EnabledDisableOnOffTextBtn();
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    /// <summary>
		    /// Copies the part name into an empty OFF text at once; an existing OFF text is
		    /// replaced only after the user confirms.
		    /// </summary>
		    private void OffTextBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        if (string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.OFFLabel))
				        {
					          KeyButtonCDC_LocalCopy.OFFLabel = KeyButtonCDC_LocalCopy.PartName;
				        }
				        else
				        {
					          if (System.Windows.Forms.MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
					          {
						            KeyButtonCDC_LocalCopy.OFFLabel = KeyButtonCDC_LocalCopy.PartName;
					          }
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    /// <summary>
		    /// Same rule as the OFF button, applied to the ON text.
		    /// </summary>
		    private void OnTextBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
				        if (string.IsNullOrEmpty(KeyButtonCDC_LocalCopy.ONLabel))
				        {
					          KeyButtonCDC_LocalCopy.ONLabel = KeyButtonCDC_LocalCopy.PartName;
				        }
				        else
				        {
					          if (System.Windows.Forms.MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
					          {
						            KeyButtonCDC_LocalCopy.ONLabel = KeyButtonCDC_LocalCopy.PartName;
					          }
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    private void DeviceBtn_Click(object sender, EventArgs e)
		    {
			      try
			      {
							// Opens the device browser for the view-switching box, limited to the
							// BIT_R_RW device kind used by the validation on OK.
							WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1, "BIT_R_RW");
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void WriteOrSourceDataTransferIntegerInput_ValueChanged(object sender, EventArgs e)
		    {

		    }
		    
        /// <summary>
        /// Enables or disables the OFF/ON text buttons after the view switching method changed
        /// </summary>
        private void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
		    {
			      //Button and Device View
			      if (eImageType.E_NO_IMAGE == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType)
			      {
				        // No image disables the text buttons, unchecks blinking and disables the
				        // view tab's controls.
				        keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
				        keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;

				        viewPropertiesTabPage.chkBlink.Checked = false;
				        EnableDisableControl(false);
				        EnableDisableOffOnControls(false);
			      }
			      else
			      {
				        // The single-function dialog re-enables the view tab and, for ON/OFF
				        // images, returns to the standard pattern; unlike
				        // EnabledDisableOnOffTextBtn, the text buttons below are only ever
				        // enabled, never disabled for an empty part name.
				        if (!isCalledFromMultiFunction)
				        {
					          EnableDisableControl(true);
					          if (eImageType.WNV_ONOFF == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType)
					          {
						            EnableDisableOffOnControls(true);
						            viewPropertiesTabPage.rdoStandard.Checked = true;
						            viewPropertiesTabPage.pBoxIcon.Invalidate();
					          }
				        }
				        else if (eImageType.WNV_ARRAY == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType)
				        {
					          EnableDisableOffOnControls(false);
				        }
				
				
				        switch (((PartDataCDC)KeyButtonCDC_LocalCopy).UseTextBrowser)
				        {
					          case eCheckState.E_UNCHECKED:
						            switch (((PartLabelCDC)KeyButtonCDC_LocalCopy).SetByState)
						            {
							              case eCheckState.E_UNCHECKED:
								                keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
								                break;
							
							              case eCheckState.E_CHECKED:
								                if (!string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
								                {
									                  keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
								                }
								                break;
						            }
						            if (!string.IsNullOrEmpty(keyButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
						            {
							              keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;
						            }
						            break;
					
					          case eCheckState.E_CHECKED:
						            keyButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
						            keyButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
						            break;
				        }
			      
			    }
			}
		
		    /// <summary>
		    /// Any change of the view radios marks the advanced settings as visited, which makes OK
		    /// run the mode check. The radio that raised the event is found by its Name.
		    /// </summary>
		    protected void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
		    {
			      try
			      {
				        CheckBoxX senderUIControl = sender as CheckBoxX;
				        IsAdvancedPropVisited = true;
				
				        if (senderUIControl.Name == keyButtonPropertiesGeneralTabPage.viewSwitchingMethodeButtonRb.Name)
				        {
					          // Button and device views keep an array image and turn every other
					          // image type, including no image, into ON/OFF.
					          SetButtonState();
					          ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType = eImageType.WNV_ARRAY == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType ? eImageType.WNV_ARRAY : eImageType.WNV_ONOFF;
					          EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
				        }
				        else if (senderUIControl.Name == keyButtonPropertiesGeneralTabPage.viewSwithchingMethodNoImageRb.Name)
				        {
					          SetNoImageState();
					          ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType = eImageType.E_NO_IMAGE;
					          EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
					          // No image also clears set-by-state on the registration text page.
					          registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
				        }
				        else if (senderUIControl.Name == keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Name)
				        {
					          SetDeviceState();
					          ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType = eImageType.WNV_ARRAY == ((PartImageCDC)KeyButtonCDC_LocalCopy).ImageType ? eImageType.WNV_ARRAY : eImageType.WNV_ONOFF;
					          EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }

		    private void TabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
		    {
			      try
			      {
				        // Tab 0 refreshes the OFF/ON text buttons; the case 2 branch disables the
				        // registration text page and clears its texts and IDs when the view mode
				        // is no image, and otherwise shows any stored OFF/ON labels.
				        switch (partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
				        {
					          case 0:
						            EnabledDisableOnOffTextBtn();
						            break;
					          case 2:
						            if (((PartImageCDC)KeyButtonCDC_LocalCopy).ViewMode == eViewMode.E_NOIMAGE)
						            {
							              registrationTextPropertiesTabPage.Enabled = false;
							              registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
							              registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
							              registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
							              ((PartLabelCDC)KeyButtonCDC_LocalCopy).OFFTextID = 0;
							              ((PartLabelCDC)KeyButtonCDC_LocalCopy).ONTextID = 0;
							              ((PartLabelCDC)KeyButtonCDC_LocalCopy).OFFLabel = string.Empty;
							              ((PartLabelCDC)KeyButtonCDC_LocalCopy).ONLabel = string.Empty;
							              registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
						            }
						            else
						            {
							              registrationTextPropertiesTabPage.Enabled = true;
						            }
						            if (!string.IsNullOrEmpty(((PartLabelCDC)KeyButtonCDC_LocalCopy).OFFLabel))
						            {
							                registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = ((PartLabelCDC)KeyButtonCDC_LocalCopy).OFFLabel;
						            }
						            if (!string.IsNullOrEmpty(((PartLabelCDC)KeyButtonCDC_LocalCopy).ONLabel))
						            {
							                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = ((PartLabelCDC)KeyButtonCDC_LocalCopy).ONLabel;
						            }
						            break;
				        }
			      }
			      catch (Exception ex)
			      {
				        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			      }
		    }
		
		    /// <summary>
		    /// Stores the text box device in the copy in its CDC form.
		    /// </summary>
		    private void SetDeviceAddressValuesFromTextBoxToCDC()
		    {
			      KeyButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1);
		    }
		
		    /// <summary>
		    /// Writes the text box into the copy first and then shows the stored value in the box
		    /// again, so the box shows the value in the same form the copy holds.
		    /// </summary>
		    public override void SetDeviceAddressValuesFromCDCToTextBox()
		    {
			      SetDeviceAddressValuesFromTextBoxToCDC();
			      UpdateTextBoxValues(keyButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx1, KeyButtonCDC_LocalCopy.SReferenceOrTriggerDevice);
		    }
		    #endregion Events
		    #endregion Methods   
	  }
}
