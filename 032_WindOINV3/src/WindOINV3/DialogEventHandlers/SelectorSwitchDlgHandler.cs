/*
 * Shows the modal properties dialog for a grouped selector-switch part and writes the edits back
 * when OK is confirmed. The constructor clones the group's label CDC and the CDC of the group's
 * SELECTORSWITCH child, then builds the General, View, Format, trigger and Option tabs around
 * those copies and shows the dialog before it returns. Event handlers are wired only after the
 * initial values are loaded, and they change the copies. The notch list view mirrors NotchList,
 * and one hidden text box and one color picker are reused as in-cell editors. OK validates trigger
 * conditions and notch devices, copies geometry, colors, security, layer order and the CDCs back
 * into the group and its children, then closes; Cancel closes without any of these write-back
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogEventHandlers
{
    using WindLDR.Globals.ResourceManagement;

    class SelectorSwitchDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// General tab page that holds the part name, the switch type and default position combos,
        /// the always-update checkbox, the text-manager checkbox and the notch list view.
        /// </summary>
        private DialogManager.SelectorSwitchPropertiesGeneralTabPage selectorSwitchPropertiesGeneralTabPage;
        private TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Format tab page, added after the View tab, whose font, style, magnification and size
        /// controls write straight into selectorSwitchCDCLocalCopy.
        /// </summary>
        private DialogManager.SelectorSwitchPropertiesFormatTabPage selectorSwitchPropertiesFormatTabPage;
        private TabControlPanel formatTbCtrlPanel;
        private TabItem formatTabItem;
        /// <summary>
        /// The Format tab title is fetched once, when the handler is created, so a language change
        /// while the dialog is open does not rename the tab.
        /// </summary>
        private string formatTabText = XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_TITLE_50");

        /// <summary>
        /// The group component being edited. It is reached through several casts to GroupComponent,
        /// so every path here assumes the constructor received a group.
        /// </summary>
        private Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent = null;
        /// <summary>
        /// One color picker shared by all notch rows. It lives inside the list view, stays hidden,
        /// and is shown over the color cell on a double-click in column 3.
        /// </summary>
        private DialogManager.CustomColorPicker colorPickerObj = new WindOINV3.DialogManager.CustomColorPicker();
        /// <summary>
        /// One in-place text editor shared by all notch rows. Its encoding is reset for the current
        /// font before text passes through it, and its MaxByteLength also limits notch text when
        /// the font changes.
        /// </summary>
        private Global.WNVTextBoxControl textBoxObj = new WindOINV3.Global.WNVTextBoxControl();
        /// <summary>
        /// Working clone of the switch child's CDC. Every General and Format edit lands here, and
        /// on OK this object itself becomes the child's partDataCDC.
        /// </summary>
        private CDC.SelectorSwitchCDC selectorSwitchCDCLocalCopy;
        /// <summary>
        /// Live CDC of the switch child, never edited here; it is read only to compare its
        /// CurrentMode with the edited copy's mode during trigger validation.
        /// </summary>
        private CDC.SelectorSwitchCDC selectorSwitchCDCOriginal;
        /// <summary>
        /// Working clone of the group's own CDC. It takes geometry, colors, image IDs and the
        /// trigger condition, and on OK it replaces the group's partDataCDC.
        /// </summary>
        private CDC.PartLabelCDC partLabelCDCLocalCopy;
        public SelectorSwitchDlgHandler()
        {
            Init();
        }
        /// <summary>
        /// Besides building state, this constructor opens the dialog modally through Init, so it
        /// returns only after the user has closed the dialog.
        /// </summary>
        public SelectorSwitchDlgHandler(Common.IComponent component)
        {
            // If the component is not a GroupComponent the cast yields null and the EntityID read
            // on the next line throws, so callers must pass a group.
            selectedComponent = component as Data.DataObjects.ShapeComponents.GroupComponent;
            this.entityID = (selectedComponent as Data.DataObjects.Component).EntityID;
            Data.DataObjects.PartObjectComponent subComponent = null;
            // Takes the first child whose ComponentType is SELECTORSWITCH. If no child matches,
            // subComponent stays null and the casts below throw before any tab is built.
            foreach (Common.IComponent item in (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
            {
                if (item.ComponentType == "SELECTORSWITCH")
                {
                    subComponent = item as Data.DataObjects.PartObjectComponent;
                    break;
                }
            }
            // Cloned so the label edits stay out of the group until OK assigns this copy back.
            partLabelCDCLocalCopy = (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).partDataCDC.Clone() as CDC.PartLabelCDC;
            // The variable first holds the child's own CDC and is replaced on the next line by its
            // clone, so later edits never touch the live object held in selectorSwitchCDCOriginal.
            selectorSwitchCDCLocalCopy = (subComponent as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC as CDC.SelectorSwitchCDC;
            selectorSwitchCDCLocalCopy = selectorSwitchCDCLocalCopy.Clone() as CDC.SelectorSwitchCDC;
            selectorSwitchCDCOriginal = (subComponent as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC as CDC.SelectorSwitchCDC;
            // A second clone taken before any edit; on OK it is passed with newPartLabelCDC to
            // UpdateTextIdUsedDictionaryForPartObject, so the text IDs in use can be compared
            // before and after.
            initialPartLabelCDC = (CDC.PartLabelCDC)selectorSwitchCDCLocalCopy.Clone();
            // newPartLabelCDC is the same object as selectorSwitchCDCLocalCopy, not a copy, so
            // base-class code writing through it changes the working switch CDC too.
            newPartLabelCDC = selectorSwitchCDCLocalCopy;
            newPartLabelCDC.EntityType = CDC.eEntityType.E_SELECTORSWITCH;
            Init(component);
        }

        private void Init(Common.IComponent component)
        {
            // Cleared before the dialog opens and set back to true only at the end of a successful
            // OK, so after the modal call the flag tells whether the edits were applied.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_GENERAL_PROPERTIES_DIALOG_TITLE_50");
            // The factory is told which dialog type to build before CreateDialog is called;
            // swapping these two lines would create whatever type was set before.
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (DialogManager.PartObjectPropertiesDialog)Common.Factory.DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = this.dialogTitleString;
            selectorSwitchPropertiesGeneralTabPage = new WindOINV3.DialogManager.SelectorSwitchPropertiesGeneralTabPage();
            // Limits the part name to 20 bytes in the text box, not 20 characters, so multi-byte
            // text fits fewer characters.
            selectorSwitchPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;

            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through ref, which is why
            // the tab text can be set on the next line.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, selectorSwitchPropertiesGeneralTabPage);
            generalTbItem.Text = this.generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // The General tab is filled before the other tabs are added, and tabs appear in the
            // order of the calls that follow: View, Format, trigger condition, then Option.
            InitGeneralTab();
            AddViewTabForSelecterSwitchAndPotentiometer(partLabelCDCLocalCopy, selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent);         
            AddFormatTab();
            AddTriggerConditionTabToPropertiesDlg();
            AddOptionTab();
            IsAdvancedPropVisited = false;
            // Update languages
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
            this.partObjectPropertiesDialog.tabControl1.Refresh();
            // Handlers are attached only after the controls have their starting values, so filling
            // the combos and checkboxes does not run the change handlers and overwrite the CDC
            // copy.
            SubscribeEvents();
            SetCurrentModeOnUI();
            // The dialog's current mode is reflected on the Advanced/Basic button before the tab
            // chosen for this component is selected.
            SetSelectedTab(component);

            // Moves the no-touch-sound checkbox to the top of the Option tab and places the
            // front-layer control 6 pixels below it. For a checkbox 20 pixels high at Y 12, the
            // front-layer control lands at Y 38.
            optionPropertiesTabPage.chkNoCheckSound.Location = new Point(8, 12);
            optionPropertiesTabPage.frontLayer.Location = new Point(optionPropertiesTabPage.chkNoCheckSound.Location.X, optionPropertiesTabPage.chkNoCheckSound.Location.Y + optionPropertiesTabPage.chkNoCheckSound.Size.Height + 6);

            // The list view's IsLoading flag stays true for the whole time the modal dialog is
            // open and is cleared only once ShowDialog returns.
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.IsLoading = true;
            partObjectPropertiesDialog.ShowDialog();
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.IsLoading = false;
        }

        private void InitGeneralTab()
		{
            // Order matters in this method: the switch type combo must be set before
            // LoadDefaultPositionComboBox and InitListview, which both read its SelectedIndex to
            // decide between two and three notches.
            selectorSwitchPropertiesGeneralTabPage.txtPartName.Text = selectorSwitchCDCLocalCopy.PartName;
            LoadSwitchTypeComboBox();
            // Enables the always-update checkbox from the CDC's SwitchType before its checked
            // state is restored on the next line.
            EnableDisableAlwaysUpdateKnob();
            selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Checked = (selectorSwitchCDCLocalCopy.AlwaysUpdateStatus == CDC.eCheckState.E_CHECKED) ? true : false;
            selectorSwitchPropertiesGeneralTabPage.chkUseTextManager.Checked = (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED) ? true : false;
            InitListview();
            // Runs after the always-update checkbox is set, because it disables the default
            // position combo while that box is checked.
            LoadDefaultPositionComboBox();
            // Called after InitListview has selected row 0, so Set, Insert and Remove start out
            // enabled according to the first notch.
            EnableDisableControlsForGeneralTab();

            //Add color picker
            colorPickerObj.ShowTMCBtn = selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED ? true : false;
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Controls.AddRange(new Control[] { colorPickerObj });
            colorPickerObj.BackColor = System.Drawing.SystemColors.Control;
            // Shrinks the picker to 78 percent of its height so it fits inside a list view row
            // when displayed over a cell.
            colorPickerObj.Scale(new SizeF(1.0f, 0.78f));
            colorPickerObj.Hide();

            //Add Text Box
            textBoxObj.Size = new Size(0, 0);
            textBoxObj.Location = new Point(0, 0);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Controls.AddRange(new Control[] { textBoxObj });
            textBoxObj.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBoxObj.BackColor = Color.White;
            textBoxObj.BorderStyle = BorderStyle.None;
            textBoxObj.Hide();

            textBoxObj.Text = String.Empty;
            // 3750 bytes is the per-text limit that LimitMessageMaxByteLength passes on when a
            // font change re-encodes the notch texts.
            textBoxObj.MaxByteLength = 3750;
        }
        
        private void LoadSwitchTypeComboBox()
		{
            // The seven entries must stay in the same order as the eSwitchType values, because the
            // selection is set from and written back to the enum by plain integer casts.
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Clear();
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_1_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_2_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_3_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_4_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_5_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_6_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_7_50"));
            // A SwitchType whose integer value is outside 0 to 6 makes the combo throw
            // ArgumentOutOfRangeException here.
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedIndex = (int)selectorSwitchCDCLocalCopy.SwitchType;
            SetStypeStringForRepresentation();
		}
        private void SetStypeStringForRepresentation()
        {
            // Chooses the representation style by comparing the displayed text with localized
            // strings: the second entry gives R-RETURN, the third gives L-RETURN, and every other
            // entry, including the first and the fourth to seventh, gives NO-RETURN.
            if (XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_2_50").Equals(selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedItem.ToString()))
                RepManager.RepresentationManager.Default.PStyleString = "2-NOTCH R-RETURN";
            else if (XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_COMBO_VALUE_3_50").Equals(selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedItem.ToString()))
                RepManager.RepresentationManager.Default.PStyleString = "2-NOTCH L-RETURN";
            else
                RepManager.RepresentationManager.Default.PStyleString = "2-NOTCH NO-RETURN";
        }
        private void LoadDefaultPositionComboBox()
        {
            // The stored position is read before the items are cleared, so the value restored
            // below is the one the CDC held when this method began.
            int defaultSelectedIndex = (int) selectorSwitchCDCLocalCopy.DefaultPosition;
			selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Clear();
            selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_DEFAULT_POSITION_VALUE_1_50"));
            selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Add("Ch1");
            selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Add("Ch2");

            // Ch3 is offered only for switch type indices 3 to 6, the same split InitListviewItems
            // uses to show three notch rows instead of two.
            if (selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedIndex > 2)
                selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Add("Ch3");
            // Falls back to the first entry when the stored position does not exist in the list.
            // For example, a stored 3 with a two-notch type gives 4 entries minus... rather, 3
            // entries, index 2 at most, so index 0 is chosen; once the handlers are attached this
            // also writes 0 back to the CDC.
            if ((defaultSelectedIndex >= 0) && (defaultSelectedIndex <= (selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Items.Count - 1)))
                selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.SelectedIndex = defaultSelectedIndex;
            else
            {
                selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.SelectedIndex = 0;
            }

            // The default position only applies while the always-update checkbox is clear.
            selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Enabled = !selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Checked;
        }
		
	    private void EnableDisableControlsForGeneralTab()
        {
            // GetRowNumber returns -1 when no row is selected; every check below that indexes
            // NotchList with it first tests for that case.
            int index = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
            
			this.selectorSwitchPropertiesGeneralTabPage.btnSet.Enabled = index >= 0;
			
			// Check if any of notch device field is empty
            bool foundEmptyDevice = true;
            for(int rowIndex = 0 ; rowIndex < selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count ; rowIndex++)
			{
			     if(string.IsNullOrEmpty(selectorSwitchCDCLocalCopy.NotchList[rowIndex].StrDestDevice))
                 {
                     foundEmptyDevice = false;
                     break;
                 }
			}
            // Insert is enabled only when a row is selected, it is not the last row, it has a
            // device, at least one visible row has none, and the last row is empty, so inserting
            // can shift entries down without pushing a configured notch off the end.
            if ((index < 0) || (foundEmptyDevice) || (index == selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count - 1)
                    || (string.IsNullOrEmpty(selectorSwitchCDCLocalCopy.NotchList[index].StrDestDevice) || !string.IsNullOrEmpty(selectorSwitchCDCLocalCopy.NotchList[selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count - 1].StrDestDevice)))
                this.selectorSwitchPropertiesGeneralTabPage.btnInsert.Enabled = false;
            else
                this.selectorSwitchPropertiesGeneralTabPage.btnInsert.Enabled = true;

            // Remove is enabled only for a selected row that has a device, since btnRemove_Click
            // shifts later entries up and pads the list with a blank notch.
            if ((index < 0) || string.IsNullOrEmpty(selectorSwitchCDCLocalCopy.NotchList[index].StrDestDevice))
                this.selectorSwitchPropertiesGeneralTabPage.btnRemove.Enabled = false;
            else
                this.selectorSwitchPropertiesGeneralTabPage.btnRemove.Enabled = true;
        }

        private void InitListview()
        {
            // ListView.Clear removes both columns and items, so the four columns are recreated
            // here each time, which lets the text column header switch between ID and text.
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Clear();

            // Load ini value
            int[] columnSettings = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetIntArrayFromIni("Preferences",
                "MultiStateLampColumnWidth", "NV4PREFERENCES.INI");
            if (4 != columnSettings.Length)
                selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth = new int[] { 60, 90, 75, 70 };
            else
                selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth = columnSettings;
            // unsubscribe ColumnWidthChanged event
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidthChanged -= new ColumnWidthChangedEventHandler(selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.listView_ColumnWidthChanged);
            // Initialize Columns
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_NO_50"));
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns[0].Width = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth[0];
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_50"));
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns[1].Width = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth[1];
            // Text Manager
            if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_TEXT_ID_50"));
            else
                selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_TEXT_50"));
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns[2].Width = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth[2];
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_COLOR_50"));
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Columns[3].Width = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidth[3];
            // Resubscribe ColumnWidthChanged event
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.ColumnWidthChanged += new ColumnWidthChangedEventHandler(selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.listView_ColumnWidthChanged);

            InitListviewItems();
        }
        private void InitListviewItems()
		{
			// Rebuilds the rows from NotchList; called on first load, after the switch type
			// changes and whenever InitListview runs.
			selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Clear();
            CDC.SelectorSwitchCDC.NotchStruct notchSetting;
			
			int rowCount;
			// Switch type indices 0 to 2 show two notch rows, and indices 3 to 6 show three.
			if (this.selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedIndex < 3)
			{
			   rowCount = 2;
			   // For a two-notch type the third notch entry is replaced with a fresh
			   // NotchStruct(true), so its device, text and color are lost from the working copy
			   // even if a three-notch type is chosen again before closing.
			   this.selectorSwitchCDCLocalCopy.NotchList[2] = new CDC.SelectorSwitchCDC.NotchStruct(true);
			}
			else
			   rowCount = 3;
			
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
                notchSetting = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
				ListViewItem item = new ListViewItem();
				selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Add(item);
                // Row captions are Ch1, Ch2 and Ch3, matching the Ch entries of the default
                // position combo.
                item.Text = "Ch" + (rowIndex + 1)+"";
                // An empty device shows the localized placeholder text;
                // ValidateDestinationDeviceEmpty and AddDevicesToSymbolTable treat that exact text
                // as meaning no device, so the placeholder must stay unique.
                if (string.IsNullOrEmpty(notchSetting.StrDestDevice))
                    item.SubItems.Add(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_DEFAULT_50"));
                else
                    item.SubItems.Add(WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(notchSetting.StrDestDevice, true));

                if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                {
                    // The text box's encoding is set for the current font before its text is used,
                    // so the cell below shows what the box holds under that encoding.
                    this.GetEncoding(textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, true, null);
                    item.SubItems.Add(notchSetting.TextID.ToString());
                }
                else
                {
                    this.GetEncoding(textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, false, null);
                    // In text mode the notch text goes through the text box and the cell takes the
                    // box's text back, rather than the raw CDC string.
                    this.textBoxObj.Text = notchSetting.Text;
                    item.SubItems.Add(textBoxObj.Text);
                }
                // The color column gets an empty subitem; its content is painted by
                // lstListOfNotchSettings_DrawSubItem from the notch's TextColor.
                item.SubItems.Add("");
			}
            // select the first item on the list
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[0].Focused = true;
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[0].Selected = true;
			selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SetRowNumber(0);
		}
		
		private void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Row and column come from the list view's own tracking of the last click; a -1
                // row makes the NotchList read throw, which the catch below logs.
                int rowIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
                int columnIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetColumnNumber();
                
				// Each branch that edits a notch changes this local entry and stores it back at
				// the same index, then refreshes the matching cell.
				CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
                switch (columnIndex)
                {
                    case 0:
                        OpenNotchSettingsDialog("Set");
                        break;
                    case 1:
                        string destDeviceValue = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[1].Text;
                        // The address picker is limited to BIT_RW devices and starts from the
                        // cell's current display text. An empty result, as on cancel, leaves the
                        // notch unchanged.
                        destDeviceValue = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(destDeviceValue, "BIT_RW", false, false);
                        if (!string.IsNullOrEmpty(destDeviceValue))
                        {
                            // The picker returns a display address; it is converted to the CDC
                            // form before storing, while the cell shows the display form again
                            // through UpdateListviewItem.
                            notchObject.StrDestDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(destDeviceValue);
                            this.selectorSwitchCDCLocalCopy.NotchList[rowIndex] = notchObject;
                            UpdateListviewItem(rowIndex, columnIndex);
                            // Called here because the Insert and Remove rules depend on which rows
                            // have devices.
                            EnableDisableControlsForGeneralTab();
                        }
                        break;
                    case 2:
                        if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                        {
                            int rowNumber = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
                            int columnNumer = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetColumnNumber();
                            // The current cell holds a text ID in text-manager mode; text that is
                            // not a valid integer makes Convert.ToInt32 throw, and the catch below
                            // logs it.
                            int textId = Convert.ToInt32(selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowNumber].SubItems[columnNumer].Text);
                            // The text browser handler is given the shared message browser CDC and
                            // the current ID, and its dialog result is checked right after
                            // construction.
                            TextBrowserDialogHandler textBrowserDialogHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, textId);
                            if (DialogResult.OK == textBrowserDialogHandler.TextManagerDlg.DialogResult)
                            {
                                // The chosen ID is read from the shared message browser CDC, not
                                // from the handler, and widened to UInt64 for the notch.
                                int selectedTextId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                                notchObject.TextID = Convert.ToUInt64(selectedTextId);
                                selectorSwitchCDCLocalCopy.NotchList[rowIndex] = notchObject;
                                UpdateListviewItem(rowIndex, columnIndex);
                            }
                        }
                        else
                        {
                            this.textBoxObj.Text = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[columnIndex].Text;
                            // The edit is not saved here; textBoxObj_Leave stores the text when
                            // the box loses focus.
                            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.DisplayControl(this.textBoxObj);
                        }
                        break;
                    case 3:
                        colorPickerObj.SelectedColor = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex].TextColor;
                        // The color is saved by colorPickerObj_SelectedColorChanged, and leaving
                        // the picker without a change just hides it.
                        selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.DisplayControl(this.colorPickerObj);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the editing branches is logged rather than shown, and the notch
                // keeps whatever was stored before the failing step.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void lstListOfNotchSettings_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only the color column is painted here; other columns are left untouched by this
            // handler.
            if(e.ColumnIndex != 3)
                return;
            // Insets the cell by one pixel on each side so the filled color does not cover the
            // grid lines. A 70 by 17 cell at (130, 20) becomes 68 by 15 at (131, 21).
            Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            // A throwaway picker, disposed by the using block, is used only to get the ColorNo
            // label for the notch color, which is drawn over the fill.
            using (DialogManager.CustomColorPicker selectedColorObject = new WindOINV3.DialogManager.CustomColorPicker())
            {
            selectedColorObject.BackColor = System.Drawing.SystemColors.Control;
            selectedColorObject.SelectedColor = this.selectorSwitchCDCLocalCopy.NotchList[e.ItemIndex].TextColor;
            // The label color is looked up from the fill color through the OI type data, so the
            // number drawn on the swatch depends on the fill.
            Color text = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryLabelColorFromRGB(selectedColorObject.SelectedColor);
            using (SolidBrush Fill_SBrush = new SolidBrush(selectedColorObject.SelectedColor))
            using (SolidBrush textBrush = new SolidBrush(text))
            {
            e.Graphics.FillRectangle((System.Drawing.Brush)Fill_SBrush, rect);
            e.Graphics.DrawString(selectedColorObject.ColorNo, selectedColorObject.Font, textBrush, rect);
            }
            }
        }

        private void lstListOfNotchSettings_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement and hovering repaint the whole list so the owner-drawn color cells
            // are redrawn.
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Invalidate();
        }

        private void lstListOfNotchSettings_MouseHover(object sender, EventArgs e)
        {
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Invalidate();
        }

        private void lstListOfNotchSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler detaches itself while it updates the row number and buttons, so work
            // done here cannot re-enter it, and attaches again at the end.
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SelectedIndexChanged -= new System.EventHandler(this.lstListOfNotchSettings_SelectedIndexChanged);
            // With no selection the row number becomes -1, which disables Set, Insert and Remove
            // through EnableDisableControlsForGeneralTab.
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SetRowNumber(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SelectedIndices.Count == 0 ? -1
                                                                                                            : this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SelectedIndices[0]);
            EnableDisableControlsForGeneralTab();
            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SelectedIndexChanged += new System.EventHandler(this.lstListOfNotchSettings_SelectedIndexChanged);
        }

        /// <summary>
        /// Attached to the text box's LostFocus event, so an edit is committed as soon as focus
        /// moves anywhere else.
        /// </summary>
        private void textBoxObj_Leave(object sender, EventArgs e)
        {
            int rowIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
            CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];

            // In text-manager mode the box text is parsed as a UInt64 text ID; otherwise it is
            // stored as the notch's literal text.
            if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                notchObject.TextID = Convert.ToUInt64(this.textBoxObj.Text);
            else
                notchObject.Text = this.textBoxObj.Text;

            this.selectorSwitchCDCLocalCopy.NotchList[rowIndex] = notchObject;
            // The text column cell is updated straight from the box, so it shows exactly what was
            // stored.
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[2].Text = this.textBoxObj.Text;
            this.textBoxObj.Hide();
        }

        private void AddFormatTab()
        {
            selectorSwitchPropertiesFormatTabPage = new WindOINV3.DialogManager.SelectorSwitchPropertiesFormatTabPage();
            CreateTabPage(ref formatTabItem, ref formatTbCtrlPanel, selectorSwitchPropertiesFormatTabPage);
            formatTabItem.Text = formatTabText;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(formatTabItem);
            // The base helpers fill the font, style and magnification combos; the handlers for
            // them are attached only later in SubscribeEvents.
            LoadFontCmbBx(ref selectorSwitchPropertiesFormatTabPage.cmbFont);
            LoadStyleCmbBx(ref selectorSwitchPropertiesFormatTabPage.cmbStyle);
            LoadMagnificationCmbBoxes(ref selectorSwitchPropertiesFormatTabPage.cmbMagnificationW,
                ref selectorSwitchPropertiesFormatTabPage.cmbMagnificationH);
            // The size input starts from the stored FontSizeIndex whether or not it is visible for
            // the current font.
            selectorSwitchPropertiesFormatTabPage.ipSize.Value = selectorSwitchCDCLocalCopy.FontSizeIndex;
            SetShowHideControlsForFormatTab();
        }
        private void SetShowHideControlsForFormatTab()
        {
            // Font index 8 switches the Format tab from width and height magnification to a single
            // size value.
            if (selectorSwitchCDCLocalCopy.FontIndex == 8)
            {
                SetDisplayForFormatTab(true);
            }
            else
            {
                SetDisplayForFormatTab(false);
            }
        }
        /// <summary>
        /// For true, magnification is hidden, size is shown, and style is disabled and reset to the
        /// first entry; for false, the reverse, with style enabled and left as selected.
        /// </summary>
        private void SetDisplayForFormatTab(bool isTrue)
        {
            selectorSwitchPropertiesFormatTabPage.lblMagnificationW.Visible = !isTrue;
            selectorSwitchPropertiesFormatTabPage.lblMagnificationH.Visible = !isTrue;
            selectorSwitchPropertiesFormatTabPage.cmbMagnificationW.Visible = !isTrue;
            selectorSwitchPropertiesFormatTabPage.cmbMagnificationH.Visible = !isTrue;
            selectorSwitchPropertiesFormatTabPage.lblSize.Visible = isTrue;
            selectorSwitchPropertiesFormatTabPage.ipSize.Visible = isTrue;
            if (isTrue)
            {
                selectorSwitchPropertiesFormatTabPage.lblStyle.Enabled = !isTrue;
                selectorSwitchPropertiesFormatTabPage.cmbStyle.Enabled = !isTrue;
                // Once handlers are attached, this also runs cmbStyle_SelectedIndexChanged and
                // sets the CDC's TextStyle to Normal; during AddFormatTab it only changes the
                // combo.
                selectorSwitchPropertiesFormatTabPage.cmbStyle.SelectedIndex = 0;
            }
            else
            {
                selectorSwitchPropertiesFormatTabPage.lblStyle.Enabled = !isTrue;
                selectorSwitchPropertiesFormatTabPage.cmbStyle.Enabled = !isTrue;
            }
        }

        /// <summary>
        /// Order matters here: controls are shown or hidden first, then filled from the CDC, and
        /// events are attached last, so loading the data does not run the option handlers.
        /// </summary>
        public override void InitOptionTab()
        {
            SetShowHideControlsForOptionsTab();
            SetOptionTabData();
            OptionTabSubscribeEvents();
        }
        private void SetShowHideControlsForOptionsTab()
        {
            // The on-delay timer and arithmetic operation options are hidden for this part; only
            // the no-touch-sound option and the front-layer control remain.
            optionPropertiesTabPage.chkOnDelay.Visible = false;
            optionPropertiesTabPage.ipTimeSec.Visible = false;
            optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
            optionPropertiesTabPage.chkNoCheckSound.Visible = true;
            optionPropertiesTabPage.chkArithmeticOperation.Visible = false;
            optionPropertiesTabPage.textArithmeticOperation.Visible = false;
            
            optionPropertiesTabPage.frontLayer.Visible = true;
        }

        private void SetOptionTabData()
        {
            // The no-touch-sound checkbox mirrors NoTouchSound from the switch copy;
            // UpdateOptionTabDataInCDC reads it back on OK.
            optionPropertiesTabPage.chkNoCheckSound.Checked = (selectorSwitchCDCLocalCopy.NoTouchSound == CDC.eCheckState.E_CHECKED) ? true : false;
            // The current layer order is kept in layerOrderFrontBack and written back to the group and every child
            // in SetLayerOrder on OK.
            this.layerOrderFrontBack = selectedComponent.LayerOrder;
            SetFrontLayerForOptionTab(layerOrderFrontBack);
        }

        /// <summary>
        /// Runs once, after every tab is built and filled, so each handler below reacts only to
        /// user edits.
        /// </summary>
        private void SubscribeEvents()
        {
            this.partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(this.BtnOK_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.BtnAdvancedBasic_Click);
            // Tab changes are watched so the text column can be re-encoded after a font change on
            // the Format tab.
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);

            // general tab
            selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedIndexChanged += new EventHandler(this.cmbSwitchType_SelectedIndexChanged);
            this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.CheckedChanged += new EventHandler(this.checkboxAlwaysUpdateStatus_CheckedChanged);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.DoubleClick += new EventHandler(this.listViewSettings_DoubleClick);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.DrawSubItem += new DrawListViewSubItemEventHandler(this.lstListOfNotchSettings_DrawSubItem);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.MouseMove += new MouseEventHandler(this.lstListOfNotchSettings_MouseMove);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.MouseHover += new EventHandler(this.lstListOfNotchSettings_MouseHover);
            selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.SelectedIndexChanged += new EventHandler(this.lstListOfNotchSettings_SelectedIndexChanged);
            this.selectorSwitchPropertiesGeneralTabPage.chkUseTextManager.CheckedChanged += new EventHandler(this.chkUseTextManager_CheckedChanged);
            selectorSwitchPropertiesGeneralTabPage.btnSet.Click += new EventHandler(this.btnSet_Click);
            selectorSwitchPropertiesGeneralTabPage.btnInsert.Click += new EventHandler(this.btnInsert_Click);
            selectorSwitchPropertiesGeneralTabPage.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.SelectedIndexChanged += new EventHandler(this.cmbDefaultPosition_SelectedIndexChanged);
            // color picker
            colorPickerObj.SelectedColorChanged += new EventHandler(colorPickerObj_SelectedColorChanged);
            // Leaving the picker only hides it; a chosen color is stored by the
            // SelectedColorChanged handler.
            colorPickerObj.Leave += new EventHandler(colorPickerObj_Leave);
            // text box
            this.textBoxObj.LostFocus += new EventHandler(this.textBoxObj_Leave);
            selectorSwitchPropertiesFormatTabPage.cmbFont.SelectedIndexChanged += new EventHandler(cmbFont_SelectedIndexChanged);
            selectorSwitchPropertiesFormatTabPage.cmbStyle.SelectedIndexChanged += new EventHandler(cmbStyle_SelectedIndexChanged);
            selectorSwitchPropertiesFormatTabPage.cmbMagnificationW.SelectedIndexChanged += new EventHandler(cmbMagnificationW_SelectedIndexChanged);
            selectorSwitchPropertiesFormatTabPage.cmbMagnificationH.SelectedIndexChanged += new EventHandler(cmbMagnificationH_SelectedIndexChanged);
            // The size value is read when the input loses focus, so an empty field can be reset to
            // its minimum first.
            selectorSwitchPropertiesFormatTabPage.ipSize.Leave += new EventHandler(this.ipSize_Leave);
        }
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // The General tab is recognised by its title text, so this relies on
            // generalTabTitleString matching the tab's displayed text.
            if (this.generalTabTitleString.Equals(this.partObjectPropertiesDialog.tabControl1.SelectedTab.Text))
            {
                if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                {
                    // With the text manager on, only the text box encoding is reset, because the
                    // column shows IDs that do not depend on the font.
                    this.GetEncoding(textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, true, null);
                }
                else
                {
                    this.GetEncoding(textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, false, null);
                    // Each notch text is passed through the text box under the current font's
                    // encoding and shown again, so the cells reflect a font chosen on the Format
                    // tab.
                    for (int rowIndex = 0; rowIndex < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; rowIndex++)
                    {
                        CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];

                        textBoxObj.Text = notchObject.Text;
                        this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[2].Text = this.textBoxObj.Text;
                    }
                }
            }
        }
        private void colorPickerObj_SelectedColorChanged(object sender, EventArgs e)
        {
            // The row and column are those of the cell the picker was opened on.
            int rowIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
            int columnIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetColumnNumber();

            CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
            notchObject.TextColor = this.colorPickerObj.SelectedColor;
            this.selectorSwitchCDCLocalCopy.NotchList[rowIndex] = notchObject;
            // UpdateListviewItem changes no cell for column 3; the new swatch appears when the
            // list is repainted, since DrawSubItem reads TextColor from NotchList.
            UpdateListviewItem(rowIndex, columnIndex);
            this.colorPickerObj.Hide();
        }
        private void colorPickerObj_Leave(object sender, EventArgs e)
        {
            this.colorPickerObj.Hide();
        }
        private void cmbSwitchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to eSwitchType, the reverse of the cast used when
            // loading the combo.
            selectorSwitchCDCLocalCopy.SwitchType = (CDC.eSwitchType)selectorSwitchPropertiesGeneralTabPage.cmbSwitchType.SelectedIndex;

            EnableDisableAlwaysUpdateKnob();
            // The always-update box ends up checked for switch types that allow it and cleared
            // otherwise, and its own handler then updates AlwaysUpdateStatus and DefaultPosition
            // in the CDC.
            this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Checked = this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Enabled;
            // Rows are rebuilt first because the notch count can change between two and three, and
            // LoadDefaultPositionComboBox then offers Ch3 on the same rule.
            InitListviewItems();
            LoadDefaultPositionComboBox();
            SetStypeStringForRepresentation();
            // The OFF image for the entity type is looked up after the style string is set, and
            // the same ID is used for both ON and OFF in the group label copy before the View tab
            // preview and size are refreshed.
            ushort offImageID = Convert.ToUInt16(RepManager.RepresentationManager.Default.GetOffImageID(selectorSwitchCDCLocalCopy.EntityType));
            partLabelCDCLocalCopy.ONImageID = partLabelCDCLocalCopy.OFFImageID = offImageID;
            RepManager.RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(partLabelCDCLocalCopy, CDC.eModel.NV4);
            ResetSizeForPotentiometerAndSelSwitch(partLabelCDCLocalCopy);
        }
        private void checkboxAlwaysUpdateStatus_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box disables the default position combo, and the position is stored as 0
            // while it is disabled. For example, checking the box with Ch2 selected stores 0, and
            // clearing it again stores the combo's current index.
            this.selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Enabled = !this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Checked;
            this.selectorSwitchCDCLocalCopy.AlwaysUpdateStatus = this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Checked ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            this.selectorSwitchCDCLocalCopy.DefaultPosition = this.selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.Enabled ? (uint) this.selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.SelectedIndex : 0; // WIN-4290 --> set default position to 0 when checkbox is change
        }

        private void EnableDisableAlwaysUpdateKnob()
		{
            // Disabled by default; only the listed return and no-return types enable the checkbox.
            this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Enabled = false;
            switch (this.selectorSwitchCDCLocalCopy.SwitchType)
            {
                case WindOINV3.CDC.eSwitchType.E_3NOTCH_NO_RETURN:
                case WindOINV3.CDC.eSwitchType.E_2NOTCH_NO_RETURN:
                case WindOINV3.CDC.eSwitchType.E_3NOTCH_R_RETURN:
                case WindOINV3.CDC.eSwitchType.E_3NOTCH_L_RETURN:
                     this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Enabled = true;
                     break;
                default:
                     this.selectorSwitchPropertiesGeneralTabPage.checkboxAlwaysUpdateStatus.Enabled = false;
                     break;
            }   
		}
        private void chkUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the text manager on also sets the default font and locks the font combo;
            // turning it off unlocks the font combo.
            if (this.selectorSwitchPropertiesGeneralTabPage.chkUseTextManager.Checked)
            {
                selectorSwitchCDCLocalCopy.UseTextBrowser = CDC.eCheckState.E_CHECKED;
                // set default font to Stroke font
                this.SetDefaultFont(selectorSwitchPropertiesFormatTabPage.cmbFont);
                selectorSwitchPropertiesFormatTabPage.cmbFont.Enabled = false;
            }
            else
            {
                selectorSwitchCDCLocalCopy.UseTextBrowser = CDC.eCheckState.E_UNCHECKED;
                selectorSwitchPropertiesFormatTabPage.cmbFont.Enabled = true;
            }
            // Every NotchList entry, not only the visible rows, loses its text and gets text ID 1,
            // because literal texts and text IDs do not carry over when the mode changes.
            for (int rowIndex = 0; rowIndex < selectorSwitchCDCLocalCopy.NotchList.Count; rowIndex++)
            {
                CDC.SelectorSwitchCDC.NotchStruct item = selectorSwitchCDCLocalCopy.NotchList[rowIndex];
                item.Text = string.Empty;
                item.TextID = 1;
                selectorSwitchCDCLocalCopy.NotchList[rowIndex] = item;
            }
            // The list is rebuilt after the notch data is cleared so the text column header and
            // cells follow the new mode.
            setTMCBtn();
            InitListview();
        }

        private void setTMCBtn()
        {
            // Every color picker inside the list view gets its text-manager button shown or hidden
            // to match the checkbox.
            foreach (Control control in this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Controls)
            {
                if (control is DialogManager.CustomColorPicker)
                {
                    ((DialogManager.CustomColorPicker)control).ShowTMCBtn = this.selectorSwitchPropertiesGeneralTabPage.chkUseTextManager.Checked;
                }
            }
            // Any notch colored with the text-manager color is reset to black, in either direction
            // of the toggle.
            for (int rowIndex = 0; rowIndex < this.selectorSwitchCDCLocalCopy.NotchList.Count; rowIndex++)
            {
                if (this.selectorSwitchCDCLocalCopy.NotchList[rowIndex].TextColor.Equals(WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                {
                    CDC.SelectorSwitchCDC.NotchStruct item = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
                    item.TextColor = System.Drawing.Color.Black;
                    this.selectorSwitchCDCLocalCopy.NotchList[rowIndex] = item;
                }
            }
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            this.OpenNotchSettingsDialog("Set");
        }
        private void btnInsert_Click(object sender, EventArgs e)
        {
            this.OpenNotchSettingsDialog("Insert");
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Remove is only enabled with a selected row, so the index is valid here.
            int rowIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
            selectorSwitchCDCLocalCopy.NotchList.RemoveAt(rowIndex);
            // A blank notch is appended after removal, so NotchList keeps its length and entries
            // after the removed one move up by one. Removing Ch1 of three moves Ch2 and Ch3 up and
            // leaves Ch3 empty.
            selectorSwitchCDCLocalCopy.NotchList.Add(new CDC.SelectorSwitchCDC.NotchStruct(true));

            // Column 0 refreshes both device and text cells of every row, since all rows after the
            // removed one changed.
            for(int row = 0 ; row < selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count ; row++)
            {
                this.UpdateListviewItem(row, 0);
            }
            EnableDisableControlsForGeneralTab();
        }
		
		private void cmbDefaultPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the combo position as the notch default; this also runs when
            // LoadDefaultPositionComboBox sets the selection after the handlers are attached.
            selectorSwitchCDCLocalCopy.DefaultPosition = (uint)selectorSwitchPropertiesGeneralTabPage.cmbDefaultPosition.SelectedIndex;
        }
		
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Font index and font type are stored first, then the font info and the visible Format
            // controls are updated from the new choice.
            selectorSwitchCDCLocalCopy.FontIndex = selectorSwitchPropertiesFormatTabPage.cmbFont.SelectedIndex;
            selectorSwitchCDCLocalCopy.FontType = CDC.Helper.GetMesssageObjAndSelectSwitchFontTypeByFontIndex(selectorSwitchCDCLocalCopy.FontIndex);
            this.SetFontInfo(selectorSwitchPropertiesFormatTabPage.cmbFont.SelectedItem);
            SetShowHideControlsForFormatTab();
            // Only the Stroke font uses the size input, so FontSizeIndex is taken from it only
            // then.
            if (selectorSwitchCDCLocalCopy.FontName == "Stroke")
            {
                selectorSwitchCDCLocalCopy.FontSizeIndex = selectorSwitchPropertiesFormatTabPage.ipSize.Value;
            }
            // Re-checks all notch texts because a new font can mean a new encoding and so a
            // different byte length for the same text.
            LimitMessageMaxByteLength();
        }

        private void LimitMessageMaxByteLength()
        {
            // Only literal texts are limited; text-manager IDs do not depend on the font.
            if (this.selectorSwitchCDCLocalCopy.UseTextBrowser != CDC.eCheckState.E_CHECKED)
            {
                List<int> listOfRowNumbers = new List<int>();
                List<string> listOfText = new List<string>();
                // Non-empty texts are collected with their row numbers so the results can be
                // written back to the right rows. With texts in rows 0 and 2 and an empty row 1,
                // the lists are [0, 2] and two texts, and allTextLines[1] goes back to row 2.
                for (int rowNumber = 0; rowNumber < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; rowNumber++)
                {
                    string text = this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowNumber].SubItems[2].Text;
                    if (!string.IsNullOrEmpty(text))
                    {
                        listOfRowNumbers.Add(rowNumber);
                        listOfText.Add(text);                        
                    }                    
                }
                if (listOfText.Count > 0)
                {
                    Encoding encodingForFontIndex = CDC.Helper.GetEncoding(this.selectorSwitchCDCLocalCopy.FontIndex, CDC.eEntityType.E_SELECTORSWITCH, 0, false);
                    string[] allTextLines = listOfText.ToArray();
                    // The helper works on the whole array with the font's encoding and the text
                    // box's 3750-byte limit; the rows are rewritten only when it returns true.
                    if (CDC.Helper.LimitTextBoxMaxByteLength(ref allTextLines, encodingForFontIndex, this.textBoxObj.MaxByteLength, this.dialogTitleString))
                    {
                        for(int rowIndex = 0; rowIndex < listOfRowNumbers.Count; rowIndex++)
                        {
                            int row = listOfRowNumbers[rowIndex];
                            this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[2].Text = allTextLines[rowIndex];

                            // Both the cell and the NotchList entry take the adjusted text,
                            // keeping the list view and the CDC in step.
                            CDC.SelectorSwitchCDC.NotchStruct item = this.selectorSwitchCDCLocalCopy.NotchList[row];
                            item.Text = allTextLines[rowIndex];
                            this.selectorSwitchCDCLocalCopy.NotchList[row] = item;
                        }
                    }
                }
            }
        }
        private void cmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores Normal and index 1 stores DoubleHeight; any other index leaves
            // TextStyle as it was.
            switch (selectorSwitchPropertiesFormatTabPage.cmbStyle.SelectedIndex)
            {
                case 0: // Normal
                    selectorSwitchCDCLocalCopy.TextStyle = CDC.eTextStyle.Normal;
                    break;
                case 1: // Double Width
                    selectorSwitchCDCLocalCopy.TextStyle = CDC.eTextStyle.DoubleHeight;
                    break;
            }
        }
        private void cmbMagnificationW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetMagnification converts the combo selection into the width magnification value.
            selectorSwitchCDCLocalCopy.WidthMagnification = GetMagnification(selectorSwitchPropertiesFormatTabPage.cmbMagnificationW);
        }
        private void cmbMagnificationH_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectorSwitchCDCLocalCopy.HeightMagnification = GetMagnification(selectorSwitchPropertiesFormatTabPage.cmbMagnificationH);
        }
        private void ipSize_Leave(object sender, EventArgs e)
        {
            // An empty size field is reset to the input's minimum before the value is stored, so
            // FontSizeIndex always gets a number.
            if (String.IsNullOrEmpty(this.selectorSwitchPropertiesFormatTabPage.ipSize.Text))
            {
                this.selectorSwitchPropertiesFormatTabPage.ipSize.Text = this.selectorSwitchPropertiesFormatTabPage.ipSize.MinValue.ToString();
                this.selectorSwitchPropertiesFormatTabPage.ipSize.Value = this.selectorSwitchPropertiesFormatTabPage.ipSize.MinValue;
            }
            this.selectorSwitchCDCLocalCopy.FontSizeIndex = this.selectorSwitchPropertiesFormatTabPage.ipSize.Value;
        }

        private void OpenNotchSettingsDialog(string clickedButton)
        {
            int rowIndex = selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.GetRowNumber();
            CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
            // The notch dialog handler receives the working CDC itself with the row and the mode,
            // and its dialog result is checked right after construction.
            NotchSettingsDlgHandler notchSettingsDlgHandler = new NotchSettingsDlgHandler(this.selectorSwitchCDCLocalCopy,
                rowIndex, clickedButton);
            if (notchSettingsDlgHandler.NotchSettingsDlg.DialogResult == DialogResult.OK)
            {
                // Insert can shift the entries below the selected row, so every row from there to
                // the end is refreshed; Set changes only the selected row.
                if ("Insert".Equals(clickedButton))
                {
                    for (int row = rowIndex; row < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; row++)
                    {
                        this.UpdateListviewItem(row, 0);
                    }
                }
                else
                {
                    this.UpdateListviewItem(rowIndex, 0);
                }
                // Device presence may have changed, so the Insert and Remove rules are evaluated
                // again.
                EnableDisableControlsForGeneralTab();
            }
        }

        /// <summary>
        /// Column 0 refreshes both the device and text cells, column 1 only the device, column 2
        /// only the text, and any other column changes nothing.
        /// </summary>
        private void UpdateListviewItem(int rowIndex, int columnIndex)
        {
            CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];
            // Device columnIndex
            if (columnIndex == 0 || columnIndex == 1)
            {
                // An empty device shows the same placeholder InitListviewItems uses, so the
                // validation and symbol steps still recognise the row as empty.
                if (string.IsNullOrEmpty(notchObject.StrDestDevice))
                    this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[1].Text = XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_DEFAULT_50"); 
                else
                    this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[1].Text = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(notchObject.StrDestDevice, true);
            }
            // Text
            if (columnIndex == 0 || columnIndex == 2)
            {
                if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                    this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[2].Text = notchObject.TextID.ToString();
                else
                    this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[rowIndex].SubItems[2].Text = notchObject.Text;
            }
        }

        private void ViewTabSubEvent()
        {
            this.viewPropertiesTabPage.sliderColor.SelectedColorChanged += new System.EventHandler(this.sliderColor_SelectedColorChanged);
            this.viewPropertiesTabPage.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        }
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag starts true for each OK attempt; trigger validation may clear it, and
                // the later steps run only while it stays true.
                m_ValidateChild = true;
                ValidateTriggerConditionTabInCDC();
                if(m_ValidateChild)
                {
                    // The switch copy's trigger condition is shared with the group label copy so
                    // both CDCs carry the same condition.
                    partLabelCDCLocalCopy.TriggerConditionCDC = selectorSwitchCDCLocalCopy.TriggerConditionCDC; //For Loadsim populating trigger condition CDC
                }

                // A failed trigger validation or a rejected device check returns here with the
                // dialog still open and nothing written back.
                if (!m_ValidateChild || !ValidateDestinationDeviceEmpty())
                    return;
                if (m_ValidateChild)
                    ValidateViewTab();

                // The text round trip below passes each notch text through the text box under the
                // current font's encoding and stores the result back into NotchList.
                if (selectorSwitchCDCLocalCopy.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                {
                    GetEncoding(this.textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, true, null);
                }
                else
                {
                    GetEncoding(this.textBoxObj, selectorSwitchCDCLocalCopy.FontIndex, false, null);
                    for (int rowIndex = 0; rowIndex < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; rowIndex++)
                    {
                        CDC.SelectorSwitchCDC.NotchStruct notchObject = this.selectorSwitchCDCLocalCopy.NotchList[rowIndex];

                        textBoxObj.Text = notchObject.Text;

                        notchObject.Text = textBoxObj.Text; 

                        this.selectorSwitchCDCLocalCopy.NotchList[rowIndex] = notchObject;
                    }
                }

                if (m_ValidateChild)
                {
                    // UpdateColorAndPattern must run before the group's partDataCDC is replaced
                    // below, because it compares the group's current OFF image ID with the edited
                    // one.
                    UpdateColorAndPattern();
                    UpdateFontInformation();
                    UpdateSecurityTabDataInComponent(selectorSwitchCDCLocalCopy, IsShowInputColumn);
                    // Each KEYBUTTON child receives the security settings and the switch's
                    // CurrentMode, so the whole group shares one mode.
                    foreach (Common.IComponent item in (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                    {
                        if (item.ComponentType == "KEYBUTTON")
                        {
                            UpdateSecurityTabDataInComponent((item as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC, true);
                            (item as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.CurrentMode = selectorSwitchCDCLocalCopy.CurrentMode;
                        }
                    }
                    (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).partDataCDC = partLabelCDCLocalCopy;
                    // The part name is set on the switch copy after UpdateColorAndPattern; when
                    // that method has made this object the child's CDC, the name still reaches the
                    // child.
                    selectorSwitchCDCLocalCopy.PartName = selectorSwitchPropertiesGeneralTabPage.txtPartName.Text;                 
                    AddDevicesToSymbolTable();
                    // The display images of the children are set from the group label copy's OFF
                    // image ID.
                    SetDisplayImage(partLabelCDCLocalCopy.OFFImageID);
                    WNVScreenEntityManager.Default.GroupComp = selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent;
                    // The edited switch CDC is recorded as the last used properties for this
                    // entity type.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                    if (newPartLabelCDC.ImageType == CDC.eImageType.BMP)
                    {
                        UpdatePartList();
                    }
                    UpdateOptionTabDataInCDC();
                    // The comment edited on the switch copy is also copied to the group's CDC on
                    // the next line.
                    UpdateCommentTabDataInCDC();
                    (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).partDataCDC.Comment = selectorSwitchCDCLocalCopy.Comment;
                    SetLayerOrder();

                    // Compares the snapshot taken in the constructor with the edited CDC so the
                    // text ID usage table reflects the change.
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                    (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                    // Reset recently TriggerConditionMap used by device registration classes for subscription
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    // The dialog closes only after every write-back step has run; an exception on
                    // the way is logged and leaves the dialog open.
                    partObjectPropertiesDialog.Close();
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void SetLayerOrder()
        {
            // The group and every child get the same layer order chosen on the Option tab.
            this.selectedComponent.LayerOrder = this.layerOrderFrontBack;
            foreach (Common.IComponent item in (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
            {
                item.LayerOrder = this.layerOrderFrontBack;
            }
        }        
        private void UpdateColorAndPattern()
        {
            // The end point is inclusive: start plus size minus one. A box at X 10 with width 50
            // ends at X 59.
            Point ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
            Point ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);

            selectedComponent.StartPoint = ptStart;
            selectedComponent.EndPoint = ptEnd;
            partLabelCDCLocalCopy.ptStart = ptStart;
            partLabelCDCLocalCopy.ptEnd = ptEnd;
            // The drawn group is resized only when the active screen's selection is a
            // DrawGroupComponent; otherwise only the data points change and no colors are copied
            // below.
            if (WNVManager.Default.ActiveScreen.SelectedEntity is WindOINV3.Drawing.DrawObjects.DrawGroupComponent)
            {
                Drawing.DrawObjects.DrawGroupComponent drawGroupComponent = (Drawing.DrawObjects.DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity;

                // An unchanged OFF image keeps the group's layout and just resizes it; a new image
                // resets the child ratios to the full box, 0 to 1, and lays the children out
                // again.
                if (((selectedComponent as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OFFImageID ==
                    (partLabelCDCLocalCopy as WindOINV3.CDC.PartImageCDC).OFFImageID)
                {
                    drawGroupComponent.UpdateSnapRectangle(ptStart, ptEnd);
                    drawGroupComponent.ResizeEntity(ptEnd);
                }
                else
                {
                    drawGroupComponent.GetComponent().XStartPointRatio = 0;
                    drawGroupComponent.GetComponent().YStartPointRatio = 0;
                    drawGroupComponent.GetComponent().XEndPointRatio = 1;
                    drawGroupComponent.GetComponent().YEndPointRatio = 1;
                    drawGroupComponent.ResizeSubEntityComponentsForGroup(ptStart, ptEnd);
                }

                // The group label copy takes all six flange and switch colors from the switch
                // copy.
                partLabelCDCLocalCopy.OffOrFlangeBackColor = selectorSwitchCDCLocalCopy.OffOrFlangeBackColor;
                partLabelCDCLocalCopy.OffOrFlangeForeColor = selectorSwitchCDCLocalCopy.OffOrFlangeForeColor;
                partLabelCDCLocalCopy.OffOrFlangePattern = selectorSwitchCDCLocalCopy.OffOrFlangePattern;
                partLabelCDCLocalCopy.OnOrSwitchBackColor = selectorSwitchCDCLocalCopy.OnOrSwitchBackColor;
                partLabelCDCLocalCopy.OnOrSwitchForeColor = selectorSwitchCDCLocalCopy.OnOrSwitchForeColor;
                partLabelCDCLocalCopy.OnOrSwitchPattern = selectorSwitchCDCLocalCopy.OnOrSwitchPattern;

                // Update keyButtonComponent
                foreach (Common.IComponent comp in (selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    // Key button children take the switch's On colors as their Off colors.
                    if (comp.ComponentType == "KEYBUTTON")
                    {
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangeBackColor
                         = selectorSwitchCDCLocalCopy.OnOrSwitchBackColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangeForeColor
                         = selectorSwitchCDCLocalCopy.OnOrSwitchForeColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangePattern
                         = selectorSwitchCDCLocalCopy.OnOrSwitchPattern;
                    }
                    else if(comp.ComponentType == "SELECTORSWITCH")
                    {
                        (comp as Data.DataObjects.PartObjectComponent).partDataCDC = selectorSwitchCDCLocalCopy;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangeBackColor
                         = selectorSwitchCDCLocalCopy.OffOrFlangeBackColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangeForeColor
                         = selectorSwitchCDCLocalCopy.OffOrFlangeForeColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OffOrFlangePattern
                         = selectorSwitchCDCLocalCopy.OffOrFlangePattern;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OnOrSwitchBackColor
                         = selectorSwitchCDCLocalCopy.OnOrSwitchBackColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OnOrSwitchForeColor
                         = selectorSwitchCDCLocalCopy.OnOrSwitchForeColor;
                        ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.PartImageCDC).OnOrSwitchPattern
                         = selectorSwitchCDCLocalCopy.OnOrSwitchPattern;
                    }
                }
            }
        }

		private bool ValidateDestinationDeviceEmpty()
		{
			bool ret = true;
			// First pass: any device cell that is not the placeholder and fails BIT_RW validation
			// selects that row, shows the General tab and an error, and stops OK.
			for (int row = 0; row < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; row++)
			{
			    //Trap the invalid addresses
			    if (!XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_DEFAULT_50").Equals(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[1].Text) &&
                    !WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddress(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[1].Text, "BIT_RW"))
			    {
			        this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Focus();
			        this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].Focused = true;
			        this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].Selected = true;
			        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
			        MessageBox.Show(this.errMessageInvalidAddress, this.dialogTitleString, MessageBoxButtons.OK,
			            MessageBoxIcon.Error);
			        ret = false;
			        break;
			    }
			}

		    // Second pass runs only when every address is valid: the first row still showing the
		    // placeholder asks whether to continue; Yes allows OK and No cancels it. Only one such
		    // question is asked.
		    if (ret)
			{
				for (int row = 0; row < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; row++)
				{
					if (XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_DEFAULT_50").Equals(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[1].Text))
					{
					    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
					    if (MessageBox.Show(this.errMessageDeviceEmpty, this.dialogTitleString, MessageBoxButtons.YesNo,
					                MessageBoxIcon.Warning) == DialogResult.Yes)
					    {
					        ret = true;
					        break;
					    }
					    ret = false;
					    break;
					}
				}
			}
			return ret;
		}

        private void ValidateTriggerConditionTabInCDC()
        {
            // Mode validation runs when the advanced tabs were visited, or when the part was
            // advanced before editing and is now basic.
            if (IsAdvancedPropVisited == true
                || (selectorSwitchCDCLocalCopy.CurrentMode == CDC.eCurrentMode.E_BASIC_MODE && selectorSwitchCDCOriginal.CurrentMode == CDC.eCurrentMode.E_ADVANCED_MODE))
            {
                m_ValidateChild = ValidationsForAdvancedAndBasicMode();
            }
            // The flag is tested again before the visibility step, after the input trigger
            // condition has been prepared.
            if (m_ValidateChild)
            {
                InitInputTriggerCondition();
                if (m_ValidateChild && WindOINV4.TagManager.NV3HelperFunctions.IsVisibilityConditionApply(selectorSwitchCDCLocalCopy.EntityType))
                    InitVisibleTriggerCondition();
            }
        }
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool ret = true;
            // Only basic mode asks the user; advanced mode passes without a prompt.
            if (selectorSwitchCDCLocalCopy.CurrentMode == CDC.eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(this.errMessageAdvancedModeReturnToDefault, this.dialogTitleString,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    ret = true;
                    ResetTriggerConditionSettings();
                    ResetVisibleTriggerConditionSettings();
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                    ret = false;
            }
            return ret;
        }
        private void AddDevicesToSymbolTable()
        {
            // Each notch device other than the placeholder is offered to the symbol table by its
            // display text.
            for (int row = 0; row < this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items.Count; row++)
            {
                if (!XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_LISTVIEW_DEVICE_DEFAULT_50").Equals(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[1].Text))
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.selectorSwitchPropertiesGeneralTabPage.lstListOfNotchSettings.Items[row].SubItems[1].Text);
            }  

            // Trigger and visibility condition devices are added only in advanced mode.
            if (selectorSwitchCDCLocalCopy.CurrentMode == CDC.eCurrentMode.E_ADVANCED_MODE)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without any write-back step, so the group's IsOkButtonClickedOnDialog stays
            // false.
            this.partObjectPropertiesDialog.Close();
        }
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // The base method switches the mode, then the button text is set to match.
            base.BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }
        private void SetCurrentModeOnUI()
        {
            // The button shows the mode that a click would switch to: advanced text while basic,
            // basic text while advanced.
            if (selectorSwitchCDCLocalCopy.CurrentMode == CDC.eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (selectorSwitchCDCLocalCopy.CurrentMode == CDC.eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }
        public override void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Browsing for an image goes through the shared potentiometer and selector switch
            // helper with the group label copy.
            OnBrawseButtonClkPotentiometerAndSelSwitch(partLabelCDCLocalCopy);
        }
        private void SetDisplayImage(ushort imageID)
        {
            // A clone of the group taken before any image change, used by SetImageProperties as
            // the before state.
            Data.DataObjects.ShapeComponents.GroupComponent originalComponent = (this.selectedComponent as Data.DataObjects.Component).Clone() as Data.DataObjects.ShapeComponents.GroupComponent;

            RepManager.RepresentationManager.Default.SetPartCurrentName(partLabelCDCLocalCopy.EntityType);
            // The representation is looked up by the part name set on the previous line and the
            // given image ID.
            RepManager.RepresentationClasses.Representation representation = RepManager.RepresentationManager.Default.GetRepresentationByParam(4, imageID);
            
            if (representation is RepManager.RepresentationClasses.ComplexRepresentation)
            {
                RepManager.RepresentationClasses.ComplexRepresentation complexRep = (RepManager.RepresentationClasses.ComplexRepresentation)representation;
                RepManager.RepresentationClasses.RMSwitch item;
                List<RepManager.RepresentationClasses.RMSwitch> switchList = GetSwitchList(complexRep);
                // Walks children from index 1, pairing child i with switchList[i-1]. With three
                // children, i is 1 and 2 and the two switch entries are used; an A1 entry sets the
                // child at index 1, an A0 entry the child at index 2.
                for (int i = 1; i < (this.selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList.Count; i++)
                {
                    item = switchList[i - 1];
                    if ("A1".Equals(item.SwitchCode))
                    {
                        Data.DataObjects.ShapeComponents.ShapeComponent subComponent = (this.selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList[1]
                            as Data.DataObjects.ShapeComponents.ShapeComponent;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeOFFImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeONImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).ONImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).OFFImageID = (ushort)item.ComponentID;
                    }
                    else if ("A0".Equals(item.SwitchCode))
                    {
                        Data.DataObjects.ShapeComponents.ShapeComponent subComponent = (this.selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList[2]
                            as Data.DataObjects.ShapeComponents.ShapeComponent;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeOFFImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeONImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).ONImageID = (ushort)item.ComponentID;
                        (subComponent.partDataCDC as CDC.PartImageCDC).OFFImageID = (ushort)item.ComponentID;
                    }
                    else
                    {
                        // An entry with any other code, such as the blank placeholders from
                        // GetSwitchList, clears all four image IDs of the child at the current
                        // index.
                        Data.DataObjects.ShapeComponents.ShapeComponent subComponent = (this.selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList[i]
                            as Data.DataObjects.ShapeComponents.ShapeComponent;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeOFFImageID = 0;
                        (subComponent.partDataCDC as CDC.PartImageCDC).CompositeONImageID = 0;
                        (subComponent.partDataCDC as CDC.PartImageCDC).ONImageID = 0;
                        (subComponent.partDataCDC as CDC.PartImageCDC).OFFImageID = 0;
                    }
                }
            }

            // Runs whether or not the representation is complex, so the before and after image
            // properties are always passed on.
            SetImageProperties(originalComponent, selectedComponent as Data.DataObjects.ShapeComponents.GroupComponent);
        }
        private void SetImageProperties(Data.DataObjects.ShapeComponents.GroupComponent originalComponent, Data.DataObjects.ShapeComponents.GroupComponent currentComponent)
        {
            CDC.PartLabelCDC originalCopy, currentCopy;
            // Both groups list their children in the same order, since one was cloned from the
            // other, so the same index picks matching children.
            for (int i = 0; i < originalComponent.ComponentList.Count; i++)
            {
                //Creating new PartLabelCDC and Setting the Entitytype to "optPartLabel".
                originalCopy = (originalComponent.ComponentList[i] as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.Clone() as CDC.PartLabelCDC;

                // Each clone is marked as a selector switch before comparison, and the children's
                // own CDCs keep their entity types.
                originalCopy.EntityType = CDC.eEntityType.E_SELECTORSWITCH;
                currentCopy = (currentComponent.ComponentList[i] as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.Clone() as CDC.PartLabelCDC;
                currentCopy.EntityType = CDC.eEntityType.E_SELECTORSWITCH;
                WNVScreenEntityManager.Default.SetImageProperties(originalCopy, currentCopy);
            }
        }        
        private List<RepManager.RepresentationClasses.RMSwitch> GetSwitchList(RepManager.RepresentationClasses.ComplexRepresentation complexRep)
        {
           List<RepManager.RepresentationClasses.RMSwitch> switchList = new List<RepManager.RepresentationClasses.RMSwitch>();
            // The list always holds exactly two entries. A single switch goes first when its code
            // is A1 and second otherwise, two switches keep their order, and any other count gives
            // two blank entries.
            if (complexRep.SwitchArray.Length == 1)
            {
                if ("A1".Equals(complexRep.SwitchArray[0].SwitchCode))
                {
                    switchList.Add(complexRep.SwitchArray[0]);
                    switchList.Add(new RepManager.RepresentationClasses.RMSwitch());
                }
                else
                {
                    switchList.Add(new RepManager.RepresentationClasses.RMSwitch());
                    switchList.Add(complexRep.SwitchArray[0]);
                }
            }
            else if (complexRep.SwitchArray.Length == 2)
            {
                switchList.Add(complexRep.SwitchArray[0]);
                switchList.Add(complexRep.SwitchArray[1]);
            }
            else
            {
                switchList.Add(new RepManager.RepresentationClasses.RMSwitch());
                switchList.Add(new RepManager.RepresentationClasses.RMSwitch());
            }
            return switchList;
        }
        public override void foreColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Each color and pattern override passes the group, the switch copy and the label copy
            // to the shared base helper, so a change can reach all three.
            OnforeColorOnSelectedColorChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);                       
        }
        public override void backColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the other overrides: the ON back color change goes to the base
            // helper with the group and both working copies.
            OnbackColorOnSelectedColorChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);            
        }
        public override void OnPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            // Forwards the ON pattern change to the base helper with the group and both working
            // copies.
            OnPatternPickerSelectedPatternChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);            
        }
        public override void backColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Forwards the OFF back color change to the base helper with the group and both
            // working copies.
            OnbackColorOffSelectedColorChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);            
        }
        public override void foreColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Forwards the OFF fore color change to the base helper with the group and both
            // working copies.
            OnforeColorOffSelectedColorChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);                        
        }
        public override void offPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            // Forwards the OFF pattern change to the base helper with the group and both working
            // copies.
            OnOffPatternPickerSelectedPatternChanged(selectedComponent, selectorSwitchCDCLocalCopy, partLabelCDCLocalCopy);            
        }

        private void plateColor_SelectedColorChanged(object sender, EventArgs e)
        {
            (newPartLabelCDC as WindOINV3.CDC.PartImageCDC).PlateColor = viewPropertiesTabPage.plateColor.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        private void sliderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            (newPartLabelCDC as WindOINV3.CDC.SelectorSwitchCDC).KnobColor = viewPropertiesTabPage.sliderColor.SelectedColor;
            partLabelCDCLocalCopy.KnobColor = viewPropertiesTabPage.sliderColor.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
    }
}
