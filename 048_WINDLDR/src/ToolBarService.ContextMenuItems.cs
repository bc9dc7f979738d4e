using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WINDLDR
{
    /// <summary>
    /// The context menu pieces that SetContextMenu builds for both program kinds, the ribbon's
    /// screen tips and quick access toolbar layout, and the handlers of the context menu items
    /// that hand the command on to the main controller and main form.
    /// </summary>
    public partial class ToolBarService
    {
        #region Context menu pieces
        private void CreateHelpcontextMenu(Assembly assembly)
        {
            string menuCaption = xmlResourceManager.GetMLString("HELP_1", "Help");
            ButtonItem buttonItem = new ButtonItem("Help", menuCaption);
            buttonItem.AlternateShortCutText = "F1";
            buttonItem.Click += new EventHandler(HelpOn_Click);
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }

        private void CreateCutContextMenu(Assembly assembly)
        {
            string menuCaption = xmlResourceManager.GetMLString("CUT_0", "Cu&t");
            ButtonItem buttonItem = new ButtonItem("cut", menuCaption);
            buttonItem.BeginGroup = true;
            buttonItem.Shortcuts.Add(eShortcut.CtrlX);
            buttonItem.Click += new EventHandler(editClipboard_Click);
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }

        private void CreateCopyContextMenu(Assembly assembly)
        {
            string menuCaption = xmlResourceManager.GetMLString("COPY_0", "&Copy");
            ButtonItem buttonItem = new ButtonItem("copy", menuCaption);
            buttonItem.Shortcuts.Add(eShortcut.CtrlC);
            buttonItem.Click += new EventHandler(editClipboard_Click);
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }

        private void CreatePasteContextMenu(Assembly assembly)
        {
            string menuCaption = xmlResourceManager.GetMLString("PASTE_0", "&Paste");
            ButtonItem buttonItem = new ButtonItem("paste", menuCaption);
            buttonItem.Shortcuts.Add(eShortcut.CtrlV);
            buttonItem.Click += new EventHandler(editClipboard_Click);
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }

        private void CreateCrossReferenceContextMenu(Assembly assembly)
        {
            string menuCaption = xmlResourceManager.GetMLString("CROSS_REFERENCE_2", "Cross Reference");
            ButtonItem buttonItem = new ButtonItem("CrossReference", menuCaption);
            buttonItem.Shortcuts.Add(eShortcut.CtrlW);
            buttonItem.Click += new EventHandler(CrossRefernce_OnClick);
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }

        /// <summary>
        /// The online items of a function block program, under the names OnlineMenu_OnClick and
        /// UpdateMonitorSimulationContextMenu look them up by.
        /// </summary>
        private void CreateOnlineContextMenu(Assembly assembly)
        {
            AddContextMenuItem("simulation", "SIMULATION_1", "&Simulation", true, true, OnlineMenu_OnClick);
            AddContextMenuItem("monitor", "MONITOR_1", "&Monitor", false, true, OnlineMenu_OnClick);
            AddContextMenuItem("startPLC", "START_PLC_0", "Start &PLC", true, true, OnlineMenu_OnClick);
            AddContextMenuItem("stopPLC", "STOP_PLC_0", "S&top PLC", false, true, OnlineMenu_OnClick);
            AddContextMenuItem("clearError", "CLEAR_ERROR_1", "&Clear Error", false, true, OnlineMenu_OnClick);
            AddContextMenuItem("clearAllData", "CLEAR_ALL_DATA_0", "Clear &All Data", false, true, OnlineMenu_OnClick);
        }

        /// <summary>
        /// The monitoring items of a function block program. They start hidden;
        /// UpdateMonitorSimulationContextMenu shows the ones that fit the selection.
        /// </summary>
        private void CreateMonitorContextMenu(Assembly assembly)
        {
            AddContextMenuItem("changeValue", "CHANGE_VALUES_0", "Change &Values...", true, false, ChangeValue_OnClick);
            AddContextMenuItem("setValue", "SET_1", "&Set", false, false, SetReset_OnClick);
            AddContextMenuItem("resetValue", "RESET_1", "&Reset", false, false, SetReset_OnClick);
            AddContextMenuItem("forceOn", "FORCE_ON_0", "Force &On", true, false, btnForceOn_Click);
            AddContextMenuItem("forceOff", "FORCE_OFF_1", "Forc&e Off", false, false, btnForceOFF_Click);
            AddContextMenuItem("forceRelease", "FORCE_RELEASE_0", "Force Re&lease", false, false, btnForceRelease_Click);
            AddContextMenuItem("importToCustomMonitorDialog", "IMPORT_TO_CUSTOM_MONITOR_DIALOG_0", "&Import to Custom Monitor Dialog", false, false, ImportToCustomMonitorDialog_OnClick);
        }

        private void AddContextMenuItem(string name, string captionID, string caption, bool beginGroup, bool visible, EventHandler handler)
        {
            ButtonItem buttonItem = new ButtonItem(name, xmlResourceManager.GetMLString(captionID, caption));
            buttonItem.BeginGroup = beginGroup;
            buttonItem.Visible = visible;
            buttonItem.Click += handler;
            mainForm.MainContextMenu.SubItems.Add(buttonItem);
        }
        #endregion

        #region Ribbon
        /// <summary>
        /// The screen tip style last applied to the ribbon (the ScreenTipStyle of the WindLDR options).
        /// </summary>
        public string CurrentScreenTipStyle { get; set; }

        /// <summary>
        /// The quick access toolbar layout with each item named once and no empty names; the first
        /// entry, the toolbar's place, is kept as it is.
        /// </summary>
        public string CheckQATLayout(string qatLayout)
        {
            List<string> entries = new List<string>();
            foreach (string entry in qatLayout.Split(','))
            {
                if (entries.Count == 0 || (entry != string.Empty && !entries.Contains(entry)))
                {
                    entries.Add(entry);
                }
            }
            return string.Join(",", entries.ToArray());
        }

        /// <summary>
        /// Gives every ribbon item that names a tooltip (TTP= in its tag) the tip of the chosen
        /// style: the tooltip text, only the command's name, or none.
        /// </summary>
        public void ApplySuperToolTipToRibbonControls(string screenTipStyle)
        {
            ApplyScreenTip(mainForm.MainRibbon, screenTipStyle);
        }

        private void ApplyScreenTip(Control control, string screenTipStyle)
        {
            if (control is ItemControl)
            {
                foreach (BaseItem item in ((ItemControl)control).Items)
                {
                    ApplyScreenTip(item, screenTipStyle);
                }
            }
            foreach (Control child in control.Controls)
            {
                ApplyScreenTip(child, screenTipStyle);
            }
        }

        private void ApplyScreenTip(BaseItem item, string screenTipStyle)
        {
            string tooltipID = (item.Tag == null) ? string.Empty : GlobalFunctions.GetTextPart(item.Tag.ToString(), TextPart.TOOLTIP_TEXT);
            if (tooltipID != string.Empty)
            {
                string commandName = (item.Text == null) ? string.Empty : item.Text.Replace("&", string.Empty);
                if (screenTipStyle == "Don't show ScreenTips")
                {
                    item.Tooltip = string.Empty;
                }
                else if (screenTipStyle == "Don't show feature descriptions in ScreenTips")
                {
                    item.Tooltip = commandName;
                }
                else
                {
                    item.Tooltip = xmlResourceManager.GetMLString(tooltipID, commandName);
                }
            }
            foreach (BaseItem subItem in item.SubItems)
            {
                ApplyScreenTip(subItem, screenTipStyle);
            }
        }
        #endregion

        #region Context menu handlers
        private void m_ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            UpdateHelpOn();
        }

        private void EditCoil_OnClick(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.TOOLS_EDIT_COIL);
            ((Control)mainForm.GetActiveDocument()).Invalidate();
        }

        /// <summary>
        /// Change Values opens the monitor dialog of the selected instruction, as a double click
        /// on it does.
        /// </summary>
        private void ChangeValue_OnClick(object sender, EventArgs e)
        {
            MainController.Instance.ShowMonitorInstructionDialog();
        }

        private void ImportToCustomMonitorDialog_OnClick(object sender, EventArgs e)
        {
            MainController.Instance.ImportSelectedRungElementToCustomMonitorDialog();
        }

        /// <summary>
        /// Insert Text and Edit Text put the function block editor into text mode; the next click
        /// on the diagram opens the text dialog there.
        /// </summary>
        private void TextObjectDialog_OnClick(object sender, EventArgs e)
        {
            ChangeCursorForInsertText(sender);
        }

        /// <summary>
        /// Part protection starts at the rung under the cursor.
        /// </summary>
        private void PartProtect_Click(object sender, EventArgs e)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            ladder.PartProtectedRung = ladder.CurrentRungIndex;
            mainForm.GetActiveDocument().Invalidate();
        }

        private void DispUserDefinedMacro_Click(object sender, EventArgs e)
        {
            int userDefinedMacroNumber;
            if (GetSelectedUserDefinedMacroNumber(out userDefinedMacroNumber))
            {
                MainController.Instance.ShowUserDefineMacroPage(userDefinedMacroNumber, false);
            }
        }

        private void UserDefinedMacroOfArgList_Click(object sender, EventArgs e)
        {
            int userDefinedMacroNumber;
            if (GetSelectedUserDefinedMacroNumber(out userDefinedMacroNumber))
            {
                mainForm.ShowHideToolbar(Toolbars.UserDefinedMacroSheet, true);
                mainForm.BringToolbarToFront(Toolbars.UserDefinedMacroSheet);
                mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(userDefinedMacroNumber);
            }
        }

        /// <summary>
        /// The user-defined macro that the selected macro instruction calls: its second operand.
        /// </summary>
        private bool GetSelectedUserDefinedMacroNumber(out int userDefinedMacroNumber)
        {
            userDefinedMacroNumber = 0;
            if (!(mainForm.GetActiveDocument() is LadderEditorPage))
            {
                return false;
            }
            IRungElement element = mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            if (element == null)
            {
                return false;
            }
            List<OperandStruct> operandArray = element.GetOperandList();
            return operandArray.Count > 1 && int.TryParse(operandArray[1].AllocationNumber, out userDefinedMacroNumber);
        }
        #endregion
    }
}
