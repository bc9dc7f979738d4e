/*
 * Runs the modal properties dialog for a data log display part, or for a group that wraps one. The
 * dialog edits a cloned copy of the part's DataLogDisplayCDC and writes it back only when OK
 * succeeds. The constructor clones the data and calls Init, which builds the General, Log and View
 * tabs plus the inherited Format and Option tabs, subscribes the handlers, fills every tab from
 * the copy through SetDialogInfo and then blocks in ShowDialog. On the Log tab a four-row grid
 * shows, for each data item of the selected channel, its number, label, column width and show/hide
 * state; these edits are cached per channel number so switching channels keeps them. BtnOk_Click
 * validates, saves each tab into the copy, resizes the component and any group children, and only
 * then swaps the copy into the component and closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.FontManager.Fonts;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using global::Data.Core;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
	/// <summary>
	/// Each instance serves one dialog session: all work, including showing the modal dialog,
	/// happens inside the constructor, so a caller reads the outcome from the component's
	/// partDataCDC and its IsOkButtonClickedOnDialog flag once construction returns.
	/// </summary>
	public class DataLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
	{
		/// <summary>
		/// Holds either a GroupComponent or a DataLogDisplayComponent; the constructor,
		/// btnBrowse_Click and BtnOk_Click branch on which of the two it is.
		/// </summary>
		private ShapeComponent selectedComponent;

		/// <summary>
		/// Working copy edited by every tab. newPartLabelCDC points to this same object, so changes
		/// made through either name land here. It replaces the component's partDataCDC only at the
		/// end of a successful OK.
		/// </summary>
		private DataLogDisplayCDC dataLogDisplayCDC_LocalCopy;

		private DataLogDisplayCDC dataLogDisplay_Original;

		private DataLogDisplayGeneralTab dataLogDisplaynPropertiesGeneralTabPage;

		/// <summary>
		/// OFF image ID captured just before the dialog opens; BtnOk_Click compares it with the
		/// final ID to decide whether a plain data log display is marked as user-changed.
		/// </summary>
		private ushort orginalOFFImageID;

		private const int noRowIndex = 0;

		private const int labelRowIndex = 1;

		private const int columnWidthRowIndex = 2;

		private const int showConditionIndex = 3;

		/// <summary>
		/// Floating integer editor laid over a column-width cell on double click. It is recreated
		/// for each edit and hidden on scroll or once its value is committed.
		/// </summary>
		private IntegerInput numUpdownForGrid;

		/// <summary>
		/// Row count derived from the stored dot height in SetFormatTabData; the fraction is
		/// dropped when it is put into the rows input.
		/// </summary>
		private float fNoOfLines;

		private const int minNoOfLines = 1;

		private TabControlPanel generalTbCtrlPanel;

		private DataLogDisplayPropertiesLogTabPage dataLogDisplayLogTabPage;

		private TabControlPanel logTbCtrPanel;

		/// <summary>
		/// Channel whose settings drive the grid; refreshed from the channel number control
		/// whenever the channel changes or the data log settings dialog returns OK.
		/// </summary>
		private ChannelDataCDC selectedChannelCDC;

		/// <summary>
		/// Tab item for the Log tab, created through CreateTabPage in Init and added second, after
		/// the General tab.
		/// </summary>
		protected TabItem LogTbItem;

		/// <summary>
		/// Localized text written into grid row 3; show/hide state is read back by comparing cell
		/// text with this string, so cell values and this field must come from the same resource.
		/// </summary>
		private string show = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_LOG_DISPLAY_SHOW");

		private string hide = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_LOG_DISPLAY_HIDE");

		/// <summary>
		/// Collects one DataSetting per grid column in SaveLogTabToCDC and is then assigned as the
		/// working copy's DataSettings.
		/// </summary>
		private List<DataLogDisplayCDC.DataSetting> lstDataSetting = new List<DataLogDisplayCDC.DataSetting>();

		/// <summary>
		/// Session cache of grid edits keyed by channel number, each value holding one DataSetting
		/// per grid column. NumChannelNo_ValueChanged and BtnDataLogSetting_Click reload the grid
		/// from it, and the edit handlers update entries in place.
		/// </summary>
		private Dictionary<int, List<DataLogDisplayCDC.DataSetting>> channelListDataSetting = new Dictionary<int, List<DataLogDisplayCDC.DataSetting>>();

		protected string logTabTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_PROPERTIES_LOG_TITLE_50");

		/// <summary>
		/// A group takes its layer order from GetLayerForGroup and a plain part from its own
		/// LayerOrder; any other component type fails the cast to DataLogDisplayComponent and the
		/// constructor throws.
		/// </summary>
		public DataLogDisplayDlgHandler(IComponent component)
		{
			bool isGroup = false;
			if (component is GroupComponent)
			{
				selectedComponent = (GroupComponent)component;
				base.layerOrderFrontBack = GetLayerForGroup(component);
				isGroup = true;
			}
			else
			{
				selectedComponent = (DataLogDisplayComponent)component;
				base.layerOrderFrontBack = selectedComponent.LayerOrder;
				isGroup = false;
			}
			base.entityID = selectedComponent.EntityID;
			// The working copy is a clone, so closing the dialog without OK leaves the component's
			// data untouched.
			dataLogDisplayCDC_LocalCopy = (DataLogDisplayCDC)(selectedComponent.partDataCDC as DataLogDisplayCDC).Clone();
			dataLogDisplay_Original = selectedComponent.partDataCDC as DataLogDisplayCDC;
			// Cloned from the working copy before any edit, this gives the OK path a before-state
			// to pass to SetDisplayImage and SetImageProperties.
			initialPartLabelCDC = (PartLabelCDC)dataLogDisplayCDC_LocalCopy.Clone();
			newPartLabelCDC = dataLogDisplayCDC_LocalCopy;
			newPartLabelCDC.IsComplexComponent = isGroup;
			newPartLabelCDC.EntityType = eEntityType.E_DATALOGDISPLAY;
			// Init shows the dialog modally, so the constructor does not return until the dialog
			// closes.
			Init(component);
		}

		/// <summary>
		/// Order matters here: tabs are created and added first, then layout and ranges, then the
		/// format and option tabs, then handlers are subscribed, and only after that SetDialogInfo
		/// fills the controls, so programmatic value changes made while filling already reach the
		/// handlers.
		/// </summary>
		private void Init(IComponent component)
		{
			// Cleared at the start so the flag reads true afterwards only if BtnOk_Click ran to
			// completion.
			selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
			dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATALOGDISPLAY_PROPERTIES_DIALOG_TITLE_50");
			DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
			partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
			partObjectPropertiesDialog.Text = dialogTitleString;
			dataLogDisplaynPropertiesGeneralTabPage = new DataLogDisplayGeneralTab();
			CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, dataLogDisplaynPropertiesGeneralTabPage);
			generalTbItem.Text = generalTabTitleString;
			partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
			dataLogDisplayLogTabPage = new DataLogDisplayPropertiesLogTabPage();
			CreateTabPage(ref LogTbItem, ref logTbCtrPanel, dataLogDisplayLogTabPage);
			LogTbItem.Text = logTabTitleString;
			partObjectPropertiesDialog.tabControl1.Tabs.Add(LogTbItem);
			viewPropertiesTabPage = new CommonViewPropertiesTabPage();
			CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
			viewTbItem.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
			partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
			InitViewTab();
			SetProperRanges();
			SetViewPageInformation();
			SetControlNameAndLocationForDataLogDisplay();
			ViewTabSubEventForAlarmAndDataDisplay();
			viewPropertiesTabPage.pBoxIcon.Size = new Size(401, 281);
			viewPropertiesTabPage.pBoxIcon.Location = new Point(15, 70);
			if (component is GroupComponent)
			{
				// For a group the stored width and height are one less than the shown size, so one
				// is added here; BtnOk_Click subtracts it again when it computes the inclusive end
				// point. A group width of 99 shows as 100.
				viewPropertiesTabPage.ipSizeW.Value = newPartLabelCDC.GroupWidth + 1;
				viewPropertiesTabPage.ipSizeH.Value = newPartLabelCDC.GroupHeight + 1;
				// Ranges are taken from the ini-based settings only when IsUserChanged reports a
				// user change for this group and its data.
				if (IsUserChanged(component, dataLogDisplayCDC_LocalCopy))
				{
					SetRangesForComplexComponentFromIni();
				}
			}
			// The off pattern picker offers patterns for this component type, while the on pattern
			// picker offers key button patterns, matching the on/switch pattern that BtnOk_Click
			// copies to KEYBUTTON children of a group.
			viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
			viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";
			ShowHideFlangeControlData();
			AddFormatTabToPropertiesDlg(3);
			InitFormatTab();
			AddOptionTab();
			partObjectPropertiesDialog.tabControl1.Refresh();
			SetDeviceImeMode();
			SubscribeEvents();
			SetDialogInfo();
			SetSelectedTab(component);
			SetDialogFrameSize(this);
			orginalOFFImageID = selectedComponent.partDataCDC.OFFImageID;
			((Form)partObjectPropertiesDialog).ShowDialog();
		}

		private void SetDeviceImeMode()
		{
			ImeMode imeModeFromAutoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
			dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime.ImeMode = imeModeFromAutoChangeIME;
			dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate.ImeMode = imeModeFromAutoChangeIME;
		}

		private void IniLogTabCmbBx()
		{
			dataLogDisplayLogTabPage.cmbTime.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_TIMEHM_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbTime.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_TIMEHMS_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbTime.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_LOG_DISPLAY_HIDE"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEYMD_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMDY_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDMY_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMD_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDM_NEW_SET_50"));
			dataLogDisplayLogTabPage.cmbDate.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_LOG_DISPLAY_HIDE"));
		}

		/// <summary>
		/// Rebuilds the View tab's color table so row 0 holds the plate color and row 1 the line
		/// color check box, each beside a newly created CustomColorPicker. The page is widened by
		/// 100 pixels and every positional control is shifted right by the same amount so the
		/// layout stays aligned.
		/// </summary>
		protected void SetControlNameAndLocationForDataLogDisplay()
		{
			viewPropertiesTabPage.SliderTablePanel.Controls.Clear();
			viewPropertiesTabPage.btnBrowse.Location = new Point(24, 5);
			viewPropertiesTabPage.lblPlateColor.Visible = true;
			viewPropertiesTabPage.plateColor.Visible = true;
			viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.lblPlateColor, 0, 0);
			// The picker fields are replaced with new instances, so SetViewTabInfo and
			// SaveViewTabToCDC later read and write these new controls, not the ones the page was
			// built with.
			viewPropertiesTabPage.plateColor = new CustomColorPicker();
			viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.plateColor, 1, 0);
			viewPropertiesTabPage.sliderColor.Visible = true;
			viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.chkLineColor, 0, 1);
			viewPropertiesTabPage.sliderColor = new CustomColorPicker();
			viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.sliderColor, 1, 1);
			viewPropertiesTabPage.Size = new Size(viewPropertiesTabPage.Size.Width + 100, viewPropertiesTabPage.Size.Height);
			viewPropertiesTabPage.SliderTablePanel.Location = new Point(viewPropertiesTabPage.SliderTablePanel.Location.X + 100, viewPropertiesTabPage.SliderTablePanel.Location.Y);
			viewPropertiesTabPage.onGroupPanel.Location = new Point(viewPropertiesTabPage.onGroupPanel.Location.X + 100, viewPropertiesTabPage.onGroupPanel.Location.Y);
			viewPropertiesTabPage.offGroupPanel.Location = new Point(viewPropertiesTabPage.offGroupPanel.Location.X + 100, viewPropertiesTabPage.offGroupPanel.Location.Y);
			viewPropertiesTabPage.lblCoordinates.Location = new Point(viewPropertiesTabPage.lblCoordinates.Location.X + 100, viewPropertiesTabPage.lblCoordinates.Location.Y);
			viewPropertiesTabPage.ipCordX.Location = new Point(viewPropertiesTabPage.ipCordX.Location.X + 100, viewPropertiesTabPage.ipCordX.Location.Y);
			viewPropertiesTabPage.lblCordinateY.Location = new Point(viewPropertiesTabPage.lblCordinateY.Location.X + 100, viewPropertiesTabPage.lblCordinateY.Location.Y);
			viewPropertiesTabPage.ipCordY.Location = new Point(viewPropertiesTabPage.ipCordY.Location.X + 100, viewPropertiesTabPage.ipCordY.Location.Y);
			viewPropertiesTabPage.lblSize.Location = new Point(viewPropertiesTabPage.lblSize.Location.X + 100, viewPropertiesTabPage.lblSize.Location.Y);
			viewPropertiesTabPage.ipSizeW.Location = new Point(viewPropertiesTabPage.ipSizeW.Location.X + 100, viewPropertiesTabPage.ipSizeW.Location.Y);
			viewPropertiesTabPage.lblSizeH.Location = new Point(viewPropertiesTabPage.lblSizeH.Location.X + 100, viewPropertiesTabPage.lblSizeH.Location.Y);
			viewPropertiesTabPage.ipSizeH.Location = new Point(viewPropertiesTabPage.ipSizeH.Location.X + 100, viewPropertiesTabPage.ipSizeH.Location.Y);
			// Tags hold TXT= resource keys; they are set here, before SetDialogInfo runs
			// MultiLanguage.Default.UpdateStrings on the dialog.
			viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_DIALOG_FLANGE_50";
			viewPropertiesTabPage.onGroupPanel.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_BUTTON_50";
			viewPropertiesTabPage.lblPlateColor.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_PLATECOLOR_50";
			viewPropertiesTabPage.lblForeColorOff.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_FOREGROUNDOFFCOLOR_50";
			viewPropertiesTabPage.lblBackColorOff.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BACKGROUNDOFFCOLOR_50";
			viewPropertiesTabPage.lblForeColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_FOREGROUNDONCOLOR_50";
			viewPropertiesTabPage.lblBackColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BACKGROUNDONCOLOR_50";
			viewPropertiesTabPage.lblOnPattern.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_ONPATTERN_50";
			viewPropertiesTabPage.chkLineColor.Tag = "TXT=WNV_ALARMLOGDISPLAY_PROPERTIES_LINE_COLOR_50";
		}

		/// <summary>
		/// Left, center, right order matches the index mapping used by SetSelectedAlignIndex and
		/// ChangeSelectedToAlign for both combos.
		/// </summary>
		private void PopulateAlignCombobox()
		{
			base.formatPropertiesTabPage.cmbLabelAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50"));
			base.formatPropertiesTabPage.cmbLabelAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50"));
			base.formatPropertiesTabPage.cmbLabelAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50"));
			base.formatPropertiesTabPage.cmbDataAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50"));
			base.formatPropertiesTabPage.cmbDataAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50"));
			base.formatPropertiesTabPage.cmbDataAlignt.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50"));
		}

		/// <summary>
		/// Adds this component's display and input security settings on top of the base option tab
		/// setup.
		/// </summary>
		public override void InitOptionTab()
		{
			base.InitOptionTab();
			SetDisplayAndInputSecurity(selectedComponent, newPartLabelCDC);
		}

		/// <summary>
		/// Reuses the shared format page: loads the font, style, magnification and alignment lists,
		/// hides the text-color, alignment, flash, alarm-log and other display-type controls, and
		/// shows only the data-log panel.
		/// </summary>
		public override void InitFormatTab()
		{
			LoadFontCmbBx(ref base.formatPropertiesTabPage.FontCmbBx);
			LoadStyleCmbBx(ref base.formatPropertiesTabPage.StyleCmdEx);
			LoadMagnificationCmbBoxes(ref base.formatPropertiesTabPage.magnificationWcmbBx, ref base.formatPropertiesTabPage.magnificationHcmbBx);
			LoadAlignTextVerticalCmbBXWithDefaultValues(ref base.formatPropertiesTabPage.AlignTextVerticalCmbX);
			LoadAlignTextHorizontalCmbBXWithDefaultValues(ref base.formatPropertiesTabPage.AlignTextHorizantalCmbX);
			base.formatPropertiesTabPage.SizeCmbEx.Visible = false;
			base.formatPropertiesTabPage.grpBxTextColor.Visible = false;
			SetAlignTextHorizontalVertical(isVisible: true);
			base.formatPropertiesTabPage.chkVerticalWriting.Visible = false;
			base.formatPropertiesTabPage.lbltextColor.Visible = false;
			base.formatPropertiesTabPage.clrPcrEntryMode.Visible = false;
			base.formatPropertiesTabPage.customClrPkrTextColorF.Visible = false;
			base.formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
			base.formatPropertiesTabPage.lblAligntextVertical.Visible = false;
			base.formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = false;
			base.formatPropertiesTabPage.lblAligntextHorizontal.Visible = false;
			base.formatPropertiesTabPage.chkFlashForConfirmedColor.Visible = false;
			base.formatPropertiesTabPage.chkFlashForOccurredColor.Visible = false;
			base.formatPropertiesTabPage.chkFlashForRecoveredColor.Visible = false;
			base.formatPropertiesTabPage.lblAligntextVertical.Visible = false;
			base.formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
			base.formatPropertiesTabPage.plnAlarmLogDisplay.Visible = false;
			base.formatPropertiesTabPage.plnDataLogDisplay.Visible = true;
			PopulateAlignCombobox();
			SetNumericDisplayVisibility(isVisible: false);
			SetMessageDataDisplayVisibility(isVisible: false);
			SetNumericDataDisplayVisibility(isVisible: false);
			SetCharacterDisplayVisibility(isVisible: false);
			SetSizeControlVisibility(status: false);
			// With outline fonts the style combo is hidden, and a numeric size input capped at 512
			// takes the place of the width magnification combo and its label; the line spacing
			// input is shown as well.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
			{
				EnableDisableControlsBasedOnSelectedFont(state: false);
				base.formatPropertiesTabPage.StyleCmdEx.Visible = false;
				base.formatPropertiesTabPage.lblStyle.Visible = false;
				base.formatPropertiesTabPage.lblLineSpacing.Visible = true;
				base.formatPropertiesTabPage.integerLineSpacing.Visible = true;
				base.formatPropertiesTabPage.SizeIntegerInput.Visible = true;
				base.formatPropertiesTabPage.SizeIntegerInput.Location = base.formatPropertiesTabPage.magnificationWcmbBx.Location;
				base.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
				base.formatPropertiesTabPage.labelSizeForNumUpDown.Location = base.formatPropertiesTabPage.lblMagnification.Location;
				base.formatPropertiesTabPage.SizeIntegerInput.MaxValue = 512;
			}
			// Runs after the outline branch so the enabled state of the rows and pixel size inputs
			// follows the copy's stored height mode.
			SetLineSpacingValuesVisibility();
			ChangeLocationOfControlsOnDialog();
		}

		/// <summary>
		/// Called before SetDialogInfo, so values set while filling the tabs also run these
		/// handlers. The font combo handler is attached later, in SetFormatTabData, after the
		/// stored font has been selected.
		/// </summary>
		public void SubscribeEvents()
		{
			dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.CheckedChanged += ChkSpecialDate_CheckChanged;
			dataLogDisplaynPropertiesGeneralTabPage.btnSpecialDate.Click += BtnSpecialDate_Click;
			dataLogDisplaynPropertiesGeneralTabPage.btnStartDate.Click += BtnStartDate_Click;
			dataLogDisplayLogTabPage.btnDataLogSetting.Click += BtnDataLogSetting_Click;
			dataLogDisplayLogTabPage.numChannelNo.ValueChanged += NumChannelNo_ValueChanged;
			dataLogDisplayLogTabPage.chkSampling.CheckedChanged += ChkSampling_CheckChanged;
			dataLogDisplayLogTabPage.rbNewtoOlder.CheckedChanged += SortRadiobox_Changed;
			dataLogDisplayLogTabPage.rbOldToNew.CheckedChanged += SortRadiobox_Changed;
			dataLogDisplayLogTabPage.dataDisplayGridView.CellDoubleClick += DataGridview_CellDoubleClicked;
			dataLogDisplayLogTabPage.dataDisplayGridView.Scroll += DataGridView_Scroll;
			// Leaving any grid cell routes through the same commit handler as the width editor's
			// Leave event, so moving to another cell also commits a pending width edit.
			dataLogDisplayLogTabPage.dataDisplayGridView.CellLeave += NumUpDownChannelNo_Leave;
			dataLogDisplayLogTabPage.btnDefault.Click += Default_Clicked;
			base.formatPropertiesTabPage.clrLabel.SelectedColorChanged += ClrDataTitle_SelectedColorChanged;
			base.formatPropertiesTabPage.clrData.SelectedColorChanged += ClrData_SelectedColorChanged;
			base.formatPropertiesTabPage.rdiSetRows.CheckedChanged += RdiSetRows_CheckedChanged;
			base.formatPropertiesTabPage.intSetRowsInput.ValueChanged += IntSetRowsInput_ValueChanged;
			base.formatPropertiesTabPage.StyleCmdEx.SelectedIndexChanged += styleCmbBx_SelectedIndexChanged;
			base.formatPropertiesTabPage.magnificationWcmbBx.SelectedIndexChanged += magnificationCmbBx_SelectedIndexChanged;
			base.formatPropertiesTabPage.magnificationHcmbBx.SelectedIndexChanged += magnificationCmbBx_SelectedIndexChanged;
			base.formatPropertiesTabPage.intSetRowsInput.Leave += IntSetRowsInput_Leave;
			base.formatPropertiesTabPage.intSetSizeInput.Leave += IntSetSizeInput_Leave;
			base.formatPropertiesTabPage.SizeIntegerInput.ValueChanged += SizeOrLineSpacing_ValueChanged;
			base.formatPropertiesTabPage.integerLineSpacing.ValueChanged += SizeOrLineSpacing_ValueChanged;
			partObjectPropertiesDialog.btnOk.Click += BtnOk_Click;
			partObjectPropertiesDialog.btnAdvancedBasic.Click += BtnAdvancedBasic_Click;
		}

		/// <summary>
		/// Despite its name this only toggles enabling: row mode enables the rows input and
		/// disables the pixel size input, and any other mode does the reverse.
		/// </summary>
		private void SetLineSpacingValuesVisibility()
		{
			if (dataLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
			{
				base.formatPropertiesTabPage.intSetRowsInput.Enabled = true;
				base.formatPropertiesTabPage.intSetSizeInput.Enabled = false;
			}
			else
			{
				base.formatPropertiesTabPage.intSetRowsInput.Enabled = false;
				base.formatPropertiesTabPage.intSetSizeInput.Enabled = true;
			}
		}

		/// <summary>
		/// An emptied pixel size box is reset to 1 when focus leaves it, so the OK path always
		/// reads a number.
		/// </summary>
		private void IntSetSizeInput_Leave(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(base.formatPropertiesTabPage.intSetSizeInput.Text))
				{
					base.formatPropertiesTabPage.intSetSizeInput.Value = 1;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Font size and line spacing both change the line height, so an edit to either recomputes
		/// the rows limit and the pixel height.
		/// </summary>
		public void SizeOrLineSpacing_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				CalculateHeight();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Stores the new font index and type on the working copy. For a channel without logging
		/// function and without text manager it widens each column to at least the width its label
		/// or example needs in the new font. Widths only grow: a computed 6 against a current 4
		/// gives 6, while a computed 3 against a current 8 stays 8.
		/// </summary>
		protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				newPartLabelCDC.FontIndex = base.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
				newPartLabelCDC.FontType = Helper.GetDataLogDisplayTypeByFontIndex(newPartLabelCDC.FontIndex);
				SetFontInfo(base.formatPropertiesTabPage.FontCmbBx.SelectedItem);
				if (selectedChannelCDC.LogFunction == eEnableStatus.OFF && selectedChannelCDC.UseTextManager == eCheckState.E_UNCHECKED)
				{
					for (int i = 0; i < dataLogDisplayLogTabPage.dataDisplayGridView.ColumnCount; i++)
					{
						int labelWidth = Helper.CompareLabelExampleLength(selectedChannelCDC, WNVManager.Default.MessageBrowserCDC, i, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex, isLonger: false);
						// Row 2 cells must hold boxed int values for this unboxing cast to
						// succeed.
						int currentWidth = (int)dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[i].Value;
						labelWidth = Math.Max(labelWidth, currentWidth);
						dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[i].Value = labelWidth;
					}
				}
				CalculateHeight();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// An emptied rows box is reset to 1 when focus leaves it, matching the minimum row count.
		/// </summary>
		private void IntSetRowsInput_Leave(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(base.formatPropertiesTabPage.intSetRowsInput.Text))
				{
					base.formatPropertiesTabPage.intSetRowsInput.Value = 1;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// The editor is a child control at a fixed position, so after scrolling it would sit over
		/// the wrong cell. It is hidden instead, and because the commit handler skips a hidden
		/// editor, its pending value is not written back.
		/// </summary>
		private void DataGridView_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				if (numUpdownForGrid != null && numUpdownForGrid.Visible)
				{
					numUpdownForGrid.Visible = false;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Header clicks report -1 indexes and are ignored. After the row-specific action the grid
		/// is snapshotted into the channel cache; a toggled show/hide is captured at once, while a
		/// width edit is written later by NumUpDownChannelNo_Leave.
		/// </summary>
		private void DataGridview_CellDoubleClicked(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex > -1 && e.RowIndex > -1)
				{
					OnGridDoubleClick(dataLogDisplayLogTabPage.dataDisplayGridView, (short)e.RowIndex, (short)e.ColumnIndex);
					UpdataToChannleNoSettings();
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Only row 2 (column width) and row 3 (show/hide) react; double clicks on the number and
		/// label rows do nothing.
		/// </summary>
		private void OnGridDoubleClick(DataGridView dgv, int rowIndex, int columnIndex)
		{
			try
			{
				switch (rowIndex)
				{
				case 2:
					SetColumnWidthNumericalUpDown(dgv, rowIndex, columnIndex);
					break;
				case 3:
					UpdateShowHideConditon(dgv, rowIndex, columnIndex);
					break;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Flips the cell between the show and hide strings; any text that is not exactly the show
		/// string becomes show. The new state is also written into the current channel's cached
		/// setting, at the grid's current cell column, when the channel has an entry long enough to
		/// hold that column.
		/// </summary>
		private void UpdateShowHideConditon(DataGridView dgv, int rowIndex, int columnIndex)
		{
			if (Convert.ToString(dgv.Rows[rowIndex].Cells[columnIndex].Value) == show)
			{
				dgv.Rows[rowIndex].Cells[columnIndex].Value = hide;
			}
			else
			{
				dgv.Rows[rowIndex].Cells[columnIndex].Value = show;
			}
			List<DataLogDisplayCDC.DataSetting> value = new List<DataLogDisplayCDC.DataSetting>();
			// TryGetValue sets value to null when the channel has no entry, which the null check
			// below handles.
			channelListDataSetting.TryGetValue(dataLogDisplayLogTabPage.numChannelNo.Value, out value);
			int columnIndex2 = dataLogDisplayLogTabPage.dataDisplayGridView.CurrentCell.ColumnIndex;
			if (value != null && columnIndex2 < value.Count)
			{
				bool showCondition = (((string)dgv.Rows[rowIndex].Cells[columnIndex].Value) == show) ? true : false;
				value[columnIndex2].showCondition = showCondition;
			}
		}

		/// <summary>
		/// Remembers the View tab size, lets the shared image browser replace the image, and for a
		/// plain data log display restores the size so picking an image does not resize it; a group
		/// keeps whatever size the browser sets.
		/// </summary>
		public override void btnBrowse_Click(object sender, EventArgs e)
		{
			int value = viewPropertiesTabPage.ipSizeW.Value;
			int value2 = viewPropertiesTabPage.ipSizeH.Value;
			UpdateImageForGroupComponent(sender, e, ref selectedComponent);
			ShowHideFlangeControlData();
			if (selectedComponent is DataLogDisplayComponent)
			{
				viewPropertiesTabPage.ipSizeW.Value = value;
				viewPropertiesTabPage.ipSizeH.Value = value2;
			}
		}

		/// <summary>
		/// The previous editor is unhooked, removed and disposed before a new one is created over
		/// the double-clicked cell, so only one exists at a time. Widths go up to 40, with a lower
		/// bound taken from the label or example length: 3 or more gives 3, exactly 2 gives 2,
		/// anything less gives 1. A length of 7, for example, gives a range of 3 to 40.
		/// </summary>
		private void SetColumnWidthNumericalUpDown(DataGridView dgv, int rowIndex, int columnIndex)
		{
			if (numUpdownForGrid != null)
			{
				numUpdownForGrid.Leave -= NumUpDownChannelNo_Leave;
				dgv.Controls.Remove(numUpdownForGrid);
				numUpdownForGrid.Dispose();
			}
			numUpdownForGrid = new IntegerInput();
			numUpdownForGrid.MinValue = 0;
			dgv.Controls.Add(numUpdownForGrid);
			numUpdownForGrid.Location = dgv.GetCellDisplayRectangle(columnIndex, rowIndex, cutOverflow: true).Location;
			numUpdownForGrid.MaxValue = 40;
			int labelLength = Helper.CompareLabelExampleLength(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, columnIndex, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex, isLonger: true);
			if (labelLength >= 3)
			{
				numUpdownForGrid.MinValue = 3;
			}
			else if (labelLength == 2)
			{
				numUpdownForGrid.MinValue = 2;
			}
			else
			{
				numUpdownForGrid.MinValue = 1;
			}
			// The cell's current width seeds the editor; the cast needs a boxed int in the cell.
			int value = (int)dgv.Rows[rowIndex].Cells[columnIndex].Value;
			numUpdownForGrid.Value = value;
			numUpdownForGrid.Width = dgv.Columns[columnIndex].Width;
			numUpdownForGrid.ShowUpDown = true;
			numUpdownForGrid.InputMouseWheelEnabled = false;
			numUpdownForGrid.Visible = true;
			numUpdownForGrid.BringToFront();
			numUpdownForGrid.Focus();
			numUpdownForGrid.Leave += NumUpDownChannelNo_Leave;
		}

		/// <summary>
		/// Commits the editor value into the grid's current cell and into the current channel's
		/// cached setting, then hides the editor. The Visible check makes later Leave and CellLeave
		/// calls after a commit do nothing.
		/// </summary>
		private void NumUpDownChannelNo_Leave(object sender, EventArgs e)
		{
			try
			{
				if (numUpdownForGrid != null && numUpdownForGrid.Visible)
				{
					int columnIndex = dataLogDisplayLogTabPage.dataDisplayGridView.CurrentCell.ColumnIndex;
					int rowIndex = dataLogDisplayLogTabPage.dataDisplayGridView.CurrentCell.RowIndex;
					dataLogDisplayLogTabPage.dataDisplayGridView.Rows[rowIndex].Cells[columnIndex].Value = numUpdownForGrid.Value;
					List<DataLogDisplayCDC.DataSetting> value = new List<DataLogDisplayCDC.DataSetting>();
					channelListDataSetting.TryGetValue(dataLogDisplayLogTabPage.numChannelNo.Value, out value);
					if (value != null && columnIndex < value.Count)
					{
						value[columnIndex].columnWidth = numUpdownForGrid.Value;
					}
					numUpdownForGrid.Visible = false;
					numUpdownForGrid.SendToBack();
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Channel numbers are 1-based and the array is 0-based, so channel 1 maps to
		/// ChannelDataArray[0].
		/// </summary>
		private ChannelDataCDC GetCurrentChannelDataCDC()
		{
			int value = dataLogDisplayLogTabPage.numChannelNo.Value;
			return WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[value - 1];
		}

		/// <summary>
		/// Labels come only from channels whose logging function is OFF; otherwise the result is
		/// empty. With the text manager in use the label is the message at TextID - 1 in the
		/// display text group, so TextID 5 reads message index 4.
		/// </summary>
		private string GetLabelString(int columnIndex)
		{
			string result = string.Empty;
			if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
			{
				if (selectedChannelCDC.UseTextManager == eCheckState.E_UNCHECKED)
				{
					result = selectedChannelCDC.AdvancedChannelSettingArray[columnIndex].Label;
				}
				else
				{
					int textID = (int)selectedChannelCDC.AdvancedChannelSettingArray[columnIndex].TextID;
					result = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
				}
			}
			return result;
		}

		/// <summary>
		/// Resets every column to its computed default width and marks it shown. The channel cache
		/// is not touched here, so these values reach it only through a later snapshot or the OK
		/// save.
		/// </summary>
		private void Default_Clicked(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < dataLogDisplayLogTabPage.dataDisplayGridView.ColumnCount; i++)
				{
					dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[i].Value = Helper.CompareLabelExampleLength(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, i, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex, isLonger: false);
					dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].Cells[i].Value = show;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// When new-to-older becomes checked, old-to-new is cleared; in the other branch
		/// new-to-older is set to false, so at most one sort option stays selected.
		/// </summary>
		private void SortRadiobox_Changed(object sender, EventArgs e)
		{
			try
			{
				if (dataLogDisplayLogTabPage.rbNewtoOlder.Checked)
				{
					dataLogDisplayLogTabPage.rbOldToNew.Checked = false;
				}
				else
				{
					dataLogDisplayLogTabPage.rbNewtoOlder.Checked = false;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// The sampling label, date and time controls are usable only while sampling is checked.
		/// </summary>
		private void ChkSampling_CheckChanged(object sender, EventArgs e)
		{
			try
			{
				bool isChecked = dataLogDisplayLogTabPage.chkSampling.Checked;
				dataLogDisplayLogTabPage.lblsamplingLabel.Enabled = isChecked;
				dataLogDisplayLogTabPage.lblDate.Enabled = isChecked;
				dataLogDisplayLogTabPage.lblTime.Enabled = isChecked;
				dataLogDisplayLogTabPage.cmbDate.Enabled = isChecked;
				dataLogDisplayLogTabPage.cmbTime.Enabled = isChecked;
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Rebuilds the grid for the newly chosen channel: rows and columns are recreated, then
		/// filled from the session cache if the channel was visited before, or else from the
		/// channel's own settings with computed widths. A channel with its logging function ON
		/// shows no data column.
		/// </summary>
		private void NumChannelNo_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				IniRowsName();
				selectedChannelCDC = GetCurrentChannelDataCDC();
				if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
				{
					SetSamplingTimeLabel();
					AddColumnsToDGV(selectedChannelCDC.LogFunction, selectedChannelCDC.AdvancedChannelSettingArray.Count);
					if (channelListDataSetting.ContainsKey(dataLogDisplayLogTabPage.numChannelNo.Value))
					{
						for (int i = 0; i < channelListDataSetting[dataLogDisplayLogTabPage.numChannelNo.Value].Count; i++)
						{
							AddDatasFromDisplayCDC(selectedChannelCDC, channelListDataSetting[dataLogDisplayLogTabPage.numChannelNo.Value]);
						}
					}
					else
					{
						AddDatasFromDataLogIndividualSettings(selectedChannelCDC);
					}
					SetColorToLabelRow();
				}
				else
				{
					SetSamplingTimeLabel();
					dataLogDisplayLogTabPage.dataDisplayGridView.Columns[0].Visible = false;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Fills the grid from the channel's raw labels and computed default widths, marking every
		/// column shown; AddDataToDisplayData swaps in text-manager messages where they apply.
		/// </summary>
		private void AddDatasFromDataLogIndividualSettings(ChannelDataCDC currentChannelDataCDC)
		{
			for (int i = 0; i < currentChannelDataCDC.AdvancedChannelSettingArray.Count; i++)
			{
				string label = currentChannelDataCDC.AdvancedChannelSettingArray[i].Label;
				int numberCell = i + 1;
				int labelExampleLength = Helper.CompareLabelExampleLength(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, i, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex, isLonger: false);
				AddDataToDisplayData(i, numberCell, label, labelExampleLength, data: true);
			}
		}

		/// <summary>
		/// Fills the grid from cached settings. The cached list must not be longer than the
		/// channel's AdvancedChannelSettingArray, since labels are read at the same index.
		/// </summary>
		private void AddDatasFromDisplayCDC(ChannelDataCDC currentChannelDataCDC, List<DataLogDisplayCDC.DataSetting> singleDataSettings)
		{
			for (int i = 0; i < singleDataSettings.Count; i++)
			{
				string label = currentChannelDataCDC.AdvancedChannelSettingArray[i].Label;
				int numberCell = i + 1;
				int columnWidth = singleDataSettings[i].columnWidth;
				bool showCondition = singleDataSettings[i].showCondition;
				AddDataToDisplayData(i, numberCell, label, columnWidth, showCondition);
			}
		}

		/// <summary>
		/// Opens the device picker with the type filter "BIT_R_RW"; Validation later checks the
		/// entry against the same filter.
		/// </summary>
		private void BtnSpecialDate_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForAll(dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate, "BIT_R_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Opens the device picker with the type filter "WORD_R_RW", the same filter Validation
		/// uses for the start date device.
		/// </summary>
		private void BtnStartDate_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForAll(dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime, "WORD_R_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void ChkSpecialDate_CheckChanged(object sender, EventArgs e)
		{
			try
			{
				bool value = dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked;
				SpecifiedDataCheckCondition(value);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Both device boxes, their browse buttons and the start-date label follow the special-date
		/// check box.
		/// </summary>
		private void SpecifiedDataCheckCondition(bool value)
		{
			dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate.Enabled = value;
			dataLogDisplaynPropertiesGeneralTabPage.btnSpecialDate.Enabled = value;
			dataLogDisplaynPropertiesGeneralTabPage.lblStartDate.Enabled = value;
			dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime.Enabled = value;
			dataLogDisplaynPropertiesGeneralTabPage.btnStartDate.Enabled = value;
		}

		/// <summary>
		/// Switching to row mode stores E_SET_WITH_NO_OF_LINE and recomputes the pixel height;
		/// switching to pixel mode stores E_SET_WITH_DOTS and resets the row count to 1. Either way
		/// the enabled state of the two inputs is updated afterwards.
		/// </summary>
		private void RdiSetRows_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (base.formatPropertiesTabPage.rdiSetRows.Checked)
				{
					dataLogDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;
					CalculateHeight();
				}
				else
				{
					dataLogDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_DOTS;
					base.formatPropertiesTabPage.intSetRowsInput.Value = 1;
				}
				SetLineSpacingValuesVisibility();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void IntSetRowsInput_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				CalculateHeight();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Feeds the row count, line spacing and font size to the base CalculateHeight overload,
		/// which returns the largest allowed row count and the matching pixel height. The pixel
		/// height is written back only in row mode; in pixel mode the size the user typed is kept.
		/// </summary>
		private void CalculateHeight()
		{
			short value = (short)base.formatPropertiesTabPage.intSetRowsInput.Value;
			short value2 = (short)base.formatPropertiesTabPage.integerLineSpacing.Value;
			int maxNumOfLines = 0;
			short heightinPixels = 0;
			CalculateHeight(value, ref maxNumOfLines, ref heightinPixels, base.formatPropertiesTabPage.SizeIntegerInput.Value, value2);
			base.formatPropertiesTabPage.intSetRowsInput.MaxValue = maxNumOfLines;
			// The minimum drops to 0 when no row fits, so it never exceeds a maximum of 0.
			base.formatPropertiesTabPage.intSetRowsInput.MinValue = ((maxNumOfLines != 0) ? 1 : 0);
			if (dataLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
			{
				base.formatPropertiesTabPage.intSetSizeInput.Value = heightinPixels;
			}
		}

		/// <summary>
		/// Works out which combo fired by comparing control names case-insensitively, stores that
		/// magnification on the working copy, and recomputes heights, since magnification changes
		/// line height.
		/// </summary>
		private void magnificationCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (base.formatPropertiesTabPage != null)
				{
					ComboBoxEx comboBoxEx = sender as ComboBoxEx;
					if (string.Equals(comboBoxEx.Name.ToLowerInvariant(), base.formatPropertiesTabPage.magnificationWcmbBx.Name.ToLowerInvariant()))
					{
						newPartLabelCDC.WidthMagnification = GetMagnification(comboBoxEx);
					}
					else if (string.Equals(comboBoxEx.Name.ToLowerInvariant(), base.formatPropertiesTabPage.magnificationHcmbBx.Name.ToLowerInvariant()))
					{
						newPartLabelCDC.HeightMagnification = GetMagnification(comboBoxEx);
					}
				}
				CalculateHeight();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Color choices go straight into the working copy; nothing reaches the component before
		/// OK.
		/// </summary>
		private void ClrDataTitle_SelectedColorChanged(object sender, EventArgs e)
		{
			try
			{
				dataLogDisplayCDC_LocalCopy.LabelColor = base.formatPropertiesTabPage.clrLabel.SelectedColor;
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void ClrData_SelectedColorChanged(object sender, EventArgs e)
		{
			try
			{
				dataLogDisplayCDC_LocalCopy.DataColor = base.formatPropertiesTabPage.clrData.SelectedColor;
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Range limits come from the shared complex-representation logic applied to the selected
		/// component.
		/// </summary>
		protected override void SetProperRanges()
		{
			SetProperRangesForComplexRepresentation(selectedComponent);
		}

		/// <summary>
		/// Only relabels the format tab's style, font and magnification captions with
		/// data-log-specific resource keys; no control is moved here.
		/// </summary>
		private void ChangeLocationOfControlsOnDialog()
		{
			base.formatPropertiesTabPage.lblStyle.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMAT_PROPERTIES_DIALOG_STYLE_50";
			base.formatPropertiesTabPage.lblFont.Tag = "TXT=WNV_LINE_CHART_LABLETAB_FONTXAXIS_50";
			base.formatPropertiesTabPage.lblMagnification.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMATL_PROPERTIES_DIALOG_MAGNIFICATION_50";
			base.formatPropertiesTabPage.lblMagnificationH.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMATL_PROPERTIES_DIALOG_MAGNIFICATIONH_50";
		}

		/// <summary>
		/// Fills every tab from the working copy in a fixed order. selectedChannelCDC is first read
		/// from the channel control's current value; SetDataToLogTabInfo then sets the stored
		/// channel number, and if that changes the value and the control raises ValueChanged,
		/// NumChannelNo_ValueChanged rebuilds the grid for it before SetDataGridViewDataLogTab
		/// fills it.
		/// </summary>
		private void SetDialogInfo()
		{
			MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
			dataLogDisplaynPropertiesGeneralTabPage.txtPartName.Text = dataLogDisplayCDC_LocalCopy.PartName;
			// Data with no mode recorded opens in advanced mode.
			if (dataLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_MODE_NOT_SET)
			{
				dataLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
			}
			SetGeneralTabInfo();
			selectedChannelCDC = GetCurrentChannelDataCDC();
			InitLogTabGui();
			SetDataToLogTabInfo();
			SetDataGridViewDataLogTab();
			SetCurrentModeOnUI();
			SetViewTabInfo();
			SetFormatTabData();
			SetCommentTabData();
		}

		/// <summary>
		/// Prepares the combo box items and the empty grid for the selected channel before any data
		/// is loaded.
		/// </summary>
		private void InitLogTabGui()
		{
			IniLogTabCmbBx();
			IniRowsName();
			AddColumnsToDGV(selectedChannelCDC.LogFunction, selectedChannelCDC.AdvancedChannelSettingArray.Count);
		}

		/// <summary>
		/// Fills the grid, shows the sampling title, then stores the grid as the channel's first
		/// cache entry so a later channel switch can restore it.
		/// </summary>
		private void SetDataGridViewDataLogTab()
		{
			SetDisplayData();
			SetSamplingTimeLabel();
			UpdataToChannleNoSettings();
		}

		/// <summary>
		/// Snapshots rows 2 and 3 of every column into a new list and stores it under the current
		/// channel number, replacing any earlier entry. Channels whose logging function is ON are
		/// not cached.
		/// </summary>
		private void UpdataToChannleNoSettings()
		{
			DataLogDisplayCDC.DataSetting item = default(DataLogDisplayCDC.DataSetting);
			List<DataLogDisplayCDC.DataSetting> list = new List<DataLogDisplayCDC.DataSetting>();
			if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
			{
				for (int i = 0; i < dataLogDisplayLogTabPage.dataDisplayGridView.ColumnCount; i++)
				{
					item = new DataLogDisplayCDC.DataSetting();
					item.columnWidth = (int)dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[i].Value;
					item.showCondition = (((string)dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].Cells[i].Value) == show);
					list.Add(item);
				}
				if (!channelListDataSetting.ContainsKey(dataLogDisplayLogTabPage.numChannelNo.Value))
				{
					channelListDataSetting.Add(dataLogDisplayLogTabPage.numChannelNo.Value, list);
				}
				else
				{
					channelListDataSetting[dataLogDisplayLogTabPage.numChannelNo.Value] = list;
				}
			}
		}

		/// <summary>
		/// When sampling is off, the date and time combos are disabled and reset to their first
		/// entries, so checking sampling later starts from the first formats.
		/// </summary>
		private void SetDataToLogTabInfo()
		{
			SetSortCDCToUI();
			dataLogDisplayLogTabPage.numChannelNo.Value = dataLogDisplayCDC_LocalCopy.ChannelNo;
			dataLogDisplayLogTabPage.chkLabel.Checked = ((dataLogDisplayCDC_LocalCopy.UseLabel == eCheckState.E_CHECKED) ? true : false);
			dataLogDisplayLogTabPage.chkSampling.Checked = ((dataLogDisplayCDC_LocalCopy.UseSampling == eCheckState.E_CHECKED) ? true : false);
			if (dataLogDisplayCDC_LocalCopy.UseSampling == eCheckState.E_UNCHECKED)
			{
				dataLogDisplayLogTabPage.cmbTime.Enabled = false;
				dataLogDisplayLogTabPage.cmbDate.Enabled = false;
				dataLogDisplayLogTabPage.cmbDate.SelectedIndex = 0;
				dataLogDisplayLogTabPage.cmbTime.SelectedIndex = 0;
			}
			else
			{
				dataLogDisplayLogTabPage.cmbDate.SelectedIndex = SetSelectedDateIndex(dataLogDisplayCDC_LocalCopy.SamplingDateType);
				dataLogDisplayLogTabPage.cmbTime.SelectedIndex = SetSelectedTimeIndex(dataLogDisplayCDC_LocalCopy.SamplingTimeData);
			}
		}

		/// <summary>
		/// For a channel without logging function the title comes from the text manager
		/// (TitleTextID - 1 in the display text group) or from the channel's own title string; for
		/// any other channel the box is cleared.
		/// </summary>
		private void SetSamplingTimeLabel()
		{
			if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
			{
				if (selectedChannelCDC.UseTextManager == eCheckState.E_CHECKED)
				{
					int textID = (int)selectedChannelCDC.TitleTextID;
					string messageString = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
					dataLogDisplayLogTabPage.txtSamplingLabel.Text = messageString;
				}
				else
				{
					dataLogDisplayLogTabPage.txtSamplingLabel.Text = selectedChannelCDC.TitleString;
				}
			}
			else
			{
				dataLogDisplayLogTabPage.txtSamplingLabel.Text = string.Empty;
			}
		}

		/// <summary>
		/// Rows 0 and 1, the number and label rows, use the control background color, which sets
		/// them apart from the width and show/hide rows that react to double clicks.
		/// </summary>
		private void SetColorToLabelRow()
		{
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[1].DefaultCellStyle.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// For each channel data item the label and computed default width are prepared, then
		/// replaced by the saved width and show flag at the same index when the working copy's
		/// DataSettings has one. A channel whose logging function is ON leaves the grid unfilled.
		/// </summary>
		private void SetDisplayData()
		{
			if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
			{
				int count = selectedChannelCDC.AdvancedChannelSettingArray.Count;
				int selectedIndex = base.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
				bool data = true;
				for (int i = 0; i < count; i++)
				{
					int columnNumber = i + 1;
					string labelString = GetLabelString(i);
					int result = Helper.CompareLabelExampleLength(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, i, selectedIndex, isLonger: false);
					if (i < dataLogDisplayCDC_LocalCopy.DataSettings.Count)
					{
						result = dataLogDisplayCDC_LocalCopy.DataSettings[i].columnWidth;
						data = dataLogDisplayCDC_LocalCopy.DataSettings[i].showCondition;
					}
					AddDataToDisplayData(i, columnNumber, labelString, result, data);
				}
			}
			SetColorToLabelRow();
		}

		/// <summary>
		/// Writes one grid column: number, label, width, and the show or hide string. When the
		/// channel uses the text manager, the label is replaced by the message at TextID - 1 if the
		/// message reference table has that entry and its FontIndex is not 8; otherwise the label
		/// passed in stays.
		/// </summary>
		private void AddDataToDisplayData(int columnIdex, int numberCell, string labelCell, int defaultColumnWidth, bool data)
		{
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[0].Cells[columnIdex].Value = numberCell;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[1].Cells[columnIdex].Value = labelCell;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[columnIdex].Value = defaultColumnWidth;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].Cells[columnIdex].Value = ((!data) ? hide : show);
			if (selectedChannelCDC.UseTextManager != eCheckState.E_CHECKED)
			{
				return;
			}
			int textID = (int)selectedChannelCDC.AdvancedChannelSettingArray[columnIdex].TextID;
			Tuple<int, int> key = Tuple.Create(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
			if (WNVManager.Default.MessageBrowserCDC.MessageRefDic.ContainsKey(key) && WNVManager.Default.MessageBrowserCDC.MessageRefDic[key].FontIndex != 8)
			{
				string message = WNVManager.Default.MessageBrowserCDC.MessageRefDic[key].Message;
				dataLogDisplayLogTabPage.dataDisplayGridView.Rows[1].Cells[columnIdex].Value = message;
			}
		}

		/// <summary>
		/// Maps the stored date format to its cmbDate position as filled by IniLogTabCmbBx; unknown
		/// values fall back to 0.
		/// </summary>
		private int SetSelectedDateIndex(eDateType dateType)
		{
			int dateIndex = 0;
			switch (dateType)
			{
			case eDateType.E_YYMMDD:
				dateIndex = 0;
				break;
			case eDateType.E_MMDDYY:
				dateIndex = 1;
				break;
			case eDateType.E_DDMMYY:
				dateIndex = 2;
				break;
			case eDateType.E_MMDD:
				dateIndex = 3;
				break;
			case eDateType.E_DDMM:
				dateIndex = 4;
				break;
			case eDateType.E_NOT_DISPLAYED:
				dateIndex = 5;
				break;
			default:
				dateIndex = 0;
				break;
			}
			return dateIndex;
		}

		/// <summary>
		/// Maps the stored time format to its cmbTime position; unknown values fall back to 0.
		/// </summary>
		private int SetSelectedTimeIndex(eTime timeType)
		{
			int timeIndex = 0;
			switch (timeType)
			{
			case eTime.E_TIME_HH_MM:
				timeIndex = 0;
				break;
			case eTime.E_TIME_HH_MM_SS:
				timeIndex = 1;
				break;
			case eTime.E_TIME_NOT_DISPLAYED:
				timeIndex = 2;
				break;
			default:
				timeIndex = 0;
				break;
			}
			return timeIndex;
		}

		/// <summary>
		/// Any sort order other than E_OLD shows as new to older.
		/// </summary>
		private void SetSortCDCToUI()
		{
			if (dataLogDisplayCDC_LocalCopy.SortOrder == eSortOrder.E_OLD)
			{
				dataLogDisplayLogTabPage.rbOldToNew.Checked = true;
			}
			else
			{
				dataLogDisplayLogTabPage.rbNewtoOlder.Checked = true;
			}
		}

		/// <summary>
		/// Stores E_OLD only when old-to-new is checked; every other state becomes E_NEW.
		/// </summary>
		private void SetSortUIToCDC()
		{
			if (dataLogDisplayLogTabPage.rbOldToNew.Checked)
			{
				dataLogDisplayCDC_LocalCopy.SortOrder = eSortOrder.E_OLD;
			}
			else
			{
				dataLogDisplayCDC_LocalCopy.SortOrder = eSortOrder.E_NEW;
			}
		}

		/// <summary>
		/// The check box is always enabled; device text is loaded only when the special date is in
		/// use, and the boxes are left untouched otherwise.
		/// </summary>
		private void SetGeneralTabInfo()
		{
			dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Enabled = true;
			dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked = ((dataLogDisplayCDC_LocalCopy.UseSpecialDate == eCheckState.E_CHECKED) ? true : false);
			if (dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked)
			{
				UpdateTextBoxValues(dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate, dataLogDisplayCDC_LocalCopy.SpecialDateDevice);
				UpdateTextBoxValues(dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime, dataLogDisplayCDC_LocalCopy.StartDateDevice);
			}
		}

		/// <summary>
		/// Copies the line, off/flange, on/switch and plate colors and patterns from the working
		/// copy into the View tab controls.
		/// </summary>
		private void SetViewTabInfo()
		{
			SetVisibilityOfLineColor();
			SetCheckedStatusofCheckboxControl(viewPropertiesTabPage.chkLineColor, dataLogDisplayCDC_LocalCopy.UseLineColor);
			viewPropertiesTabPage.sliderColor.SelectedColor = dataLogDisplayCDC_LocalCopy.LineColor;
			viewPropertiesTabPage.foreColorOff.SelectedColor = dataLogDisplayCDC_LocalCopy.OffOrFlangeForeColor;
			viewPropertiesTabPage.backColorOff.SelectedColor = dataLogDisplayCDC_LocalCopy.OffOrFlangeBackColor;
			viewPropertiesTabPage.offPatternPicker.SelectedPattern = dataLogDisplayCDC_LocalCopy.OffOrFlangePattern;
			viewPropertiesTabPage.foreColorOn.SelectedColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
			viewPropertiesTabPage.backColorOn.SelectedColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
			viewPropertiesTabPage.OnPatternPicker.SelectedPattern = dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
			viewPropertiesTabPage.plateColor.SelectedColor = dataLogDisplayCDC_LocalCopy.PlateColor;
			// Makes this part type current in the representation manager before the representation
			// is looked up by OFF image ID.
			RepresentationManager.Default.SetPartCurrentName(newPartLabelCDC.EntityType);
			Representation particularRepresentation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), newPartLabelCDC.OFFImageID);
			int X = 0;
			int Y = 0;
			int Cx = 0;
			int Cy = 0;
			particularRepresentation.GetBoundingRect(out X, out Y, out Cx, out Cy);
		}

		/// <summary>
		/// Selects style, magnifications and font before the font handler is attached, so loading
		/// the stored font does not trigger column widening or height recalculation from that
		/// handler.
		/// </summary>
		private void SetFormatTabData()
		{
			SetStyleCmbBxSelection(base.formatPropertiesTabPage.StyleCmdEx);
			SetMagnification(newPartLabelCDC.WidthMagnification, base.formatPropertiesTabPage.magnificationWcmbBx);
			SetMagnification(newPartLabelCDC.HeightMagnification, base.formatPropertiesTabPage.magnificationHcmbBx);
			base.formatPropertiesTabPage.FontCmbBx.SelectedIndex = newPartLabelCDC.FontIndex;
			base.formatPropertiesTabPage.FontCmbBx.SelectedIndexChanged += FontCmbBxSelectedIndexChanged;
			base.formatPropertiesTabPage.rdiSetRows.Checked = dataLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE;
			base.formatPropertiesTabPage.rdiSetSize.Checked = dataLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_DOTS;
			base.formatPropertiesTabPage.clrLabel.SelectedColor = dataLogDisplayCDC_LocalCopy.LabelColor;
			base.formatPropertiesTabPage.clrData.SelectedColor = dataLogDisplayCDC_LocalCopy.DataColor;
			float heightMagnification = 0f;
			// Half magnification maps to 0.5; every other magnification uses its enum value as the
			// factor, which the bitmap row calculation below relies on.
			heightMagnification = ((newPartLabelCDC.HeightMagnification != eMagnification.E_MAGNIFICATION_0_5) ? ((float)(int)newPartLabelCDC.HeightMagnification) : 0.5f);
			base.formatPropertiesTabPage.SizeIntegerInput.Value = dataLogDisplayCDC_LocalCopy.OutlineFontSize;
			base.formatPropertiesTabPage.integerLineSpacing.Value = dataLogDisplayCDC_LocalCopy.LineSpacing;
			if (dataLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
			{
				float maxNumOfLines = 0f;
				if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
				{
					// For outline fonts, rows are (dots + spacing) / (glyph height + spacing),
					// with the height measured on 'A' at the stored size. For example, 100 dots,
					// spacing 4 and height 20 give 104 / 24 = 4.33, shown as 4 rows.
					int height = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), dataLogDisplayCDC_LocalCopy.OutlineFontSize, dataLogDisplayCDC_LocalCopy.FontIndex).Height;
					fNoOfLines = (float)(dataLogDisplayCDC_LocalCopy.DotsNumber + dataLogDisplayCDC_LocalCopy.LineSpacing) / (float)(height + dataLogDisplayCDC_LocalCopy.LineSpacing);
					maxNumOfLines = Helper.CalculateMaxNumOfLines((int)WNVManager.Default.ActiveScreen.GetComponent().Height, height, isOutlineFont: true, dataLogDisplayCDC_LocalCopy.LineSpacing);
				}
				else
				{
					// For bitmap fonts each row is 16 pixels times the height magnification, so 96
					// dots at magnification 2 give 96 / 32 = 3 rows.
					fNoOfLines = (float)dataLogDisplayCDC_LocalCopy.DotsNumber / (heightMagnification * 16f);
					maxNumOfLines = Helper.CalculateMaxNumOfLines((int)WNVManager.Default.ActiveScreen.GetComponent().Height, 16f * heightMagnification);
				}
				base.formatPropertiesTabPage.intSetRowsInput.MaxValue = (int)maxNumOfLines;
				base.formatPropertiesTabPage.intSetRowsInput.Value = (int)fNoOfLines;
			}
			// The pixel height may go up to the active screen height minus 3.
			base.formatPropertiesTabPage.intSetSizeInput.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;
			// A rows limit of 0 means no row fits, and the size then shows 8 instead of the stored
			// dots.
			if (base.formatPropertiesTabPage.intSetRowsInput.MaxValue == 0)
			{
				base.formatPropertiesTabPage.intSetSizeInput.Value = 8;
			}
			else
			{
				base.formatPropertiesTabPage.intSetSizeInput.Value = dataLogDisplayCDC_LocalCopy.DotsNumber;
			}
			base.formatPropertiesTabPage.cmbLabelAlignt.SelectedIndex = SetSelectedAlignIndex(dataLogDisplayCDC_LocalCopy.LabelAlignCombobox);
			base.formatPropertiesTabPage.cmbDataAlignt.SelectedIndex = SetSelectedAlignIndex(dataLogDisplayCDC_LocalCopy.DataAlignComboox);
		}

		/// <summary>
		/// Alignment to combo index; values outside left, center and right select the first entry.
		/// </summary>
		private int SetSelectedAlignIndex(eTextAlign selectedAlign)
		{
			int result = 0;
			switch (selectedAlign)
			{
			case eTextAlign.E_ALIGN_LEFT:
				result = 0;
				break;
			case eTextAlign.E_ALIGN_CENTER:
				result = 1;
				break;
			case eTextAlign.E_ALIGN_RIGHT:
				result = 2;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		/// <summary>
		/// Converts a cmbDate index back to the enum. An index of -1 (no selection) or any other
		/// out-of-range index gives E_YYMMDD, so the initial DATE_END is never returned.
		/// </summary>
		private eDateType SetSelectedDateType(int index)
		{
			eDateType result = eDateType.DATE_END;
			switch (index)
			{
			case 0:
				result = eDateType.E_YYMMDD;
				break;
			case 1:
				result = eDateType.E_MMDDYY;
				break;
			case 2:
				result = eDateType.E_DDMMYY;
				break;
			case 3:
				result = eDateType.E_MMDD;
				break;
			case 4:
				result = eDateType.E_DDMM;
				break;
			case 5:
				result = eDateType.E_NOT_DISPLAYED;
				break;
			default:
				result = eDateType.E_YYMMDD;
				break;
			}
			return result;
		}

		/// <summary>
		/// Converts a cmbTime index back to the enum; an index of -1 or any other out-of-range
		/// index gives E_TIME_HH_MM, so TIME_END is never returned.
		/// </summary>
		private eTime SetSlectedTimeType(int index)
		{
			eTime result = eTime.TIME_END;
			switch (index)
			{
			case 0:
				result = eTime.E_TIME_HH_MM;
				break;
			case 1:
				result = eTime.E_TIME_HH_MM_SS;
				break;
			case 2:
				result = eTime.E_TIME_NOT_DISPLAYED;
				break;
			default:
				result = eTime.E_TIME_HH_MM;
				break;
			}
			return result;
		}

		/// <summary>
		/// Puts advancedBtnText on the button in advanced mode and basicBtnText in basic mode; data
		/// in neither mode leaves the text as it is.
		/// </summary>
		private void SetCurrentModeOnUI()
		{
			if (dataLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			{
				partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
			}
			else if (dataLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			{
				partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
			}
		}

		public override void ShowHideControls()
		{
			ShowHideControlForAlarmLogAndListDataLogDisplay();
		}

		/// <summary>
		/// When the special date is used, the typed device names are converted to stored addresses
		/// and registered as symbols; otherwise both device fields are emptied so no stale address
		/// stays in the data.
		/// </summary>
		private void SaveGernarlTabToCDC()
		{
			dataLogDisplayCDC_LocalCopy.PartName = dataLogDisplaynPropertiesGeneralTabPage.txtPartName.Text;
			if (dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked)
			{
				dataLogDisplayCDC_LocalCopy.UseSpecialDate = eCheckState.E_CHECKED;
				dataLogDisplayCDC_LocalCopy.SpecialDateDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate.Text, null);
				dataLogDisplayCDC_LocalCopy.StartDateDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime.Text, null);
				AddDevicesToSymbolTable();
			}
			else
			{
				dataLogDisplayCDC_LocalCopy.UseSpecialDate = eCheckState.E_UNCHECKED;
				dataLogDisplayCDC_LocalCopy.SpecialDateDevice = string.Empty;
				dataLogDisplayCDC_LocalCopy.StartDateDevice = string.Empty;
			}
		}

		/// <summary>
		/// Copies the Log tab into the working copy, including one DataSetting per grid column for
		/// a channel without logging function.
		/// </summary>
		private void SaveLogTabToCDC()
		{
			dataLogDisplayCDC_LocalCopy.ChannelNo = (byte)dataLogDisplayLogTabPage.numChannelNo.Value;
			SetSortUIToCDC();
			dataLogDisplayCDC_LocalCopy.UseLabel = ((!dataLogDisplayLogTabPage.chkLabel.Checked) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
			dataLogDisplayCDC_LocalCopy.UseSampling = ((!dataLogDisplayLogTabPage.chkSampling.Checked) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
			dataLogDisplayCDC_LocalCopy.SamplingDateType = SetSelectedDateType(dataLogDisplayLogTabPage.cmbDate.SelectedIndex);
			dataLogDisplayCDC_LocalCopy.SamplingTimeData = SetSlectedTimeType(dataLogDisplayLogTabPage.cmbTime.SelectedIndex);
			if (selectedChannelCDC.LogFunction == eEnableStatus.OFF)
			{
				for (int i = 0; i < dataLogDisplayLogTabPage.dataDisplayGridView.ColumnCount; i++)
				{
					DataLogDisplayCDC.DataSetting item = new DataLogDisplayCDC.DataSetting();
					// Convert.ToInt16 accepts any numeric cell value here, unlike the int unboxing
					// used elsewhere.
					item.columnWidth = Convert.ToInt16(dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].Cells[i].Value);
					item.showCondition = (((string)dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].Cells[i].Value) == show);
					lstDataSetting.Add(item);
				}
			}
			dataLogDisplayCDC_LocalCopy.DataSettings = lstDataSetting;
			// The sampling column width is computed only when sampling is on and at least one of
			// date or time is displayed. With both hidden, or with sampling off, it is 0; for
			// example, sampling on with the date hidden and the time as hours and minutes still
			// gets a computed width.
			if (dataLogDisplayCDC_LocalCopy.UseSampling == eCheckState.E_CHECKED && (dataLogDisplayCDC_LocalCopy.SamplingDateType != eDateType.E_NOT_DISPLAYED || dataLogDisplayCDC_LocalCopy.SamplingTimeData != eTime.E_TIME_NOT_DISPLAYED))
			{
				string title = string.Empty;
				dataLogDisplayCDC_LocalCopy.SamplingWidth = Helper.GetSamplingDefaultWidth(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, dataLogDisplayCDC_LocalCopy.SamplingTimeData, dataLogDisplayCDC_LocalCopy.SamplingDateType, ref title, newPartLabelCDC.FontIndex, true);
			}
			else
			{
				dataLogDisplayCDC_LocalCopy.SamplingWidth = 0;
			}
		}

		private void SaveViewTabToCDC()
		{
			dataLogDisplayCDC_LocalCopy.OffOrFlangeForeColor = viewPropertiesTabPage.foreColorOff.SelectedColor;
			dataLogDisplayCDC_LocalCopy.OffOrFlangePattern = viewPropertiesTabPage.offPatternPicker.SelectedPattern;
			dataLogDisplayCDC_LocalCopy.OffOrFlangeBackColor = viewPropertiesTabPage.backColorOff.SelectedColor;
			dataLogDisplayCDC_LocalCopy.LineColor = viewPropertiesTabPage.sliderColor.SelectedColor;
			dataLogDisplayCDC_LocalCopy.OnOrSwitchForeColor = viewPropertiesTabPage.foreColorOn.SelectedColor;
			dataLogDisplayCDC_LocalCopy.OnOrSwitchBackColor = viewPropertiesTabPage.backColorOn.SelectedColor;
			dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern = viewPropertiesTabPage.OnPatternPicker.SelectedPattern;
			dataLogDisplayCDC_LocalCopy.PlateColor = viewPropertiesTabPage.plateColor.SelectedColor;
		}

		private void AddDevicesToSymbolTable()
		{
			if (dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked)
			{
				WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate.Text);
				WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime.Text);
			}
		}

		/// <summary>
		/// Commit path. The image ID is updated and, for a group, a clone is taken before
		/// validation as the before-state for SetDisplayImage. If the device, view tab, line
		/// spacing or row limit checks fail, the method returns and the dialog stays open with
		/// nothing committed. Otherwise each tab is saved into the working copy, the geometry is
		/// applied to the component and any group children, and the copy replaces the component's
		/// data. Any exception is logged and also leaves the dialog open.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			try
			{
				UpdateImageIDForGroupComponentKeyButton(ref selectedComponent);
				GroupComponent groupComponent = null;
				if (selectedComponent is GroupComponent)
				{
					groupComponent = (GroupComponent)((Component)selectedComponent).Clone();
				}
				if (!Validation())
				{
					return;
				}
				ValidateViewTab();
				// Each further check runs only while m_ValidateChild is still true, so the first
				// failing check decides the result.
				if (m_ValidateChild)
				{
					m_ValidateChild = VerifyLineSpacingValueForDataDisplays();
				}
				if (m_ValidateChild)
				{
					m_ValidateChild = VerifyMaxNumOfLinesValueForDataDisplays(base.formatPropertiesTabPage.intSetRowsInput.MaxValue);
				}
				if (!m_ValidateChild)
				{
					return;
				}
				((Component)selectedComponent).LayerOrder = GetFrontLayerForOptionTab();
				SaveGernarlTabToCDC();
				SaveLogTabToCDC();
				SaveViewTabToCDC();
				SetFormatTabDataOnbtnok();
				UpdateCommentTabDataInCDC();
				dataLogDisplayCDC_LocalCopy.PartName = dataLogDisplaynPropertiesGeneralTabPage.txtPartName.Text;
				dataLogDisplayCDC_LocalCopy.Comment = newPartLabelCDC.Comment;
				dataLogDisplayCDC_LocalCopy.OFFImageID = newPartLabelCDC.OFFImageID;
				dataLogDisplayCDC_LocalCopy.ONImageID = newPartLabelCDC.ONImageID;
				newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
				// End points are inclusive: X 10 with width 100 gives end X 109, and the Width set
				// further down comes back to 109 - 10 + 1 = 100.
				newPartLabelCDC.ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
				dataLogDisplayCDC_LocalCopy.ptStart = newPartLabelCDC.ptStart;
				dataLogDisplayCDC_LocalCopy.ptEnd = newPartLabelCDC.ptEnd;
				UpdateSecurityTabDataInComponent(dataLogDisplayCDC_LocalCopy, IsShowInputColumn);
				// A group redraws its image from the pre-edit snapshot and the clone taken above;
				// a plain part passes its before and after data to SetImageProperties.
				if (selectedComponent is GroupComponent)
				{
					UpdateGroupComponent(selectedComponent, dataLogDisplayCDC_LocalCopy);
					SetDisplayImage(initialPartLabelCDC.OFFImageID, eEntityType.E_DATALOGDISPLAY, groupComponent, selectedComponent);
				}
				else
				{
					WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
				}
				WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
				UpdatePartList();
				((Component)selectedComponent).LayerOrder = GetFrontLayerForOptionTab();
				((Component)selectedComponent).StartPoint = new Point(dataLogDisplayCDC_LocalCopy.ptStart.X, dataLogDisplayCDC_LocalCopy.ptStart.Y);
				((Component)selectedComponent).EndPoint = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
				((Component)selectedComponent).Width = dataLogDisplayCDC_LocalCopy.ptEnd.X - dataLogDisplayCDC_LocalCopy.ptStart.X + 1;
				((Component)selectedComponent).Height = dataLogDisplayCDC_LocalCopy.ptEnd.Y - dataLogDisplayCDC_LocalCopy.ptStart.Y + 1;
				// Each child of a group is repositioned by its stored start and end ratios within
				// the new bounds, rounded by adding 0.5 before truncation: bounds 10 to 109 span
				// 99, so a ratio of 0.5 gives 10 + 49.5 + 0.5 = 60.
				if (((Component)selectedComponent).ComponentType == "GROUP")
				{
					((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).ResizeSubEntityComponentsForGroup(((Component)selectedComponent).StartPoint, ((Component)selectedComponent).EndPoint);
					foreach (IComponent component in ((GroupComponent)selectedComponent).ComponentList)
					{
						int xEndPoint = (int)(dataLogDisplayCDC_LocalCopy.ptStart.X + (Math.Abs(dataLogDisplayCDC_LocalCopy.ptStart.X - dataLogDisplayCDC_LocalCopy.ptEnd.X) * component.XEndPointRatio + 0.5));
						int yEndPoint = (int)(dataLogDisplayCDC_LocalCopy.ptStart.Y + (Math.Abs(dataLogDisplayCDC_LocalCopy.ptStart.Y - dataLogDisplayCDC_LocalCopy.ptEnd.Y) * component.YEndPointRatio + 0.5));
						int xStartPoint = (int)(dataLogDisplayCDC_LocalCopy.ptStart.X + (Math.Abs(dataLogDisplayCDC_LocalCopy.ptStart.X - dataLogDisplayCDC_LocalCopy.ptEnd.X) * component.XStartPointRatio + 0.5));
						int yStartPoint = (int)(dataLogDisplayCDC_LocalCopy.ptStart.Y + (Math.Abs(dataLogDisplayCDC_LocalCopy.ptStart.Y - dataLogDisplayCDC_LocalCopy.ptEnd.Y) * component.YStartPointRatio + 0.5));
						component.StartPoint = new Point(xStartPoint, yStartPoint);
						component.EndPoint = new Point(xEndPoint, yEndPoint);
						// Standard-image key buttons take the dialog's on/switch colors and
						// pattern for both their off and on states, and also take the dialog's
						// mode.
						if (component.ComponentType == "KEYBUTTON")
						{
							if (((PartObjectComponent)component).partDataCDC.ImageType == eImageType.E_STANDARD_IMAGE)
							{
								// Black counts as "not set" here and is not copied, so a standard-image
								// key button keeps its own colour unless a non-black colour was
								// chosen.
								if (dataLogDisplayCDC_LocalCopy.OnOrSwitchBackColor != Color.Black)
								{
									((PartObjectComponent)component).partDataCDC.OffOrFlangeBackColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
									((PartObjectComponent)component).partDataCDC.OnOrSwitchBackColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
								}
								if (dataLogDisplayCDC_LocalCopy.OnOrSwitchForeColor != Color.Black)
								{
									((PartObjectComponent)component).partDataCDC.OffOrFlangeForeColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
									((PartObjectComponent)component).partDataCDC.OnOrSwitchForeColor = dataLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
								}
								// Unknown and E_FORE100 patterns are not copied, so in those cases
								// the button keeps its own pattern.
								if (dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern != ePattern.PATTERN_UNKNOWN && dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern != ePattern.E_FORE100)
								{
									((PartObjectComponent)component).partDataCDC.OffOrFlangePattern = dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
									((PartObjectComponent)component).partDataCDC.OnOrSwitchPattern = dataLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
								}
								((PartObjectComponent)component).partDataCDC.CurrentMode = dataLogDisplayCDC_LocalCopy.CurrentMode;
							}
						}
						else if (component.ComponentType == "DATALOGDISPLAY")
						{
							((PartObjectComponent)component).partDataCDC = new DataLogDisplayCDC(dataLogDisplayCDC_LocalCopy);
						}
						// Children follow the group's layer order unless that order is INVALID.
						if (((Component)selectedComponent).LayerOrder != LayerOrderFrontBack.INVALID)
						{
							component.LayerOrder = ((Component)selectedComponent).LayerOrder;
						}
						// Every child receives the security settings with the input column shown.
						UpdateSecurityTabDataInComponent(((PartObjectComponent)component).partDataCDC, isShowInputColumn: true);
					}
				}
				// A plain part whose OFF image changed during the dialog is marked as
				// user-changed; once set, the flag is never cleared here.
				if (selectedComponent is DataLogDisplayComponent && !dataLogDisplayCDC_LocalCopy.IsUserChanged && orginalOFFImageID != dataLogDisplayCDC_LocalCopy.OFFImageID)
				{
					dataLogDisplayCDC_LocalCopy.IsUserChanged = true;
				}
				// Only now does the component see the edits; the OK flag tells the caller that the
				// dialog was accepted.
				selectedComponent.partDataCDC = dataLogDisplayCDC_LocalCopy;
				selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
				((Form)partObjectPropertiesDialog).Close();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Checks device names only when the special date is used; the start-date device is checked
		/// only if the special-date device passed, so the second check is skipped after a first
		/// failure.
		/// </summary>
		private bool Validation()
		{
			bool result = true;
			if (dataLogDisplaynPropertiesGeneralTabPage.chkSpecialDate.Checked)
			{
				if (!ValidateSelectedDeviceNameForInvalidCase(dataLogDisplaynPropertiesGeneralTabPage.txtDisplaySpecialDate, "BIT_R_RW"))
				{
					result = false;
				}
				if (result && !ValidateSelectedDeviceNameForInvalidCase(dataLogDisplaynPropertiesGeneralTabPage.txtStartDateTime, "WORD_R_RW"))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// The pixel height is always saved. Outline size and line spacing are saved only when
		/// outline fonts are enabled, so with bitmap fonts the stored outline values stay as
		/// loaded.
		/// </summary>
		private void SetFormatTabDataOnbtnok()
		{
			dataLogDisplayCDC_LocalCopy.DotsNumber = (short)base.formatPropertiesTabPage.intSetSizeInput.Value;
			dataLogDisplayCDC_LocalCopy.DataAlignComboox = ChangeSelectedToAlign(base.formatPropertiesTabPage.cmbDataAlignt.SelectedIndex);
			dataLogDisplayCDC_LocalCopy.LabelAlignCombobox = ChangeSelectedToAlign(base.formatPropertiesTabPage.cmbLabelAlignt.SelectedIndex);
			dataLogDisplayCDC_LocalCopy.FontIndex = base.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
			dataLogDisplayCDC_LocalCopy.TextStyle = newPartLabelCDC.TextStyle;
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
			{
				dataLogDisplayCDC_LocalCopy.OutlineFontSize = base.formatPropertiesTabPage.SizeIntegerInput.Value;
				dataLogDisplayCDC_LocalCopy.LineSpacing = base.formatPropertiesTabPage.integerLineSpacing.Value;
			}
		}

		/// <summary>
		/// Combo index to alignment; -1 or any other index outside 0 to 2 gives left.
		/// </summary>
		private eTextAlign ChangeSelectedToAlign(int selecedIndex)
		{
			eTextAlign result = eTextAlign.E_ALIGN_LEFT;
			switch (selecedIndex)
			{
			case 0:
				result = eTextAlign.E_ALIGN_LEFT;
				break;
			case 1:
				result = eTextAlign.E_ALIGN_CENTER;
				break;
			case 2:
				result = eTextAlign.E_ALIGN_RIGHT;
				break;
			default:
				result = eTextAlign.E_ALIGN_LEFT;
				break;
			}
			return result;
		}

		private int ChangeAlignToSelectIndex(eTextAlign selectedAlign)
		{
			int result = 0;
			switch (selectedAlign)
			{
			case eTextAlign.E_ALIGN_LEFT:
				result = 0;
				break;
			case eTextAlign.E_ALIGN_CENTER:
				result = 1;
				break;
			case eTextAlign.E_ALIGN_RIGHT:
				result = 2;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}

		/// <summary>
		/// In advanced mode a click switches to basic and inserts the option tab at position 4 if
		/// it is missing, then re-applies translated strings. In basic mode it moves the selection
		/// off the option tab to the format tab, removes the option tab when more than one tab
		/// exists, and switches to advanced. The button text is refreshed at the end.
		/// </summary>
		private void BtnAdvancedBasic_Click(object sender, EventArgs e)
		{
			if (dataLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
			{
				base.IsAdvancedPropVisited = true;
				dataLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
				if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
				{
					partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, optionTbItem);
					partObjectPropertiesDialog.tabControl1.Refresh();
					MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
				}
			}
			else if (dataLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
			{
				if (partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem)
				{
					partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
				}
				if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
				{
					partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
					partObjectPropertiesDialog.tabControl1.Refresh();
				}
				dataLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
			}
			SetCurrentModeOnUI();
		}

		/// <summary>
		/// Recreates the grid: one unsortable, initially hidden column and four rows, with column
		/// headers hidden and row headers taken from resource strings. Every other method indexes
		/// these rows as 0 number, 1 label, 2 width and 3 show/hide.
		/// </summary>
		private void IniRowsName()
		{
			if (dataLogDisplayLogTabPage.dataDisplayGridView.Columns != null)
			{
				dataLogDisplayLogTabPage.dataDisplayGridView.Columns.Clear();
			}
			int rowCount = 4;
			DataGridViewLabelXColumn dataGridViewLabelXColumn = new DataGridViewLabelXColumn();
			dataGridViewLabelXColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewLabelXColumn.Width = 80;
			dataLogDisplayLogTabPage.dataDisplayGridView.Columns.Add(dataGridViewLabelXColumn);
			dataLogDisplayLogTabPage.dataDisplayGridView.Columns[0].Visible = false;
			for (int i = 0; i < rowCount; i++)
			{
				dataLogDisplayLogTabPage.dataDisplayGridView.Rows.Add();
			}
			dataLogDisplayLogTabPage.dataDisplayGridView.ColumnHeadersVisible = false;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[0].HeaderCell.Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NO_ALARM_50");
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[1].HeaderCell.Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SAMPLING_TIME_50");
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].HeaderCell.Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COLUMN_WIDTH_50");
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].HeaderCell.Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_50");
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataLogDisplayLogTabPage.dataDisplayGridView.Rows[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}

		/// <summary>
		/// ON hides the only column and adds none. OFF shows column 0 and adds counts - 1 more, so
		/// a channel with 5 data items gets 5 columns, and with 0 or 1 items there is still one
		/// column. Any other status changes nothing. IniRowsName must run first so that column 0
		/// exists.
		/// </summary>
		public void AddColumnsToDGV(eEnableStatus isShowFristColumn, int counts)
		{
			if (isShowFristColumn == eEnableStatus.ON)
			{
				dataLogDisplayLogTabPage.dataDisplayGridView.Columns[0].Visible = false;
				return;
			}
			if (isShowFristColumn != eEnableStatus.OFF)
			{
				return;
			}
			dataLogDisplayLogTabPage.dataDisplayGridView.Columns[0].Visible = true;
			for (int i = 1; i < counts; i++)
			{
				DataGridViewLabelXColumn dataGridViewLabelXColumn = new DataGridViewLabelXColumn();
				dataGridViewLabelXColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				dataGridViewLabelXColumn.Width = 100;
				dataLogDisplayLogTabPage.dataDisplayGridView.Columns.Add(dataGridViewLabelXColumn);
			}
		}

		/// <summary>
		/// Opens the channel data log settings dialog, and any result other than OK leaves
		/// everything as it was. After OK the grid is rebuilt, cached channels flagged
		/// IsUpdateDataLogDisplay get fresh default widths through Helper.SetDefatulWidth, and the
		/// current channel is reloaded from its cache entry or, if it has none, from computed
		/// defaults.
		/// </summary>
		private void BtnDataLogSetting_Click(object sender, EventArgs e)
		{
			try
			{
				DataLogSettingDlgHandler dataLogSettingDlgHandler = new DataLogSettingDlgHandler(WNVManager.Default.ChannelDataSettingsCDC, 0);
				if (dataLogSettingDlgHandler.DlgResult != DialogResult.OK)
				{
					return;
				}
				IniRowsName();
				foreach (ChannelDataCDC channelData in WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray)
				{
					if (channelListDataSetting.ContainsKey(channelData.ChannelNo) && channelData.IsUpdateDataLogDisplay)
					{
						Helper.SetDefatulWidth(channelData.ChannelNo, channelListDataSetting[channelData.ChannelNo], channelData, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex);
					}
				}
				selectedChannelCDC = GetCurrentChannelDataCDC();
				int count = selectedChannelCDC.AdvancedChannelSettingArray.Count;
				AddColumnsToDGV(selectedChannelCDC.LogFunction, count);
				SetSamplingTimeLabel();
				string labelTitle = string.Empty;
				int numberCell = 0;
				int defaultColumnWidth = 0;
				bool data = true;
				if (channelListDataSetting.ContainsKey(dataLogDisplayLogTabPage.numChannelNo.Value))
				{
					// The cached list must hold at least one entry per data item of the channel; a
					// shorter list throws at the index below, and the exception is logged.
					List<DataLogDisplayCDC.DataSetting> list = channelListDataSetting[dataLogDisplayLogTabPage.numChannelNo.Value];
					for (int i = 0; i < count; i++)
					{
						labelTitle = GetLabelString(i);
						numberCell = i + 1;
						defaultColumnWidth = list[i].columnWidth;
						data = list[i].showCondition;
						AddDataToDisplayData(i, numberCell, labelTitle, defaultColumnWidth, data);
					}
				}
				else
				{
					for (int j = 0; j < count; j++)
					{
						labelTitle = GetLabelString(j);
						numberCell = j + 1;
						defaultColumnWidth = Helper.CompareLabelExampleLength(selectedChannelCDC, Helper.GlobalMessageBrowserCDC, j, base.formatPropertiesTabPage.FontCmbBx.SelectedIndex, isLonger: false);
						AddDataToDisplayData(j, numberCell, labelTitle, defaultColumnWidth, data: true);
					}
				}
				SetColorToLabelRow();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}
	}
}
