/*
 * Sets up a tabbed options form built from DevComponents DotNetBar items and controls, and the
 * constructor that opens it. The constructor works in a fixed order. It first calls
 * InitializeComponent, then passes the form to the shared MultiLanguage helper, then takes the
 * default XML resource manager and uses it to fill three screen-tip strings and the version label.
 * Between these steps it copies the caller's tab index, ladder and invoker into fields, so
 * InitGridRange, which runs last, and any later member can read them. The declared controls and
 * layout items are the state that the form's members share.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WindLDR.Globals;
using System.Security.Principal;


namespace WindOINV4.CommonDialog
{
    public partial class WindLDROptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// None of the control and item fields below has an initializer, so each one holds null
        /// until something assigns it. In the constructor, labelItem32 is the only one read, and
        /// that happens only after InitializeComponent and UpdateStrings have returned.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonItem btnGeneral;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ItemPanel chartTypes;
        /// <summary>
        /// ComboItem objects are entries for DotNetBar combo boxes such as ComboBoxItem. A numbered
        /// ComboItem does nothing until it is added to some combo box's Items collection, so its
        /// number says nothing about which list it belongs to or its position in that list.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ButtonItem btnCustomize;
        private DevComponents.DotNetBar.ButtonItem btnResources;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        /// <summary>
        /// An ItemPanel is a real Windows Forms control that lays out DotNetBar BaseItem objects,
        /// such as ItemContainer, LabelItem and CheckBoxItem. Panels like this one are where
        /// item-based content gets a window to draw in.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel CustomizePanel;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnReset;
        /// <summary>
        /// ItemContainer groups BaseItem children and arranges them along its layout orientation.
        /// The many numbered containers are layout nesting only and hold no values of their own.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.LabelItem lblCustomizeMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.LabelItem labelItem23;
        /// <summary>
        /// A ComboBoxItem is the item-based combo box, so it can sit directly inside an
        /// ItemContainer without a ControlContainerItem wrapper. Its selection is read from the
        /// item, not from a separate control.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cboCommands;

        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        /// <summary>
        /// A ControlContainerItem lets an ordinary Windows Forms Control, such as ButtonX,
        /// IntegerInput or LabelX, take part in an item layout. A control can only appear inside an
        /// ItemContainer through one of these wrappers, which is why so many of them are declared.
        /// </summary>
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.LabelItem lblCustomizeQuickAccess;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.CheckBoxItem chkPlaceQATBelowRibbon;
        /// <summary>
        /// In the DotNetBar TabControl, each TabItem is linked to a TabControlPanel whose contents
        /// show while that tab is selected. Renaming or removing one half of such a pair without
        /// the other leaves a tab with no page, or a page that can never be reached.
        /// </summary>
        private DevComponents.DotNetBar.TabItem tabCustomize;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.ItemPanel SavePanel;
        /// <summary>
        /// IntegerInput holds a whole-number Value limited by its MinValue and MaxValue. A value
        /// read from it is therefore already within whatever range those two properties hold at
        /// that moment.
        /// </summary>
        private DevComponents.Editors.IntegerInput intInputAutomaticFileSaveDuration;
        private DevComponents.DotNetBar.ButtonX btnBrowseBackupFile;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.LabelItem lblSaveMain;
        private DevComponents.DotNetBar.LabelItem lblSaveProject;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.CheckBoxItem chkAutomaticFileSave;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.LabelItem lblMinutes;
        private DevComponents.DotNetBar.TabItem tabSave;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ItemPanel GeneralPanel;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.LabelItem lblGeneralMain;
        private DevComponents.DotNetBar.LabelItem lblGeneralTopOptions;
        private DevComponents.DotNetBar.TabItem tabGeneral;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.ItemPanel ResourcesPanel;
        private DevComponents.DotNetBar.ButtonX btnCheckForUpdates;
        private DevComponents.DotNetBar.ButtonX btnGoOnline;
        private DevComponents.DotNetBar.ButtonX btnAbout;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.LabelItem lblResourcesMain;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.ItemContainer itemContainer37;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.LabelItem labelItem30;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.ItemContainer itemContainer41;
        private DevComponents.DotNetBar.LabelItem labelItem32;
        private DevComponents.DotNetBar.TabItem tabResources;
        /// <summary>
        /// tbcMain is the TabControl that owns the TabItem and TabControlPanel fields. Its selected
        /// tab decides which page of options is visible.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tbcMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemPanel QATPanel;
        private DevComponents.DotNetBar.ItemPanel commandsPanel;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ControlContainerItem commandDetailsContainer;
        private DevComponents.DotNetBar.ControlContainerItem QATPanelContainer;
        /// <summary>
        /// The nested type is written with its full namespace path for a reason. Inside this class,
        /// the bare name WindLDROptions binds to this form itself, so a shorter spelling would look
        /// for the nested type inside the form.
        /// </summary>
        private WindLDR.Globals.WindLDROptions.WindLDROptionsData windLDROptionsData;

        private DevComponents.DotNetBar.ItemContainer itemContainerLangauge;

        private DevComponents.DotNetBar.LabelItem Langauge;
        private DevComponents.DotNetBar.ComboBoxItem cmbLangauge;

        private const string TabKeySeperator = "-";

        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem lblTagEditor;
        private DevComponents.DotNetBar.ItemContainer TagEditorContainer;
        private DevComponents.DotNetBar.CheckBoxItem chkHideTagEditorColumn;
        /// <summary>
        /// The field has no access modifier, so C# makes it private. It stays null until the
        /// constructor assigns it from XMLResourceManager.Default, and that assignment has to come
        /// before any GetMLString call made through the field.
        /// </summary>
        WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager;
        private DevComponents.DotNetBar.ButtonItem btnLadderPreferences;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabLadderPreferences;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.Editors.IntegerInput intInputNoOfLadderColumns;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungComment;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRung;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungSeparator;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.CheckBoxItem chkShowMnemonics;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.CheckBoxItem chkFixNoColumns;
        private DevComponents.DotNetBar.LabelItem lblLadderColumnRange;
        private DevComponents.DotNetBar.LabelItem lblLadderPreferencesMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungContinuously;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.LabelItem lblColorSelection;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungName;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.CheckBoxItem chkShowAllocationNumber;
        private DevComponents.Editors.IntegerInput intInputCoilHeight;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.LabelItem lblCoilHeightRange;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.Editors.IntegerInput intInputCoilWidth;
        private DevComponents.Editors.IntegerInput intInputLineWidth;
        private DevComponents.DotNetBar.ItemContainer itemContainer33;
        private DevComponents.DotNetBar.LabelItem lblLineWidthRange;
        private DevComponents.Editors.IntegerInput intInputTagCommentLine;
        private DevComponents.DotNetBar.ItemContainer itemContainer42;
        private DevComponents.DotNetBar.LabelItem lblTagCommentLineRange;
        private DevComponents.DotNetBar.ItemContainer itemContainer44;
        private DevComponents.DotNetBar.ItemContainer itemContainer45;
        private DevComponents.DotNetBar.ItemContainer itemContainer46;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.ItemContainer itemContainer43;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        /// <summary>
        /// ColorPickerButton is a DotNetBar button whose chosen color is exposed through its
        /// SelectedColor property. Each picker here is a separate control, so reading one gives no
        /// information about the others.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerButton colorPickerRungNumber;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerRungLine;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerBackgroundColor;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerRungLineNumbers;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem12;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerCursorBorder;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem19;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerCursorBack;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem20;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerCoilText;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem23;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerMonitoredValue;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerHighlightOnlineEdit;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerDeviceAddress;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerHighlightMonitor;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem27;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem29;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerHighlightSimulation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem30;
        /// <summary>
        /// LabelX is a Windows Forms Control, unlike LabelItem, which is a BaseItem. That is why
        /// the LabelX fields need ControlContainerItem wrappers to appear in an item layout, while
        /// LabelItem fields can be placed in containers directly.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblxCoilHeight;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem21;
        private DevComponents.DotNetBar.LabelX lblxCoilWidth;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem22;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem24;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem26;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem31;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem32;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem33;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem34;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem37;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem36;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem35;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem38;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem39;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem40;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem41;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem42;
        private DevComponents.DotNetBar.ItemContainer itemContainer47;
        private DevComponents.DotNetBar.ButtonX btnxDefault;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem43;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.LabelItem labelItemLadderEditor;
        private DevComponents.DotNetBar.CheckBoxItem chkDisableIME;
        private DevComponents.DotNetBar.ItemContainer itemContainerDisableIME;
        private DevComponents.DotNetBar.ItemContainer itemContainerLadderEditor;
        private DevComponents.DotNetBar.LabelItem labelItemErrorCheck;
        private DevComponents.DotNetBar.CheckBoxItem chkHostNameValidation;
        private DevComponents.DotNetBar.CheckBoxItem chkEmailValidation;
        private DevComponents.DotNetBar.ItemContainer itemContainerHostValidation;
        private DevComponents.DotNetBar.ItemContainer itemContainerEmailValidation;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.ItemContainer itemContainer48;
        private DevComponents.DotNetBar.LabelItem lblFBDPreferencesMain;
        private DevComponents.DotNetBar.LabelItem lableStringDisplaySettings;
        private DevComponents.DotNetBar.TabItem tabFBDPreference;
        private DevComponents.DotNetBar.ItemContainer itemContainer49;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxFBDShowTag;
        private DevComponents.DotNetBar.ItemContainer itemContainer50;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxFbdShowComment;
        private DevComponents.DotNetBar.LabelItem labelColorSelection;
        private DevComponents.DotNetBar.ItemContainer itemContainer51;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFunctionBlock;
        private DevComponents.DotNetBar.ItemContainer itemContainer52;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFbdComment;
        private DevComponents.DotNetBar.ItemContainer itemContainer53;
        private DevComponents.DotNetBar.ButtonItem btnFBDPreference;
        private DevComponents.DotNetBar.ButtonX btnFbdDefSettings;
        private DevComponents.DotNetBar.ButtonX btnFactoryReset;
        /// <summary>
        /// These string fields have no initializer, so each one is null until some member assigns
        /// it. Code that reads them before that point gets null, not an empty string.
        /// </summary>
        private string WindLDRIniFileName;
        private string layoutFile;
        private string layoutFileFolderPath;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFbdDeviceAddr;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFbdTerminals;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFbdText;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerFBDBackGround;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem44;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem46;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem45;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem47;
        private DevComponents.DotNetBar.ItemContainer itemContainer54;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer55;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem48;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ItemContainer itemContainer56;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem49;
        private DevComponents.DotNetBar.ComboBoxItem cboScreenTipStyle;
        private DevComponents.DotNetBar.ItemContainer itemContainer58;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.IntegerInput integerInputVerticle;
        private DevComponents.Editors.IntegerInput integerInputHorizontal;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem51;

        /// <summary>
        /// CheckBoxX is the control form of a check box, while CheckBoxItem is the item form. The
        /// CheckBoxX fields, like the other controls, need a ControlContainerItem wrapper inside
        /// item layouts. Nothing in these declarations links the three boxes to each other.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDot;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxNone;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButtonGridColor;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.ButtonX btnBrowseDefaultFile;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        /// <summary>
        /// TextBoxItem is the item-based text box, so it can sit in an ItemContainer directly. Its
        /// Text is whatever the user typed, with no path checking implied by the type itself.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem txtDefaultFileLocation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.TextBoxItem txtBackupFileLocation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.LabelItem lblDefaultFileLocation;
        private DevComponents.DotNetBar.LabelItem lblBackupFileLocation;
        /// <summary>
        /// FolderBrowserDialog is the standard Windows Forms folder picker. After ShowDialog
        /// returns DialogResult.OK, the chosen folder is in SelectedPath. On Cancel, SelectedPath
        /// is not updated by the choice.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;

        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.LabelItem labelItem22;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.DotNetBar.ComboBoxItem cboThemeColor;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.DotNetBar.LabelItem lblAutocommentimport;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        /// <summary>
        /// IContainer is the System.ComponentModel container interface and is itself IDisposable.
        /// Components registered with it can therefore be released together through one Dispose
        /// call, not one at a time.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelItem lblSeperator;
        private DevComponents.DotNetBar.CheckBoxItem chkAutoCommentImport;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.Editors.ComboItem comboItem28;
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.DotNetBar.ItemContainer itemContainer39;
        private DevComponents.DotNetBar.CheckBoxItem chkNewProject;
        private DevComponents.DotNetBar.ItemContainer itemContainer59;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.CheckBoxItem chkOpenedUploaded;
        private DevComponents.DotNetBar.ItemContainer itemContainer60;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.CheckBoxItem chkPlcChanged;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.ItemContainer itemContainer61;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.LabelItem labelItem24;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX lblColorSelectionX;
        /// <summary>
        /// Like the other unassigned strings, this is null until a member sets it.
        /// </summary>
        private string userIDEClocation;
        /// <summary>
        /// The ladder is kept as an interface reference, so any ILadder implementation can be
        /// passed in. The constructor stores the reference without checking it, so a null argument
        /// is accepted and kept as null.
        /// </summary>
        private WindLDR.CommonInterfaces.RungManagement.ILadder ladder;
        /// <summary>
        /// An enum field can hold any value of the enum's underlying type, including ones that
        /// match no named member. The constructor stores whatever value the caller passes.
        /// </summary>
        private WindLDR.Globals.Enums.TALVINIAApplications invoker;
        private const int DEFAULT_AUTOSAVE_DURATION = 10;
        /// <summary>
        /// These three strings start empty, but field initializers run before the constructor body,
        /// so the constructor always replaces each one with the result of its resource lookup.
        /// Members that run after construction see the looked-up text, not the initial empty value.
        /// </summary>
        private string showCompleteScreenTips = string.Empty;
        private string showShortScreenTips = string.Empty;
        private string noScreenTips = string.Empty;
        /// <summary>
        /// The initializer value 1 only lasts until the constructor body runs, which always
        /// overwrites it with the caller's argument.
        /// </summary>
        private int tabIndex = 1;

        /// <summary>
        /// The constructor takes which tab to use, a ladder object and an enum value for the
        /// invoker, and keeps all three in fields. None of them is range-checked or null-checked
        /// here.
        /// </summary>
        public WindLDROptions(int tabIndex, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.Globals.Enums.TALVINIAApplications invoker)
        {
            // Nothing in the constructor touches a control field before this call returns.
            // labelItem32 is read only near the end, after this call.
            InitializeComponent();
            // The form itself is passed to the shared MultiLanguage instance. Because the version
            // label is written after this call returns, the text set near the end of the
            // constructor is the last value written to that label during construction.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            // The resource manager is cached in a field before the three lookups that follow,
            // because each lookup is made through that field. Swapping these steps would make the
            // first GetMLString call dereference a null field.
            xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
            // Each lookup passes a resource key and an English sentence, and the result is stored
            // in the matching field. The three calls are independent, so their order among
            // themselves does not matter.
            showCompleteScreenTips = xmlResourceManager.GetMLString("IDS_ShowCompleteScreenTips", "Show feature descriptions in ScreenTips");
            showShortScreenTips = xmlResourceManager.GetMLString("IDS_ShowShortScreenTips", "Don't show feature descriptions in ScreenTips");
            noScreenTips = xmlResourceManager.GetMLString("IDS_NoScreenTips", "Don't show ScreenTips");
            // The parameter has the same name as the field, so the assignment needs this.tabIndex.
            // Without the qualifier, the line would assign the parameter to itself, and the field
            // would keep its initial value 1. For example, calling with 3 leaves the field at 3
            // only because of the qualifier.
            this.tabIndex = tabIndex;
            // The same shadowing applies to ladder and invoker, so both assignments also need
            // this. to reach the fields.
            this.ladder = ladder;
            this.invoker = invoker;
            // The label text is the lookup result joined with the literal "7.20". If the lookup
            // returns "WindLDR Version ", the label reads "WindLDR Version 7.20". If it returns
            // null, C# concatenation treats null as empty, and the label reads just "7.20".
            labelItem32.Text = xmlResourceManager.GetMLString("WINDLDR_VERSION_0", "WindLDR Version ") + "7.20";
            // InitGridRange runs last, after the tab index, ladder, invoker, resource manager and
            // screen-tip strings have all been stored, so it can read any of those fields.
            InitGridRange();
        }
    }
}
