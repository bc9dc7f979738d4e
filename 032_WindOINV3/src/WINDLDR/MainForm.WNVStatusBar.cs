using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// Sets the visibility of status bar item.
        /// </summary>
        /// <param name="isVisibleValue">if set to <c>true</c> [is visible value].</param>
        /// <param name="controlName">Name of the status bar item.</param>
        private void SetVisibilityOfStatusBarItem(bool isVisibleValue, string controlName)
        {
            if (controlName == "itmCntrWNVStbrDataSize")
            {
                labelItem19.Visible = isVisibleValue;
            }
            if (controlName == "itmCntrWNVStbrPosition")
            {
                btnWNVStbrPositionX.Visible = isVisibleValue;
                lblWNVStbrPositionCommaSeparator.Visible = isVisibleValue;
                btnWNVStbrPositionY.Visible = isVisibleValue;
            }
            if (mainWNVStatusBar.Items.Contains(controlName))
            {
                mainWNVStatusBar.Items[controlName].Visible = isVisibleValue;
            }
            else
            {
                foreach (BaseItem parentItem in mainWNVStatusBar.Items)
                {
                    if (parentItem.SubItems.Contains(controlName))
                    {
                        parentItem.SubItems[controlName].Visible = isVisibleValue;
                    }
                    if (parentItem.SubItems.Count != 0)
                    {
                        foreach (BaseItem childItem in parentItem.SubItems)
                        {
                            if (childItem.SubItems.Contains(controlName))
                            {
                                childItem.SubItems[controlName].Visible = isVisibleValue;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Load all the text group names in the text group combobox
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <param name="isToRefeshQat"></param>
        public void LoadTextGroupNames(int selectedIndex, bool isToRefeshQat = true)
        {
            // With no active screen the ribbon selector is masked and the status-bar box is left
            // as it is.
            if (WindOINV3.WNVManager.Default.ActiveScreen == null)
            {
                MaskGroupSelection(true, 0);
                return;
            }

            // When there are no text groups, nothing is loaded and the selected index is left
            // unchanged.
            if (WindOINV3.WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups > 0)
            {
                LoadTextGroupNamesInComboBox(cmbBxItmWNVStbrTextGroup);
                LoadTextGroupNamesInComboBox(nvScreens.ComboBoxItmWNVRibbonViewTextGroup);

                if (isToRefeshQat)
                {
                    //Load the Text group names and index in Qat menu combo Box Item
                    ComboBoxItem qatBtnWNVRibbonViewTextGroup = null;
                    // The text-group combo box may sit in the QAT either directly or inside the
                    // copied View Screens ribbon bar ("qt_" prefix). That copy is reached through
                    // its nested container controls.
                    foreach (BaseItem quickCmbBxItem in mainForm.ribbonMain.QuickToolbarItems)
                    {
                        if (quickCmbBxItem.Name == mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Name)
                        {
                            qatBtnWNVRibbonViewTextGroup = (ComboBoxItem)quickCmbBxItem;
                            LoadTextGroupNamesInComboBox(qatBtnWNVRibbonViewTextGroup);
                        }
                        else if (quickCmbBxItem.Name == "qt_" + this.nvScreens.RibbonBarViewScreens.Name)
                        {
                            qatBtnWNVRibbonViewTextGroup = (ComboBoxItem)((ItemControl)((RibbonBar)((ControlContainerItem)quickCmbBxItem.SubItems[0].SubItems[0]).Control)).GetItem(mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Name);
                            LoadTextGroupNamesInComboBox(qatBtnWNVRibbonViewTextGroup);
                        }
                    }
                }
                // Load the selectedAS index of the active screen
                cmbBxItmWNVStbrTextGroup.SelectedIndex = selectedIndex;
            }
        }


        /// <summary>
        /// Mask the Text group Selection Combo box 
        /// </summary>
        /// <param name="isToMask"></param>
        /// <param name="intIndex"></param>
        public void MaskGroupSelection(bool isToMask = true, int intIndex = 0)
        {
            int intNoOfTextGroups = nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Count;
            // With no items the box is always disabled, even when isToMask is false.
            if (isToMask || intNoOfTextGroups <= 0)
            {
                if (intNoOfTextGroups > 0)
                {
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndex = 0;
                }
                nvScreens.ComboBoxItmWNVRibbonViewTextGroup.ShowSubItems = false;
                nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = false;
            }
            else
            {
                // An out-of-range index falls back to the first group.
                if (intNoOfTextGroups > intIndex)
                {
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndex = intIndex;
                }
                else
                { nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndex = 0; }
                nvScreens.ComboBoxItmWNVRibbonViewTextGroup.ShowSubItems = true;
                nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the combo box with Text Group Names
        /// </summary>
        /// <param name="sender"></param>
        private void LoadTextGroupNamesInComboBox(ComboBoxItem sender)
        {
            sender.Items.Clear();
            for (int i = 0; i < WindOINV3.WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups; i++)
            {
                if (WindOINV3.WNVManager.Default.MessageBrowserCDC.GroupNameDic.ContainsKey(i))
                {
                    // Only the part after the first '-' is shown. A name without '-' shows as
                    // empty text.
                    string[] groupNameArray = WindOINV3.WNVManager.Default.MessageBrowserCDC.GroupNameDic[i].Split('-');

                    ComboItem item = new ComboItem();
                    item.Text = groupNameArray.Length > 1 ? groupNameArray[1] : string.Empty;
                    item.Image = null;
                    sender.Items.Add(item);
                }

                // This check runs on every loop pass, but only the result after the last group
                // counts. With fewer than two groups the selectors are disabled, since there is
                // nothing to choose.
                if (sender.Items.Count > 1)
                {
                    sender.ShowSubItems = true;
                    cmbBxItmWNVStbrTextGroup.Enabled = true;
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = true;
                }
                else
                {
                    sender.ShowSubItems = false;
                    cmbBxItmWNVStbrTextGroup.Enabled = false;
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Masks the state selection.
        /// </summary>
        private void MaskStateSelection()
        {
            //// Remove the Event from the Toxt Box State number to avoid the unecessary call to text changed method           
            RemoveStateNumberTextChangedEvent();

            nvScreens.TextBoxStateNumber.Text = string.Empty;
            nvScreens.TextBoxStateNumber.Enabled = false;
            nvScreens.ButtonNextScreen.Enabled = false;
            nvScreens.ButtonPreviousScreen.Enabled = false;
        }

        /// <summary>
        /// Remove the EventHandler from the TextBoxStatenumber control of Main Stubbar and also from the Qat Ribbon Bar
        /// </summary>
        public void RemoveStateNumberTextChangedEvent()
        {
            nvScreens.TextBoxStateNumber.TextChanged -= TextBoxStateNumber_TextChanged;
            //This will remove the eventHandler from the Textbox present in QAT if availble
            foreach (BaseItem qatItem in ribbonMain.QuickToolbarItems)
            {
                // The state-number box may also be a QAT copy, either direct or inside the copied
                // ribbon bar, and each copy has its own handler attached.
                if (qatItem.Name == nvScreens.TextBoxStateNumber.Name)
                {
                    ((TextBoxItem)qatItem).TextChanged -= TextBoxStateNumber_TextChanged;
                }
                else if (qatItem.Name == "qt_" + this.nvScreens.RibbonBarViewScreens.Name)
                {
                    ((TextBoxItem)((ItemControl)((RibbonBar)((ControlContainerItem)qatItem.SubItems[0].SubItems[0]).Control)).GetItem(nvScreens.TextBoxStateNumber.Name)).TextChanged -= TextBoxStateNumber_TextChanged;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbBxItmWNVStbrTextGroup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbBxItmWNVStbrTextGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // To reset all the text in the selected text group
                foreach (ComboItem item in nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items)
                {
                    item.Image = null;
                    item.TextAlignment = StringAlignment.Near;
                }
                foreach (ComboItem item in cmbBxItmWNVStbrTextGroup.Items)
                {
                    item.Image = null;
                    item.TextAlignment = StringAlignment.Near;
                }

                //This part is to reflect the change in between QAT and Statusbar combo box for text group.

                //the source of the event is the status bar combo box.
                if (((ComboBoxItem)sender).Name == this.cmbBxItmWNVStbrTextGroup.Name)
                {
                    // The handler is detached while the other combo box is synced, so that setting
                    // SelectedIndex does not re-enter this method and bounce back and forth
                    // between the two boxes.
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndexChanged -= cmbBxItmWNVStbrTextGroup_SelectedIndexChanged;
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndex = ((ComboBoxItem)sender).SelectedIndex;
                    nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndexChanged += cmbBxItmWNVStbrTextGroup_SelectedIndexChanged;
                }
                else
                {
                    cmbBxItmWNVStbrTextGroup.SelectedIndexChanged -= cmbBxItmWNVStbrTextGroup_SelectedIndexChanged;
                    cmbBxItmWNVStbrTextGroup.SelectedIndex = ((ComboBoxItem)sender).SelectedIndex;
                    cmbBxItmWNVStbrTextGroup.SelectedIndexChanged += cmbBxItmWNVStbrTextGroup_SelectedIndexChanged;

                }
                // The index shown in whichever combo box raised the event becomes the display text
                // group. Component texts are then refreshed and observers are notified.
                WindOINV3.WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex = ((ComboBoxItem)sender).SelectedIndex;

                WindOINV3.WNVScreenEntityManager.Default.UpdateComponentTextForTextId();
                WindOINV3.WNVScreenEntityManager.Default.PartLib_UpdateComponentTextForTextId();

                WindOINV3.WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
            }
            catch (Exception ex)
            {
                ErrorLog lErrorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(lErrorLog, null);
            }
        }

        /// <summary>
        /// Combos the box active user_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void ComboBoxActiveUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The status-bar handler is detached while its index is copied from the ribbon
                // box, so the change does not fire it again. It is reattached at the end; if an
                // exception is thrown before that, it stays detached.
                mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndexChanged -= mainForm.cmbBxItmWNVStbrActiveUser_SelectedIndexChanged;
                // SelectedItem must not be null here, otherwise ToString throws and the error is
                // only logged.
                this.activeUserName = nvScreens.ComboBoxActiveUser.SelectedItem.ToString();
                cmbBxItmWNVStbrActiveUser.SelectedIndex = nvScreens.ComboBoxActiveUser.SelectedIndex;
                // Components the new user may not display are deselected before the active screen
                // is redrawn.
                ClearNoDisplaySelection();
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
                mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndexChanged += mainForm.cmbBxItmWNVStbrActiveUser_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                ErrorLog lErrorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(lErrorLog, null);
            }
        }
        /// <summary>
        /// Clears the Selection of components which doesn't have the proper user login.
        /// </summary>
        private void ClearNoDisplaySelection()
        {
            WindOINV3.Common.IComponent component = null;
            foreach (WindOINV3.Drawing.Interfaces.IDrawScreen screen in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
            {
                foreach (WindOINV3.Drawing.Interfaces.IDrawComponent wndComponent in (screen as WindOINV3.Drawing.DrawScreen).Components.List)
                {
                    if (wndComponent.IsSelected)
                    {
                        component = wndComponent.GetComponent();
                        // Plain shape components are checked against their part's display
                        // security. Groups are checked through their own group authority test.
                        // Anything else keeps its selection.
                        if (component is WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent && ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC != null && component.ComponentType != "GROUP")
                        {
                            if (!WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC.DisplaySecurity))
                            { wndComponent.SetSelected(false); }
                        }
                        else if ((component is WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent) && component.ComponentType == "GROUP")
                        {
                            if (!((WindOINV3.Drawing.DrawObjects.DrawGroupComponent)wndComponent).GetDisplayAuthorityForGroupComponant(component))
                            {
                                wndComponent.SetSelected(false);
                            }
                        }
                    }
                }
            }
            // Once the selection has changed, the object list is synced to the active screen's
            // remaining selection.
            if (WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionFromScreen(WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnWNVStbrPreview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrPreview_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVScreenEntityManager.Default.Preview_Click(sender, e);
        }

        /// <summary>
        /// Handles the Click event of the btnWNVStbrSnapToGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrSnapToGrid_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVScreenEntityManager.Default.SnapToGrid_Click(sender, e);

            //Change the check status and check state of the menu of statusbar depending on the SnapToGrid value
            string Text = string.Empty;
            Text = GlobalFunctions.GetTextPart("TXT=WNV_STATUSBAR_CONTEXT_MENU_SNAPTO_GRID_50", WindLDR.Globals.Enums.TextPart.ComponentText);

            // The menu text, the status-bar button and the options-tab button are kept in step
            // with the flag that SnapToGrid_Click leaves behind.
            if (WindOINV3.WNVScreenEntityManager.Default.GridSettings.SnapToGrid)
            {
                btnWNVStbrMenuSnapToGrid.Text = XMLResourceManager.Default.GetMLString(Text) + "        On";
                //Also change the value of the Ribbon Status bar check box
                this.btnWNVStbrSnapToGrid.Checked = true;

                mainForm.nvOption.btnSnapToGrid.Checked = true;


            }
            else if (!WindOINV3.WNVScreenEntityManager.Default.GridSettings.SnapToGrid)
            {
                btnWNVStbrMenuSnapToGrid.Text = XMLResourceManager.Default.GetMLString(Text) + "       Off";
                //Also change the value of the Ribbon Status bar check box
                this.btnWNVStbrSnapToGrid.Checked = false;
                mainForm.nvOption.btnSnapToGrid.Checked = false;
            }
            mainWNVStatusBar.Refresh();
            // Snap-to-grid is stored as 1 or 0. Unlike the zoom and grid writes, no
            // SaveProfileAndRefresh call follows here.
            ConfigurationDataBase.Default.SetValueForIniFile(
                //This is the INI file.
                "NV4PREFERENCES.INI",
                "GRID",
                "SNAP_TO_GRID",
                Convert.ToInt32(WindOINV3.WNVScreenEntityManager.Default.GridSettings.SnapToGrid)
            );
        }

        /// <summary>
        /// Handles the Click event of the btnWNVStbrZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrZoom_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVScreenEntityManager.Default.Zoom_Click(sender, e);


            mainWNVStatusBar.Refresh();
            WriteZoomFactorValueToINI();

        }

        /// <summary>
        /// Handles the Click event of the btnCloseAllScreen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCloseAllScreen_Click(object sender, EventArgs e)
        {
            //This link list removes the items as it adds, so this is better to make a count outside the for it self.
            while (WindOINV3.WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count > 0)
            {
                // The tab text is expected to look like "<label> ...[<type>]". The label is the
                // first space-separated token before the first '[' and must parse as an integer,
                // otherwise Convert.ToInt32 throws. The type is the text after the last '['.
                string[] screenTitle = ((DockContainerItem)WindOINV3.WNVScreenEntityManager.Default.MainForm.wnvBar.Items[0]).Text.Trim().Split("[".ToCharArray());
                int m_label =0;
                string m_type = "Invalid Screen";
                // The loop only ends when CloseScreen removes item 0 from wnvBar. A title without
                // '[' closes nothing, so the same item is read again on every pass and the loop
                // keeps going.
                if (screenTitle.Length > 1)
                {
                    //Set the m_label
                    m_label = Convert.ToInt32(screenTitle[0].Split(" ".ToCharArray())[0].Trim());
                    m_type = WindOINV3.WNVScreenEntityManager.Default.GetScreenTypeFromMultiLanguageString(screenTitle[screenTitle.Length - 1].Replace("]", string.Empty));

                    WindOINV3.WNVScreenEntityManager.Default.CloseScreen(m_label, m_type);
                }
            }
        }

        /// <summary>
        /// Handles the DecreaseButtonClick event of the btnWNVStbrZoomSlider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrZoomSlider_DecreaseButtonClick(object sender, EventArgs e)
        {
            // The step is 10 percentage points. Any clamping is left to UpdateZoomValue.
            UpdateZoomValue(WindOINV3.WNVScreenEntityManager.Default.ZoomValue - 10);
            mainWNVStatusBar.Refresh();
            WriteZoomFactorValueToINI();
        }

        /// <summary>
        /// Handles the IncreaseButtonClick event of the btnWNVStbrZoomSlider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrZoomSlider_IncreaseButtonClick(object sender, EventArgs e)
        {
            UpdateZoomValue(WindOINV3.WNVScreenEntityManager.Default.ZoomValue + 10);
            mainWNVStatusBar.Refresh();
            WriteZoomFactorValueToINI();
        }

        public static void WriteZoomFactorValueToINI()
        {
            ConfigurationDataBase.Default.SetValueForIniFile(
                //This is the INI file.
                "NV4PREFERENCES.INI",
                "ZOOM_FACTOR",
                "value",
                Convert.ToDecimal(WindOINV3.WNVScreenEntityManager.Default.ZoomValue * 0.01)
            );

            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        /// <summary>
        /// Handles the ValueChanged event of the btnWNVStbrZoomSlider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnWNVStbrZoomSlider_ValueChanged(object sender, EventArgs e)
        {
            // Clicks on the increase and decrease buttons are handled by their own handlers, which
            // step the zoom by 10. Returning here keeps the slider mapping from overwriting that
            // step.
            if (btnWNVStbrZoomSlider.MouseDownPart == eSliderPart.IncreaseButton ||
                btnWNVStbrZoomSlider.MouseDownPart == eSliderPart.DecreaseButton)
            {
                return;
            }

            SliderItem item = sender as SliderItem;
            if (item == null)
            {
                return;
            }

            int intSliderVal = item.Value;
            int value = 0;
            if (WindOINV3.WNVScreenEntityManager.Default.ZoomValue <= 100 && intSliderVal <= 225)
            {
                // Slider to zoom mapping, with 225 as the 100% point. At or below 225 each slider
                // step is worth 2/7 of a percent, so a slider value of 50 gives 100 - 175*2/7 =
                // 50. Integer division truncates the result.
                value = 100 - (225 - intSliderVal) * 2 / 7;
            }
            if (WindOINV3.WNVScreenEntityManager.Default.ZoomValue < 100 && intSliderVal > 225)
            {
                value = 100 + (intSliderVal - 225) * 12 / 7;
            }
            if (WindOINV3.WNVScreenEntityManager.Default.ZoomValue >= 100 && intSliderVal > 225)
            {
                // Above 225 at zoom 100 or more, each step is worth 12/7 of a percent, so a slider
                // value of 400 gives 100 + 175*12/7 = 400. The branch above uses the same scale
                // when the current zoom is below 100.
                value = 100 + (intSliderVal - 225) * 12 / 7;
            }
            if (WindOINV3.WNVScreenEntityManager.Default.ZoomValue >= 100 && intSliderVal < 225)
            {
                value = 100 - (225 - intSliderVal) * 2 / 7;
            }

            // These fixed points override the branches above. A slider value of 225 is always 100,
            // 400 is always 400, and anything at or below 50 is clamped to 50.
            if (intSliderVal == 225)
            {
                value = 100;
            }
            if (intSliderVal == 400)
            {
                value = 400;
            }
            if (intSliderVal < 50 || intSliderVal == 50)
            {
                value = 50;
            }

            WindOINV3.WNVScreenEntityManager.Default.ZoomValue = value;

            UpdateUIAccordingToZoom(value);
        }

        /// <summary>
        /// Handles the Click event of the btnGridSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnGridSettings_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVScreenEntityManager.Default.GridSettings_Click(sender, e);
            ConfigurationDataBase.Default.SetValueForIniFile(
                //This is the INI file.
                "NV4PREFERENCES.INI",
                "GRID",
                "GC",
                WindOINV3.WNVScreenEntityManager.Default.GridSettings.GridColor.ToArgb()
            );

            // Grid style is stored as 1 for dotted and 2 for any other style.
            if (WindOINV3.WNVScreenEntityManager.Default.GridSettings.GridStyle == WindOINV3.Common.GridStyle.GridStyleDotted)
            {
                ConfigurationDataBase.Default.SetValueForIniFile(
                    //This is the INI file.
                    "NV4PREFERENCES.INI",
                    "GRID",
                    "GRID_STYLE",
                    1
                );
            }
            else
            {
                ConfigurationDataBase.Default.SetValueForIniFile(
                    //This is the INI file.
                    "NV4PREFERENCES.INI",
                    "GRID",
                    "GRID_STYLE",
                    2
                );
            }
            ConfigurationDataBase.Default.SetValueForIniFile(
                //This is the INI file.
                "NV4PREFERENCES.INI",
                "GRID",
                "HORZ_INTERVAL",
                WindOINV3.WNVScreenEntityManager.Default.GridSettings.HorizontalInterval
            );

            ConfigurationDataBase.Default.SetValueForIniFile(
                //This is the INI file.
                "NV4PREFERENCES.INI",
                "GRID",
                "VERT_INTERVAL",
                WindOINV3.WNVScreenEntityManager.Default.GridSettings.VerticalInterval
            );

            // All grid keys are written first, then saved to the file in one step.
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        /// <summary>
        /// Handles the PopupOpen event of the buttonOverlayScreens control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevComponents.DotNetBar.PopupOpenEventArgs"/> instance containing the event data.</param>
        private void buttonOverlayScreens_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            OverLayScreenShowOnViewTab();
        }

        /// <summary>
        /// Refresh the sub item of the OverLayScreenShow 
        /// </summary>
        private void OverLayScreenShowOnViewTab()
        {
            // Checked states are saved before the menu is rebuilt, so a box the user ticked
            // survives the rebuild. Index 0 is the "All" item, so entry i-1 holds screen item i.
            // The array has room for 5 overlay entries; more sub-items than that overflow it.
            bool[] boolValues = new bool[5];
            //Store the values in an array and set it again after rebuilding the menu structure
            for (int i = 1; i < this.nvShowHide.ButtonOverlayScreens.SubItems.Count; i++)
            {
                boolValues[i - 1] = ((CheckBoxItem)this.nvShowHide.ButtonOverlayScreens.SubItems[i]).Checked;
            }
            this.nvShowHide.ButtonOverlayScreens.SubItems.Clear();

            List<WindOINV3.Data.DataObjects.Screen.OverlayScreens> overlayScreenList = null;

            if (WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                overlayScreenList = ((WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent)WindOINV3.WNVManager.Default.ActiveScreen.GetComponent()).OverlayScreenList;
            }

            if (overlayScreenList != null && overlayScreenList.Count > 0)
            {

                BaseItem parentOverlayItemInQatBar = null;
                //Find the OverlayScreen BaseItem for QAT
                foreach (BaseItem item in this.ribbonMain.QuickToolbarItems)
                {
                    // The QAT overlay button is matched by its localized caption, so the match
                    // depends on the current language's string.
                    if (item.Text == XMLResourceManager.Default.GetMLString("WNV_RIBBON_SHOW_OVERLAY_50"))
                    {
                        parentOverlayItemInQatBar = item;
                        item.SubItems.Clear();
                        break;
                    }
                }
                string currentStrGroup = XMLResourceManager.Default.GetMLString("WNV_OVERLAY_SCREEN_ALL_50");
                //To add All option only once
                if (!((BaseItem)this.nvShowHide.ButtonOverlayScreens).SubItems.Contains("All"))
                {
                    this.checkboxItems = new CheckBoxItem(currentStrGroup, currentStrGroup);
                    this.checkboxItemsQat = new CheckBoxItem(currentStrGroup, currentStrGroup);
                    BaseItem checkboxItemNv4Bar = this.checkboxItems as BaseItem;
                    BaseItem checkboxItemQatBar = this.checkboxItemsQat as BaseItem;
                    ((CheckBoxItem)checkboxItemNv4Bar).Checked = WindOINV3.WNVManager.Default.MainRACCDC.ShowOverlay;
                    ((CheckBoxItem)checkboxItemQatBar).Checked = WindOINV3.WNVManager.Default.MainRACCDC.ShowOverlay;

                    // A Tag of 0 marks the "All" item. checkAll_CheckedChanged finds no overlay
                    // with ScreenNo 0 and treats the click as the global show-overlay toggle. This
                    // relies on no overlay using screen number 0.
                    checkboxItemQatBar.Tag = 0;
                    checkboxItemNv4Bar.Tag = 0;
                    checkboxItemNv4Bar.CanCustomize = false;
                    checkboxItemQatBar.CanCustomize = false;
                    this.nvShowHide.ButtonOverlayScreens.SubItems.AddRange(new BaseItem[] { checkboxItemNv4Bar });
                    if (parentOverlayItemInQatBar != null)
                    { parentOverlayItemInQatBar.SubItems.AddRange(new BaseItem[] { checkboxItemQatBar }); }
                    this.checkboxItems.CheckedChanged += new CheckBoxChangeEventHandler(this.checkAll_CheckedChanged);
                    this.checkboxItemsQat.CheckedChanged += new CheckBoxChangeEventHandler(this.checkAll_CheckedChanged);
                }

                for (int i = 0; i < overlayScreenList.Count; i++)
                {
                    var itemInfo = overlayScreenList[i];
                    string strScreenSet = itemInfo.OverlayScreenChkBoxNo + " " + itemInfo.ScreenNo + " " + WindOINV3.WNVScreenEntityManager.Default.GetTitleByScreenID(itemInfo.ScreenNo);
                    this.checkboxItems = new CheckBoxItem(strScreenSet, strScreenSet);
                    this.checkboxItemsQat = new CheckBoxItem(strScreenSet, strScreenSet);
                    // An overlay whose base screen does not exist is greyed out. While the global
                    // "show overlay" option is on, every individual overlay is greyed out.
                    if (WindOINV3.WNVScreenEntityManager.Default.GetScreen(itemInfo.ScreenNo, "Base Screen") == null ||
                        (WindOINV3.WNVManager.Default.MainRACCDC.ShowOverlay))
                    {
                        checkboxItems.Enabled = false;
                        checkboxItemsQat.Enabled = false;
                    }
                    //Load the values from the saved array
                    checkboxItems.Checked = itemInfo.IsChecked || boolValues[i];
                    checkboxItemsQat.Checked = itemInfo.IsChecked || boolValues[i];
                    BaseItem checkboxItemNv4Bar = this.checkboxItems as BaseItem;
                    BaseItem checkboxItemQatBar = this.checkboxItemsQat as BaseItem;
                    checkboxItemNv4Bar.Tag = itemInfo.ScreenNo;
                    checkboxItemQatBar.Tag = itemInfo.ScreenNo;
                    checkboxItemNv4Bar.CanCustomize = false;
                    checkboxItemQatBar.CanCustomize = false;
                    this.nvShowHide.ButtonOverlayScreens.SubItems.AddRange(new BaseItem[] { checkboxItemNv4Bar });
                    if (parentOverlayItemInQatBar != null)
                    { parentOverlayItemInQatBar.SubItems.AddRange(new BaseItem[] { checkboxItemQatBar }); }
                    // Both the main-bar items and the QAT copies get the CheckedChanged handler.
                    this.checkboxItems.CheckedChanged += new CheckBoxChangeEventHandler(this.checkAll_CheckedChanged);
                    this.checkboxItemsQat.CheckedChanged += new CheckBoxChangeEventHandler(this.checkAll_CheckedChanged);
                }
            }
            else
            {
                // A blank placeholder item is added and the button is disabled when the active
                // screen has no overlays or there is no active screen.
                this.nvShowHide.ButtonOverlayScreens.SubItems.AddRange(new BaseItem[] { new CheckBoxItem() });
                ((BaseItem)this.nvShowHide.ButtonOverlayScreens).Enabled = false;
            }
            SetCustomizationDataForWindLDROptions();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevComponents.DotNetBar.CheckBoxChangeEventArgs"/> instance containing the event data.</param>
        private void checkAll_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                List<WindOINV3.Data.DataObjects.Screen.OverlayScreens> overlayScreenList = ((WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent)WindOINV3.WNVManager.Default.ActiveScreen.GetComponent()).OverlayScreenList;
                // The sender's Tag is a screen number, or 0 for "All". An index of -1 means the
                // global toggle was clicked; otherwise only that overlay's flag is updated.
                int intIndex = overlayScreenList.FindIndex(x => x.ScreenNo == (int)((CheckBoxItem)sender).Tag);
                if (intIndex == -1)
                {
                    if (((CheckBoxItem)sender).Checked)
                    {
                        WindOINV3.WNVManager.Default.MainRACCDC.ShowOverlay = true;
                    }
                    else
                    {
                        WindOINV3.WNVManager.Default.MainRACCDC.ShowOverlay = false;
                    }
                    WindOINV3.WNVManager.Default.SetScreenRACCDC();
                }
                else if (intIndex > -1)
                {
                    overlayScreenList[intIndex].IsChecked = ((CheckBoxItem)sender).Checked;
                }
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception ex)
            {
                ErrorLog lErrorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(lErrorLog, null);
            }
        }

        private void SetSuperToolTip(System.ComponentModel.IComponent component, string headerText, Image bodyImage, string tooltip)
        {
            SuperTooltip stt = new SuperTooltip();
            SuperTooltipInfo SttInfo = new SuperTooltipInfo();
            // A null header becomes empty text. A null image is passed through as is.
            if (headerText != null)
            {
                SttInfo.HeaderText = headerText;
            }
            else
            {
                SttInfo.HeaderText = string.Empty;
            }
            if (bodyImage != null)
            {
                SttInfo.BodyImage = bodyImage;
            }
            else
            {
                SttInfo.BodyImage = null;
            }
            SttInfo.BodyText = tooltip;
            stt.SetSuperTooltip(component, SttInfo);
        }
    }
}
