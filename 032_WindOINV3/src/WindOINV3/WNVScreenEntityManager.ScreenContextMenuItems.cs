/*
 * Builds the screen editor's context submenus for data displays, charts and commands, and handles
 * the menu's key, properties and security group events. Each Add...Items method fills a parent
 * ButtonItem passed by ref with child items: each child is labelled by passing a resource key to
 * SetMenuItem, gets a 16x16 icon from the ComponentResourceManager, and has its Click wired to
 * DrawSelectedComponent. Whether some children appear depends on the flags of
 * CurrentOITypeHelper's current OI type. The properties and security group handlers act on
 * WNVManager.Default.ActiveScreen and its selection. When a security group change returns OK, that
 * screen is flagged as modified and not internally saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IComponent = WindOINV3.Common.IComponent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Common.Collections;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DeviceCommunication;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3
{
	public partial class WNVScreenEntityManager
	{
		/// <summary>
		/// Fills the data displays submenu. The single childMenuItem variable is passed by ref to
		/// SetMenuItem before each child is set up and added, so the order of SubItems.Add calls is
		/// the order shown in the menu.
		/// </summary>
		private void AddDataDisplaysItems(ref ButtonItem menuItem, ComponentResourceManager resources)
		{
			SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_DATADISPLAY_50");

			// The parent icon is scaled here with the Bitmap constructor rather than through
			// SetImageOfMenuItem; GetObject's result is cast to Bitmap, so the resource must be a
			// bitmap for this cast to succeed.
			menuItem.Image = new Bitmap((Bitmap)resources.GetObject("btnWNVDataDisplays.Image"), 16, 16);

			ButtonItem childMenuItem = new ButtonItem();

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_NUMERICALINPUT_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonINumericInput.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_CHARACTER_INPUT_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonCharacterInput.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_PICTUREDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			// BeginGroup puts a separator above picture display, splitting the input items from
			// the display items.
			childMenuItem.BeginGroup = true;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonPictureDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_VEDIODISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
            // The video display icon is built directly from the resource, cast to Image, and
            // scaled to 16x16.
            childMenuItem.Image = new Bitmap((Image)resources.GetObject("buttonVideoDisplay.Image"), 16, 16);
            // The video item is always added but hidden unless the current OI type enables
            // multimedia; it stays in SubItems even when invisible.
            childMenuItem.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_MESSAGEDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonMessageDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_SWITCHINGDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonMessageSwitchDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_ALARMLISTDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonAlarmListDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_ALARMLOGDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonAlramLogDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_DATALOGDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonDataLogDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_NUMERICALDISPLAY_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonNumericalDisplay.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_CALENDAR_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonCalendar.Image");
			menuItem.SubItems.Add(childMenuItem);

			// Unlike video display, the QR code item is not added at all when the OI type has no
			// QR code display, so the submenu then ends at calendar.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsQRCodeDisplayEnabled())
			{
				SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_QR_CODE_DISPLAY_50");
				childMenuItem.Click += DrawSelectedComponent;
				SetImageOfMenuItem(ref childMenuItem, resources, "buttonQRCodeDisplay.Image");
				menuItem.SubItems.Add(childMenuItem);
			}
		}

		/// <summary>
		/// Fills the charts submenu with bar, line and pie charts, then a separator and meter; here
		/// the parent icon does go through SetImageOfMenuItem.
		/// </summary>
		private void AddChartsItems(ref ButtonItem menuItem, ComponentResourceManager resources)
		{
			SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_CHARTS_50");

			SetImageOfMenuItem(ref menuItem, resources, "btnWNVCharts.Image");

			ButtonItem childMenuItem = new ButtonItem();

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_BARCHART_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonBarChart.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_LINECHART_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonLineChart.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_PIECHART_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonPieChart.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_METER_50");
			childMenuItem.Click += DrawSelectedComponent;
			childMenuItem.BeginGroup = true;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonMeter.Image");
			menuItem.SubItems.Add(childMenuItem);
		}

		/// <summary>
		/// Despite the method name, this fills the commands submenu: write, go-to, print, script
		/// and multi commands, then a separator and timer.
		/// </summary>
		private void AddCommentsItems(ref ButtonItem menuItem, ComponentResourceManager resources)
		{
			SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_COMMANDS_50");

			menuItem.Image = new Bitmap((Bitmap)resources.GetObject("btnWNVCommands.Image"), 16, 16);

			ButtonItem childMenuItem = new ButtonItem();

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_BITWRITE_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonBitWriteCommnad.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_WORDWRITE_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonWordWriteCommand.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_GOTO_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonGoToScreen.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_PRINT_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonPrintCommand.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_SCRIPT_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonScriptCommand.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_MULTI_COMMAND_50");
			childMenuItem.Click += DrawSelectedComponent;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonMultiCommand.Image");
			menuItem.SubItems.Add(childMenuItem);

			SetMenuItem(ref childMenuItem, "WNV_CONTEXTMENU_SCREEN_TIMER_50");
			childMenuItem.Click += DrawSelectedComponent;
			childMenuItem.BeginGroup = true;
			SetImageOfMenuItem(ref childMenuItem, resources, "buttonTimer.Image");
			menuItem.SubItems.Add(childMenuItem);
		}

		/// <summary>
		/// Closes the main popup first, then clears the context menu attached to sender. The "as"
		/// cast yields null if sender is not a Control.
		/// </summary>
		private void DeleteContextMenuScreen(object sender)
		{
			screenMainMenu.ClosePopup();
			screenContextMenuBar.SetContextMenuEx(sender as Control, null);
		}

		/// <summary>
		/// Treats the left and right arrow keys as input keys while certain menu items are selected.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Items are checked by fixed index 0, 2, 4 and 6, so sender must be an
			// AdvanceContextMenu with at least seven items, or the cast or the indexing throws.
			// Marking Left and Right as input keys lets those keys reach the control as input
			// instead of being consumed as dialog navigation while one of these items is selected.
			if (((AdvanceContextMenu)sender).Items[2].Selected ||
			    ((AdvanceContextMenu)sender).Items[4].Selected ||
			    ((AdvanceContextMenu)sender).Items[6].Selected ||
			    ((AdvanceContextMenu)sender).Items[0].Selected)
			{
				Keys currentKey = e.KeyCode;
				if (currentKey == Keys.Left || currentKey == Keys.Right)
					e.IsInputKey = true;
			}
		}

		// =========================== E V E N T S ===========================
		private void menuItm_Screen_Properties_Click(object sender, EventArgs e)
		{
			// Exceptions from opening properties are logged through ErrorLogHandler and not
			// rethrown, so a failing dialog does not escape the click handler.
			try
			{
				OpenProperties();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}

		/// <summary>
		/// Public entry point that always requests the screen property dialog as the fallback when
		/// nothing is selected.
		/// </summary>
		public void OpenProperties()
		{
			PropertiesClick();
		}

		/// <summary>
		/// Chooses what to edit from the active screen's selection: several components, one
		/// component, or the screen itself when hasScreenProperty is true.
		/// </summary>
		private void PropertiesClick(bool hasScreenProperty = true)
		{
			//Check Selected Multiple Item
			if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 1)
			{
				// With more than one selected item, each draw component is unwrapped to its
				// IComponent and the whole set is edited together. The early return skips the
				// SelectedShapeButton reset at the end.
				DataComponents<IComponent> components = new DataComponents<IComponent>();

				foreach (IDrawComponent comp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
				{
					components.List.Add(comp.GetComponent());
				}

				EditMultipleComponents(components);
				return;
			}
			else if ((WNVManager.Default.ActiveScreen.SelectedComponents != null) &&
			         (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0))
			{
				IComponent oriComp = WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent();
				// For a group, the special group properties are shown first. Editing then still
				// runs on the special component found for this child.
				if (oriComp.ComponentType == "GROUP")
				{
					Default.ShowSpecialGroupProperties(null);
				}

				EditComponent(ObjectListManager.Default.GetSpecialComponentByChild(oriComp));
			}
			else
			{
				// Short-circuiting means OpenSelectedPopupScreenFrame runs only when
				// hasScreenProperty is true and no shape button is selected. The screen dialog
				// opens only if that call returns false. For example, with a popup frame selected,
				// OpenSelectedPopupScreenFrame returns true and the screen dialog is skipped.
				if (hasScreenProperty && (WNVManager.Default.ActiveScreen.SelectedShapeButton == string.Empty) && (!OpenSelectedPopupScreenFrame()))
				{
					OpenScreenPropertyDialog(WNVManager.Default.ActiveScreen);
				}
			}

			// Clears the shape button selection after the single-selection and no-selection cases,
			// so the next properties request starts fresh.
			WNVManager.Default.ActiveScreen.SelectedShapeButton = string.Empty;
		}

		/// <summary>
		/// Does nothing unless UserManagerCDC reports that security functions are in use.
		/// </summary>
		public void menuItemScreenChangeSecurityGroupClick(object sender, EventArgs e)
		{
			//Check Security Group
			if (UserManagerCDC.Instance.UseSecurityFunctions)
			{
				// The screen's component is passed with an "as" cast, so a component that is not a
				// ScreenPropertyComponent reaches the handler as null.
				ChangeSecurityGroupDialogHandler changeSecurityGroupDlg =
					new ChangeSecurityGroupDialogHandler(WNVManager.Default.ActiveScreen.GetComponent() as
					                                     ScreenPropertyComponent);	
				// The dialog result is read straight after the handler is constructed. Only OK
				// marks the screen as modified and clears IsScreenInternallySaved, so the change
				// is picked up on the next save.
				if (changeSecurityGroupDlg.changeSecurityGroupDlg.DialogResult == DialogResult.OK)
				{
					WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
					WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
				}
			}
		}

		public void menuItemPartObjectChangeSecurityGroupClick(object sender, EventArgs e)
		{
			// Gated by the isChangeSecurityGroupEnabled field. Each selected draw component is
			// unwrapped to its IComponent before the list is passed on.
			if (isChangeSecurityGroupEnabled)
			{
				ChangeSecurityGroup(
						WNVManager.Default.ActiveScreen.SelectedComponents.List.Select(
								comp => comp.GetComponent()).ToList());
				}
			}

			public void ChangeSecurityGroup(List<IComponent> componentList)
			{
				// The handler receives GetAllComponent's result for the list rather than the list
				// itself.
				var changeSecurityGroupDlg = new ChangeSecurityGroupDialogHandler(GetAllComponent(componentList));
				// On OK, the active screen is marked modified whichever screen the passed
				// components belong to.
				if (changeSecurityGroupDlg.changeSecurityGroupDlg.DialogResult == DialogResult.OK)
				{
					WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
					WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
				}
			}
		}
	}
