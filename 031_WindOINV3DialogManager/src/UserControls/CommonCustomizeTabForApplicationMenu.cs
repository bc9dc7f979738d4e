/*
 * Runs a page for customizing the Quick Access Toolbar: a category combo box picks which commands
 * appear in commandsPanel, QATPanel lists the toolbar items, and the Add, Remove and Reset
 * handlers move ButtonItems between the two. Command data comes from the shared
 * WindLDROptionsData.CommandDetails, a dictionary from category text to entries keyed
 * "name||display text". Toolbar entries come from the SelectedQATItems or DefaultQATItems of
 * WindOINV4OptionsCDC. On Load the control fills the combo box, gathers entries whose names are on
 * a fixed popular list into popularCommandDic, and stores that group back into CommandDetails
 * under the popular-category text. PopulateCommandDetails filters against whatever QATPanel holds,
 * so QATPanel must be filled before commandsPanel is rebuilt; the toolbar side uses
 * "tbStateNumber" and "textBoxScreenNo" where the command side uses "buttonStateNumber" and
 * "buttonScreenNo", and selection in both panels is set through ButtonItem.Checked.
 */
#region Using Directives
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

#endregion

namespace WindOINV3.DialogManager.UserControls
{
    /// <summary>
    /// CommonCustomizeTabForApplicationMenu
    /// </summary>
    public class CommonCustomizeTabForApplicationMenu :UserControl
    {
        #region PrivateMembers
        /// <summary>
        /// tab key seperator
        /// </summary>
        private const string TabKeySeperator = "-";

        /// <summary>
        /// separator between the button name and the display name in a command key
        /// </summary>
        private const string CommandKeySeperator = "||";

        /// <summary>
        /// resource manager for localized strings
        /// </summary>
        private XMLResourceManager xmlResourceManager;

        /// <summary>
        /// options data holding the command details
        /// </summary>
        private WindLDROptionsData windLDROptionsData;

        #endregion

        #region Constructors
        /// <summary>
        /// CommonCustomizeTabForApplicationMenu
        /// </summary>
        public CommonCustomizeTabForApplicationMenu()
        {
            // Must run first: it creates the panels, buttons and combo box that every other method
            // here touches, and it wires the Load, Click and combo handlers.
            InitializeComponent();

            /// Handle All String Resources
            MultiLanguage.Default.UpdateStrings(this.ParentForm);
            // Both singletons are cached here for the control's lifetime; later methods use these
            // fields and also call XMLResourceManager.Default directly.
            xmlResourceManager = XMLResourceManager.Default;
            windLDROptionsData = WindLDROptionsData.Instance;
        }

        /// <summary>
        /// Commands shown under the popular commands category
        /// </summary>
        public Dictionary<string, Bitmap> popularCommandDic = new Dictionary<string, Bitmap>();

        #endregion

        #region Private Methods

