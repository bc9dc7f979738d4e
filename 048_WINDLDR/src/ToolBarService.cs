/*
 * Rebuilds the two right-click menus on mainForm, MainContextMenu and MonitoringContextMenu, each
 * time SetContextMenu is called. Both menus are emptied and their popup handlers re-attached. Then
 * one of two layouts is built. When IsFBDProgram is false, ladder editing items go into the main
 * menu (line drawing, instruction groups, insert, append and delete submenus, rung commands and an
 * online submenu), and monitoring and PLC control items go into the monitoring menu. Otherwise
 * function-block items are added, largely through Create... helpers. Captions come from
 * xmlResourceManager by key, icons from PNG resources embedded in the executing assembly, and each
 * item's Click goes to a handler method named here, with some items created hidden or disabled or
 * added only for certain PLC types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WINDLDR
{
    public partial class ToolBarService
    {
        /// <summary>
        /// Safe to call again: every call starts from empty menus and re-subscribes the popup
        /// handlers once. The layout depends on global state read at the moment of the call
        /// (IsFBDProgram, PLCType and the PLCTypeDependentFunctionality instance), so the menus
        /// only follow a change in that state after this method runs again.
        /// </summary>
        public void SetContextMenu(string a_sPLCName)
        {
            // Emptying both collections first makes a rebuild replace the previous items instead
            // of appending a second copy of every entry on each call.
            mainForm.MainContextMenu.SubItems.Clear();
            mainForm.MonitoringContextMenu.SubItems.Clear();  

            // One variable is reused for every item. Each new ButtonItem is added to a collection
            // before the variable is reassigned, so the collection keeps its own reference and
            // reassignment loses nothing.
            DevComponents.DotNetBar.ButtonItem buttonItem = null;
            string menuCaption = string.Empty;            
            // The Keys converter parses text such as "Shift+Control+V" into a Keys value. Using
            // the invariant-string form keeps that parsing independent of the current UI culture.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));
            // The executing assembly is the one holding this code, so every
            // "WINDLDR.Resources.*.png" name used below must be embedded in it.
            Assembly _assem = Assembly.GetExecutingAssembly();

            // The handler is removed before it is added so that calling this method again to
            // rebuild the menus leaves exactly one open handler subscription on each menu, not
            // one per rebuild.
            mainForm.MainContextMenu.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(m_ContextMenuStrip_Opened);
            mainForm.MainContextMenu.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(m_ContextMenuStrip_Opened);

            mainForm.MonitoringContextMenu.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(MonitoringContextMenuStrip_Opened);
            mainForm.MonitoringContextMenu.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(MonitoringContextMenuStrip_Opened);

            // Everything below the helper calls differs by program kind: ladder programs get the
            // long inline build, FBD programs get the else branch, and only CreateWireContextMenu
            // is shared after the branch.
            if (!WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                // These shared helpers are also called in the FBD branch. They run before the
                // inline items, so anything they append to the menus sits ahead of Incremental
                // Paste.
                CreateHelpcontextMenu(_assem);
                CreateCutContextMenu(_assem);
                CreateCopyContextMenu(_assem);
                CreatePasteContextMenu(_assem);

                // Each caption is looked up by key, with the English text passed as the second
                // argument. An ampersand in the text marks the following letter as the item's
                // access key.
                menuCaption = xmlResourceManager.GetMLString("INCREMENTAL_PASTE_0", "Incremental Paste");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("incrementalPaste", menuCaption);
                buttonItem.Click += new EventHandler(editClipboard_Click);
                // The parsed Keys value is cast straight to eShortcut. The cast reinterprets the
                // same numeric key combination as a DotNetBar shortcut.
                buttonItem.Shortcuts.Add((DevComponents.DotNetBar.eShortcut)converter.ConvertFromInvariantString("Shift+Control+V") );
                // Incremental Paste starts disabled, and nothing in this method enables it.
                buttonItem.Enabled = false;
                mainForm.MainContextMenu.SubItems.Add(buttonItem);
                

                menuCaption = xmlResourceManager.GetMLString("LINE_1", "&Line");
                // This parent has no click handler of its own. Its name "Line" is the key used by
                // SubItems["Line"] below, so it must be added to the menu before those lookups
                // run.
                buttonItem = new DevComponents.DotNetBar.ButtonItem("Line", menuCaption);
                buttonItem.Enabled = true;
                buttonItem.BeginGroup = true;
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                Stream strm = _assem.GetManifestResourceStream("WINDLDR.Resources.HorizontalLine16.png");
                menuCaption = xmlResourceManager.GetMLString("HORIZONTAL_0", "horizontal");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("horizontal", menuCaption);
                // AlternateShortCutText is only text drawn beside the caption; unlike the items
                // that call Shortcuts.Add, no key binding is registered here.
                buttonItem.AlternateShortCutText = "Shift+Right";
                // If the resource name is not embedded, GetManifestResourceStream returns null and
                // the Bitmap constructor throws, which stops the rebuild part-way with the menus
                // only partly filled.
                buttonItem.Image = new Bitmap(strm);
                // Horizontal and vertical share LineMenu_OnClick, so which of the two was chosen
                // reaches the handler only through its sender argument.
                buttonItem.Click += new EventHandler(LineMenu_OnClick);
                // The parent is found by its name, not by a held reference, which ties this line
                // to the exact "Line" string used when the parent was created.
                mainForm.MainContextMenu.SubItems["Line"].SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.VerticalLine16.png");
                menuCaption = xmlResourceManager.GetMLString("VERTICAL_0", "vertical");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("vertical", menuCaption);
                buttonItem.AlternateShortCutText = "Shift+Down";
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(LineMenu_OnClick);
                mainForm.MainContextMenu.SubItems["Line"].SubItems.Add(buttonItem);

                // Basic Instructions and Advanced Instructions are added as empty parents; this
                // method gives them no sub-items and no click handler.
                menuCaption = xmlResourceManager.GetMLString("BASIC_INSTRUCTIONS_0", "&Basic Instructions");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("Basic Instructions", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("ADVANCED_INSTRUCTIONS_0", "&Advanced Instructions");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("Advanced Instructions", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);
                
                // Macro Instructions is left out entirely, not hidden, whenever IsFT1A reports
                // true for the current PLCType.
                if(!WindLDR.Globals.Functions.GlobalFunctions.IsFT1A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                {
                    menuCaption = xmlResourceManager.GetMLString("MACRO_INSTRUCTIONS_0", "&Macro Instructions");
                    buttonItem = new DevComponents.DotNetBar.ButtonItem("Macro Instructions", menuCaption);
                    mainForm.MainContextMenu.SubItems.Add(buttonItem);
                }                

                //Insert
                menuCaption = xmlResourceManager.GetMLString("INSERT_1", "&Insert");
                // This local is reused as the parent for the Insert, Append, Delete and Import
                // groups. Each parent is attached before the variable moves on, and children added
                // afterwards still reach the attached object through the reference.
                DevComponents.DotNetBar.ButtonItem insertButton = new DevComponents.DotNetBar.ButtonItem("Insert", menuCaption);
                insertButton.BeginGroup = true;
                mainForm.MainContextMenu.SubItems.Add(insertButton);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.InsertLadderLine16.png");
                menuCaption = xmlResourceManager.GetMLString("LADDER_LINE_0", "Ladder &Line");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("insertLadderLine", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                // All three insert items share InsertMenu_OnClick, which tells ladder line, column
                // and rung apart through the sender.
                buttonItem.Click += new EventHandler(InsertMenu_OnClick);
                // Here the shortcut is built by OR-ing Keys flags directly. The converter form
                // used for Insert Rung produces the same kind of Keys value, so both styles end up
                // as equivalent eShortcut casts.
                buttonItem.Shortcuts.Add( (DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.Insert) );
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.InsertColumn16.png");
                menuCaption = xmlResourceManager.GetMLString("COLUMN_1", "&Column");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("insertColumn", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(InsertMenu_OnClick);
                buttonItem.Shortcuts.Add((DevComponents.DotNetBar.eShortcut)(Keys.Shift | Keys.Insert));
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.InsertRung16.png");
                menuCaption = xmlResourceManager.GetMLString("RUNG_1", "&Rung");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("insertRung", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(InsertMenu_OnClick);
                buttonItem.Shortcuts.Add( (DevComponents.DotNetBar.eShortcut)converter.ConvertFromInvariantString("Control+Shift+Insert") );
                insertButton.SubItems.Add(buttonItem);

                //Append
                menuCaption = xmlResourceManager.GetMLString("APPEND_1", "Appe&nd");
                // Append reuses the same ladder line, column and rung captions as Insert. The item
                // names ("appendLadderLine" and so on) keep them distinct, and unlike Insert this
                // group has no separator or shortcuts.
                insertButton = new DevComponents.DotNetBar.ButtonItem("Append", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(insertButton);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.AppendLadderLine16.png");
                menuCaption = xmlResourceManager.GetMLString("LADDER_LINE_0", "Ladder &Line");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("appendLadderLine", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(AppendMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.AppendColumn16.png");
                menuCaption = xmlResourceManager.GetMLString("COLUMN_1", "&Column");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("appendColumn", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(AppendMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.AppendRung16.png");
                menuCaption = xmlResourceManager.GetMLString("RUNG_1", "&Rung");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("appendRung", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(AppendMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                //Delete
                menuCaption = xmlResourceManager.GetMLString("DELETE_1", "&Delete");
                // The Delete group adds a Selection entry ahead of the three element kinds. All
                // four items route to DeleteMenu_OnClick.
                insertButton = new DevComponents.DotNetBar.ButtonItem("delete", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(insertButton);

                menuCaption = xmlResourceManager.GetMLString("SELECTION_0", "&Selection");
                // Selection is the only delete entry without an icon.
                buttonItem = new DevComponents.DotNetBar.ButtonItem("deleteSelection", menuCaption);
                buttonItem.Click += new EventHandler(DeleteMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.DeleteLadderLine16.png");
                menuCaption = xmlResourceManager.GetMLString("LADDER_LINE_0", "Ladder &Line");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("deleteLadderLine", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(DeleteMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.DeleteColumn16.png");
                menuCaption = xmlResourceManager.GetMLString("COLUMN_1", "&Column");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("deleteColumn", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(DeleteMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.DeleteRung16.png");
                menuCaption = xmlResourceManager.GetMLString("RUNG_1", "&Rung");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("deleteRung", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(DeleteMenu_OnClick);
                insertButton.SubItems.Add(buttonItem);

                // The bookmark helpers are called again later for the monitoring menu, which gets
                // items from fresh calls rather than these same objects.
                mainForm.MainContextMenu.SubItems.Add(GetSetBookmarkMenu());
                mainForm.MainContextMenu.SubItems.Add(GetJumptoBookmarkMenu());

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.SplitRung16.png");
                menuCaption = xmlResourceManager.GetMLString("SPLIT_RUNG_0", "&Split Rung");
                // BeginGroup draws a separator before Split Rung, setting the split, join and
                // disable rung commands apart from the bookmark entries above.
                buttonItem = new DevComponents.DotNetBar.ButtonItem("splitRung", menuCaption);                   
                buttonItem.Enabled = true;
                buttonItem.BeginGroup = true;
                buttonItem.Shortcuts.Add( (DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.B) );
                buttonItem.Image = new Bitmap(strm);
                // Split and Join share SplitJoinRung_OnClick and are told apart by the sender.
                buttonItem.Click += new EventHandler(SplitJoinRung_OnClick);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.JoinRung16.png");
                menuCaption = xmlResourceManager.GetMLString("JOIN_RUNG_0", "&Join Rung");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("joinRung", menuCaption);                   
                buttonItem.Enabled = true;
                buttonItem.Shortcuts.Add( (DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.J) );
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(SplitJoinRung_OnClick);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.DisableRung16.png");
                menuCaption = xmlResourceManager.GetMLString("DISABLE_RUNG_0", "Disable Rung");
                // The item name comes from the disableRung member, so other code that refers to
                // this item by name must use that member's value.
                buttonItem = new DevComponents.DotNetBar.ButtonItem(disableRung, menuCaption);
                buttonItem.AlternateShortCutText = "Ctrl+D";
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(DisableRung_OnClick);
                buttonItem.Enabled = true;
                buttonItem.Checked = false;
                // With AutoCheckOnClick set, DotNetBar toggles Checked on each click. The item
                // starts unchecked on every rebuild, whatever state the previous menu showed.
                buttonItem.AutoCheckOnClick = true;
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                // partProtectMenu serves both as the item name and as the text passed alongside
                // the caption key.
                menuCaption = xmlResourceManager.GetMLString("PART_PROTECT_0", partProtectMenu);
                buttonItem = new DevComponents.DotNetBar.ButtonItem(partProtectMenu, menuCaption);
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(PartProtect_Click);
                // Part Protect is created hidden; nothing in this method makes it visible.
                buttonItem.Visible = false;
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                // Online
                menuCaption = xmlResourceManager.GetMLString("ONLINE_0", "Online");
                // The name "online" is the key that every SubItems["online"] lookup below depends
                // on. Those lookups only work because this parent is added first.
                buttonItem = new DevComponents.DotNetBar.ButtonItem("online", menuCaption);
                buttonItem.BeginGroup = true;
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("CHANGE_VALUES_0", "Change &Values...");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("changeValue", menuCaption);
                // Change Values, Set, Reset and the three force commands start hidden in the
                // online submenu; nothing here makes them visible.
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(ChangeValue_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("SET_1", "&Set");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("setValue", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(SetReset_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("RESET_1", "&Reset");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("resetValue", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(SetReset_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_ON_0", "Force &On");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceOn", menuCaption);
                // BeginGroup on Force On puts a separator between the set and reset pair and the
                // force commands inside the submenu.
                buttonItem.BeginGroup = true;
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceOn_Click);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_OFF_1", "Forc&e Off");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceOff", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceOFF_Click);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_RELEASE_0", "Force Re&lease");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceRelease", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceRelease_Click);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);
                
                menuCaption = xmlResourceManager.GetMLString("IMPORT_TO_CUSTOM_MONITOR_DIALOG_0", "&Import to Custom Monitor Dialog");
                // The import parent is assembled with its one child before being attached to the
                // online submenu.
                insertButton = new DevComponents.DotNetBar.ButtonItem("importToCustomMonitorDialog", menuCaption);

                menuCaption = xmlResourceManager.GetMLString("NEW_CUSTOM_MONITOR_DIALOG_0", "&New custom monitor dialog");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("New custom monitor dialog", menuCaption);
                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.CustomMonitor16.png");
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(ImportToCustomMonitorDialog_OnClick);
                insertButton.SubItems.Add(buttonItem);

                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(insertButton);
                // The import parent is hidden only after it has been added to the online submenu.
                insertButton.Visible = false;

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.Simulation32.png");
                menuCaption = xmlResourceManager.GetMLString("SIMULATION_1", "&Simulation");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("simulation", menuCaption);
                // ImageFixedSize makes the item draw its image at 16 by 16 whatever the bitmap's
                // own size, matching the 16-pixel icons used elsewhere.
                buttonItem.ImageFixedSize = new Size(16, 16);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.AlternateShortCutText = "F5";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                // Tag is first given the integer 5011 so that Tag.ToString() yields "5011" for
                // SetTextPart to work on. The result of SetTextPart, with 5011 as its DATA_TEXT
                // part, then replaces the Tag.
                buttonItem.Tag = 5011;
                buttonItem.Tag = WindLDR.Globals.Functions.GlobalFunctions.SetTextPart(buttonItem.Tag.ToString(),
                    5011.ToString(), WindLDR.Globals.Enums.TextPart.DATA_TEXT);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);


                // Convert, Download and Monitor is added only when the
                // PLCTypeDependentFunctionality singleton reports download support; otherwise the
                // item is absent rather than disabled.
                if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDownload())
                {
                    menuCaption = xmlResourceManager.GetMLString("CONVERT_DOWNLOAD_MONITOR_1", "Convert, &Download and Monitor");
                    buttonItem = new DevComponents.DotNetBar.ButtonItem("convertDownloadMonitor", menuCaption);
                    buttonItem.Shortcuts.Add( (DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.F9) );
                    buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                    mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);
                }

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.Monitor32.png");
                menuCaption = xmlResourceManager.GetMLString("MONITOR_1", "&Monitor");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("monitor", menuCaption);
                buttonItem.ImageFixedSize = new Size(16, 16);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.AlternateShortCutText = "F8";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                // The Tag is rebuilt by SetTextPart from the Tag's current text, with 5000 as the
                // DATA_TEXT part. No integer is assigned to the Tag first here, unlike for
                // Simulation.
                buttonItem.Tag = WindLDR.Globals.Functions.GlobalFunctions.SetTextPart(buttonItem.Tag.ToString(),
                   5000.ToString(), WindLDR.Globals.Enums.TextPart.DATA_TEXT);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("START_PLC_0", "Start &PLC");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("startPLC", menuCaption);
                // Start PLC opens a separated group of PLC control commands. Start, Stop, Clear
                // Error and Clear All Data all route to OnlineMenu_OnClick, the same handler as
                // Simulation and Monitor.
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("STOP_PLC_0", "S&top PLC");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("stopPLC", menuCaption);
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("CLEAR_ERROR_1", "&Clear Error");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("clearError", menuCaption);
                buttonItem.Name = "clearError";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);

                // Clear All Data appears in the online submenu only when
                // SupportsClearDataForPLCMaintenance returns true.
                if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsClearDataForPLCMaintenance())
                {
                    menuCaption = xmlResourceManager.GetMLString("CLEAR_ALL_DATA_0", "Clear &All Data");
                    buttonItem = new DevComponents.DotNetBar.ButtonItem("clearAllData", menuCaption);
                    buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                    mainForm.MainContextMenu.SubItems["online"].SubItems.Add(buttonItem);
                }

                // MonitoringContextMenu
                menuCaption = xmlResourceManager.GetMLString("CHANGE_VALUES_0", "Change &Values...");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("changeValue", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(ChangeValue_OnClick);
                // Because the collection was cleared at the top, inserting at index 0 places
                // Change Values first, and every later Add here appends after it.
                mainForm.MonitoringContextMenu.SubItems.Insert(0, buttonItem);

                menuCaption = xmlResourceManager.GetMLString("SET_1", "&Set");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("setValue", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(SetReset_OnClick);
                // These items reuse the names of the online submenu items ("setValue", "forceOn"
                // and so on). They are separate objects in a separate collection and are likewise
                // created hidden.
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("RESET_1", "&Reset");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("resetValue", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(SetReset_OnClick);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_ON_0", "Force &On");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceOn", menuCaption);
                buttonItem.BeginGroup = true;
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceOn_Click);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_OFF_1", "Forc&e Off");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceOff", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceOFF_Click);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("FORCE_RELEASE_0", "Force Re&lease");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("forceRelease", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(btnForceRelease_Click);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);                
                
                menuCaption = xmlResourceManager.GetMLString("IMPORT_TO_CUSTOM_MONITOR_DIALOG_0", "&Import to Custom Monitor Dialog");
                insertButton = new DevComponents.DotNetBar.ButtonItem("importToCustomMonitorDialog", menuCaption);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.CustomMonitor16.png");
                menuCaption = xmlResourceManager.GetMLString("NEW_CUSTOM_MONITOR_DIALOG_0", "&New custom monitor dialog");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("New custom monitor dialog", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.Click += new EventHandler(ImportToCustomMonitorDialog_OnClick);
                insertButton.SubItems.Add(buttonItem);

                // Unlike its online-submenu twin, this import parent is added without setting
                // Visible.
                mainForm.MonitoringContextMenu.SubItems.Add(insertButton);

                menuCaption = xmlResourceManager.GetMLString("CONTEXT_SHOW_USER_DEFINED_MACO_0", "Sho&w User-defined Macro");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("DispUserDefinedMacro", menuCaption);
                // Both user-defined macro entries start hidden. Each has its own handler and a
                // Ctrl+U or Ctrl+L shortcut.
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(DispUserDefinedMacro_Click);
                buttonItem.Shortcuts.Add((DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.U));
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("CONTEXT_USER_DEFINED_MACRO_LIST_0", "User-Defined Obmelio&ro Allocation of Arguments List");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("UserDefinedMacroOfArgList", menuCaption);
                buttonItem.Visible = false;
                buttonItem.Click += new EventHandler(UserDefinedMacroOfArgList_Click);
                buttonItem.Shortcuts.Add((DevComponents.DotNetBar.eShortcut)(Keys.Control | Keys.L));
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);


                // The monitoring menu builds its Help item inline, wired to HelpOn_Click with F1
                // shown as display text. The main menu gets its help entry from
                // CreateHelpcontextMenu instead.
                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.Help16.png");
                menuCaption = xmlResourceManager.GetMLString("HELP_1", "Help");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("Help", menuCaption);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.AlternateShortCutText = "F1";
                buttonItem.Enabled = true;
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(HelpOn_Click);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);
                
                // Fresh calls to the bookmark helpers supply this menu's own bookmark items.
                mainForm.MonitoringContextMenu.SubItems.Add(GetSetBookmarkMenu());
                mainForm.MonitoringContextMenu.SubItems.Add(GetJumptoBookmarkMenu());

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.Simulation32.png");
                menuCaption = xmlResourceManager.GetMLString("SIMULATION_1", "&Simulation");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("simulation", menuCaption);
                buttonItem.ImageFixedSize = new Size(16, 16);
                buttonItem.Image = new Bitmap(strm);
                // In this menu Simulation and Monitor each open their own separated group, where
                // in the online submenu they run on without separators.
                buttonItem.BeginGroup = true;
                buttonItem.AlternateShortCutText = "F5";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                // The Tag is built the same way as for the main menu's Monitor item: SetTextPart
                // works from the current Tag text, here with 5011 as the DATA_TEXT part.
                buttonItem.Tag = WindLDR.Globals.Functions.GlobalFunctions.SetTextPart(buttonItem.Tag.ToString(),
                    5011.ToString(), WindLDR.Globals.Enums.TextPart.DATA_TEXT);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                strm = _assem.GetManifestResourceStream("WINDLDR.Resources.Monitor32.png");
                menuCaption = xmlResourceManager.GetMLString("MONITOR_1", "&Monitor");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("monitor", menuCaption);
                buttonItem.ImageFixedSize = new Size(16, 16);
                buttonItem.Image = new Bitmap(strm);
                buttonItem.BeginGroup = true;
                buttonItem.AlternateShortCutText = "F8";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                buttonItem.Tag = WindLDR.Globals.Functions.GlobalFunctions.SetTextPart(buttonItem.Tag.ToString(),
                   5000.ToString(), WindLDR.Globals.Enums.TextPart.DATA_TEXT);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("START_PLC_0", "Start &PLC");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("startPLC", menuCaption);
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("STOP_PLC_0", "S&top PLC");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("stopPLC", menuCaption);
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("CLEAR_ERROR_1", "&Clear Error");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("clearError", menuCaption);
                buttonItem.Name = "clearError";
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);

                // Clear All Data is added here without the SupportsClearDataForPLCMaintenance
                // check that guards the online submenu's copy.
                menuCaption = xmlResourceManager.GetMLString("CLEAR_ALL_DATA_0", "Clear &All Data");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("clearAllData", menuCaption);
                buttonItem.Click += new EventHandler(OnlineMenu_OnClick);
                mainForm.MonitoringContextMenu.SubItems.Add(buttonItem);
            }
            else
            {
                // FBD branch: cross reference is added first, then the same help, cut, copy and
                // paste helpers as the ladder branch, so their items come before the text entries.
                CreateCrossReferenceContextMenu(_assem);
                CreateHelpcontextMenu(_assem);
                CreateCutContextMenu(_assem);
                CreateCopyContextMenu(_assem);
                CreatePasteContextMenu(_assem);
                // Insert Text and Edit Text each start a separated group and share
                // TextObjectDialog_OnClick, which receives the clicked item as sender.
                menuCaption = xmlResourceManager.GetMLString("INSERT_TEXT_FBD_CONTEXT_MENU", "Insert Text");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("InsertText", menuCaption);
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(TextObjectDialog_OnClick);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                menuCaption = xmlResourceManager.GetMLString("EDIT_TEXT_FBD_CONTEXT_MENU", "Edit Text");
                buttonItem = new DevComponents.DotNetBar.ButtonItem("EditText", menuCaption);
                buttonItem.BeginGroup = true;
                buttonItem.Click += new EventHandler(TextObjectDialog_OnClick);
                mainForm.MainContextMenu.SubItems.Add(buttonItem);

                // CreateInstructionList runs before ListFBInfo is read, so the list is taken after
                // it has been built.
                FBConfigurationManagement.FBConfigurationDataHandler.Instance.CreateInstructionList();
                List<FBCommonInterfaces.IFunctionBlockInfo> m_listFBInfo = FBConfigurationManagement.FBConfigurationDataHandler.Instance.ListFBInfo;
                menuCaption = xmlResourceManager.GetMLString("CONTEXT_MENU_TERMINAL", "Termi&nal");
                // The Terminal, Basic FB and Advanced FB parents are stored in members rather than
                // locals, so they stay reachable after this method returns. They get no sub-items
                // here.
                buttonItemTerminal = new DevComponents.DotNetBar.ButtonItem("Terminal", menuCaption);
                buttonItemTerminal.BeginGroup = true;
                mainForm.MainContextMenu.SubItems.Add(buttonItemTerminal);
                
                menuCaption = xmlResourceManager.GetMLString("CONTEXT_MENU_BASIC_FB", "&Basic FB");
                buttonItemBasic = new DevComponents.DotNetBar.ButtonItem("Basic FB", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(buttonItemBasic);

                menuCaption = xmlResourceManager.GetMLString("CONTEXT_MENU_ADVANCED_FB", "&Advanced FB");
                buttonItemAdvanced = new DevComponents.DotNetBar.ButtonItem("Advanced FB", menuCaption);
                mainForm.MainContextMenu.SubItems.Add(buttonItemAdvanced);

                // In the FBD layout the arrange, online and monitoring items all come from
                // helpers, instead of the inline build used for ladder programs.
                CreateArrangeContextMenu();
                CreateOnlineContextMenu(_assem);
                CreateMonitorContextMenu(_assem);
            }
            // CreateWireContextMenu runs on both paths after the branch, so anything it adds
            // follows every item built above.
            CreateWireContextMenu();                      
        }
    }
}
