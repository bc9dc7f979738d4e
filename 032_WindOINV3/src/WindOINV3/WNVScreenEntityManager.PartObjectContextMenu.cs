using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.Serialization;
using WindOINV3.Serialization484;
using WindOINV4.NV4Converter;
using WindOINV4.SerializationNV3Ver578;
using Point = System.Drawing.Point;
using IComponent = WindOINV3.Common.IComponent;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Object Edit based functions
        #region Context Menu based Functions

        /// <summary>
        /// Creates the part object context menu.
        /// </summary>
        /// <param name="e">The Mouse event args for the component.</param>
        private void CreatePartObjectContextMenu(MouseEventArgs e)
        {
            // Only a right click builds the menu; any other button leaves the current menu and
            // context bar unchanged.
            if (e.Button == MouseButtons.Right)
            {
                // Both the menu and the context bar are passed by ref, so the items below go into
                // whatever objects this call leaves in those fields.
                InitContextMenu(ref screenMainMenu, ref screenContextMenuBar);                               
                //Change Type 
                ButtonItem partChangeElemenType = new ButtonItem();
                // Builds the Change Type parent item with its submenu; its enabled state is set
                // inside the helper from the current selection.
                AddChangeTypeItems(ref partChangeElemenType);
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Change Register and Text properties
                SetMenuItem(ref partChangeElemenType, "WNV_CONTEXTMENU_PART_CHANGEREGPROP_50");
                // Start from the general register/text check; the selection test below can only
                // switch the item off, never back on.
                partChangeElemenType.Enabled = EnableChangeRegTextMenuitem();
                partChangeElemenType.Click += LaunchChangeRegistrationTextProperties;
                // With nothing selected, the enabled state from EnableChangeRegTextMenuitem stands
                // as it is.
                if (WNVManager.Default.ActiveScreen.SelectedEntity != null)
                {                    
                    //For Custom Libraries that are not button and lamps
                    if(WNVManager.Default.ActiveScreen.SelectedComponents.Count > 1 || (WNVManager.Default.ActiveScreen.SelectedComponents.Count == 1 && (int)GetEntityType(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()) < 501))
                    {
                        // Disabled when more than one component is selected, or when the single
                        // selected component's entity type, read as an integer, is below 501 (for
                        // example 500 disables it and 501 keeps the earlier state).
                        partChangeElemenType.Enabled = false;  
                    }
                }
                // The item is added only after its final enabled state is known, although later
                // changes would still show because the collection holds the same object reference.
                screenMainMenu.SubItems.Add(partChangeElemenType);             
                              
                
                //Cut Paste Copy Duplicate
                
                ComponentResourceManager resources = new ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Home.NV3ClipBoard));
                // The clipboard control type is used only as the source of icons for the cut,
                // copy, paste and duplicate entries.
                AddCutCopyPasteDuplicateItems(ref partChangeElemenType, resources, true);
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Group & Ungroup
                resources = new ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.Arrange));
                // AddGroupUngroupItems adds Group to the menu itself and leaves Ungroup in the
                // variable, so this line adds Ungroup.
                AddGroupUngroupItems(ref partChangeElemenType, resources);
                screenMainMenu.SubItems.Add(partChangeElemenType);
                // The underlying components are collected once and shared by the Properties and
                // Change Security Group enable checks.
                List<IComponent> icomponents = WNVManager.Default.ActiveScreen.SelectedComponents.List.Select(comp => comp.GetComponent()).ToList();
                SetMenuItem(ref partChangeElemenType, "WNV_CONTEXTMENU_PART_PROPERTIES_50");
                // Properties is enabled or disabled from the same component list that the security
                // group check uses below.
                partChangeElemenType.Enabled = EnableDisablePropertiesMenuItem(icomponents);
                partChangeElemenType.AlternateShortCutText = "Alt+Enter";
                partChangeElemenType.Click += LaunchProperties;
                screenMainMenu.SubItems.Add(partChangeElemenType);
                               
                //Custom Library
                AddCustomLibraryItems(ref partChangeElemenType, resources);
                // BeginGroup puts a separator above this entry in the menu.
                partChangeElemenType.BeginGroup = true;
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Change Security Group
                SetMenuItem(ref partChangeElemenType, "WNV_CONTEXTMENU_PART_CHANGE_SECURITYGROUP_50");
                // Security group settings start a separate section of the menu.
                partChangeElemenType.BeginGroup = true;
                partChangeElemenType.Click += menuItemPartObjectChangeSecurityGroupClick;
                partChangeElemenType.Enabled = EnableDisableChangeSecurityGroup(icomponents);
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Reshape
                SetMenuItem(ref partChangeElemenType, "WNV_CONTEXTMENU_PART_RESHAPE_50");
                partChangeElemenType.BeginGroup = true;
                // Added before its handler and enabled state are set; this works because the
                // collection keeps the same object, so the changes below still show.
                screenMainMenu.SubItems.Add(partChangeElemenType);
                partChangeElemenType.Click += menuItemReshape_Click;
                partChangeElemenType.Enabled = EnableDisableReshapeMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                
                //Send Back and Bring Front
                AddBringtoFrontSendtobackItems(ref partChangeElemenType, resources);
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Allign
                AddAlignItems(ref partChangeElemenType, resources);
                // Align also takes its icons from the Arrange resources.
                screenMainMenu.SubItems.Add(partChangeElemenType);

                //Size
                resources = new ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.FormatSize));
                // The helper only builds the Size parent and its two sub-items; the parent is
                // added to the menu on the next line.
                AddSizeItems(ref partChangeElemenType, resources);
                screenMainMenu.SubItems.Add(partChangeElemenType);



                // Attaches the finished menu to the active screen's drawing surface, so the
                // DotNetBar context bar shows it as that control's right-click menu.
                screenContextMenuBar.SetContextMenuEx(WNVManager.Default.ActiveScreen.DrawSite, screenMainMenu);
                
            }
        }


        /// <summary>
        /// Determines whether [is show change part object menu item].
        /// </summary>
        /// <returns></returns>
        private bool IsShowChangePartObjectMenuItem()
        {
            // The check runs over every selected draw component, not only the focused entity.
            List<IDrawComponent> selectedDrawComponent = WNVManager.Default.ActiveScreen.SelectedComponents.List;
            PartObjectComponent partObj = new PartObjectComponent();

            // Valid source types are all button types, all command types and the two numerical
            // types; any selected component of one of these turns Change Type on.
            List<string> showTypes = ChangeCommand.GetButtonTypes();
            showTypes.AddRange(ChangeCommand.GetCommandTypes());
            showTypes.Add("NUMERICALINPUT");
            showTypes.Add("NUMERICALDISPLAY");

            // FindIndex returns -1 when no component matches, so an empty selection or one with
            // only other types gives false.
            return selectedDrawComponent.FindIndex(draw => showTypes.Contains(draw.GetComponent().ComponentType)) != -1;            
        }


        /// <summary>
        /// Sets the sub item enabled.
        /// </summary>
        private void SetSubItemEnable(Dictionary<string, ButtonItem> menuItems)
        {
            // Every type returned must be one of the keys added in AddChangeTypeItems, or the
            // dictionary indexer throws KeyNotFoundException.
            List<string> types = GetEnableButtons();
            // Several selected components can name the same target, so duplicates are removed
            // before enabling.
            types.Distinct().ToList().ForEach(type => 
            { 
                menuItems[type].Enabled = true;
            });
        }

        /// <summary>
        /// Collects the target types the selection may be changed to, as a union over every
        /// selected component, and may contain duplicates.
        /// </summary>
        public List<string> GetEnableButtons()
        {
            List<string> enableTypes = new List<string>();
            string type;
            List<string> buttonTypes = ChangeCommand.GetButtonTypes();
            // Each item is cast to DrawComponent, so a selected item of any other IDrawComponent
            // class would throw InvalidCastException.
            foreach (IDrawComponent idraw in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                type = ((DrawComponent)idraw).GetComponent().ComponentType;
                switch (type)
                {
                    // A button may become any other button type; for example a selected BITBUTTON
                    // yields every button type except BITBUTTON.
                    case "BITBUTTON":
                    case "KEYBUTTON":
                    case "WORDBUTTON":
                    case "GOTOSCREENBUTTON":
                    case "PRINTBUTTON":
                    case "MULTIBUTTON":
                        // The button list is fetched again for each button before its own type is
                        // removed from it.
                        buttonTypes = ChangeCommand.GetButtonTypes();
                        buttonTypes.Remove(type);
                        // Because the result is a union, selecting a BITBUTTON and a WORDBUTTON
                        // together enables both, as each one offers the other.
                        enableTypes.AddRange(buttonTypes);
                        break;
                    // Numerical input and numerical display may only swap with each other.
                    case "NUMERICALINPUT":
                        enableTypes.Add("NUMERICALDISPLAY");
                        break;
                    case "NUMERICALDISPLAY":
                        enableTypes.Add("NUMERICALINPUT");
                        break;
                    // Any single command type may only be changed to MULTICOMMAND; MULTICOMMAND
                    // itself and every type not listed add nothing.
                    case "BITCOMMAND":
                    case "WORDCOMMAND":
                    case "GOTOSCREENCOMMAND":
                    case "PRINTCOMMAND":
                    case "SCRIPTCOMMAND":
                        enableTypes.Add("MULTICOMMAND");
                        break;
                }

            }
            return enableTypes;
        }

        /// <summary>
        /// Handler shared by every Change Type sub-item; it works from the clicked item's displayed
        /// text, not from a stored key.
        /// </summary>
        public void SubMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a ButtonItem gives a null reference here, which the catch
                // below logs.
                string name = GetComponentTypeName((sender as ButtonItem).Text);
                // An empty name means the label matched no known type, so the command is not
                // created.
                if (string.IsNullOrEmpty(name)) return;
                
                ChangeCommand command = new ChangeCommand();

                // The command is given every selected data component together with the single
                // target type.
                command.SetState(WNVManager.Default.ActiveScreen.SelectedComponents.DataComponents, name);
                // The command is registered with the undo/redo manager before it runs, so undo has
                // an entry for the change.
                UndoRedoManager.Default.AddCommand(command, WNVManager.Default.GetUndoRedoManagerkey(null));
                command.Execute();
            }
            catch (Exception ex)
            {
               
                                // Errors are logged and not rethrown, so a failed change leaves
                                // the menu click handler without an unhandled exception.
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                             ex.Message, ex.StackTrace,
                             WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Maps a localized label back to its type string, accepting either the context menu label
        /// or the WNV4 option label for each type.
        /// </summary>
        public string GetComponentTypeName(string componentName)
        {
           string updated=string.Empty;
           // Matching uses exact, case-sensitive string equality against the current localized
           // text, and the first matching branch wins.
           if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_BITBUTTON_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOBITBUTTON_50"))
            {
                updated = "BITBUTTON";               
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_WORDBUTTON_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOWORDBUTTON_50"))
            {
                updated = "WORDBUTTON";                
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_GOTOSCREEN_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOGOTOSCEEN_50"))
            {
                updated = "GOTOSCREENBUTTON";                
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PRINTBUTTON_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOPRINTBUTTON_50"))
            {
                updated = "PRINTBUTTON";
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_KEYBUTTON_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOKEYBUTTON_50"))
            {
                updated = "KEYBUTTON";
            } else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_MULTIBUTTON_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOMULTIBUTTON_50"))
            {
                updated = "MULTIBUTTON";
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_PART_NUMERICAL_INPUT_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETONUMARICALINPUT_50"))
            {
                updated = "NUMERICALINPUT";                
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_PART_NUMERICAL_DISPLAY_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETONUMARICALDISPLAY_50"))
            {
               updated = "NUMERICALDISPLAY";                
            }
            else if (componentName == XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_PART_MULTI_COMMAND_50") || componentName == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGETOMULTICOMMAND_50"))
            {
               updated = "MULTICOMMAND";
            }
            // Returns an empty string when no label matches, which SubMenuItem_Click treats as "do
            // nothing".
            return updated;
        }
        #endregion // Context Menu based Functions
        #region SubMenu Functions



        private void AddChangeTypeItems(ref ButtonItem menuItem)
        {           
            //Initialize objects
            Dictionary<string, ButtonItem> menuItems = new Dictionary<string, ButtonItem>();            
            new WINDLDR.NV3UserControls.Home.NVPartObjects();
            // This instance is used only to borrow the icons of its buttons for the sub-items.
            WINDLDR.NV3UserControls.Home.NVPartObjects id1 = new WINDLDR.NV3UserControls.Home.NVPartObjects();
            
            //Create Menu Control
            menuItem = new ButtonItem(string.Empty, XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_PART_CHANGETYPE_50"));

            //Enable if one of the objects is of casue-effect types
            menuItem.Enabled = IsShowChangePartObjectMenuItem();
            //Add Button Item Change Types
            ButtonItem submenu = new ButtonItem();
            // Each SetMenuItem call receives submenu by ref, and the item it leaves there is
            // stored, given an icon and added before the next call.
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_BITBUTTON_50");
            submenu.Icon = id1.ButtonWNVBitButton.Icon;
            // Dictionary keys must be the same type strings that GetEnableButtons returns and
            // GetComponentTypeName produces.
            menuItems.Add("BITBUTTON", submenu);
            menuItem.SubItems.Add(submenu);
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_WORDBUTTON_50");
            menuItems.Add("WORDBUTTON", submenu);
            submenu.Icon = id1.ButtonWNVWordButton.Icon;
            menuItem.SubItems.Add(submenu);            
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_GOTOSCREEN_50");
            menuItems.Add("GOTOSCREENBUTTON", submenu);
            submenu.Icon = id1.ButtonWNVGotoScreen.Icon;
            menuItem.SubItems.Add(submenu);            
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_PRINTBUTTON_50");
            menuItems.Add("PRINTBUTTON", submenu);
            submenu.Icon = id1.ButtonWNVPrint.Icon;
            menuItem.SubItems.Add(submenu);            
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_KEYBUTTON_50");
            menuItems.Add("KEYBUTTON", submenu);
            submenu.Icon = id1.ButtonWNVKey.Icon;
            menuItem.SubItems.Add(submenu);            
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_SCREEN_MULTIBUTTON_50");
            menuItems.Add("MULTIBUTTON", submenu);
            submenu.Icon = id1.ButtonWNVMultiButton.Icon;
            menuItem.SubItems.Add(submenu);

            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_PART_NUMERICAL_INPUT_50");
            // Separators split the submenu into buttons, numerical types and multi-command.
            submenu.BeginGroup = true;
            menuItems.Add("NUMERICALINPUT", submenu);
            submenu.Icon = id1.ButtonINumericInput.Icon;
            menuItem.SubItems.Add(submenu);            
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_PART_NUMERICAL_DISPLAY_50");
            menuItems.Add("NUMERICALDISPLAY", submenu);
            submenu.Icon = id1.ButtonNumericalDisplay.Icon;
            menuItem.SubItems.Add(submenu);                        
            SetMenuItem(ref submenu, "WNV_CONTEXTMENU_PART_MULTI_COMMAND_50");
            submenu.BeginGroup = true;
            menuItems.Add("MULTICOMMAND", submenu);
            submenu.Icon = id1.ButtonMultiCommand.Icon;
            menuItem.SubItems.Add(submenu);

            // Every sub-item starts disabled and shares one click handler; only the valid targets
            // are switched on afterwards.
            menuItems.Values.ToList().ForEach(item => 
            { 
                item.Enabled = false;
                item.Click += SubMenuItem_Click;
            });

            // When the parent is disabled the sub-items are left disabled, since the submenu
            // cannot open anyway.
            if (menuItem.Enabled)
            {
                SetSubItemEnable(menuItems);
            }
        
            
        }

        /// <summary>
        /// Turns menuItem into the Size parent with Make Same Width and Make Same Height sub-items;
        /// the caller adds the parent.
        /// </summary>
        private void AddSizeItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_SIZE_50");
            ButtonItem menuItemSize = new ButtonItem();
            SetMenuItem(ref menuItemSize, "WNV_CONTEXTMENU_PART_MAKESAME_WIDTH_50");
            // Each lambda passes a fixed size mode to MakeSameSize, so the two entries differ only
            // in which dimension is matched.
            menuItemSize.Click += (sender, e) => { MakeSameSize(ObjectSizeType.SameWidth); };
            SetImageOfMenuItem(ref menuItemSize, resources, "buttonItem202.Icon");
            // Both entries use the same selection check, so they are always enabled or disabled
            // together.
            menuItemSize.Enabled = EnableDisableMakeSameWidthHeight(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            menuItem.SubItems.Add(menuItemSize);

            SetMenuItem(ref menuItemSize, "WNV_CONTEXTMENU_PART_MAKESAME_HEIGHT_50");
            menuItemSize.Click += (sender, e) => { MakeSameSize(ObjectSizeType.SameHeight); };
            SetImageOfMenuItem(ref menuItemSize, resources, "buttonItem203.Icon");
            menuItemSize.Enabled = EnableDisableMakeSameWidthHeight(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            menuItem.SubItems.Add(menuItemSize);
        }

        /// <summary>
        /// Adds Cut and Copy to screenMainMenu directly and leaves Paste in menuItem for the caller
        /// to add.
        /// </summary>
        private void AddCutCopyPasteItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            // Cut
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_CUT_50");
            menuItem.BeginGroup = true;
            SetImageOfMenuItem(ref menuItem, resources,
                               "btnWNVCut.Icon");
            menuItem.AlternateShortCutText = "Ctrl+X";
            menuItem.Click += menu_CutEntities;
            screenMainMenu.SubItems.Add(menuItem);

            // Copy
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_COPY_50");
            SetImageOfMenuItem(ref menuItem, resources,
                               "btnWNVCopy.Icon");
            menuItem.AlternateShortCutText = "Ctrl+C";
            menuItem.Click += menuCopyEntities;
            screenMainMenu.SubItems.Add(menuItem);

            #region Paste
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_PASTE_50");
            // Paste is enabled from the clipboard state rather than from the selection.
            menuItem.Enabled = EnablePasteMenuitem();
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when the embedded name does not match
            // exactly, and the Bitmap constructor then throws.
            menuItem.Image = new Bitmap(executingAssembly.GetManifestResourceStream("WINDLDR.Resources.Paste16.png"));
            menuItem.AlternateShortCutText = "Ctrl+V";
            menuItem.Click += menu_Paste;
            #endregion
        }

        /// <summary>
        /// Adds Group to screenMainMenu and leaves Ungroup in menuItem for the caller, each enabled
        /// from its own selection check.
        /// </summary>
        private void AddGroupUngroupItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            // Group
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_GROUP_50");
            menuItem.BeginGroup = true;
            SetImageOfMenuItem(ref menuItem, resources,
                               "buttonItem188.Icon");
            menuItem.AlternateShortCutText = "Ctrl+G";
            menuItem.Click += menuItemGroup_Click;
            // Group's enabled state depends on the current selection list, like Ungroup below.
            menuItem.Enabled = EnableDisableGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            screenMainMenu.SubItems.Add(menuItem);

            //Ungroup
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_UNGROUP_50");
            SetImageOfMenuItem(ref menuItem, resources,
                               "buttonItem189.Icon");
            menuItem.AlternateShortCutText = "Shift+Ctrl+G";
            menuItem.Click += menuItemUngroup_Click;
            menuItem.Enabled = EnableDisableUnGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
        }

        /// <summary>
        /// Adds Bring to Front to screenMainMenu and leaves Send to Back in menuItem; both entries
        /// are always enabled whatever is selected.
        /// </summary>
        private void AddBringtoFrontSendtobackItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            //Bring to Front
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_BRINGTOFRONT_50");
            menuItem.BeginGroup = true;
            SetImageOfMenuItem(ref menuItem, resources,
                               "buttonItem186.Icon");


            // The lambda fixes the sort direction, so both entries share ChangeObjectSort and
            // differ only in its argument.
            menuItem.Click += (((sender, t) => { ChangeObjectSort(ObjectScreenSort.BringToFront); }));

            menuItem.Enabled = true;
            screenMainMenu.SubItems.Add(menuItem);

            //Send Back
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_SENDTOBACK_50");
            SetImageOfMenuItem(ref menuItem, resources,
                               "buttonItem187.Icon");
            menuItem.Enabled = true;
            menuItem.Click += (((sender, t) => { ChangeObjectSort(ObjectScreenSort.SendToBack); }));
        }

        /// <summary>
        /// True for the button types and PILOTLAMP, false for any other type; a null component
        /// throws when its type is read.
        /// </summary>
        private bool CheckForButtonOrLamp(IComponent objIcomponent)
        {
            bool returnValue = false;
            switch (objIcomponent.ComponentType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    returnValue = true;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Updates the equilateral poly points.
        /// </summary>
        /// <param name="selectedDrawComponent">The selected draw component.</param>
        /// <param name="maxWidthOrHeight">Height of the max width or.</param>
        private void UpdateEquilateralPolyPoints(IDrawComponent selectedDrawComponent, int maxWidthOrHeight)
        {
            // Makes the shape square: both width and height become maxWidthOrHeight measured from
            // the unchanged start point.
            IComponent icomponent = selectedDrawComponent.GetComponent();
            // Example: start (10,20) with 50 gives end (60,70), width 50 and height 50.
            icomponent.EndPoint = new Point(icomponent.StartPoint.X + maxWidthOrHeight,
                                                       icomponent.StartPoint.Y + maxWidthOrHeight);

            icomponent.Width = icomponent.EndPoint.X - icomponent.StartPoint.X;
            icomponent.Height = icomponent.EndPoint.Y - icomponent.StartPoint.Y;

            ((DrawShape)selectedDrawComponent).UpdatedSelectedAndGhostRect();
            // The outline points are rebuilt by UpdateCompPolyPoints instead of being scaled,
            // unlike UpdatePolyPoints below.
            UpdateCompPolyPoints(selectedDrawComponent);
            ((DrawShape)selectedDrawComponent).UpdateConnectionPoint();
            ((DrawComponent)selectedDrawComponent).UpdateData();
        }

        /// <summary>
        /// Updates the poly points.
        /// </summary>
        /// <param name="selectedDrawComponent">The selected draw component.</param>
        /// <param name="maxWidthOrHeight">Height of the max width or.</param>
        /// <param name="isWidth">if set to <c>true</c> [is width].</param>
        private void UpdatePolyPoints(IDrawComponent selectedDrawComponent, int maxWidthOrHeight, bool isWidth)
        {
            // Changes only one dimension and scales the outline points from the old boundary into
            // the new one.
            IComponent icomponent = selectedDrawComponent.GetComponent();
            // The boundary is read before the end point moves, because the scaling below needs
            // both the old and the new rectangle.
            Rectangle currentRectangle = GetComponentRectBoundary(icomponent);

            if (isWidth)
            {
                // Width mode keeps the end Y and moves only the end X to start X plus the new
                // size.
                icomponent.EndPoint = new Point(icomponent.StartPoint.X + maxWidthOrHeight, icomponent.EndPoint.Y);
            }
            else

            {
                icomponent.EndPoint = new Point(icomponent.EndPoint.X, icomponent.StartPoint.Y + maxWidthOrHeight);
            }

            icomponent.Width = icomponent.EndPoint.X - icomponent.StartPoint.X;
            icomponent.Height = icomponent.EndPoint.Y - icomponent.StartPoint.Y;
            Rectangle updatedRectagnle = GetComponentRectBoundary(icomponent);



            // The ratios come from the new and old boundary sizes; the dimension that did not
            // change gives the same size on both sides.
            float widthRatio = Helper.GetRatio(updatedRectagnle.Width, currentRectangle.Width);
            float heightRatio = Helper.GetRatio(updatedRectagnle.Height, currentRectangle.Height);

            // Each point maps to newLeft + ratio times (x - oldLeft), so a point on the old left
            // edge lands on the new left edge; with a ratio of 2, a point 15 right of the old left
            // ends up 30 right of the new left.
            for (int index = 0; index < icomponent.PolyPoints.Length; index++)
            {
                // Convert.ToInt32 on a float rounds to the nearest integer, taking the even value
                // on ties, so scaled points can shift by one pixel.
                icomponent.PolyPoints[index].X = Convert.ToInt32(updatedRectagnle.Left + (widthRatio * (icomponent.PolyPoints[index].X - currentRectangle.Left)));
                icomponent.PolyPoints[index].Y = Convert.ToInt32(updatedRectagnle.Top + (heightRatio * (icomponent.PolyPoints[index].Y - currentRectangle.Top)));
            }
            ((DrawShape)selectedDrawComponent).UpdatedSelectedAndGhostRect();
            ((DrawShape)selectedDrawComponent).UpdateConnectionPoint();
            ((DrawComponent)selectedDrawComponent).UpdateData();
        }
        #endregion
        #region Event Handler Functions
        /// <summary>
        /// Copies the current selection to the clipboard, logging any exception instead of letting
        /// it leave the menu handler.
        /// </summary>
        public void menuCopyEntities(object sender, EventArgs e)
        {
            try
            {
                // Any failure in copying is caught below and sent to the error log.
                CopyToClipboard();
            }

            catch (Exception ex)
            {
                
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                             ex.Message, ex.StackTrace,
                             WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion
        #endregion  // Object Edit based Functions
    }
}
