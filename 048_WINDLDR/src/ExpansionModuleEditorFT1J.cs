/*
 * Sets up the shared expansion-module editor for an FT1J CPU by hiding ten module-category panels,
 * the verify and read-connection buttons, and the current and lateral-dimension labels, leaving
 * only the configuration rows. The overrides make each row 315 high with separators of the same
 * height. Right-click menus are limited to the CPU module, and two cartridge slots are mapped onto
 * the CPU picture while the third is always hidden. The module context menu is trimmed, and both
 * form closing and the lateral-dimension current update do nothing. These overrides work on base
 * editor state such as selectedSlot, isContextMenuIsVisible and the configured module and
 * cartridge lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DevComponents.DotNetBar;

using WindLDR.CommonInterfaces.RungManagement;


using WindLDR.DataClasses.ExpansionModules;


using WindLDR.Globals;
using WindLDR.Globals.Enums;

using WindLDR.PLCCommunication;

namespace WINDLDR
{
    public class ExpansionModuleEditorFT1J : ExpansionModuleEditor
    {
        public ExpansionModuleEditorFT1J(ILadder ladder) : base(ladder)
        {
            // Runs after the base constructor has built the editor, so the controls hidden here
            // start out invisible for this CPU.
            SetComponentsForHGxG();
        }

        /// <summary>
        /// Nothing in this class makes these controls visible again.
        /// </summary>
        protected void SetComponentsForHGxG()
        {
            exPanelAnalogIOModule.Visible = false;
            exPanelCartridgeBaseModule.Visible = false;
            exPanelCommCartridge.Visible = false;
            exPanelCommunicationModule.Visible = false;
            exPanelDigitalIOModuleIOMixed.Visible = false;
            exPanelDigitalIOModuleInputOnly.Visible = false;
            exPanelDigitalIOModuleOutputOnly.Visible = false;
            exPanelExpansionModule.Visible = false;
            exPanelHMIModule.Visible = false;
            exPanelTemperatureModule.Visible = false;
            btnVerify.Visible = false;
            btnReadModuleConn.Visible = false;
            lblAllowableCurr5.Visible = false;
            lblAllowableCurr24.Visible = false;
            lblLateralDimension.Visible = false;
        }

        // overridden screen related variables
        protected override int rowHeight => 315;
        /// <summary>
        /// Each separator is exactly one row tall, 315.
        /// </summary>
        protected override int separatorHeight => rowHeight;

        #region - Overrides -
        
        /// <summary>
        /// Empty override: closing the form does nothing, and the base class handling is not run.
        /// </summary>
        protected override void FC6AExpansionModuleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        
        protected override void configurationPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse events from any other kind of control are ignored.
            if (!(sender is ConfigurationPanel))
            {
                return;
            }
            else
            {
                ConfigurationPanel panel = (ConfigurationPanel) sender;
                // If the panel's row maps to no module line, r is NON_SELECTED and the click is
                // dropped.
                int r = ConversionFromRowNumToModuleLine(GetConfigurationPanelRow(panel));

                if (r == NON_SELECTED)
                {
                    return;
                }

                int m = configurationPanel[r].GetModuleSelectIndex();
                // Resets selectedSlot to -1 before the parameters of module m on line r are shown,
                // on every click, not just right clicks.
                selectedSlot = -1;
                ShowParameterDataForSelectedModule(r, m);

                // A menu can appear only on a right click over the selected module while no
                // context menu is flagged as open. Any other click clears that flag so a later
                // right click can open one.
                if (e.Button == MouseButtons.Right && !isContextMenuIsVisible && configurationPanel[r].IsMouseOverForSelectModule(Cursor.Position, m))
                {
                    Point p = configurationPanel[r].PointToClient(Cursor.Position);

                    if (!string.IsNullOrEmpty(configurationPanel[r].GetTagName(m)))
                    {
                        // modified for avoiding delete the CPU
                        int index = ConvertPanelIndexToModuleIndex(r, m);
                        // Only the CPU module gets a menu here; a right click on any other module
                        // shows nothing.
                        if (this.listOfConfiguredModules[r][index] is FC6ACPUModule)
                        {
                            ContextMenu contextMenu = InitializeCPUContextMenu();

                            // read only on foreign unit
                            contextMenu.MenuItems[0].Visible = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
                                                               
                            // Entries 1 and 2 are always hidden, so at most entry 0 remains.
                            contextMenu.MenuItems[1].Visible = false;
                            contextMenu.MenuItems[2].Visible = false;
                            contextMenu.Show(configurationPanel[r], new Point(p.X, p.Y), LeftRightAlignment.Right);
                        }  
                    }
                }
                else
                {
                    isContextMenuIsVisible = false;
                }
            }
        }
        
        protected override string GetDetailedCPUName()
        {
            return "FT1J";
        }

        protected override Rectangle GetCartridgeSlot1AreaOnCPU()
        {
            // Slot 2 passes the same arguments except the first, which is 124 larger (313 against
            // 189).
            return GetCartridgeSlotNAreaOnCPU(189, 38, 113, 136);
        }

        protected override Rectangle GetCartridgeSlot2AreaOnCPU()
        {
            return GetCartridgeSlotNAreaOnCPU(313, 38, 113, 136);
        }

        protected override void UpdateCartridgeConfigurationDisplay(bool isSlotSelected, bool isSlotDisplayed = true)
        {
            // Index 0 fills slot 1 and index 1 fills slot 2, while entries from index 2 on are
            // skipped. A null entry draws its slot with an empty type string, and an empty list
            // adds nothing.
            for (int i = 0; i < listOfConfiguredCartriges.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        if (this.listOfConfiguredCartriges[i] == null)
                        {
                            AddCartridgeSlot1(string.Empty, isSlotSelected);
                        }
                        else
                        {
                            AddCartridgeSlot1(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
                        }

                        break;

                    case 1:
                        if (this.listOfConfiguredCartriges[i] == null)
                        {
                            AddCartridgeSlot2(string.Empty, isSlotSelected);
                        }
                        else
                        {
                            AddCartridgeSlot2(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
                        }

                        break;
                }
            }

            // Both slot panels follow isSlotDisplayed, but slot 3 stays hidden whatever the
            // arguments are.
            cartridgeSlot1Panel.Visible = isSlotDisplayed;
            cartridgeSlot2Panel.Visible = isSlotDisplayed;
            cartridgeSlot3Panel.Visible = false;
        }
        
        protected override ContextMenu InitializeModuleContextMenu()
        {
            // Entries 2 and 3 of the base menu are indexed directly, so that menu needs at least
            // four entries or this throws.
            ContextMenu menu = base.InitializeModuleContextMenu();
            MenuItem insertCardMenuItem = menu.MenuItems[2];

            // The third sub-entry is hidden only if it exists, so a shorter sub-menu is left
            // unchanged.
            if (2 < insertCardMenuItem.MenuItems.Count)
            {
                insertCardMenuItem.MenuItems[2].Visible = false;
            }
            
            MenuItem changeCardMenuItem = menu.MenuItems[3];
            changeCardMenuItem.Visible = false;
            return menu;
        }

        /// <summary>
        /// Empty override: no current is recalculated, which fits the current and dimension labels
        /// hidden in the constructor.
        /// </summary>
        protected override void UpdateCurrentForLateralDimension()
        {
        }
        #endregion
    }
}
