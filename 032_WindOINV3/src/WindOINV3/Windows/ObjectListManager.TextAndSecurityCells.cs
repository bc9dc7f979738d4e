/*
 * Lets the user edit a component's text ID, literal text and display/input security groups
 * directly in the object-list grid. Each edit acts on the row of the grid's current cell.
 * UpdateTextId reads the numeric up-down editor, looks up the matching message string and writes
 * the ID into the component's data according to its type. It then reuses UpdateTextByComponent,
 * the same path a literal text edit takes, so the label follows the ID. SetTextToCell overlays a
 * text box on the cell, and its Leave or Enter handlers commit through UpdateText.
 * SetSecurityGroupToCell fills a checked list from the stored bitmask, and UpdateSecurityGroup
 * rebuilds that mask from the checked items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindOINV3.ConfigurationManager;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace WindOINV3.Windows
{
	public partial class ObjectListManager
	{        

		/// <summary>
		/// Logic functionality for editing the double clicked cell.
		/// </summary>
		private void UpdateTextId()
		{
			// Filled only by the fallback label branch below; every other component type passes it
			// on empty to UpdateTextIdUsedDictionary.
			List<ulong> oldID = new List<ulong>();
			// Keeps the cell's pre-edit value in the oldTextId field, which lives outside this
			// method.
			oldTextId = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
			// Convert.ToUInt64 on the up-down's decimal value throws OverflowException if the
			// value is negative.
			ulong setId = Convert.ToUInt64(mainForm.wnvObjectList1.nudTextId.Value);
			string setText = string.Empty;
			// An empty ribbon state box means state 0; non-numeric text there throws
			// FormatException, which this method does not catch.
			int selectedStateNumber = string.IsNullOrEmpty(mainForm.NVRibbonScreens.TextBoxStateNumber.Text) ? 0 : Convert.ToInt32(mainForm.NVRibbonScreens.TextBoxStateNumber.Text);

            int selectedRowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            WindOINV3.Common.IComponent comp = GetComponentByIndex(selectedRowIndex);
            // The message table is read at setId minus 1, so text ID 1 maps to index 0.
            // Convert.ToInt16 throws for IDs above 32767. The string is fetched before the type
            // dispatch so the MESSAGEDISPLAY validation and the final cell update can both use it.
            setText = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(setId) - 1);
            // Component types are matched case-insensitively through ToUpperInvariant here and in
            // most helpers below.
            if (comp.ComponentType.ToUpperInvariant().Equals("TEXTCOMPONENT"))
			{
				((TextComponent)comp).TextCDC.TextID = setId;
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("SELECTORSWITCH"))
			{
				// Only notch 0 receives the ID; the copy is written back into slot 0 so the list
				// holds the changed value.
				SelectorSwitchCDC selectorSwitchCDC = ((SelectorSwitchCDC)((PartObjectComponent)comp).partDataCDC);
				SelectorSwitchCDC.NotchStruct notchStruct = new SelectorSwitchCDC.NotchStruct(selectorSwitchCDC.NotchList[0]);
				notchStruct.TextID = setId;
				selectorSwitchCDC.NotchList[0] = notchStruct;
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("DATALOGDISPLAY"))
			{
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("ALARMLOGDISPLAY"))
			{
				AlarmLogDisplayCDC alarmLogDisplayCDC = ((AlarmLogDisplayCDC)((PartObjectComponent)comp).partDataCDC);
				// Item 1 is rebuilt from its own title, column width, date type and time plus the
				// new ID as UInt16, so the list must already hold at least two items.
				AlarmLogDisplayCDC.ITEMDATA newStruct = new AlarmLogDisplayCDC.ITEMDATA(alarmLogDisplayCDC.ItemDataStruct[1].sTitle, alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn, alarmLogDisplayCDC.ItemDataStruct[1].dateType, alarmLogDisplayCDC.ItemDataStruct[1].time, Convert.ToUInt16(setId));
				// Removing and then inserting at index 1 replaces the item without shifting its
				// neighbours.
				alarmLogDisplayCDC.ItemDataStruct.RemoveAt(1);
				alarmLogDisplayCDC.ItemDataStruct.Insert(1, newStruct);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("ALARMLISTDISPLAY"))
			{
				((AlarmListDisplayCDC)((PartObjectComponent)comp).partDataCDC).StartTextID = Convert.ToInt16(setId);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("MESSAGESWITCHINGDISPLAY"))
			{
				// The ID is passed as a string; the helper parses it back because it shares this
				// signature with literal-text edits.
				UpdateTextIdForMessageSwitching(comp, selectedStateNumber, setId.ToString(), true);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("MULTISTATELAMP"))
			{
				UpdateTextIdForMultiStateLamp(comp, selectedStateNumber, setId.ToString(), true);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("NUMERICALINPUT") || comp.ComponentType.ToUpperInvariant().Equals("NUMERICALDISPLAY"))
			{
				((PartObjectComponent)comp).partDataCDC.UnitTextID = Convert.ToUInt64(setId);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("BARCHART"))
			{
				((BarChartCDC)((PartObjectComponent)comp).partDataCDC).AxisData.XScalePageStr.TextID = Convert.ToInt16(setId);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("LINECHART"))
			{
				((LineChartCDC)((PartObjectComponent)comp).partDataCDC).AxisData.XAxisData.XScalePageStr.TextID = Convert.ToInt16(setId);
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("MESSAGEDISPLAY"))
			{
                // On a failed validation, the editor is hidden and the method returns before
                // anything is stored, so the component, grid cells and modified flags stay
                // unchanged.
                if (!ValidateTextForMessageDisplay(comp, setText))
                {
                    mainForm.wnvObjectList1.nudTextId.Visible = false;
                    return;
                }
                UpdateTextIdForMessageDisplay(comp, Convert.ToInt16(setId));
			}
			else
			{
				// Every type not matched above is assumed to carry PartLabelCDC data; any other
				// data type makes this cast throw InvalidCastException.
				PartLabelCDC partLabelCDC = ((PartLabelCDC)((PartObjectComponent)comp).partDataCDC);
				// Without per-state labels, both ON and OFF IDs get the new value and the previous
				// pair is recorded. With per-state labels, only the ID of the image currently
				// shown is changed and oldID stays empty.
				if (partLabelCDC.SetByState != eCheckState.E_CHECKED)
				{
					oldID.Add(partLabelCDC.ONTextID);
					oldID.Add(partLabelCDC.OFFTextID);
					partLabelCDC.ONTextID = setId;
					partLabelCDC.OFFTextID = setId;
				}
				else
				{
					if (partLabelCDC.Image == eImage.E_ON_IMAGE)
					{
						partLabelCDC.ONTextID = setId;
					}
					else
					{
						partLabelCDC.OFFTextID = setId;
					}
				}
			}
			// The entity ID comes from the hidden entity-ID column of the edited row.
			UpdateTextIdUsedDictionary(comp, Convert.ToInt16(setId), mainForm.wnvObjectList1.dataGridViewX.Rows[selectedRowIndex].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString(), oldID);
			// Writing the looked-up string through the text path keeps each component's visible
			// label in step with the ID just stored.
			UpdateTextByComponent(comp, setText, selectedStateNumber);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), selectedRowIndex, setId.ToString());
			SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), selectedRowIndex, setText);
			mainForm.wnvObjectList1.nudTextId.Visible = false;
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            // The screen is flagged modified and not internally saved before the redraw, so the
            // pending change is recorded even if the drawing fails.
            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
		}

		/// <summary>
		/// Update the text id for multi state lamp
		/// </summary>
		/// <param name="comp">selected component</param>
		/// <param name="selectedStateNumber">state number</param>
		/// <param name="setValue">Updated Text ID</param>
		/// <param name="isTextId">Object List Display Item type</param>
		private void UpdateTextIdForMultiStateLamp(WindOINV3.Common.IComponent comp, int selectedStateNumber, string setValue, bool isTextId)
		{
			// Entry 0 of StateDataArray is never edited here; state N is stored at index N+1.
			MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)((PartObjectComponent)comp).partDataCDC;
			// Fewer than two entries leaves no editable state, so nothing changes.
			if (multiStateLampCDC.StateDataArray == null || multiStateLampCDC.StateDataArray.Count < 2)
			{
				return;
			}
			// Out-of-range states clamp to the last entry. With Count 5, state 2 gives index 3
			// because 4 is not below 5, while state 4 gives 6 > 5 and clamps to index 4.
			if (multiStateLampCDC.StateDataArray.Count < selectedStateNumber + 2)
			{
				selectedStateNumber = multiStateLampCDC.StateDataArray.Count - 1;
			}
			else
			{
				selectedStateNumber++;
			}
			MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct = new MultiStateLampCDC.STATEDATA_STRUCT(multiStateLampCDC.StateDataArray[selectedStateNumber]);

			if (isTextId)
			{
				stateDataStruct.TextID = Convert.ToUInt64(setValue);
				// Whatever state is edited, its ID and looked-up string are also copied into
				// OFFTextID and OFFLabel.
				multiStateLampCDC.OFFTextID = stateDataStruct.TextID;
				multiStateLampCDC.OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(multiStateLampCDC.OFFTextID)-1);
			}
			else
			{
				// Literal-text mode changes only the string and leaves the state's TextID as it
				// was.
				stateDataStruct.TextString = setValue;
				multiStateLampCDC.OFFLabel = stateDataStruct.TextString;
			}
			// Remove-then-insert at the same index swaps in the rebuilt entry in place.
			multiStateLampCDC.StateDataArray.RemoveAt(selectedStateNumber);
			multiStateLampCDC.StateDataArray.Insert(selectedStateNumber, stateDataStruct);
		}

		/// <summary>
		/// Update the text id for message switching
		/// </summary>
		/// <param name="comp">selected component</param>
		/// <param name="selectedStateNumber">state number</param>
		/// <param name="setValue">The set value</param>
		/// <param name="isTextId">Object List Display Item type</param>
		private void UpdateTextIdForMessageSwitching(WindOINV3.Common.IComponent comp, int selectedStateNumber, string setValue, bool isTextId)
		{
			MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (MessageSwitchingDisplayCDC)((PartObjectComponent)comp).partDataCDC;
			// An empty or missing list is first filled with default rows, and their count depends
			// on the switching method.
			if (messageSwitchingDisplayCDC.messagelist == null || messageSwitchingDisplayCDC.messagelist.Count == 0)
			{
				SetDefaultMessageSwitching(messageSwitchingDisplayCDC);
			}
			// Unlike the lamp, state N maps directly to index N. Out-of-range states clamp to the
			// last row, so with 16 rows state 20 edits index 15.
			if (messageSwitchingDisplayCDC.messagelist.Count < selectedStateNumber + 1)
			{
				selectedStateNumber = messageSwitchingDisplayCDC.messagelist.Count - 1;
			}
			MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT messageListStruct = messageSwitchingDisplayCDC.messagelist[selectedStateNumber];
			// Only one field is replaced: the message text in literal mode or textID in ID mode.
			// The colours and colour texts are copied unchanged.
			MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT msgSwitch = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(isTextId ? messageListStruct.message : setValue
				, messageListStruct.changeColor
				, messageListStruct.textColor
				, messageListStruct.plateColor
				, isTextId ? Convert.ToUInt16(setValue) : messageListStruct.textID
				, messageListStruct.textColorText
				, messageListStruct.plateColorText);
			messageSwitchingDisplayCDC.messagelist.RemoveAt(selectedStateNumber);
			messageSwitchingDisplayCDC.messagelist.Insert(selectedStateNumber, msgSwitch);
			if (isTextId)
			{
				// MessageListID is kept in step with the row's ID at the same index, so it must be
				// at least as long as messagelist.
				messageSwitchingDisplayCDC.MessageListID[selectedStateNumber] = Convert.ToInt16(setValue);
			}
			// DisplayMessage follows only literal-text edits; ID edits keep its previous value.
			messageSwitchingDisplayCDC.DisplayMessage = isTextId ? messageSwitchingDisplayCDC.DisplayMessage : setValue;

		}

		/// <summary>
		/// Sets the default message switching.
		/// </summary>
		/// <param name="switchingCDC">The switching cdc.</param>
		private void SetDefaultMessageSwitching(MessageSwitchingDisplayCDC switchingCDC)
		{
			// Methods other than GeneralManual and MemoryAutomatic keep a count of 0, so the list
			// is replaced by an empty one.
			int defaultSwitchingRowCount = 0;
			if (switchingCDC.SwitchingMethod == eSwitchingMethod.GeneralManual)
			{
				defaultSwitchingRowCount = 16;
			}
			else if (switchingCDC.SwitchingMethod == eSwitchingMethod.MemoryAutomatic)
			{
				defaultSwitchingRowCount = 1000;
			}
			// Any list already present is discarded and rebuilt.
			switchingCDC.messagelist = new System.Collections.Generic.List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT>();
			for (int i = 0; i < defaultSwitchingRowCount; i++)
			{
				var messSwitchingStruct = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(true);
				switchingCDC.messagelist.Add(messSwitchingStruct);
			}
		}

		/// <summary>
		/// Set text to cell in object list.
		/// </summary>
		private void SetTextToCell(WindOINV3.Common.IComponent comp, int rowIndex, int colIndex)
		{
			// When the component's text can't be edited here, the double click does nothing and no
			// editor is shown.
			if (CanEditText(comp))
			{
				Control ctrl = mainForm.wnvObjectList1.txtText;
				// The shared text box is laid over the cell's display rectangle; the edit is
				// committed later by the Leave or KeyDown handlers.
				ctrl.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
				ctrl.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
				// The editor starts with the cell's current value so the user edits the existing
				// text.
				ctrl.Text = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
				ctrl.Visible = true;
				ctrl.BringToFront();
				ctrl.Focus();
			}
		}

		/// <summary>
		/// Determines whether this instance can edit text.
		/// </summary>
		/// <param name="comp">To selected component</param>
		/// <returns>True if the text of the selected component can be edited directly in the list</returns>
		private bool CanEditText(WindOINV3.Common.IComponent comp)
		{
			bool canEdit = false;
			// Among shape components, only a TextComponent that does not use the text browser can
			// be edited; every other shape returns false.
			if (IsShapeComponent(comp))
			{
				if (!comp.ComponentType.ToUpperInvariant().Equals("TEXTCOMPONENT"))
				{
					canEdit = false;
				}
				else
				{
					TextComponent textComp = ((TextComponent)comp);
					if (textComp.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
					{
						canEdit = false;
					}
					else
					{
						canEdit = true;
					}
				}
			}
			else
			{
				// The cast runs before the type switch, so the data of every part reaching here
				// must derive from PartLabelCDC.
				PartLabelCDC partLabelCDC = (PartLabelCDC)((PartObjectComponent)comp).partDataCDC;
				// Parts that use the text browser cannot take free text. A line chart is checked
				// against its own X-scale text-manager flag instead of UseTextBrowser.
				if (!comp.ComponentType.ToUpperInvariant().Equals("LINECHART"))
				{
					if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
					{
						canEdit = false;
						return canEdit;
					}
				}
				else if (((LineChartCDC)((PartObjectComponent)comp).partDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
				{
					canEdit = false;
					return canEdit;
				}

				// After the browser checks, only the listed types are editable, and any type not
				// listed falls to false.
				switch (comp.ComponentType.ToUpperInvariant())
				{
					case "BITBUTTON":
					case "KEYBUTTON":
					case "PILOTLAMP":
					case "WORDBUTTON":
					case "GOTOSCREENBUTTON":
					case "PRINTBUTTON":
					case "MULTIBUTTON":
					case "SELECTORSWITCH":
					case "MULTISTATELAMP":
					case "MESSAGEDISPLAY":
					case "ALARMLOGDISPLAY":
						canEdit = true;
						break;
					case "BARCHART":
						// Chart axis text is editable only while its label is shown, which matches
						// the check in UpdateTextByComponent.
						canEdit = (((BarChartCDC)partLabelCDC).AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED);
						break;
					case "LINECHART":
						canEdit = (((LineChartCDC)partLabelCDC).AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED);
						break;
					case "MESSAGESWITCHINGDISPLAY":
						// Message switching is editable under every switching method except
						// Forbid.
						canEdit = !(((MessageSwitchingDisplayCDC)partLabelCDC).SwitchingMethod == eSwitchingMethod.Forbid);
						break;
					default:
						canEdit = false;
						break;
				}
			}
			return canEdit;
		}

		/// <summary>
		/// Texts the box leave event
		/// </summary>
		/// <param name="sender">An object containting txtbox</param>
		/// <param name="e">An object containting event args</param>
		private void TxtText_Leave(object sender, EventArgs e)
		{
			// Exceptions are logged and swallowed so a failed commit does not escape the focus
			// event.
			try
			{
				UpdateText();
			}
			catch (Exception exp)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Texts the box key down event
		/// </summary>
		/// <param name="sender">An object containting txtbox</param>
		/// <param name="e">An object containting key event args</param>
		private void TxtText_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Leave is detached while the key is handled, so moving focus to the grid after
				// Enter does not commit a second time and hiding the box on Escape does not commit
				// at all. It is reattached at the end of the handler.
				mainForm.wnvObjectList1.txtText.Leave -= this.TxtText_Leave;
				if (e.KeyCode == Keys.Return)
				{
					UpdateText();
					mainForm.wnvObjectList1.dataGridViewX.Focus();
				}
				else if (e.KeyCode == Keys.Escape)
				{
					// Escape discards the typed text and writes nothing to the component or the
					// grid.
					mainForm.wnvObjectList1.txtText.Text = string.Empty;
					mainForm.wnvObjectList1.txtText.Visible = false;
					mainForm.wnvObjectList1.dataGridViewX.Focus();
				}
				mainForm.wnvObjectList1.txtText.Leave += this.TxtText_Leave;
			}
			catch (Exception exp)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Handles the logic for updating text when "Enter" Key is pressed or focus lost from text control
		/// </summary>
		private void UpdateText()
		{
			string setText = mainForm.wnvObjectList1.txtText.Text;
			int selectedStateNumber = string.IsNullOrEmpty(mainForm.NVRibbonScreens.TextBoxStateNumber.Text) ? 0 : Convert.ToInt32(mainForm.NVRibbonScreens.TextBoxStateNumber.Text);
			int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
			WindOINV3.Common.IComponent comp = GetComponentByIndex(rowIndex);
			// This check compares the type with exact case, unlike the case-insensitive checks
			// elsewhere. A failed validation hides the box and stores nothing.
			if (comp.ComponentType == "MESSAGEDISPLAY" && !ValidateTextForMessageDisplay(comp, setText))
			{
				mainForm.wnvObjectList1.txtText.Visible = false;
				return;
			}
			UpdateTextByComponent(comp, setText, selectedStateNumber);
			// Only the text cell is refreshed; the text ID cell stays unchanged for a literal
			// edit.
			SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, setText);
			mainForm.wnvObjectList1.txtText.Visible = false;
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
		}

		/// <summary>
		/// Update the Text for Selected component.
		/// </summary>
		/// <param name="comp">To selected component</param>
		/// <param name="setText">Text to be displayed</param>
		/// <param name="selectedStateNumber">Selected state number</param>
		private void UpdateTextByComponent(WindOINV3.Common.IComponent comp, string setText, int selectedStateNumber)
		{
			// Each matched type writes its text and returns at once. Types not named here reach
			// UpdateTextForOther.
			if (comp.ComponentType.ToUpperInvariant().Equals("TEXTCOMPONENT"))
			{
				((TextComponent)comp).TextCDC.Text = setText;
				return;
			}
			if (comp.ComponentType.ToUpperInvariant().Equals("SELECTORSWITCH"))
			{
				SelectorSwitchCDC selectorSwitchCDC = ((SelectorSwitchCDC)((PartObjectComponent)comp).partDataCDC);
				SelectorSwitchCDC.NotchStruct notchStruct = new SelectorSwitchCDC.NotchStruct(selectorSwitchCDC.NotchList[0]);
				notchStruct.Text = setText;
				selectorSwitchCDC.NotchList[0] = notchStruct;
				return;
			}
			if (comp.ComponentType.ToUpperInvariant().Equals("ALARMLOGDISPLAY"))
			{
				AlarmLogDisplayCDC alarmLogDisplayCDC = ((AlarmLogDisplayCDC)((PartObjectComponent)comp).partDataCDC);
				AlarmLogDisplayCDC.ITEMDATA newStruct = new AlarmLogDisplayCDC.ITEMDATA(setText, alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn, alarmLogDisplayCDC.ItemDataStruct[1].dateType, alarmLogDisplayCDC.ItemDataStruct[1].time, alarmLogDisplayCDC.ItemDataStruct[1].TextID);
				alarmLogDisplayCDC.ItemDataStruct.RemoveAt(1);
				alarmLogDisplayCDC.ItemDataStruct.Insert(1, newStruct);
				return;
			}
			if (comp.ComponentType.ToUpperInvariant().Equals("MESSAGESWITCHINGDISPLAY"))
			{
				UpdateTextIdForMessageSwitching(comp, selectedStateNumber, setText, false);
				return;
			}
			if (comp.ComponentType.ToUpperInvariant().Equals("MULTISTATELAMP"))
			{
				UpdateTextIdForMultiStateLamp(comp, selectedStateNumber, setText, false);
				return;
			}
			if (comp.ComponentType.ToUpperInvariant().Equals("MESSAGEDISPLAY"))
			{
				((MessageDisplayCDC)((PartObjectComponent)comp).partDataCDC).TextMessage = setText;
				return;
			}
			// When the axis label is not shown, a bar or line chart skips the remaining checks and
			// the method ends without storing the text.
			if (comp.ComponentType.ToUpperInvariant().Equals("BARCHART"))
			{
				BarChartCDC barChartCDC = (BarChartCDC)((PartObjectComponent)comp).partDataCDC;
				if (barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
				{
					barChartCDC.AxisData.XScalePageStr.Text = setText;
					return;
				}
			}
			else if (comp.ComponentType.ToUpperInvariant().Equals("LINECHART"))
			{
				LineChartCDC lineChartCDC = (LineChartCDC)((PartObjectComponent)comp).partDataCDC;
				if (lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
				{
					lineChartCDC.AxisData.XAxisData.XScalePageStr.Text = setText;
					return;
				}
			}
			else
			{
				// Numerical inputs and displays store the text in their own TextMessage instead of
				// the ON/OFF labels.
				if (comp.ComponentType.ToUpperInvariant().Equals("NUMERICALINPUT"))
				{
					((NumericalInputCDC)((PartObjectComponent)comp).partDataCDC).TextMessage = setText;
					return;
				}
				if (comp.ComponentType.ToUpperInvariant().Equals("NUMERICALDISPLAY"))
				{
					((NumericDisplayCDC)((PartObjectComponent)comp).partDataCDC).TextMessage = setText;
					return;
				}
				UpdateTextForOther(comp, setText);
			}
		}

		/// <summary>
		/// Updates the text for others.
		/// </summary>
		/// <param name="comp">To selected component</param>
		/// <param name="setText">Text to be displayed</param>
		private void UpdateTextForOther(WindOINV3.Common.IComponent comp, string setText)
		{
			// This uses the same state rules as the fallback ID branch of UpdateTextId: without
			// per-state labels both labels are set, and otherwise only the label of the current
			// image.
			PartLabelCDC partLabelCDC = ((PartLabelCDC)((PartObjectComponent)comp).partDataCDC);
			if (partLabelCDC.SetByState != eCheckState.E_CHECKED)
			{
				partLabelCDC.ONLabel = setText;
				partLabelCDC.OFFLabel = setText;
				return;
			}
			if (partLabelCDC.Image == eImage.E_ON_IMAGE)
			{
				partLabelCDC.ONLabel = setText;
				return;
			}
			partLabelCDC.OFFLabel = setText;
		}

		/// <summary>
		/// Sets the security group to cell.
		/// </summary>
		private void SetSecurityGroupToCell(int rowIndex, int colIndex, bool isDisplay, WindOINV3.Common.IComponent comp)
		{
			const int ItemHeight = 16;
			// Rows with an index below shapeCount get no security popup; only rows at or after
			// that count can open it.
			if (rowIndex < shapeCount) return;

            int itemHeight1 = 0;

            object prevValue = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value;
			// The popup opens only when security functions are enabled, the cell holds a value and
			// the component is not a command component.
			if (UserManagerCDC.Instance.UseSecurityFunctions && (prevValue != null) && !IsCommandComponet(comp))
			{
				CheckedListBox cblSecurity = isDisplay ? mainForm.wnvObjectList1.cblSecurityDisplay : mainForm.wnvObjectList1.cblSecurityInput;

                // Despite its name, itemHeight1 holds the stored security bitmask for the chosen
                // kind, display or input.
                itemHeight1 = isDisplay ? ((PartObjectComponent)comp).partDataCDC.DisplaySecurity : ((PartObjectComponent)comp).partDataCDC.InputSecurity;
				cblSecurity.Items.Clear();
				foreach (WindOINV3.Common.CDC.GroupPasswordCDC item in UserManagerCDC.Instance.AllSecurityGroupsArry)
				{
					// Each group is pre-checked when the bit at its GroupID is set in the stored
					// mask.
					cblSecurity.Items.Add(item, BitOperations.GetBitAtPosition(itemHeight1, item.GroupID));
				}
				cblSecurity.DisplayMember = "GroupName";
				cblSecurity.ValueMember = "GroupID";

				cblSecurity.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
				// The list is 16 pixels per group plus the vertical margin. For example, 4 groups
				// with a margin of 6 give a height of 70.
				cblSecurity.Size = new System.Drawing.Size(mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size.Width,
					(ItemHeight * UserManagerCDC.Instance.AllSecurityGroupsArry.Count + cblSecurity.Margin.Vertical));
				Console.WriteLine(cblSecurity.Size.Height);
				cblSecurity.Visible = true;
				cblSecurity.BringToFront();
				cblSecurity.Focus();
			}
		}

		/// <summary>
		/// Updates the security group.
		/// </summary>
		private void UpdateSecurityGroup(bool isDisplay)
		{
            var tWNVobjectlist = mainForm.wnvObjectList1;
            int rowIndex = tWNVobjectlist.dataGridViewX.CurrentCell.RowIndex;
			WindOINV3.Common.IComponent comp = GetComponentByIndex(rowIndex);
			CheckedListBox cblSecurity = isDisplay ? tWNVobjectlist.cblSecurityDisplay : tWNVobjectlist.cblSecurityInput;
			// The mask is rebuilt from 0, so the previously stored value is replaced entirely.
			int securityValue = 0;

			string securityText = string.Empty;

			// Bits 1 to 15 are set for every group ID that has no entry in the group list. A mask
			// therefore clears only the bits of existing groups left unchecked.
			for (int i = 1; i <= 15; i++)
			{
				bool isPresentInSysDB = UserManagerCDC.Instance.AllSecurityGroupsArry.Find(item => item.GroupID == i) != null;
				if (!isPresentInSysDB)
				{
					BitOperations.SetBitAtPosition(ref securityValue, i, true);
				}
			}
			// Each checked group adds its bit. For example, with groups 1 and 2 defined and only
			// group 2 checked, bits 2 to 15 are set and bit 1 stays clear.
			foreach (WindOINV3.Common.CDC.GroupPasswordCDC item in cblSecurity.CheckedItems)
			{
				BitOperations.SetBitAtPosition(ref securityValue, item.GroupID, true);
			}
			// The mask is turned back into group-name text for the grid cell.
			securityText = GetGroupName(securityValue);

			if (isDisplay)
			{
				((PartObjectComponent)comp).partDataCDC.DisplaySecurity = securityValue;
			}
			else
			{
				((PartObjectComponent)comp).partDataCDC.InputSecurity = securityValue;
			}
			cblSecurity.Visible = false;
			SetValueToCellByColumnName(isDisplay ? ObjectListDisplayItem.ITEM_SG_DISPLAY.ToString() : ObjectListDisplayItem.ITEM_SG_INPUT.ToString(), rowIndex, securityText);
			// The screen is redrawn only when it displays the kind of security group just edited;
			// the modified flags below are set in every case.
			if (WNVManager.Default.ActiveScreen.raccdc != null)
			{
				if ((isDisplay && WNVManager.Default.ActiveScreen.raccdc.ShowSecurityGrpDisplay) ||
					(!isDisplay && WNVManager.Default.ActiveScreen.raccdc.ShowSecurityGrpInput))
				{
					WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
				}
			}
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
		}
	}
}