        /// <summary>
        /// This function is handler for the CommonCustomizeTabForApplicationMenu Form
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A System.EventArgs</param>
        private void CommonCustomizeTabForApplicationMenu_Load(object sender, EventArgs e)
        {
            // The designer leaves the Control of these two container items unset, so the panels
            // are attached to them here, before any list is filled, to take part in the item
            // layout of CustomizePanel.
            commandDetailsContainer.Control = commandsPanel;
            QATPanelContainer.Control = QATPanel;

            // Without options data the combo box, toolbar state and popular group stay unfilled,
            // and the handlers that read windLDROptionsData.CommandDetails would fail on a null
            // field.
            if (windLDROptionsData != null)
            {
                // Fills the combo box and button states first; the loop below only builds the
                // popular group and does not touch either panel.
                PopulateCustomizeTab();

                // Every category except the popular group feeds AddPopularCommands, so entries
                // from earlier Loads stored under the popular key are not scanned again. Nothing
                // is written to CommandDetails inside the loop; writing while enumerating would
                // throw InvalidOperationException, so the store happens after the loop ends.
                foreach (KeyValuePair<string, Dictionary<string, Bitmap>> detail in windLDROptionsData.CommandDetails)
                {
                    if (detail.Key == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_POPULARCOMMAND_50"))
                    {
                        // Skips the popular-category key so the group being built is not fed back
                        // into itself.
                        continue;
                    }
                    // Same dictionary as detail.Value. AddPopularCommands adds to
                    // popularCommandDic with Dictionary.Add, which throws ArgumentException on a
                    // key already present, so one "name||display" key found in two categories, or
                    // left over from an earlier Load (popularCommandDic is not cleared here),
                    // stops the Load.
                    AddPopularCommands(windLDROptionsData.CommandDetails[detail.Key]);

                }

                // A second Load against the same options data replaces the group stored earlier.
                // The key is the same localized text as the first combo entry, which lets that
                // entry find the group.
                // PopulateCommandDetails skips this same text when showing all categories.
                windLDROptionsData.CommandDetails[XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_POPULARCOMMAND_50")] = popularCommandDic;
            }
        }

        /// <summary>
        /// This function is used to fill the command categories and the Quick Access Toolbar settings
        /// </summary>
        private void PopulateCustomizeTab()
        {
            // Clearing the combo box drops the five entries the designer added; the nine localized
            // entries below replace them, in a fixed order that other code depends on: index 0 is
            // the popular group and index 1 is the all-commands entry.
            cboCommands.Items.Clear();
            commandsPanel.Items.Clear();

            /// Handle All String Resources
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_POPULARCOMMAND_50"));
            // This text is not expected to be a CommandDetails key, so
            // PopulateCommandDetails(string) falls through to listing every category.
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ALLCOMMAND_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_APPLICATIONMENU_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_HOMETAB_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CONFIGURATION_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ONLINE_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_VIEW_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_FORMAT_50"));
            cboCommands.Items.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_COMMANDNOTINRIBBON_50"));
            // Runs while commandsPanel is still empty after the Clear above, so btnAdd ends up
            // disabled, and btnRemove is enabled only if QATPanel already holds items from an
            // earlier fill. The argument does not change what PopulateQATDetails does.
            PopulateQATDetails(true);

            // Setting SelectedIndex calls no handler in this file; commandsPanel is refilled only
            // when cboCommands_Click or the Remove and Reset handlers call PopulateCommandDetails.
            cboCommands.SelectedIndex = 1; // by default set to "All Commands"
            // The checkbox shows the stored placement flag; this control writes nothing back to
            // WindOINV4OptionsCDC.
            chkPlaceQATBelowRibbon.Checked = WindOINV4OptionsCDC.Instance.PlaceQATBelowRibbon;
        }

        /// <summary>
        /// This function is used to populate Quick Access Toolbar Panel
        /// </summary>
        /// <param name="selectedQATItems"></param>
        public void PopulateQATLists(bool selectedQATItems)
        {
            // Rebuilds QATPanel from the saved toolbar entries (true) or the defaults (false), and
            // takes each shown entry out of commandsPanel when that panel holds an item of the
            // same name. Within this file only the Reset handler calls it; being public, it can
            // also be called from outside the control.
            string tmpStrTagValue = string.Empty;
            string tmpStrDisplayName = string.Empty;
            ButtonItem button = null;
            // QATPanel is emptied first, so the entries listed afterwards are exactly the filtered
            // contents of the chosen dictionary, in its enumeration order.
            QATPanel.Items.Clear();
            Dictionary<string, Bitmap> qatDetail = new Dictionary<string, Bitmap>();
            if (selectedQATItems)
            {
                // The dictionary is taken by reference and only read; the buttons built below are
                // new objects.
                qatDetail = WindOINV4OptionsCDC.Instance.SelectedQATItems;
            }
            else
            {
                qatDetail = WindOINV4OptionsCDC.Instance.DefaultQATItems;
            }

            foreach (KeyValuePair<string, Bitmap> detail in qatDetail)
            {
                // Every key must contain "||": LastIndexOf returns -1 otherwise and Substring(0,
                // -1) throws ArgumentOutOfRangeException. The key "btnSave||Save" gives name
                // "btnSave"; splitting at the last separator lets the name itself contain "||".
                // Both halves are trimmed here, unlike in PopulateCommandDetails.
                tmpStrTagValue = detail.Key.Substring(0, detail.Key.LastIndexOf(CommandKeySeperator)).Trim();
                tmpStrDisplayName = detail.Key.Substring(detail.Key.LastIndexOf(CommandKeySeperator) + CommandKeySeperator.Length).Trim();

                // Soun icon will be displayed on there is sound file available .
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable() && "btnSound".Equals(tmpStrTagValue))
                {
                    continue;
                }

                // These two toolbar items get fixed localized names in place of the text stored in
                // their keys.
                if (string.Equals("tbStateNumber", tmpStrTagValue))
                {
                    tmpStrDisplayName = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_STATENUMBER_50");
                }
                else if (string.Equals("textBoxScreenNo", tmpStrTagValue))
                {
                    tmpStrDisplayName = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SCREENNUMBER_50");
                }

                /// Handle All String Resources
                CheckButtonName(tmpStrTagValue, ref tmpStrDisplayName);

                // Names that CheckOverLayName accepts (the localized all-screens text, or a
                // leading digit 1 to 5) are never shown on the toolbar list.
                if (CheckOverLayName(tmpStrTagValue))
                {
                    continue;
                }

                // The first argument becomes the item Name, which Contains, IndexOf and Remove
                // match on in both panels; the second is the visible text.
                button = new ButtonItem(tmpStrTagValue, tmpStrDisplayName);
                if (detail.Value != null)
                {
                    // The toolbar list gets a new 18 by 18 bitmap scaled from the stored one,
                    // whereas commandsPanel shows the stored bitmap at its own size.
                    button.Image = new Bitmap(detail.Value, new Size(18, 18));
                }

                button.Style = eDotNetBarStyle.Office2007;
                button.ButtonStyle = eButtonStyle.ImageAndText;
                // Every button built in this file uses buttonItem_Click, which keeps at most one
                // item checked in its panel.
                button.Click += new EventHandler(buttonItem_Click);
                QATPanel.Items.Add(button);

                // The lookup uses the toolbar-side name; for the state-number and screen-number
                // items the name is then switched to the command-side form before Remove, so
                // Remove targets the "button…" item.
                if (commandsPanel.Items.Contains(tmpStrTagValue))
                {
                    if (string.Equals("tbStateNumber", tmpStrTagValue))
                    {
                        tmpStrTagValue = "buttonStateNumber";
                    }
                    else if (string.Equals("textBoxScreenNo", tmpStrTagValue))
                    {
                        tmpStrTagValue = "buttonScreenNo";
                    }
                    commandsPanel.Items.Remove(tmpStrTagValue);
                }
            }

            // Both panels are refreshed because this method can change the contents of each.
            QATPanel.Refresh();
            commandsPanel.Refresh();
        }

        /// <summary>
        /// This function is used to Populate QAT Details
        /// </summary>
        /// <param name="selectedQATItems"></param>
        private void PopulateQATDetails(bool selectedQATItems)
        {
            // Only updates button states and the default selection from what the panels already
            // hold; it adds or removes no items.
            if (QATPanel.Items.Count > 0)
            {
                // With toolbar items present, the first one is checked so Remove has a target
                // without the user first clicking.
                btnRemove.Enabled = true;
                ((ButtonItem)(QATPanel.Items[0])).Checked = true;
            }
            else
            {
                btnRemove.Enabled = false;
            }

            if (commandsPanel.Items.Count > 0)
            {
                btnAdd.Enabled = true;
                // commandsPanel takes focus, and its first item is checked only when nothing there
                // is selected yet, so an existing choice is kept.
                commandsPanel.Focus();
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    ((ButtonItem)(commandsPanel.Items[0])).Checked = true;
                }
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// buttonItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            // Clicking the item that is already the first selection in its panel changes nothing,
            // which keeps one item selected instead of toggling it off.
            if (((ButtonItem)sender).Parent.ContainerControl is ItemPanel
                && ((((ButtonItem)sender).Parent.ContainerControl as ItemPanel).SelectedItems.Count > 0)
                && ((((ButtonItem)sender).Parent.ContainerControl as ItemPanel)).SelectedItems[0] == sender)
            {
                return;
            }

            // The sender's parent container must be an ItemPanel: otherwise the check above is
            // false, selectedPanel is null and the foreach throws NullReferenceException.
            ItemPanel selectedPanel = ((ButtonItem)sender).Parent.ContainerControl as ItemPanel;

            // Each currently selected item takes the sender's old Checked value, then the sender
            // is inverted. For example, with A selected and unchecked B clicked, A becomes
            // unchecked and B checked, so the panel acts as single-select.
            foreach (ButtonItem item in (selectedPanel).SelectedItems)
            {
                item.Checked = ((ButtonItem)sender).Checked;
            }
            ((ButtonItem)sender).Checked = !((ButtonItem)sender).Checked;
        }

        /// <summary>
        /// This function is used add to selected commands to the Quick Access Toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Moves the first selected command onto the toolbar list and moves the selection to a
            // neighbour, so repeated clicks keep adding items without the user picking each one.
            int tmpItemCount = 0;
            if (commandsPanel.SelectedItems.Count > 0)
            {
                ButtonItem selectedItem = (ButtonItem)commandsPanel.SelectedItems[0];

                // Renamed to the toolbar-side names so QATPanel holds the same names that
                // PopulateQATLists gives these items and that PopulateCommandDetails tests with
                // QATPanel.Items.Contains.
                if (selectedItem.Name == "buttonStateNumber")
                {
                    selectedItem.Name = "tbStateNumber";
                }
                else if (selectedItem.Name == "buttonScreenNo")
                {
                    selectedItem.Name = "textBoxScreenNo";
                }

                // The position is looked up by the item's name after the rename above; it is meant
                // to let the entry now at that place in commandsPanel become checked once the item
                // has moved.
                tmpItemCount = commandsPanel.Items.IndexOf(selectedItem.Name);
                // Unchecked before the move so it does not arrive in QATPanel as a second
                // selection.
                selectedItem.Checked = false;
                QATPanel.Items.Add(selectedItem);
                QATPanel.Refresh();
                commandsPanel.Refresh();

                // When the moved item was last, no entry sits at its old position, so nothing in
                // commandsPanel is checked.
                if (tmpItemCount < commandsPanel.Items.Count)
                {
                    ((ButtonItem)(commandsPanel.Items[tmpItemCount])).Checked = true;
                }

                // Clears the toolbar's previous selection, then the added item is checked, making
                // it the single selection in QATPanel.
                if (QATPanel.SelectedItems.Count > 0)
                {
                    ((ButtonItem)QATPanel.SelectedItems[0]).Checked = false;
                }

                selectedItem.Checked = true;

                // Add is enabled only while commands remain to choose from.
                if (commandsPanel.Items.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                // Remove is enabled whenever the toolbar list is non-empty, which is the case
                // after an add.
                if (QATPanel.Items.Count > 0)
                {
                    btnRemove.Enabled = true;
                }
                else
                {
                    btnRemove.Enabled = false;
                }

                ((ScrollableControl)QATPanel).VerticalScroll.Value = ((ScrollableControl)QATPanel).VerticalScroll.Maximum;
                // Runs after QATPanel is scrolled to its bottom, where Items.Add placed the new
                // entry, so the user sees it.
                this.commandsPanel.RecalcLayout();
            }
        }

        /// <summary>
        /// This function is used to remove the select commands from the Quick Access Toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Name and position are recorded before removal; the position picks which neighbour
            // gets selected afterwards.
            string tmpRemovedBtnName = string.Empty;
            int tmpItemCount = 0;
            if (QATPanel.SelectedItems.Count > 0)
            {
                tmpRemovedBtnName = QATPanel.SelectedItems[0].Name;
                // IndexOf matches by name, so with two toolbar items of the same name the first
                // one's position is used.
                tmpItemCount = QATPanel.Items.IndexOf(tmpRemovedBtnName);
                QATPanel.Items.Remove(QATPanel.SelectedItems[0]);
                QATPanel.Refresh();

                // commandsPanel is rebuilt from the current category rather than the removed item
                // being put back by hand: PopulateCommandDetails skips names still on the toolbar,
                // so the removed command shows up again at its place in that category's order.
                string tabName = GetFormattedCommandKeyValue();

                // For state number or screen number, removing "tbStateNumber" or "textBoxScreenNo"
                // from QATPanel is what lets the rebuild show "buttonStateNumber" or
                // "buttonScreenNo" again.
                PopulateCommandDetails(tabName);

                if (QATPanel.Items.Count > 0)
                {
                    // The item that moved into the removed slot is checked, or the one before it
                    // when the last item went. With five items, removing index 4 leaves four and
                    // checks index 3; removing index 1 checks the new index 1.
                    if (tmpItemCount < QATPanel.Items.Count)
                    {
                        ((ButtonItem)(QATPanel.Items[tmpItemCount])).Checked = true;
                    }
                    else if ((tmpItemCount - 1) < QATPanel.Items.Count)
                    {
                        ((ButtonItem)(QATPanel.Items[tmpItemCount - 1])).Checked = true;
                    }
                }

                // Remove stays enabled only while toolbar items remain.
                if (QATPanel.Items.Count > 0)
                {
                    btnRemove.Enabled = true;
                }
                else
                {
                    btnRemove.Enabled = false;
                }

                // The rebuild above may have refilled commandsPanel, so Add is re-evaluated from
                // its new count.
                if (commandsPanel.Items.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                // Relayouts QATPanel after the removal; commandsPanel was already relaid out at
                // the end of PopulateCommandDetails.
                this.QATPanel.RecalcLayout();
            }
        }


        /// <summary>
        /// This function is used to Reset the Quick Access Toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Order matters: QATPanel is refilled from the defaults first, because
            // PopulateCommandDetails decides which commands to leave out by checking QATPanel.
            PopulateQATLists(false);
            // Runs after the default toolbar items are in place, so Remove is enabled and the
            // first toolbar item checked when defaults exist.
            PopulateQATDetails(false);
            // commandsPanel is rebuilt for the category still selected in the combo box, now
            // filtered against the default toolbar items.
            string formattedKey = GetFormattedCommandKeyValue();
            PopulateCommandDetails(formattedKey);
        }

