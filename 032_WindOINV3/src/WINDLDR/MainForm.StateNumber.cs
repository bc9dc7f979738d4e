/*
 * Drives the screen editor's state preview and show/hide options from ribbon and quick-access
 * toolbar events. The ON/OFF toggle and Reset change the on/off image of part objects, walking
 * groups recursively, and record each change with the undo/redo manager under a key built from the
 * component's ID, type and corner coordinates. The state-number text box and its previous/next
 * buttons keep a number clamped to 0..32000, and the last valid value is kept in
 * LastRightStateNumber. Reset drives message-switching displays, multi-state lamps and picture
 * displays to state 0. The show/hide check boxes copy their state into the main RACCDC, call
 * SetScreenRACCDC and then redraw the active screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Data;
using WindLDR.Globals.Enums;
using WindOINV4.CommonDialog;
using WindOINV4.WNVHelp;
using System.Diagnostics;

namespace WINDLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Toggles the preview between the two on/off images for the current selection. The image
        /// is chosen from OnOffButtonStatus before that status is flipped at the end. When the
        /// status is "ON", the button shows Off16 and components get E_OFF_IMAGE. Otherwise they
        /// get On16 and E_ON_IMAGE.
        /// </summary>
        private void btnON_Click(object sender, EventArgs e)
        {
            // Any exception is only logged, so a failure part-way can leave some components
            // changed and the status string not yet flipped.
            try
            {
                WindOINV3.CDC.eImage onOffButtonImage;
                
                if (WindOINV3.WNVManager.Default.OnOffButtonStatus == "ON")
                {
                    nvScreens.ButtonON.Image = Properties.Resources.Off16;
                    onOffButtonImage = WindOINV3.CDC.eImage.E_OFF_IMAGE;
                }
                else
                {
                    nvScreens.ButtonON.Image = Properties.Resources.On16;
                    onOffButtonImage = WindOINV3.CDC.eImage.E_ON_IMAGE;
                }
                
                // Runs after the ribbon button's image is set, because the quick-access copy is
                // given that same image.
                UpdateQATImage();

                // Only the selected components are visited. Groups among them are expanded inside
                // SetOnOffImageToPartObject.
                for (int i = 0; i < WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.Count; i++)
                {
                    WindOINV3.Common.IComponent comp = WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent();

                    SetOnOffImageToPartObject(comp, onOffButtonImage);

                    // The key joins entity ID, component type and both corner points with
                    // underscores. For example, entity 7 of type MULTISTATELAMP spanning (10,20)
                    // to (50,60) gives "7_MULTISTATELAMP_10_20_50_60". Moving or resizing the
                    // component therefore yields a different key.
                    string key = comp.EntityID.ToString()
                     + "_" + comp.ComponentType.ToString()
                     + "_" + comp.StartPoint.X.ToString()
                     + "_" + comp.StartPoint.Y.ToString()
                     + "_" + comp.EndPoint.X.ToString()
                     + "_" + comp.EndPoint.Y.ToString();

                    // An entry is recorded for every selected top-level component, groups and
                    // unsupported parts included. This is in addition to the entries the helper
                    // records for supported part objects.
                    WindOINV3.Data.UndoRedoManager.Default.AddOnOffImage(WindOINV3.WNVManager.Default.GetUndoRedoManagerkey(null), key, onOffButtonImage);
                }

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
                // Reinitialises the object list after the redraw so it reflects the new images.
                WindOINV3.Windows.ObjectListManager.Default.Initialize(true);

                // Flipped last, so the next click goes the other way.
                if (WindOINV3.WNVManager.Default.OnOffButtonStatus == "ON")
                {
                    WindOINV3.WNVManager.Default.OnOffButtonStatus = "OFF";
                }
                else
                {
                    WindOINV3.WNVManager.Default.OnOffButtonStatus = "ON";
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Applies an on/off image to one component, recursing into groups. A part object that
        /// supports ON/OFF gets the requested image and its own undo/redo entry. A part object
        /// without ON/OFF support is always forced to E_ON_IMAGE. Other component types are left
        /// untouched.
        /// </summary>
        private void SetOnOffImageToPartObject(WindOINV3.Common.IComponent com, WindOINV3.CDC.eImage OnOffButtonImage)
        {
            if (com is WindOINV3.Data.DataObjects.PartObjectComponent)
            {
                // The same key format as btnON_Click is used, so both entries for a part refer to
                // the same component.
                if (WindOINV3.WNVScreenEntityManager.Default.IsSupportedForONOFFState(com as WindOINV3.Data.DataObjects.PartObjectComponent))
                {   
                    string key = com.EntityID.ToString()
                     + "_" + com.ComponentType.ToString()
                     + "_" + com.StartPoint.X.ToString()
                     + "_" + com.StartPoint.Y.ToString()
                     + "_" + com.EndPoint.X.ToString()
                     + "_" + com.EndPoint.Y.ToString();

                    WindOINV3.Data.UndoRedoManager.Default.AddOnOffImage(WindOINV3.WNVManager.Default.GetUndoRedoManagerkey(null), key, OnOffButtonImage);

                    ((com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.ScreenEntityCDC).Image = OnOffButtonImage;
                }
                else
                {
                    ((com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.ScreenEntityCDC).Image = WindOINV3.CDC.eImage.E_ON_IMAGE;
                }
            }
            else if (com is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)
            {
                // If any direct child of the group is a potentiometer, the whole group is skipped
                // and none of its members change. Nested groups are checked only when the
                // recursion reaches them.
                if (((com as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList).Where(comp => comp is WindOINV3.Data.DataObjects.ShapeComponents.PotentiometerComponent).Count() > 0)
                {
                    return;
                }
                // A selector switch among the direct children stops the group in the same way.
                if (((com as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList).Where(comp => comp is WindOINV3.Data.DataObjects.ShapeComponents.SelectorSwitchComponent).Count() > 0)
                {
                    return;
                }
                // Each member, including nested groups, goes through the same rules.
                foreach (WindOINV3.Common.IComponent subCom in (com as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    SetOnOffImageToPartObject(subCom, OnOffButtonImage);
                }
            }
        }

        /// <summary>
        /// Toggles display of focus-order serial IDs on the active screen. Turning it off also
        /// resets the focus order of every screen in the screen list. In both directions, the
        /// active screen's FocusOrder is then set to CONTINUOUS.
        /// </summary>
        private void btnFocusOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is read from and written to the active screen's own raccdc, not the
                // main RACCDC.
                if (WindOINV3.WNVManager.Default.ActiveScreen.raccdc.ShowSerialId == true)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.raccdc.ShowSerialId = false;
                    // Each screen is cast with 'as' to DrawScreen before ResetFocusOrder is
                    // called.
                    foreach (WindOINV3.Drawing.Interfaces.IDrawScreen drawScreen in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                    {
                        (drawScreen as WindOINV3.Drawing.DrawScreen).ResetFocusOrder();
                    }
                }
                else
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.raccdc.ShowSerialId = true;
                }
                (WindOINV3.WNVManager.Default.ActiveScreen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent).FocusOrder =
                    WindOINV3.CDC.eFocusOrder.CONTINUOUS;
                // Redraws so the serial IDs appear or disappear at once.
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Enables the focus-order button only when three things hold: at least one dock tab
        /// exists, the front-layer check box is checked, and the active screen holds a numerical or
        /// character input. Every other case falls through to disabling it.
        /// </summary>
        public void setBtnFocusOrderState()
        {
            if (wnvBar.DockTabControl.Tabs.Count > 0 && nvShowHide.CheckBoxFrontLayer.Checked && 
                WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                // Only top-level draw components of the active screen are scanned. The loop
                // returns at the first input found.
                for (int count = 0; count < WindOINV3.WNVManager.Default.ActiveScreen.Components.Count; count++)
                {
                    WindOINV3.Drawing.Interfaces.IDrawComponent drawComponent = WindOINV3.WNVManager.Default.ActiveScreen.Components[count];
                    if (drawComponent is WindOINV3.Drawing.DrawObjects.DrawNumericalInput ||
                        drawComponent is WindOINV3.Drawing.DrawObjects.DrawCharacterInput)
                    {
                        nvScreens.ButtonFocusOrder.Enabled = true;
                        return;
                    }
                }
            }
            // Reached when a precondition fails or no input component is present.
            nvScreens.ButtonFocusOrder.Enabled = false;
        }

        /// <summary>
        /// Updates the image of ON/OFF QAT button.
        /// </summary>
        private void UpdateQATImage()
        {
            // Keeps the quick-access toolbar in step with the ribbon's ON/OFF button. Two shapes
            // of toolbar item are handled: the button itself, matched by name, and a
            // "qt_"-prefixed copy of the whole screens ribbon bar.
            foreach (BaseItem item in this.ribbonMain.QuickToolbarItems)
            {
                // The item is matched by the ribbon button's Name, not by reference.
                if (item.Name == this.nvScreens.ButtonON.Name)
                {
                    (item as ButtonItem).Image = this.nvScreens.ButtonON.Image;
                }
                else if (item.Name == "qt_" + this.nvScreens.RibbonBarViewScreens.Name)
                {
                    ((ButtonItem)((RibbonBar)((ControlContainerItem)item.SubItems[0].SubItems[0]).Control).GetItem(this.nvScreens.ButtonON.Name)).Image = this.nvScreens.ButtonON.Image;
                }
            }
        }

        /// <summary>
        /// Returns every part object on the active screen to the E_ON_IMAGE preview and sets
        /// OnOffButtonStatus back to "ON". The state number is reset to 0.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                //All the components in ON state(OnOffImage.OFF) should be changed to OFF state (OnOffImage.ON).
                for (int count = 0; count < WindOINV3.WNVManager.Default.ActiveScreen.Components.Count; count++)
                {
                    // Iterates the active screen's top-level draw components. ResetImage walks
                    // into groups.
                    WindOINV3.Common.IComponent comp = WindOINV3.WNVManager.Default.ActiveScreen.Components[count].GetComponent();
                    // Unlike the toggle, ResetImage has no ON/OFF-support or
                    // potentiometer/selector-switch checks, so every part object is reset.
                    ResetImage(comp);

                    string key = comp.EntityID.ToString()
                 + "_" + comp.ComponentType.ToString()
                 + "_" + comp.StartPoint.X.ToString()
                 + "_" + comp.StartPoint.Y.ToString()
                 + "_" + comp.EndPoint.X.ToString()
                 + "_" + comp.EndPoint.Y.ToString();

                    // Records an E_ON_IMAGE entry for each top-level component, with the same key
                    // format as btnON_Click.
                    WindOINV3.Data.UndoRedoManager.Default.AddOnOffImage(WindOINV3.WNVManager.Default.GetUndoRedoManagerkey(null), key, WindOINV3.CDC.eImage.E_ON_IMAGE);
                }
                // Makes the next ON/OFF click apply E_OFF_IMAGE, matching the On16 button image
                // set below.
                WindOINV3.WNVManager.Default.OnOffButtonStatus = "ON";
                nvScreens.ButtonON.Image = Properties.Resources.On16;
                UpdateQATImage();
                // With the state box disabled, the texts are recomputed directly for state 0 and
                // the next button is disabled.
                if (!this.nvScreens.TextBoxStateNumber.Enabled)
                {
                    this.nvScreens.TextBoxStateNumber.Text = "0";
                    // Convert.ToInt16 of "0" gives 0, so every message-switching display, lamp and
                    // picture display on the active screen is driven to state 0.
                    ChangeAllTextByStateNumber(WindOINV3.WNVManager.Default.ActiveScreen, Convert.ToInt16(nvScreens.TextBoxStateNumber.Text));
                    this.nvScreens.ButtonNextScreen.Enabled = false;
                }
                else
                {
                    // Only the text is reset on this branch. Clamping, button states and the text
                    // refresh are what TextBoxStateNumber_TextChanged does when it handles this
                    // box's changes.
                    this.nvScreens.TextBoxStateNumber.Text = "0";
                }
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Recursively sets every part object inside the component, at any group depth, to
        /// E_ON_IMAGE. Other component types are ignored.
        /// </summary>
        private void ResetImage(WindOINV3.Common.IComponent com)
        {
            if (com is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)
            {
                foreach (WindOINV3.Common.IComponent subCom in  (com as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    ResetImage(subCom);
                }
            }
            else if (com is WindOINV3.Data.DataObjects.PartObjectComponent)
            {

                ((com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as WindOINV3.CDC.ScreenEntityCDC).Image = WindOINV3.CDC.eImage.E_ON_IMAGE;
            }
        }

        /// <summary>
        /// Applies a state number to the state-dependent parts of one screen. An empty screen
        /// returns at once.
        /// </summary>
        private void ChangeAllTextByStateNumber(WindOINV3.Drawing.DrawScreen screen, int stateNumber)
        {
            if (screen.Components.Count <= 0)
            {
                return;
            }

            // The screen's property component lists the components. Only top-level entries are
            // passed on, so parts nested inside groups are not visited.
            foreach (WindOINV3.Common.IComponent comp in (screen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent).ComponentList)
            {
                ChangeTextByStateNumber(comp, stateNumber);
            }
        }
        /// <summary>
        /// Dispatches on the upper-cased component type, so matching ignores case. Only part
        /// objects of the three listed types change; anything else passes through untouched.
        /// </summary>
        private void ChangeTextByStateNumber(WindOINV3.Common.IComponent item, int stateNumber)
        {
            if (item is WindOINV3.Data.DataObjects.PartObjectComponent)
            {
                WindOINV3.Data.DataObjects.PartObjectComponent comp = item as WindOINV3.Data.DataObjects.PartObjectComponent;
                switch (item.ComponentType.ToUpperInvariant())
                {
                    case "MESSAGESWITCHINGDISPLAY":
                        ChangeTextForMessageSwitching(comp, stateNumber);
                        break;
                    case "MULTISTATELAMP":
                        ChangeTextAndIdForMultiLamp(comp, stateNumber);
                        break;
                    case "PICTUREDISPLAY":
                        // Picture displays are handled by ObjectListManager, not in this file.
                        WindOINV3.Windows.ObjectListManager.Default.RefreshTextAndIdForPictureDisplay(comp, stateNumber);
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Shows the lamp entry for the given state. Entry N+1 is used for state N, clamped to the
        /// last entry when the array is too short.
        /// </summary>
        private void ChangeTextAndIdForMultiLamp(WindOINV3.Common.IComponent comp, int stateNumber)
        {
            WindOINV3.CDC.MultiStateLampCDC multiStateLampCDC = (comp as WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC as WindOINV3.CDC.MultiStateLampCDC;
            // A lamp with no state data is left as it is.
            if (multiStateLampCDC.StateDataArray == null || multiStateLampCDC.StateDataArray.Count == 0)
            {
                return;
            }


            // Example with 4 entries: state 0 uses index 1 and state 2 uses index 3. State 3 fails
            // the 4 < 5 test and is clamped to index 3. With a single entry, state 0 gives 1 < 2
            // and uses index 0.
            if (multiStateLampCDC.StateDataArray.Count < stateNumber + 2)
            {
                stateNumber = multiStateLampCDC.StateDataArray.Count - 1;
            }
            else
            {
                stateNumber++;
            }

            WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT item = multiStateLampCDC.StateDataArray[stateNumber];

            // Passes the chosen entry and the lamp's CDC to ObjectListManager for drawing.
            WindOINV3.Windows.ObjectListManager.Default.SetCDCForDrawing(item, multiStateLampCDC);

        }

        /// <summary>
        /// Sets the displayed text and OFF label of a message-switching display for a state.
        /// Indirect switching reads straight from the message browser by state number. Otherwise
        /// the state indexes the part's own message list.
        /// </summary>
        private void ChangeTextForMessageSwitching(WindOINV3.Common.IComponent comp, int stateNumber)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC messageSwitchingCDC =
                (comp as WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC as
                WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC;

            // On the indirect branch the state number itself is the message index within the
            // browser's current display text group, with no clamping here.
            if (messageSwitchingCDC.SwitchingMethod == WindOINV3.CDC.eSwitchingMethod.INDIRECT)
            {
                string textStr = WindOINV3.WNVManager.Default.MessageBrowserCDC.GetMessageString
                                                                            (WindOINV3.WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, stateNumber);

                messageSwitchingCDC.DisplayMessage = textStr;
                messageSwitchingCDC.OFFLabel = textStr;

                return;
            }

            // A direct-switching display with no messages is left as it is.
            if (messageSwitchingCDC.messagelist == null || messageSwitchingCDC.messagelist.Count == 0)
            {
                return;
            }

            // Unlike the lamp, state N maps to index N, clamped to the last entry. For example, 3
            // messages and state 5 give index 2.
            if (messageSwitchingCDC.messagelist.Count < stateNumber + 1)
            {
                stateNumber = messageSwitchingCDC.messagelist.Count - 1;
            }

            WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT item =
                messageSwitchingCDC.messagelist[stateNumber];

            // With the text browser in use, the entry's textID is turned into a browser index by
            // subtracting 1. Otherwise the literal message stored in the entry is shown.
            string displayMessage = (messageSwitchingCDC as WindOINV3.CDC.PartDataCDC).UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED ?
                WindOINV3.WNVManager.Default.MessageBrowserCDC.GetMessageString(WindOINV3.WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (item.textID - 1))
                : item.message;

            messageSwitchingCDC.DisplayMessage = displayMessage;
            messageSwitchingCDC.OFFLabel = displayMessage;
        }

        /// <summary>
        /// Validates the state-number text on every change, clamping it to 0..32000 and setting the
        /// previous/next buttons to match. The accepted value is stored and the texts are
        /// refreshed. For example, "-5" becomes "0" and "40000" becomes "32000".
        /// </summary>
        public void TextBoxStateNumber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int number = 0;
                // TryParse fails for non-numeric text and for numbers outside Int32 range. Both
                // cases take the else branch.
                if (Int32.TryParse(nvScreens.TextBoxStateNumber.Text, out number))
                {

                    int value = number;
                    if (value <= 0)
                    {
                        value = 0;
                        nvScreens.ButtonPreviousScreen.Enabled = false;
                        nvScreens.ButtonNextScreen.Enabled = true;
                        // Rewriting the text changes it only when the typed value differed from
                        // the clamped one, such as "-5" to "0".
                        nvScreens.TextBoxStateNumber.Text = value.ToString();
                    }
                    else if (value >= 32000)
                    {
                        value = 32000;
                        nvScreens.ButtonPreviousScreen.Enabled = true;
                        nvScreens.ButtonNextScreen.Enabled = false;
                        nvScreens.TextBoxStateNumber.Text = value.ToString();
                    }
                    else
                    {
                        nvScreens.ButtonPreviousScreen.Enabled = true;
                        nvScreens.ButtonNextScreen.Enabled = true;
                    }
                    // Stored as the last accepted value, which TextBoxStateNumber_LostFocus
                    // restores.
                    nvScreens.LastRightStateNumber = value.ToString();
                    WindOINV3.Windows.ObjectListManager.Default.RefreshTextByStateNumber();
                }
                else
                {
                    // Unparseable text disables both step buttons and leaves LastRightStateNumber
                    // and the displayed texts unchanged.
                    nvScreens.ButtonPreviousScreen.Enabled = false;
                    nvScreens.ButtonNextScreen.Enabled = false;
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// When focus leaves the box, the text is replaced by the last accepted value. It becomes
        /// "0" only if the text is unparseable and no value was ever accepted. A parseable entry is
        /// also replaced by LastRightStateNumber, which TextBoxStateNumber_TextChanged has set to
        /// its clamped value.
        /// </summary>
        private void TextBoxStateNumber_LostFocus(object sender, EventArgs e)
        {
            try
            {
                int parsedNumber;
                if (!Int32.TryParse(nvScreens.TextBoxStateNumber.Text, out parsedNumber) && string.IsNullOrEmpty(nvScreens.LastRightStateNumber))
                {
                    nvScreens.TextBoxStateNumber.Text = "0";
                }
                else
                {
                    nvScreens.TextBoxStateNumber.Text = nvScreens.LastRightStateNumber;
                }
                // Redraws so the shown texts match the restored number.
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Steps the state number down or up by one, depending on whether the sender's text matches
        /// the previous or next button. The result is clamped to 0..32000 and written back into the
        /// text box.
        /// </summary>
        private void ButtonItemChangeStateNumber_Click(object sender, EventArgs e)
        {
            int stateNumber = 0;

            try
            {
                // If the text cannot be converted, the exception is swallowed and stepping starts
                // from 0.
                stateNumber = Convert.ToInt32(nvScreens.TextBoxStateNumber.Text);
            }
            catch
            {
                //忘れる
            }

            // The sender is identified by its Text. A sender whose text matches neither button
            // leaves the number unchanged apart from clamping.
            if (((DevComponents.DotNetBar.ButtonItem)sender).Text == nvScreens.ButtonPreviousScreen.Text)
            {
                stateNumber--;
                
            }
            else if (((DevComponents.DotNetBar.ButtonItem)sender).Text == nvScreens.ButtonNextScreen.Text)
            {
                stateNumber++;
            }

            // At a bound only the button pointing past it is disabled. For example, 31999 with
            // next gives 32000 and disables next.
            if (stateNumber <= 0)
            {
                stateNumber = 0;
                nvScreens.ButtonPreviousScreen.Enabled = false;
            }
            else if (stateNumber >= 32000)
            {
                stateNumber = 32000;
                nvScreens.ButtonNextScreen.Enabled = false;
            }
            else
            {
                nvScreens.ButtonPreviousScreen.Enabled = true;
                nvScreens.ButtonNextScreen.Enabled = true;
            }

            // Only the text is set here; a refresh happens only through whatever handles the box's
            // TextChanged.
            nvScreens.TextBoxStateNumber.Text = stateNumber.ToString();
        }

        /// <summary>
        /// Handles the CheckedChanged event of checkBoxItemPartName control.
        /// </summary>
        private void chkPartName_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // The setting goes into the main RACCDC. SetScreenRACCDC is called after it and
                // before the redraw.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowPartName = (nvShowHide.CheckBoxPartName.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of checkBoxInput control.
        /// </summary>
        private void checkBoxInput_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // The same pattern as the part-name option: main RACCDC flag, then
                // SetScreenRACCDC, then redraw.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowSecurityGrpInput = (nvShowHide.CheckBoxInput.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of checkBoxDisplay control.
        /// </summary>
        private void checkBoxDisplay_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // Copies the display security group option in the same order as the other
                // show/hide options.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowSecurityGrpDisplay = (nvShowHide.CheckBoxDisplay.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of checkBoxGridLine control.
        /// </summary>
        private void checkBoxGridLine_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // Copies the grid line option in the same order as the other options.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowGridLine = (nvShowHide.CheckBoxGridLine.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    // Unlike the other show/hide options, the redraw is called with false.
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false);
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of chkDeviceAddress control.
        /// </summary>
        private void chkDeviceAddress_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // Copies the device address option in the same order as the other options.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowDeviceName = (nvShowHide.CheckBoxDeviceAddress.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of chkTriggerCondition control.
        /// </summary>
        private void chkTriggerCondition_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // Copies the trigger condition option in the same order as the other options.
                WindOINV3.WNVManager.Default.MainRACCDC.ShowTriggerCondition = (nvShowHide.CheckBoxTriggerCondition.Checked);
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of chkCommand control.
        /// </summary>
        private void chkCommand_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // Turning command objects on only sets the flag. Turning them off also deselects
                // every command-type component on every screen.
                if (nvShowHide.CheckBoxCommand.Checked)
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.DrawCommandObject = true;
                }
                else
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.DrawCommandObject = false;
                    foreach (WindOINV3.Drawing.Interfaces.IDrawScreen drawScreen in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                    {
                        foreach (WindOINV3.Drawing.Interfaces.IDrawComponent drawComponent in (drawScreen as WindOINV3.Drawing.DrawScreen).Components.List)
                        {
                            // Seven command and timer type names are matched exactly, with case,
                            // against each component's ComponentType.
                            if (drawComponent.GetComponent().ComponentType == "BITCOMMAND" || drawComponent.GetComponent().ComponentType == "WORDCOMMAND" || drawComponent.GetComponent().ComponentType == "GOTOSCREENCOMMAND" || drawComponent.GetComponent().ComponentType == "PRINTCOMMAND" || drawComponent.GetComponent().ComponentType == "SCRIPTCOMMAND" || drawComponent.GetComponent().ComponentType == "MULTICOMMAND" || drawComponent.GetComponent().ComponentType == "TIMER")
                            {
                                drawComponent.SetSelected(false);
                            }
                        }
                    }
                }
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    // After any deselection, the object list is resynchronised with the active
                    // screen's remaining selection before redrawing.
                    WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionFromScreen(WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List);
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of chkPopUpScreen control.
        /// </summary>
        private void chkPopUpScreen_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                // The popup frame, number and part name are always shown or hidden together. Only
                // when turning them on is the frame size recalculated, before SetScreenRACCDC.
                if (nvShowHide.CheckBoxPopupScreen.Checked)
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenFrame = true;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenNo = true;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenPartName = true;
                    WindOINV3.WNVScreenEntityManager.Default.SetPopUpScreenFrameSize();
                }
                else
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenFrame = false;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenNo = false;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowPopupScreenPartName = false;
                }

                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
            catch (Exception er)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
            }
        }
    }
}
