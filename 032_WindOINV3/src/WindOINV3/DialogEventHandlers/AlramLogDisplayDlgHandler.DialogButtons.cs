/*
 * Handles the buttons of the alarm log display properties dialog and keeps the edited settings in
 * alramLogDisplayCDC_LocalCopy until OK is pressed. On OK, a chain of checks runs first and can
 * stop the save at any step, leaving the dialog open with the failing control focused. When every
 * check passes, tab values are copied into the local copy, and the selected component gets a new
 * AlarmLogDisplayCDC built from that copy plus its new position and size. If the component is a
 * group, each sub component is also re-placed and restyled. The Advanced/Basic button switches
 * CurrentMode, adds or removes the option tab and shows or hides the advanced controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.FontManager.Fonts;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class to handle events of Display Properties Dialog
    /// </summary>
    internal partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region EventHandler

        /// <summary>
        /// This event will invoke where Ok button is clicked and data will saved in CDC.
        /// and created new object of GroupComponent for compare with sub entoty 
        /// because in component class compareEntity method is not defined. defined in child class
        /// </summary>
        /// <param name="sender">instance who raised this event</param>
        /// <param name="e">EventArgs</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Set to true first so each later check can clear it. It is re-read after
                // ValidateViewTab and after each verify step, and a false value skips the save and
                // leaves the dialog open.
                m_ValidateChild = true;
                bool IseNABLEKEYBUTTONTitle = false;

                // Runs before the block number check, so any confirmation box and default reset it
                // triggers happen even if SetBlockNo then fails.
                bool DoValidation = ValidationsOnOkButton();

                // A failed block number sends the user to the option tab with the block number box
                // focused, and nothing is saved.
                if (!SetBlockNo())
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = this.optionTbItem;
                    optionPropertiesTabPage.txtBlockNo.Focus();
                    return;
                }

                // Passed by ref, so selectedComponent may refer to a different object after this
                // call; the clone below is taken from whatever it refers to then.
                UpdateImageIDForGroupComponentKeyButton(ref selectedComponent);
                //Creating Clone object of group
                GroupComponent _GroupComponent = null;
                // The clone is taken before any dialog values are written, so SetDisplayImage
                // later receives the group as it was alongside the updated group.
                if (this.selectedComponent is GroupComponent)
                {
                    _GroupComponent = (GroupComponent)this.selectedComponent.Clone();
                }

                // IseNABLEKEYBUTTONTitle is false here, so this branch runs only when DoValidation
                // is true. A cancelled basic-mode confirmation therefore ends the click without
                // saving.
                if (DoValidation || (!DoValidation && IseNABLEKEYBUTTONTitle))
                {
                    if (m_ValidateChild)
                    {
                        ValidateViewTab();
                        if (m_ValidateChild)
                        {
                            m_ValidateChild = VerifyLineSpacingValue();
                        }
                        if (m_ValidateChild)
                        {
                            // Checks against the maximum allowed by the number-of-lines control,
                            // not against its current value.
                            m_ValidateChild = VerifyMaxNumOfLinesValue(formatPropertiesTabPage.numNoOfLine.MaxValue);
                        }
                        if (m_ValidateChild)
                        {
                            // Combo index 0 maps to FocusType 0 and any other index maps to 1.
                            alramLogDisplayCDC_LocalCopy.FocusType = (FocusType)(alarmLogDisplaynPropertiesGeneralTabPage.cmbFocus.SelectedIndex == 0 ? 0 : 1);
                            SavedataonLogPage();
                            // The reference screen type comes from the global alarm log settings,
                            // not from this dialog. Coordinates are zeroed for every type except
                            // SpecifyCoordinate.
                            alramLogDisplayCDC_LocalCopy.RefScreenType =
                                WNVManager.Default.alarmlogSettingsCDC.RefScreenType;
                            if (alramLogDisplayCDC_LocalCopy.RefScreenType != eRefScreenType.SpecifyCoordinate)
                            {
                                alramLogDisplayCDC_LocalCopy.CoordinateX = 0;
                                alramLogDisplayCDC_LocalCopy.CoordinateY = 0;
                            }
                            SetFormatTabDataOnbtnok();
                            SetViewTabInfoOnOk();
                            UpdateCommentTabDataInCDC();

                            // The part name is read from the general tab. The comment and both
                            // image IDs come from newPartLabelCDC, which the earlier tab-saving
                            // calls fill.
                            alramLogDisplayCDC_LocalCopy.PartName = this.alarmLogDisplaynPropertiesGeneralTabPage.partNameTxtBx.Text;
                            alramLogDisplayCDC_LocalCopy.Comment = newPartLabelCDC.Comment;
                            alramLogDisplayCDC_LocalCopy.OFFImageID = newPartLabelCDC.OFFImageID;
                            alramLogDisplayCDC_LocalCopy.ONImageID = newPartLabelCDC.ONImageID;
                            newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                            // The end point is inclusive, so it is the start plus size minus one.
                            // For example, X=10 and W=100 give ptStart.X 10 and ptEnd.X 109.
                            newPartLabelCDC.ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);

                            this.alramLogDisplayCDC_LocalCopy.ptStart = newPartLabelCDC.ptStart;
                            this.alramLogDisplayCDC_LocalCopy.ptEnd = newPartLabelCDC.ptEnd;
                            // The main component passes IsShowInputColumn here, while each group
                            // sub component below passes true.
                            UpdateSecurityTabDataInComponent(alramLogDisplayCDC_LocalCopy, this.IsShowInputColumn);

                            // Groups have their sub entities updated and their display image set
                            // against the pre-edit clone. Single parts only have their image
                            // properties moved from the initial to the new label data.
                            if (selectedComponent is GroupComponent)
                            {
                                UpdateGroupComponent(this.selectedComponent, alramLogDisplayCDC_LocalCopy);
                                SetDisplayImage(this.initialPartLabelCDC.OFFImageID, eEntityType.E_PICTUREDISPLAY, _GroupComponent, this.selectedComponent);
                            }
                            else
                                WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                            // Records these properties as the last used ones for this entity type.
                            WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                            if (newPartLabelCDC.ImageType == eImageType.Fixed)
                            {
                                // The part list is refreshed only for fixed images.
                                UpdatePartList();
                            }
                            // The layer order is read from the option tab here and copied to every
                            // sub component further down, unless it is INVALID.
                            selectedComponent.LayerOrder = GetFrontLayerForOptionTab();
                            // A new AlarmLogDisplayCDC built from the local copy replaces the
                            // component's data. The start point, end point, width and height are
                            // then set from the same coordinates.
                            this.selectedComponent.partDataCDC = new AlarmLogDisplayCDC(alramLogDisplayCDC_LocalCopy);
                            this.selectedComponent.StartPoint = new System.Drawing.Point(this.alramLogDisplayCDC_LocalCopy.ptStart.X, this.alramLogDisplayCDC_LocalCopy.ptStart.Y);
                            this.selectedComponent.EndPoint = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
                            // Width and height undo the inclusive end point. With the example
                            // above, 109 - 10 + 1 gives back 100.
                            this.selectedComponent.Width = this.alramLogDisplayCDC_LocalCopy.ptEnd.X - this.alramLogDisplayCDC_LocalCopy.ptStart.X + 1;
                            this.selectedComponent.Height = this.alramLogDisplayCDC_LocalCopy.ptEnd.Y - this.alramLogDisplayCDC_LocalCopy.ptStart.Y + 1;
                            // The screen's selected entity is cast to DrawGroupComponent, so the
                            // group being edited must be the screen's current selection.
                            if (this.selectedComponent.ComponentType == "GROUP")
                            {
                                ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).ResizeSubEntityComponentsForGroup(this.selectedComponent.StartPoint, this.selectedComponent.EndPoint);

                                #region  update subEntity
                                // Each sub component keeps its relative place inside the group.
                                // Its stored start and end ratios are scaled onto the new bounds.
                                foreach (IComponent component in ((GroupComponent)this.selectedComponent).ComponentList)
                                {
                                    int bottomRightX = 0;
                                    int bottomRightY = 0;
                                    int topLeftX = 0;
                                    int topLeftY = 0;

                                    // The span is end minus start (W-1), and adding 0.5 before the
                                    // int cast rounds to nearest. For example, start 10, end 109
                                    // and ratio 0.5 give 10 + (int)(99*0.5+0.5) = 60.
                                    bottomRightX = alramLogDisplayCDC_LocalCopy.ptStart.X + (int)((Math.Abs(alramLogDisplayCDC_LocalCopy.ptStart.X - alramLogDisplayCDC_LocalCopy.ptEnd.X) * component.XEndPointRatio) + 0.5);
                                    bottomRightY = alramLogDisplayCDC_LocalCopy.ptStart.Y + (int)((Math.Abs(alramLogDisplayCDC_LocalCopy.ptStart.Y - alramLogDisplayCDC_LocalCopy.ptEnd.Y) * component.YEndPointRatio) + 0.5);
                                    topLeftX = alramLogDisplayCDC_LocalCopy.ptStart.X + (int)((Math.Abs(alramLogDisplayCDC_LocalCopy.ptStart.X - alramLogDisplayCDC_LocalCopy.ptEnd.X) * component.XStartPointRatio) + 0.5);
                                    topLeftY = alramLogDisplayCDC_LocalCopy.ptStart.Y + (int)((Math.Abs(alramLogDisplayCDC_LocalCopy.ptStart.Y - alramLogDisplayCDC_LocalCopy.ptEnd.Y) * component.YStartPointRatio) + 0.5);
                                    component.StartPoint = new System.Drawing.Point(topLeftX, topLeftY);
                                    component.EndPoint = new System.Drawing.Point(bottomRightX, bottomRightY);

                                    // Key buttons take the display's colours and pattern only when
                                    // their image type is the standard image, as the alarm list's do.
                                    // Black colours and the None and Mesh patterns are not copied over.
                                    if (component.ComponentType == "KEYBUTTON")
                                    {
                                        //to commitise button    
                                        if (((PartImageCDC)((PartObjectComponent)component).partDataCDC).ImageType == eImageType.E_STANDARD_IMAGE)
                                        {
                                            if (alramLogDisplayCDC_LocalCopy.OnOrSwitchBackColor != Color.Black)
                                            {
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OffOrFlangeBackColor = alramLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OnOrSwitchBackColor = alramLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
                                            }
                                            if (alramLogDisplayCDC_LocalCopy.OnOrSwitchForeColor != Color.Black)
                                            {
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OffOrFlangeForeColor = alramLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OnOrSwitchForeColor = alramLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
                                            }
                                            if (alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern != ePattern.E_NONE && alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern != ePattern.Mesh)
                                            {
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OffOrFlangePattern = alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
                                                ((PartImageCDC)((PartObjectComponent)component).partDataCDC).OnOrSwitchPattern = alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
                                            }
                                            ((PartObjectComponent)component).partDataCDC.CurrentMode = alramLogDisplayCDC_LocalCopy.CurrentMode;
                                        }
                                    }
                                    else if (component.ComponentType == "ALARMLOGDISPLAY")
                                    {
                                        ((PartObjectComponent)component).partDataCDC = new AlarmLogDisplayCDC(alramLogDisplayCDC_LocalCopy);
                                    }
                                    // An INVALID layer order leaves each sub component's own layer
                                    // unchanged.
                                    if (selectedComponent.LayerOrder != LayerOrderFrontBack.INVALID)
                                    {
                                        component.LayerOrder = selectedComponent.LayerOrder;
                                    }
                                    // Security settings are applied to every sub component's data,
                                    // key buttons included.
                                    UpdateSecurityTabDataInComponent((((PartObjectComponent)component).partDataCDC), true);
                                }
                                #endregion
                            }
                            // Called after all data is written so the text ID usage can be
                            // compared between the initial and the new label data.
                            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                            // IsUserChanged is only ever set here, never cleared. It is set for an
                            // alarm log display whose OFF image ID now differs from
                            // orginalOFFImageID.
                            if (selectedComponent is AlarmLogDisplayComponent && !((PartImageCDC)this.selectedComponent.partDataCDC).IsUserChanged
                            && orginalOFFImageID != ((PartImageCDC)this.selectedComponent.partDataCDC).OFFImageID)
                            {
                                ((PartImageCDC)this.selectedComponent.partDataCDC).IsUserChanged = true;
                            }
                            // The flag is set on the component's new data object just before the
                            // dialog closes.
                            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                            this.partObjectPropertiesDialog.Close();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception is logged and swallowed, so the dialog stays open. Values written
                // before the exception remain in the local copy and the component.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(error.Message, error.StackTrace, ErrorType.Exception), null);
            }

        }


        /// <summary>
        /// On failure, switches to the Format tab and focuses the line spacing input. The shared
        /// helper receives the outline-font flag, font size, font index, spacing and the outline
        /// text size function.
        /// </summary>
        protected override bool VerifyLineSpacingValue()
        {
            bool isValidLineSpacing = true;
            if (!WindOINV3.CDC.Helper.VerifyLineSpacingValue(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(), formatPropertiesTabPage.SizeIntegerInput.Value,
                                                        formatPropertiesTabPage.FontCmbBx.SelectedIndex, formatPropertiesTabPage.integerLineSpacing.Value, false, WNV4OutlineFont.GetOutlineTextSize))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                formatPropertiesTabPage.integerLineSpacing.Focus();
                isValidLineSpacing = false;
            }
            return isValidLineSpacing;
        }

        /// <summary>
        /// Uses the same outline-font flag for both the check and the focus. The failing control is
        /// the size input with outline fonts, and the height magnification combo without them.
        /// </summary>
        private bool VerifyMaxNumOfLinesValue(int maxNumOfLinesValue)
        {
            bool isValidLineSpacing = true;
            bool outlineFontEnable = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            if (!WindOINV3.CDC.Helper.VerifyMaxNumOfLinesValue(outlineFontEnable, maxNumOfLinesValue))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                if (!outlineFontEnable)
                {
                    formatPropertiesTabPage.magnificationHcmbBx.Focus();
                }
                else
                {
                    formatPropertiesTabPage.SizeIntegerInput.Focus();
                }
                isValidLineSpacing = false;
            }
            return isValidLineSpacing;
        }

        /// <summary>
        /// Rebuilds ItemDataStruct from scratch in the grid's on-screen column order, then
        /// refreshes the column name table.
        /// </summary>
        private void SavedataonLogPage()
        {
            if (alarmLogTabPage.chkUseTextManeger.Checked)
            {
                alramLogDisplayCDC_LocalCopy.UseTextBrowser = eCheckState.E_CHECKED;
            }
            else
            {

                alramLogDisplayCDC_LocalCopy.UseTextBrowser = eCheckState.E_UNCHECKED;
            }
            int colindexvalue = 0;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in alarmLogTabPage.dgvShowItemsDetails.Columns)
            {
                columns.Add(column);
            }

            // DisplayIndex is the order the columns appear after any user reordering, which may
            // differ from their order in the Columns collection.
            var sortedColumns = columns.OrderBy(a => a.DisplayIndex).ToList();

            // Replaced with a new list, so items from an earlier save are dropped.
            alramLogDisplayCDC_LocalCopy.ItemDataStruct = new List<AlarmLogDisplayCDC.ITEMDATA>();
            for (colindexvalue = 0; colindexvalue < sortedColumns.Count; ++colindexvalue)
            {
                // Settings are looked up by each column's default position, not its shown
                // position. "Recovery Time" reads entry 2 even when it is shown first.
                int strvalue = GetColumnIndexAsPerDefaultColumnsSequence(sortedColumns[colindexvalue].Name);

                // With the text manager on, only the four known column names add an item, and each
                // uses its stored label string and the setting's TextID. Any other column name
                // adds nothing.
                if (alarmLogTabPage.chkUseTextManeger.Checked)
                {
                    if (sortedColumns[colindexvalue].Name == "Occurrence Time")
                    {
                        // Convert.ToByte throws when the width is outside 0 to 255, and the catch
                        // in BtnOk_Click then logs it and the save stops.
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct.Add(new AlarmLogDisplayCDC.ITEMDATA(stroccrrencetime,
                               Convert.ToByte(lstSettinglistView[strvalue].WidthOfColumn), lstSettinglistView[strvalue].DateType, lstSettinglistView[strvalue].Time, lstSettinglistView[strvalue].TextID));

                    }
                    else if (sortedColumns[colindexvalue].Name == "Recovery Time")
                    {
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct.Add(new AlarmLogDisplayCDC.ITEMDATA(strRecoveryTime,
                               Convert.ToByte(lstSettinglistView[strvalue].WidthOfColumn), lstSettinglistView[strvalue].DateType, lstSettinglistView[strvalue].Time, lstSettinglistView[strvalue].TextID));
                    }
                    else if (sortedColumns[colindexvalue].Name == "Message")
                    {
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct.Add(new AlarmLogDisplayCDC.ITEMDATA(strMessage,
                               Convert.ToByte(lstSettinglistView[strvalue].WidthOfColumn), lstSettinglistView[strvalue].DateType, lstSettinglistView[strvalue].Time, lstSettinglistView[strvalue].TextID));
                    }
                    else if (sortedColumns[colindexvalue].Name == "Confirmation Time")
                    {
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct.Add(new AlarmLogDisplayCDC.ITEMDATA(strConfirmationtime,
                               Convert.ToByte(lstSettinglistView[strvalue].WidthOfColumn), lstSettinglistView[strvalue].DateType, lstSettinglistView[strvalue].Time, lstSettinglistView[strvalue].TextID));
                    }

                }
                else
                {
                    // Without the text manager, the setting's title text is stored and the TextID
                    // is fixed at 1.
                    alramLogDisplayCDC_LocalCopy.ItemDataStruct.Add(new AlarmLogDisplayCDC.ITEMDATA(lstSettinglistView[strvalue].STitle.ToString(),
                                                                               Convert.ToByte(lstSettinglistView[strvalue].WidthOfColumn),
                                                                               lstSettinglistView[strvalue].DateType, lstSettinglistView[strvalue].Time, 1)); //1: Empty, 
                }
            }
            // Runs after ItemDataStruct is built, so both structures follow the same display
            // order.
            FillColumnName();
        }


        /// <summary>
        /// Maps a column name to its slot in the default sequence: Occurrence 0, Message 1,
        /// Recovery 2, Confirmation 3. Any other name also returns 0.
        /// </summary>
        private int GetColumnIndexAsPerDefaultColumnsSequence(string colname)
        {
            int retvalue = 0;
            if ("Occurrence Time" == colname) {
                retvalue = 0;
            }
            else if ("Message" == colname) { 
                retvalue = 1; 
            }
            else if ("Recovery Time" == colname) {
                retvalue = 2;
            }
            else if ("Confirmation Time" == colname) { 
                retvalue = 3; 
            }
            return retvalue;
        }


        /// <summary>
        /// Scans the four rows of the name column. If a name appears in more than one row, the last
        /// matching row wins, and no match returns 0.
        /// </summary>
        private int GetColumnIndexFromSortedList(string colname)
        {
            int retvalue = 0;
            for (int index = 0; index < 4; index++)
            {
                if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[index, 0] == colname)
                {
                    retvalue = index;
                }
            }
            return retvalue;
        }
        /// <summary>
        /// Writes one row per grid column in display order: index 0 holds the name, 1 the width as
        /// text and 2 the header text. The table needs at least as many rows as the grid has
        /// columns.
        /// </summary>
        public void FillColumnName()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in alarmLogTabPage.dgvShowItemsDetails.Columns)
            {
                columns.Add(column);
            }

            List<DataGridViewColumn> sortedColumns = columns.OrderBy(a => a.DisplayIndex).ToList();
            int j=0;
            foreach(DataGridViewColumn column in sortedColumns){
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[j, 0] = column.Name;
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[j, 1] = column.Width.ToString();
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[j, 2] = column.HeaderText;
                j++;
            }
        }

        /// <summary>
        /// Validations before OK button click
        /// 
        /// </summary>
        /// <returns>bool</returns>
        private bool ValidationsOnOkButton()
        {
            // Mode checks run only if the advanced properties were opened, or the mode went from
            // advanced in the original data to basic now. Otherwise OK proceeds without prompting.
            bool isValid = true;
            if ((IsAdvancedPropVisited) || ((alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE) && (alramLogDisplay_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE)))
            {
                isValid = ValidationsForAdvancedAndBasicMode();
            }
            return isValid;
        }

        /// <summary>
        /// Event will execute if Cancel button is cliked
        /// </summary>
        /// <param name="sender">instance who raised this event</param>
        /// <param name="e">EventArgs</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// This method contain the logic for setting the advanced and basic mode.
        /// Event generates on Advanced Button Click
        /// Event Generated from Designer object.
        /// </summary>
        /// <param name="sender">The object which generate the event</param>
        /// <param name="e">Event in which object raises</param>

        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {

            // Moving from basic to advanced marks the advanced properties as visited. It then
            // inserts the option tab at position 4 if it is absent and reapplies the current
            // language strings to the dialog.
            if (alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                IsAdvancedPropVisited = true;
                alramLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                if (!(partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem)))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, this.optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    // Get string to display for current language
                    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
            }
            else if (alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // The option tab is deselected before it is removed so the tab control does not
                // keep a removed tab selected. Removal happens only while more than one tab
                // remains.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == this.optionTbItem)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                }
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                alramLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }

            // Runs after either change so the control visibility and button text match the new
            // CurrentMode.
            SetCurrentModeOnUI();

        }

        /// <summary>
        /// Puts the basic-mode defaults into the dialog controls. HeightMagnification is the only
        /// value written directly to newPartLabelCDC.
        /// </summary>
        private void SetDefaultvalueonBasicMode()
        {
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList.Checked = false;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen.Checked = false;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList.Checked = false;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.Checked = false;

            // All four alarm state filters are turned on, while the focus, reference screen and
            // first-alarm options are turned off.
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredUnconfirmedAlram.Checked = true;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredConfirmedAlram.Checked = true;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredUnconfirmedAlram.Checked = true;
            this.alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredConfirmedAlram.Checked = true;

            this.formatPropertiesTabPage.rbSetWithNoOfLine.Checked = true;
            this.formatPropertiesTabPage.numNoOfLine.Value = 1;
            // Outline fonts get a fixed size and height. Otherwise magnification becomes Normal
            // and the height comes from numHightDotsValue.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                formatPropertiesTabPage.SizeIntegerInput.Value = 16;
                formatPropertiesTabPage.numHightDots.Value = 24;
            }
            else
            {
                this.newPartLabelCDC.HeightMagnification = eMagnification.Normal;
                this.formatPropertiesTabPage.numHightDots.Value = numHightDotsValue;
            }
            // The option tab is cleared: empty block number, display-all choice, front layer off
            // and zero coordinates.
            this.optionPropertiesTabPage.txtBlockNo.Text = string.Empty;
            this.optionPropertiesTabPage.rdAlarmLogDisplayAll.Checked = true;
            this.optionPropertiesTabPage.frontLayer.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.optionPropertiesTabPage.numCoordinatsY.Value = 0;
            this.optionPropertiesTabPage.numXcoordinatas.Value = 0;
        }

        /// <summary>
        /// This method contains the logic for advanced and basic mode validations
        /// </summary>
        /// <returns>Return only true if all the attributes pass the required validations, else return false</returns>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            // Only basic mode asks for confirmation, and advanced mode always returns true.
            bool isValid = true;
            if (alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {

                // Confirming turns scrolling off, sets the scroll speed to 3 and clears the
                // visited flag. It then resets the option tab, the basic defaults and all key
                // buttons before saving continues.
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, this.dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //the following lines will be execute if OK button is selected.
                    isValid = true;
                    newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                    newPartLabelCDC.ScrollSpeed = 3;

                    IsAdvancedPropVisited = false;
                    //Reseting the Tab after user responce

                    ResetOptionTabSettings();
                    SetDefaultvalueonBasicMode();
                    ResetAllKeyButton(selectedComponent);

                }
                else
                {
                    // Cancelling returns false, which makes BtnOk_Click skip the save.
                    isValid = false;
                }
            }
            return isValid;
        }


        /// <summary>
        /// set the Current mode According to the selection in UI
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // Basic mode hides the advanced groups, checkboxes and line spacing, and labels the
            // button with advancedBtnText to offer the switch. Advanced mode shows them and uses
            // basicBtnText.
            if (alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                //On General Tab Page
                this.alarmLogDisplaynPropertiesGeneralTabPage.grpDisplayingAlarm.Visible = false;
                this.alarmLogDisplaynPropertiesGeneralTabPage.grpFirstAlram.Visible = false;
                this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList.Visible = false;
                this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen.Visible = false;
                this.alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.Visible = false;
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;

                //On Format Tab Page
                this.formatPropertiesTabPage.grpLineSpacing.Visible = false;


            }
            else if (alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {

                //On General Tab Page
                this.alarmLogDisplaynPropertiesGeneralTabPage.grpDisplayingAlarm.Visible = true;
                this.alarmLogDisplaynPropertiesGeneralTabPage.grpFirstAlram.Visible = true;
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;

                this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList.Visible = true;
                this.alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen.Visible = true;
                this.alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.Visible = true;

                //On Format Tab Page
                this.formatPropertiesTabPage.grpLineSpacing.Visible = true;

            }
        }

        private void SetStartLineValue()
        {
            // The start line limit comes from the current OI type.
            alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.MaxValue = CurrentOITypeHelper.Instance.CurrentOIType.AlarmLogMaxStartLineNo();
        }

        private void PopulateSortCmbBx()
        {
            // Items are added in this order, so combo indexes 0, 1 and 2 follow it. The combo is
            // not cleared first, so a second call adds the items again.
            alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortOldSet);
            alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortNewSet);
            alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortNewLevelSet);
        }

        #endregion
    }
}