        /// <summary>
        /// This function is used to Format the best fit command list name
        /// </summary>
        /// <returns></returns>
        private string GetFormattedCommandKeyValue()
        {
            // A combo entry must be selected: a null SelectedItem throws NullReferenceException
            // here.
            string tabName = cboCommands.SelectedItem.ToString();

            int firstIndex = 0;
            int lastIndex = 0;
            string tmpCommandStringValue = string.Empty;

            ////extract the localized string for tab like home
            firstIndex = tabName.LastIndexOf(TabKeySeperator) + TabKeySeperator.Length;
            // lastIndex is the last place of the localized "Tab" word, with "Tab" as the fallback;
            // the search is case-sensitive.
            lastIndex = tabName.LastIndexOf(xmlResourceManager.GetMLString("IDS_Tab", "Tab"));
            // firstIndex is never -1 (an absent separator gives -1 + 1 = 0), so only lastIndex
            // picks the branch. For a text such as "Ribbon - Home Tab", firstIndex is 8, lastIndex
            // is 14, and Substring(8, 6).Trim() gives "Home". With no "Tab" the whole text is
            // returned, and without "-" the text before "Tab" is used. If the last "Tab" comes
            // before the last "-", the length is negative and Substring throws.
            if (firstIndex != -1 && lastIndex != -1)
            {
                tmpCommandStringValue = tabName.Substring(firstIndex, lastIndex - firstIndex).Trim();
            }
            else
            {
                tmpCommandStringValue = tabName;
            }

            return tmpCommandStringValue;
        }

        /// <summary>
        /// This function is used to populate the Commands Panel
        /// </summary>
        /// <param name="tabKey"></param>
        private void PopulateCommandDetails(string tabKey)
        {
            // The panel is emptied even when the key matches nothing, so a stale list never stays
            // on screen.
            commandsPanel.Items.Clear();
            commandsPanel.Refresh();
            // Updated code for ribbon mirroring concept

            if (windLDROptionsData.CommandDetails.ContainsKey(tabKey))
            {
                // A key that names one category shows just that category, including the popular
                // group stored on Load.
                PopulateCommandDetails(windLDROptionsData.CommandDetails[tabKey]);
            }
            else
            {
                // Any other text, such as the all-commands entry, lists every category in turn
                // except the popular group, whose entries are copies taken from the other
                // categories.
                foreach (KeyValuePair<string, Dictionary<string, Bitmap>> detail in windLDROptionsData.CommandDetails)
                {
                    // Handle All String Resources
                    if (detail.Key == XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_POPULARCOMMAND_50"))
                    {
                        continue;
                    }
                    /// Initializing the panel with all commands
                    PopulateCommandDetails(detail.Value);
                }
            }
        }

        /// <summary>
        /// This function is used populate the commandpanel with all commands/selected commands
        /// </summary>
        /// <param name="commandDetails"></param>
        private void PopulateCommandDetails(Dictionary<string, Bitmap> commandDetails)
        {
            // Appends buttons for one category to commandsPanel without clearing it; the string
            // overload clears first and may call this once per category.
            ButtonItem button = null;
            string tmpStrTagValue = string.Empty;
            string tmpStrDisplayName = string.Empty;

            // A category whose value is null is skipped without changing the Add button state.
            if (commandDetails == null)
            {
                return;
            }
            foreach (KeyValuePair<string, Bitmap> detail in commandDetails)
            {
                // Keys must contain "||" as in PopulateQATLists, but here the halves are not
                // trimmed, so names are compared against the toolbar exactly as stored, apart from
                // the TrimEnd below.
                tmpStrTagValue = detail.Key.Substring(0, detail.Key.LastIndexOf(CommandKeySeperator));
                tmpStrDisplayName = detail.Key.Substring(detail.Key.LastIndexOf(CommandKeySeperator) + CommandKeySeperator.Length);

                // Soun icon will be displayed on there is sound file available .
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable() && "btnSound".Equals(tmpStrTagValue))
                {
                    continue;
                }

                /// Handle All String Resources
                CheckButtonName(tmpStrTagValue, ref tmpStrDisplayName);

                // Same exclusions as on the toolbar side: the all-screens overlay text and names
                // starting with a digit from 1 to 5.
                if (CheckOverLayName(tmpStrTagValue))
                {
                    continue;
                }

                button = new ButtonItem(tmpStrTagValue, tmpStrDisplayName);
                if (detail.Value != null)
                {
                    // The stored bitmap is shared with the options dictionary rather than copied.
                    button.Image = detail.Value;
                }

                button.Style = eDotNetBarStyle.Office2007;
                button.ButtonStyle = eButtonStyle.ImageAndText;
                // The button is fully built before the filters below; a button that is skipped is
                // dropped without being added to either panel.
                button.Click += new EventHandler(buttonItem_Click);

                /// Remove buttons those are common to Project Management tab and Project tab
                if (QATPanel.Items.Contains(tmpStrTagValue.TrimEnd()))
                {
                    continue;
                }

                /// Remove OST Tag buttons those are common to Screen Management tab and Project tab
                if (string.Equals("buttonStateNumber", tmpStrTagValue) && QATPanel.Items.Contains("tbStateNumber"))
                {
                    continue;
                }
                if (string.Equals("tbStateNumber", tmpStrTagValue))
                {
                    continue;
                }
                if (string.Equals("buttonScreenNo", tmpStrTagValue) && QATPanel.Items.Contains("textBoxScreenNo"))
                {
                    continue;
                }
                if (string.Equals("textBoxScreenNo", tmpStrTagValue))
                {
                    continue;
                }

                commandsPanel.Items.Add(button);
            }

            // When the string overload loops over categories this runs once per category; the item
            // count only grows, so the final state matches the full list.
            if (commandsPanel.Items.Count > 0)
            {
                btnAdd.Enabled = true;
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    // Focus moves and the first item is checked only when nothing is selected yet.
                    commandsPanel.Focus();
                    ((ButtonItem)(commandsPanel.Items[0])).Checked = true;
                }
            }
            else
            {
                btnAdd.Enabled = false;
            }

            // Relayouts after the batch of additions so the scroll range fits the new item count.
            this.commandsPanel.RecalcLayout();
        }

        /// <summary>
        /// This function is used to check whether the selected buttons are common to all screens
        /// </summary>
        /// <param name="buttonName"></param>
        /// <returns></returns>
        private bool CheckOverLayName(string buttonName)
        {
            // Returns true for the localized all-screens overlay text, or for any name whose first
            // character is '1' to '5'. For example "3abc" gives true, while "0abc" and "6abc" give
            // false. StartsWith with a string argument is culture-sensitive.
            bool isOverLayName = false;
            if (buttonName == (xmlResourceManager.GetMLString("WNV_OVERLAY_SCREEN_ALL_50")))
            {
                isOverLayName = true;
            }
            else if (buttonName.StartsWith("1"))
            {
                isOverLayName = true;
            }
            else if (buttonName.StartsWith("2"))
            {
                isOverLayName = true;
            }
            else if (buttonName.StartsWith("3"))
            {
                isOverLayName = true;
            }
            else if (buttonName.StartsWith("4"))
            {
                isOverLayName = true;
            }
            else if (buttonName.StartsWith("5"))
            {
                isOverLayName = true;
            }

            return isOverLayName;
        }

        /// <summary>
        /// This function is used to prepare the button Title
        /// </summary>
        /// <param name="buttonName"></param>
        /// <param name="buttonText"></param>
        private void CheckButtonName(string buttonName, ref string buttonText)
        {
            // Names listed here get a fixed localized display text in place of the text stored
            // after "||"; any other name keeps that stored text.
            switch (buttonName)
            {
                case "btnNew":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWPROJECT_50");
                    break;
                case "btnOpen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPROJECT_50");
                    break;
                case "btnClose":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CLOSEPROJECT_50");
                    break;
                case "btnWNVNew":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWSCREEN_50");
                    break;
                case "btnWNVOpen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENSCREEN_50");
                    break;
                // Both upload names map to one resource string, and the two download names below
                // share another, so the lists can show two items with the same text.
                case "btnWNV3OnlineUpload":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_UPLOADPROJECTDATA_50");
                    break;
                case "btnWNV3UploadProject":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_UPLOADPROJECTDATA_50");
                    break;
                case "btnOnlineProjectData":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_DOWNLOADPRJECTDATA_50");
                    break;
                case "btnProjectData":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_DOWNLOADPRJECTDATA_50");
                    break;
                case "buttonCommunicationSetup":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_COMMSETUP_50");
                    break;
                case "buttonStartMonitor":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_MONITOR_50");
                    break;
                case "buttonStartSimulation":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SIMULATION_50");
                    break;
                case "btnWNVBaseScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWBASESCREEN_50");
                    break;
                case "btnWNVPopupScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWPOPUPSCREEN_50");
                    break;
                case "btnWNVPasswordInputScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWPASSWORDINPUTSCREEN_50");
                    break;
                case "btnWNVOpenBaseScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENBASESCREEN_50");
                    break;
                case "btnWNVOpenPopupScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPOPUPSCREEN_50");
                    break;
                case "btnWNVOpenPasswordInputScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPASSWORDINPUTSCREEN_50");
                    break;
                case "btnWNVOpenPreviousScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPRIVIOUSSCREEN_50");
                    break;
                case "btnWNVOpenNextScreen":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENNEWSCREEN_50");
                    break;
                case "btnWNVDelete":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_DELETESCREEN_50");
                    break;
                case "btnWNVReuse":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_REUSESCREEN_50");
                    break;
                case "btnClearLKRAndLKData":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CLEARHG_50");
                    break;
                case "btnClearMemoryCardData":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CLEARSTOREDDATA_50");
                    break;
                case "checkBoxDisplay":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SECURITYGROUP_DISPLAY_50");
                    break;
                case "checkBoxInput":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SECURITYGROUP_INPUT_50");
                    break;
                case "comboBoxActiveUser":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ACTIVEUSER_50");
                    break;
                case "cmbBxItmWNVRibbonViewTextGroup":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_TEXTGROUP_50");
                    break;
                case "btnWNVHelp":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NV4HELP_50");
                    break;
                case "btnWNVHMISpecialRelay":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_HMI_SPECIAL_RELAY_50");
                    break;
                case "btnWNVHMISpecialDataRegister":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_HMI_SPECIAL_DATA_REGISTER_50");
                    break;
                case "btnWNVSystemArea":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_HMI_SYSTEM_AREA_50");
                    break;
                case "btnCheckUpdates":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHECKFORUPDATE_50");
                    break;
                case "btnAboutWindLDR":
                    buttonText = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ABOUTNV4_50");
                    break;
            }
        }

        /// <summary>
        /// This function is used to handle the Commands combo box click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCommands_Click(object sender, EventArgs e)
        {
            // Runs on Click rather than on a selection change, so the list reflects the entry
            // selected when the combo box is clicked.
            string formattedCommand = string.Empty;
            formattedCommand = GetFormattedCommandKeyValue();
            PopulateCommandDetails(formattedCommand);
        }

        /// <summary>
        /// This function is to Add commands to popular commands dictionary.
        /// </summary>
        /// <param name="commandDetails"></param>
        private void AddPopularCommands(Dictionary<string, Bitmap> commandDetails)
        {

            // Adds to popularCommandDic each entry of the given category whose name is on the
            // popular list, keeping the original "name||display" key and bitmap.
            ButtonItem button = null;
            string tmpStrTagValue = string.Empty;
            string tmpStrDisplayName = string.Empty;
            // The list is rebuilt on every call, once per category during Load.
            List<string> popularCommand = new List<string>();

            // A null category adds nothing.
            if (commandDetails == null)
            {
                return;
            }
            // Fills the list with the fixed names from AddListofPopularCommand.
            AddListofPopularCommand(ref popularCommand);

            foreach (KeyValuePair<string, Bitmap> detail in commandDetails)
            {
                // Keys must contain "||", as in the other loaders; the name is not trimmed, so it
                // must match a listed name exactly.
                tmpStrTagValue = detail.Key.Substring(0, detail.Key.LastIndexOf(CommandKeySeperator));
                tmpStrDisplayName = detail.Key.Substring(detail.Key.LastIndexOf(CommandKeySeperator) + CommandKeySeperator.Length);

                //to check whetherthe Command is Popular or not
                if (popularCommand.Contains(tmpStrTagValue))
                {

                    // A ButtonItem is built and set up for each popular entry, but only the
                    // dictionary entry below is stored; the item is added to no panel.
                    button = new ButtonItem(tmpStrTagValue, tmpStrDisplayName);
                    if (detail.Value != null)
                    {
                        button.Image = detail.Value;
                    }

                    button.Style = eDotNetBarStyle.Office2007;
                    button.ButtonStyle = eButtonStyle.ImageAndText;
                    button.Click += new EventHandler(buttonItem_Click);
                    // Adding a key already in popularCommandDic throws ArgumentException and ends
                    // the Load loop.
                    popularCommandDic.Add(detail.Key, (detail.Value != null ? detail.Value : null));

                }

            }


        }


        /// <summary>
        /// This function is to Add the list of commands to be considered as popular commands.
        /// </summary>
        /// <param name="popularCommand"></param>
        private void AddListofPopularCommand(ref List<string> popularCommand)
        {
            /// Popular commands which needs to be added as these commands wont have a XML Tag 
            popularCommand.Add("btnWNVHelp");
            // The list holds 20 fixed names, compared by exact string match in AddPopularCommands.
            popularCommand.Add("btnChangeProductSeries");
            popularCommand.Add("btnChangeCoomunicationDriver");
            popularCommand.Add("btnSave");
            popularCommand.Add("btnClose");
            popularCommand.Add("buttonOptions");
            popularCommand.Add("btnExit");

            // These four names are used as they stand; entries match them only if their keys start
            // with the same text.
            popularCommand.Add("buttonItem186");
            popularCommand.Add("buttonItem187");
            popularCommand.Add("buttonItem188");
            popularCommand.Add("buttonItem189");
            popularCommand.Add("buttonAlign");
            popularCommand.Add("buttonRotate");

            // Names here that also appear in CheckButtonName get localized text when shown in a
            // panel; the popular dictionary itself stores the key as it was found.
            popularCommand.Add("btnWNVNew");
            popularCommand.Add("btnWNVOpen");
            popularCommand.Add("buttonCommunicationSetup");
            popularCommand.Add("buttonStartSimulation");
            popularCommand.Add("buttonStartMonitor");
            popularCommand.Add("btnWNV3OnlineUpload");
            popularCommand.Add("btnOnlineProjectData");
        }

        #endregion Private Methods

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Root panel of the page: it holds the buttons and both item panels as child controls, and
        /// lays out the label, the combo column, the checkbox and the containers vertically.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel CustomizePanel;
        /// <summary>
        /// Add, Remove and Reset are created with Visible set to false and placed through
        /// ControlContainerItems; their Click handlers are wired in InitializeComponent.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnReset;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.LabelItem lblCustomizeMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.LabelItem labelItem23;
        /// <summary>
        /// The designer items assigned to this combo box are cleared on Load and replaced by
        /// localized categories, so their texts never reach GetFormattedCommandKeyValue after a
        /// Load.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cboCommands;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        /// <summary>
        /// Gets commandsPanel as its control at Load; QATPanelContainer below gets QATPanel.
        /// </summary>
        private DevComponents.DotNetBar.ControlContainerItem commandDetailsContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.LabelItem lblCustomizeQuickAccess;
        private DevComponents.DotNetBar.ControlContainerItem QATPanelContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        /// <summary>
        /// These three fields are public, unlike the other designer fields, so code outside the
        /// control can reach the toolbar list, the command list and the placement checkbox.
        /// </summary>
        public DevComponents.DotNetBar.ItemPanel QATPanel;
        public DevComponents.DotNetBar.ItemPanel commandsPanel;
        public DevComponents.DotNetBar.CheckBoxItem chkPlaceQATBelowRibbon;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual designer pattern: the components container is disposed only on an
            // explicit Dispose call, and the base class then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonCustomizeTabForApplicationMenu));
            this.CustomizePanel = new DevComponents.DotNetBar.ItemPanel();
            this.QATPanel = new DevComponents.DotNetBar.ItemPanel();
            this.commandsPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnReset = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCustomizeMain = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem23 = new DevComponents.DotNetBar.LabelItem();
            this.cboCommands = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.commandDetailsContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer30 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer31 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCustomizeQuickAccess = new DevComponents.DotNetBar.LabelItem();
            this.QATPanelContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.chkPlaceQATBelowRibbon = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.CustomizePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CustomizePanel
            // 
            this.CustomizePanel.AutoScroll = true;
            this.CustomizePanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.CustomizePanel.BackgroundStyle.BorderBottomWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.CustomizePanel.BackgroundStyle.BorderLeftWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderRightWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderTopWidth = 1;
            this.CustomizePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomizePanel.BackgroundStyle.PaddingBottom = 1;
            this.CustomizePanel.BackgroundStyle.PaddingLeft = 1;
            this.CustomizePanel.BackgroundStyle.PaddingRight = 1;
            this.CustomizePanel.BackgroundStyle.PaddingTop = 1;
            this.CustomizePanel.ContainerControlProcessDialogKey = true;
            this.CustomizePanel.Controls.Add(this.btnAdd);
            this.CustomizePanel.Controls.Add(this.btnRemove);
            this.CustomizePanel.Controls.Add(this.btnReset);
            this.CustomizePanel.Controls.Add(this.QATPanel);
            this.CustomizePanel.Controls.Add(this.commandsPanel);
            this.CustomizePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomizePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomizePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer27,
            this.itemContainer28,
            this.chkPlaceQATBelowRibbon,
            this.itemContainer34});
            this.CustomizePanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.CustomizePanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.CustomizePanel.Location = new System.Drawing.Point(0, 0);
            this.CustomizePanel.Name = "CustomizePanel";
            this.CustomizePanel.Size = new System.Drawing.Size(776, 566);
            this.CustomizePanel.TabIndex = 6;
            this.CustomizePanel.Text = "itemPanel5";
            // 
            // QATPanel
            // 
            this.QATPanel.AllowDrop = true;
            this.QATPanel.AutoScroll = true;
            this.QATPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.QATPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.QATPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.QATPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.QATPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderRightWidth = 1;
            this.QATPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderTopWidth = 1;
            this.QATPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.QATPanel.BackgroundStyle.PaddingBottom = 1;
            this.QATPanel.BackgroundStyle.PaddingLeft = 1;
            this.QATPanel.BackgroundStyle.PaddingRight = 1;
            this.QATPanel.BackgroundStyle.PaddingTop = 1;
            this.QATPanel.ContainerControlProcessDialogKey = true;
            this.QATPanel.EnableDragDrop = true;
            this.QATPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.QATPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.QATPanel.Location = new System.Drawing.Point(264, 175);
            this.QATPanel.Name = "QATPanel";
            this.QATPanel.Size = new System.Drawing.Size(250, 277);
            this.QATPanel.TabIndex = 4;
            this.QATPanel.Text = "itemPanel2";
            // 
            // commandsPanel
            // 
            this.commandsPanel.AutoScroll = true;
            this.commandsPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.commandsPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.commandsPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderRightWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderTopWidth = 1;
            this.commandsPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.commandsPanel.BackgroundStyle.PaddingBottom = 1;
            this.commandsPanel.BackgroundStyle.PaddingLeft = 1;
            this.commandsPanel.BackgroundStyle.PaddingRight = 1;
            this.commandsPanel.BackgroundStyle.PaddingTop = 1;
            this.commandsPanel.ContainerControlProcessDialogKey = true;
            this.commandsPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.commandsPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.commandsPanel.Location = new System.Drawing.Point(6, 175);
            this.commandsPanel.Name = "commandsPanel";
            this.commandsPanel.Size = new System.Drawing.Size(250, 277);
            this.commandsPanel.TabIndex = 1;
            this.commandsPanel.Text = "itemPanel1";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(184, 50);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(105, 18);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Tag = "TXT=ADD>>_0;";
            this.btnAdd.Text = "&Add >>";
            this.btnAdd.ThemeAware = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(184, 71);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(105, 18);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Tag = "TXT=REMOVE_0;";
            this.btnRemove.Text = "&Remove";
            this.btnRemove.ThemeAware = true;
            this.btnRemove.Visible = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReset.Location = new System.Drawing.Point(294, 82);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 18);
            this.btnReset.TabIndex = 5;
            this.btnReset.Tag = "TXT=RESET_0;";
            this.btnReset.Text = "Re&set";
            this.btnReset.ThemeAware = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // itemContainer27
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCustomizeMain});
            // 
            // lblCustomizeMain
            // 
            this.lblCustomizeMain.Image = ((System.Drawing.Image)(resources.GetObject("lblCustomizeMain.Image")));
            this.lblCustomizeMain.Name = "lblCustomizeMain";
            this.lblCustomizeMain.Tag = "TXT=CUSTOMIZE_QAT_0;";
            this.lblCustomizeMain.Text = "Customize the Quick Access Toolbar";
            // 
            // itemContainer28
            // 
            this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer28.MultiLine = true;
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer29,
            this.itemContainer30,
            this.itemContainer31});
            // 
            // itemContainer29
            // 
            this.itemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer29.Name = "itemContainer29";
            this.itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem23,
            this.cboCommands,
            this.commandDetailsContainer});
            // 
            // labelItem23
            // 
            this.labelItem23.Name = "labelItem23";
            this.labelItem23.PaddingTop = 8;
            this.labelItem23.Tag = "TXT=CHOOSE_COMMANDS_FROM_0;";
            this.labelItem23.Text = "Choose commands from:";
            // 
            // cboCommands
            // 
            this.cboCommands.ComboWidth = 176;
            this.cboCommands.DropDownHeight = 156;
            this.cboCommands.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem19,
            this.comboItem20});
            this.cboCommands.Name = "cboCommands";
            this.cboCommands.Click += new System.EventHandler(this.cboCommands_Click);
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "All commands";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Ribbon - Home tab";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Ribbon - View tab";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "Ribbon - Configuration tab";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "Ribbon - Online tab";
            // 
            // commandDetailsContainer
            // 
            this.commandDetailsContainer.AllowItemResize = true;
            this.commandDetailsContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.commandDetailsContainer.Name = "commandDetailsContainer";
            this.commandDetailsContainer.Text = "controlContainerItem1";
            // 
            // itemContainer30
            // 
            this.itemContainer30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer30.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer30.Name = "itemContainer30";
            this.itemContainer30.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem10,
            this.controlContainerItem11});
            this.itemContainer30.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = false;
            this.controlContainerItem10.Control = this.btnAdd;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.Control = this.btnRemove;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // itemContainer31
            // 
            this.itemContainer31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer31.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer31.Name = "itemContainer31";
            this.itemContainer31.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCustomizeQuickAccess,
            this.QATPanelContainer,
            this.itemContainer32});
            // 
            // lblCustomizeQuickAccess
            // 
            this.lblCustomizeQuickAccess.Name = "lblCustomizeQuickAccess";
            this.lblCustomizeQuickAccess.PaddingTop = 8;
            this.lblCustomizeQuickAccess.Tag = "TXT=CUSTOMIZE_QUICK_ACCESS_0;";
            this.lblCustomizeQuickAccess.Text = "Customize Quick Access:";
            // 
            // QATPanelContainer
            // 
            this.QATPanelContainer.AllowItemResize = true;
            this.QATPanelContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.QATPanelContainer.Name = "QATPanelContainer";
            this.QATPanelContainer.Text = "controlContainerItem2";
            // 
            // itemContainer32
            // 
            this.itemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer32.Name = "itemContainer32";
            this.itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem13});
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = false;
            this.controlContainerItem13.Control = this.btnReset;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // chkPlaceQATBelowRibbon
            // 
            this.chkPlaceQATBelowRibbon.Name = "chkPlaceQATBelowRibbon";
            this.chkPlaceQATBelowRibbon.Tag = "TXT=SHOW_QAT_BELOW_RIBBON_0;";
            this.chkPlaceQATBelowRibbon.Text = "Show Quick Access Toolbar below the Ribbon";
            // 
            // itemContainer34
            // 
            this.itemContainer34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer34.Name = "itemContainer34";
            // 
            // CommonCustomizeTabForApplicationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CustomizePanel);
            this.Name = "CommonCustomizeTabForApplicationMenu";
            this.Size = new System.Drawing.Size(776, 566);
            this.Load += new System.EventHandler(this.CommonCustomizeTabForApplicationMenu_Load);
            this.CustomizePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
