/*
 * Drives the workspace setup dialog. It fills the zoom combo and the two object-list boxes from
 * saved preferences, shows the dialog modally, and on OK writes the chosen zoom factor and the
 * ordered object-list columns back. The constructor does all of this, including ShowDialog, so it
 * returns only after the dialog has closed. Add and Delete move entries between the available list
 * and the display list, Up and Down reorder the display list, and two flags stop the two boxes'
 * selection handlers from undoing each other. Labels are mapped to numeric keys and back through
 * dictionaries built from the same resource strings, and the saved form is a comma-separated list
 * of keys in display order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ProjectDB;
using System.Linq;
using WindOINV3.Global;
using WindOINV3.Windows;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Works on a WorkspaceSetup form that it is handed. It does not create or dispose the form; it
    /// only attaches handlers, fills the controls and reads them back.
    /// </summary>
    internal class WorkspaceDialogHandler
    {
        #region Member Variable

        /// <summary>
        /// Every method and handler reaches the dialog's controls through this field, so it must be
        /// set before Init runs.
        /// </summary>
        public WorkspaceSetup WorkspaceSetupDialogHandler;
        private Int32 selectedPartItem;
        /// <summary>
        /// True only while the available-list handler is running. When that handler clears the
        /// display list's selection, the display-list handler is raised and sees this flag, so it
        /// does not clear the available list in return.
        /// </summary>
        private Boolean isListItem;
        /// <summary>
        /// Counterpart of isListItem, set while the display-list handler runs, so the
        /// available-list handler it triggers leaves the display selection alone.
        /// </summary>
        private Boolean isDisplayItem;
        #endregion Member Variable

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="WorkspaceDialogHandler"></param>
        public WorkspaceDialogHandler(WorkspaceSetup WorkspaceDialogHandler)
        {
            // Assigned before Init because Init, and every handler that Init attaches, reads this
            // field.
            WorkspaceSetupDialogHandler = WorkspaceDialogHandler;
            Init();
        }

        #endregion Constructor

        #region Methods


        private void Init()
        {
            // The tags hold resource keys in a TXT= form and are assigned before
            // SetDialogInformation runs its language update on the form.
            WorkspaceSetupDialogHandler.Tag = "TXT=WNV_WORKSPACE_50";
            WorkspaceSetupDialogHandler.tabScreenList.Tag = "TXT=WNV_WORKSPACE_SCREENLIST_50";
            WorkspaceSetupDialogHandler.tabObjectList.Tag = "TXT=WNV_WORKSPACE_OBJECTLIST_50";
            // Handlers are attached before the lists are filled and the first item is selected.
            // This way the initial selection already runs the selection handler and sets the
            // button states.
            SubscribEvent();
            SetDialogInformation();
            PopulateZoomCombo();
            PopulateObjectListTab();

            //select the object list tab
            WorkspaceSetupDialogHandler.tabScreenProperties.SelectedTab = WorkspaceSetupDialogHandler.tabObjectList;

            //set the focus to first item
            if (WorkspaceSetupDialogHandler.lstListItems.Items.Count > 0)
            {
                // Setting the index raises lstListItems_SelectedIndexChanged, which clears the
                // display selection and leaves Add as the only enabled button.
                WorkspaceSetupDialogHandler.lstListItems.SelectedIndex = 0;
            }
            WorkspaceSetupDialogHandler.lstListItems.Focus();
            WorkspaceSetupDialogHandler.lstListItems.Select();
            // ShowDialog blocks until OK or Cancel closes the form, so everything that follows
            // happens inside the event handlers.
            WorkspaceSetupDialogHandler.ShowDialog();
        }


        private void SubscribEvent()
        {
            WorkspaceSetupDialogHandler.btnAdd.Click += new EventHandler(btnAdd_Click);
            WorkspaceSetupDialogHandler.btnDelete.Click += new EventHandler(btnDelete_Click);
            WorkspaceSetupDialogHandler.btnUp.Click += new EventHandler(btnUp_Click);
            WorkspaceSetupDialogHandler.btnDown.Click += new EventHandler(btnDown_Click);
            WorkspaceSetupDialogHandler.lstListItems.SelectedIndexChanged += new EventHandler(lstListItems_SelectedIndexChanged);
            WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndexChanged += new EventHandler(lstDisplayItem_SelectedIndexChanged);
            WorkspaceSetupDialogHandler.btnOk.Click += new EventHandler(btnOk_Click);
            WorkspaceSetupDialogHandler.btnCancel.Click += new EventHandler(btnCancel_Click);

        }
        /// <summary>
        /// Populates the object list tab.
        /// </summary>
        private void PopulateObjectListTab()
        {
            //create the objectlist display items
            Dictionary<int, string> dlstObjtListDisplayItems = new System.Collections.Generic.Dictionary<int, string>();
            //add the items in the dictionary
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_NAME), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_NAME_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TYPE), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TYPE_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_DEVICE), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_DEVICE_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_TYPE), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERTYPE_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERCONDITION_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERTYPEVISIBLE_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERCONDITIONVISIBLE_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_TEXT), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TEXTID_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.LocalizedText), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TEXT_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_SG_DISPLAY), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_DISPLAY_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.ITEM_SG_INPUT), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_INPUT_50"));
            dlstObjtListDisplayItems.Add(Convert.ToInt16(ObjectListDisplayItem.PlaceOnTheTopLayer), XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_PLACEONTHETOPLAYER_50"));

            //get the items from the profile manager
            String[] values = ConfigurationDataBase.Default.GetObjectListDisplayItems().Split(',');
            String strValue = String.Empty;
            String strValue2 = String.Empty;
            //populate the display list first
            if (values != null && values.Length != 0)
            {
                // The display list follows the order of the saved setting. For example, a setting
                // of "3,1" shows key 3's label first and key 1's label second.
                for (Int32 i = 0; i < values.Length; i++)
                {
                    // Empty entries are skipped. These come from an empty setting, which splits
                    // into one empty string, or from doubled commas such as "3,,1".
                    if (!String.IsNullOrEmpty(values[i]))
                    {
                        // Numbers that are not a dictionary key add nothing to the display list.
                        if (dlstObjtListDisplayItems.ContainsKey(Convert.ToInt16(values[i])))
                        {
                            dlstObjtListDisplayItems.TryGetValue(Convert.ToInt16(values[i]), out strValue);
                            WorkspaceSetupDialogHandler.lstDisplayItem.Items.Add(strValue);
                        }
                    }
                }
            }

            //get the remaining item and show on the list
            for (Int32 j = 0; j < (dlstObjtListDisplayItems).Count; j++)
            {
                // The check compares text, so a key counts as already displayed only if the
                // setting holds its exact decimal form. For the setting "3,1", every key from 0 to
                // Count-1 except 3 and 1 goes to the available list, in ascending order.
                if (!values.Contains(j.ToString()))
                {
                    dlstObjtListDisplayItems.TryGetValue(j, out strValue2);
                    WorkspaceSetupDialogHandler.lstListItems.Items.Add(strValue2);
                }
            }
        }

        /// <summary>
        /// Populates the zoom combo
        /// </summary>
        private void PopulateZoomCombo()
        {
            //call the helper class to get the values
            Dictionary<Int32, String> dltZoomValue = new Dictionary<Int32, String>();
            // Nine entries with keys 0 to 8, inserted in order, so each key equals its combo
            // index.
            for (Int32 i = 0; i <= 8; i++)
            {
                dltZoomValue.Add(i, Helper.GetScreenListThumbNailZoomValue(i));
            }
            //set the combo data source
            WorkspaceSetupDialogHandler.cmbZoom.DataSource = new BindingSource(dltZoomValue, null);
            //set the display and value members
            WorkspaceSetupDialogHandler.cmbZoom.DisplayMember = "Value";
            // The combo shows the helper's label text, and SelectedValue returns the integer key
            // that SaveWorkSetUp stores.
            WorkspaceSetupDialogHandler.cmbZoom.ValueMember = "Key";
            //get the profile setting
            String strValue = string.Empty;
            // A missing or non-numeric setting parses as 0, the first entry.
            strValue = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ThumbNailZoomFactor", string.Empty);
            Int32 intZoomValue;
            Int32.TryParse(strValue, out intZoomValue);
            // A value outside 0 to 8 also falls back to 0. For example, "5" selects index 5, while
            // "12" or "-1" selects index 0.
            intZoomValue = ((intZoomValue >= 0) && (intZoomValue <= 8)) ? intZoomValue : 0;
            //set the selected index
            WorkspaceSetupDialogHandler.cmbZoom.SelectedIndex = intZoomValue;
        }

        /// <summary>
        /// Updates the dialog strings for the current language
        /// </summary>
        private void SetDialogInformation()
        {
            MultiLanguage.Default.UpdateStrings(WorkspaceSetupDialogHandler);
        }

        /// <summary>
        /// Method used to enables/Disables buttons
        /// </summary>
        /// <param name="bValue"></param>
        private void ShowHideButtons(Boolean bValue)
        {
            // True means the available list is active: only Add is enabled. False means the
            // display list is active: Add is disabled and Delete, Up and Down are enabled. Up and
            // Down may then be narrowed by the display-list handler.
            WorkspaceSetupDialogHandler.btnAdd.Enabled = bValue;
            WorkspaceSetupDialogHandler.btnDelete.Enabled = !bValue;
            WorkspaceSetupDialogHandler.btnUp.Enabled = !bValue;
            WorkspaceSetupDialogHandler.btnDown.Enabled = !bValue;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            Int32 indicesCount = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Count;
            if (indicesCount > 0)
            {
                // Walks the selection from the bottom so that a lower item moves out of the way
                // before the one above it moves. With items 1 and 2 selected in four rows, item 2
                // goes to 3 first, then item 1 goes to 2. Down is disabled when the last row is
                // selected, which keeps index + 1 in range.
                for (Int32 i = indicesCount - 1; i >= 0; --i)
                {
                    int index = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices[i];
                    String text = WorkspaceSetupDialogHandler.lstDisplayItem.Items[index].ToString();
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.RemoveAt(index);
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.Insert(index + 1, text);
                    // Moves the selection along with the item, so the same rows stay selected and
                    // repeated clicks keep moving them.
                    WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Remove(index);
                    WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Add(index + 1);
                }
                WorkspaceSetupDialogHandler.lstDisplayItem.Refresh();
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            Int32 indicesCount = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Count;
            if (indicesCount > 0)
            {
                // Walks the selection from the top so an upper item moves before the one below it
                // takes its place. Up is disabled when row 0 is selected, which keeps index - 1
                // from going negative.
                for (Int32 i = 0; i < indicesCount; i++)
                {
                    int index = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices[i];
                    String text = WorkspaceSetupDialogHandler.lstDisplayItem.Items[index].ToString();
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.RemoveAt(index);
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.Insert(index - 1, text);
                    WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Remove(index);
                    WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices.Add(index - 1);
                }
                WorkspaceSetupDialogHandler.lstDisplayItem.Refresh();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (WorkspaceSetupDialogHandler.lstDisplayItem.SelectedItems.Count > 0)
            {
                Int32 selectedItemCount = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedItems.Count;
                for (Int32 loopVariable = 0; loopVariable < selectedItemCount; loopVariable++)
                {
                    // The item taken is always at position 0, because removing an item from Items
                    // also removes it from SelectedItems. The count is captured before the loop
                    // for the same reason.
                    Object selectedObject = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedItems[0];
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.Remove(selectedObject);
                    // Returned entries are appended to the end of the available list, not put back
                    // in key order.
                    WorkspaceSetupDialogHandler.lstListItems.Items.Add(selectedObject);
                }
                // All four buttons are disabled because the moved items leave nothing selected in
                // either list.
                WorkspaceSetupDialogHandler.btnAdd.Enabled = false;
                WorkspaceSetupDialogHandler.btnDelete.Enabled = false;
                WorkspaceSetupDialogHandler.btnUp.Enabled = false;
                WorkspaceSetupDialogHandler.btnDown.Enabled = false;
            }
            
        }

        /// <summary>
        /// Adds the list item.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (WorkspaceSetupDialogHandler.lstListItems.SelectedItems.Count > 0)
            {
                Int32 selectedItemCount = WorkspaceSetupDialogHandler.lstListItems.SelectedItems.Count;
                for (Int32 loopVariable = 0; loopVariable < selectedItemCount; loopVariable++)
                {
                    Object selectedObject = WorkspaceSetupDialogHandler.lstListItems.SelectedItems[0];
                    WorkspaceSetupDialogHandler.lstListItems.Items.Remove(selectedObject);
                    WorkspaceSetupDialogHandler.lstDisplayItem.Items.Add(selectedObject);
                }
                // Only Add and Delete are turned off here, and Up and Down keep their previous
                // state. The moved entries are appended to the end of the display list.
                WorkspaceSetupDialogHandler.btnAdd.Enabled = false;
                WorkspaceSetupDialogHandler.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the multiple selection in the list items that were selected in the ldisplay items
        /// </summary>
        private void lstListItems_SelectedIndexChanged(Object sender, EventArgs e)
        {
            selectedPartItem = WorkspaceSetupDialogHandler.lstListItems.SelectedIndex;
            isListItem = true;
            // Skipped when this event was raised by the display-list handler's ClearSelected, so a
            // selection the user just made is not wiped.
            if (!isDisplayItem)
            {
                // Clearing the display list raises its handler. That handler sees isListItem set
                // and leaves this list's selection and the buttons alone.
                WorkspaceSetupDialogHandler.lstDisplayItem.ClearSelected();
                ShowHideButtons(true);
            }
            // Reset right after, so the next selection the user makes in the display list is
            // handled in full.
            isListItem = false;
        }

        /// <summary>
        /// Resets the multiple selection in list items since multiple selection is possible in the display items
        /// </summary>
        private void lstDisplayItem_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ListBox.SelectedIndexCollection selectedIndices = WorkspaceSetupDialogHandler.lstDisplayItem.SelectedIndices;
            isDisplayItem = true;
            // Skipped when this event was raised by the available-list handler's ClearSelected. In
            // that case the selection is empty and the Up and Down update below is also skipped.
            if (!isListItem)
            {
                WorkspaceSetupDialogHandler.lstListItems.ClearSelected();
                ShowHideButtons(false);
            }
            isDisplayItem = false;
            if (selectedIndices.Count > 0)
            {
                // Up is off when row 0 is selected and Down is off when the last row is selected.
                // For example, with five rows and rows 1 and 4 selected, Up is enabled and Down is
                // disabled.
                WorkspaceSetupDialogHandler.btnUp.Enabled = selectedIndices.Cast<Int32>().Min() != 0;
                WorkspaceSetupDialogHandler.btnDown.Enabled = !(selectedIndices.Cast<Int32>().Max() == WorkspaceSetupDialogHandler.lstDisplayItem.Items.Count - 1);
            }
        }



        /// <summary>
        /// Method to handle the cancel bution click
        /// </summary>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Closes without calling SaveWorkSetUp, so nothing chosen in the dialog is written to
            // the profile.
            WorkspaceSetupDialogHandler.Close();
        }

        /// <summary>
        /// Method to handle the ok button click
        /// </summary>
        private void btnOk_Click(Object sender, EventArgs e)
        {
            //save the work space setup
            SaveWorkSetUp();

            //refresh the object list
            ObjectListManager.Default.Initialize(true);

            // DialogResult is set before Close so the caller sees OK once ShowDialog returns.
            WorkspaceSetupDialogHandler.DialogResult = DialogResult.OK;
            WorkspaceSetupDialogHandler.Close();
        }

        /// <summary>
        /// Method to save the work space setup  information
        /// </summary>
        private void SaveWorkSetUp()
        {
            //save the zoom factor
            ConfigurationDataBase.Default.SaveZoomFactor(WorkspaceSetupDialogHandler.cmbZoom.SelectedValue.ToString());

            // SelectedValue is the combo key from 0 to 8. Enum.Parse reads this numeric text as
            // the underlying value of eZoomFactor, so "5" becomes the member with value 5.
            CDC.WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ZoomFactor = (eZoomFactor)Enum.Parse(typeof(eZoomFactor),
                                                                                WorkspaceSetupDialogHandler.cmbZoom.SelectedValue.ToString());

            // Reset after the new zoom factor is stored, so the screen list is rebuilt with the
            // new setting.
            WNVScreenEntityManager.Default.WorkSpaceScreenList.ResetScreenList();

            //Save the object list related change.
            SaveObjectList();

            //save the profile changes
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }
        /// <summary>
        /// Method to save the object list item to the profile
        /// </summary>
        private void SaveObjectList()
        {
            //derive the values from colleciton values
            String strValues = String.Empty;
            //create dictionary
            Dictionary<String, Int32> dlstObjtListDisplayItems = new Dictionary<String, Int32>();
            //add the items in the dictionary
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_NAME_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_NAME));
            // This is the reverse of the map in PopulateObjectListTab and is built from the same
            // resource keys, so a label shown in the list maps back to its key. Two resources
            // returning the same text would make Add throw, because dictionary keys must be
            // unique.
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TYPE_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TYPE));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_DEVICE_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_DEVICE));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERTYPE_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_TYPE));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERCONDITION_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERTYPEVISIBLE_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TRIGGERCONDITIONVISIBLE_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TEXTID_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_TEXT));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_TEXT_50"), Convert.ToInt16(ObjectListDisplayItem.LocalizedText));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_DISPLAY_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_SG_DISPLAY));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_INPUT_50"), Convert.ToInt16(ObjectListDisplayItem.ITEM_SG_INPUT));
            dlstObjtListDisplayItems.Add(XMLResourceManager.Default.GetMLString("WNV_WORKSPACE_PLACEONTHETOPLAYER_50"), Convert.ToInt16(ObjectListDisplayItem.PlaceOnTheTopLayer));
            
            //clear the collection
            CDC.WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ArrObjectListDisplayItem.Clear();
            //derive the values
            Int32 intValue = 0;
            // Goes through the display list top to bottom, so the saved text and the rebuilt
            // collection keep the order the user arranged. For example, rows labelled with keys 3,
            // 1 and 5 produce "3,1,5,".
            foreach (Object obj in WorkspaceSetupDialogHandler.lstDisplayItem.Items)
            {
                //get the value corres to the display name
                dlstObjtListDisplayItems.TryGetValue(obj.ToString(), out intValue);
                //form the comma separted list
                strValues = strValues + intValue.ToString() + ",";
                // The collection was cleared first, so after the loop it holds exactly the display
                // list's entries in order. The numeric text parses to the ObjectListDisplayItem
                // member with that value.
                CDC.WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ArrObjectListDisplayItem.Add((ObjectListDisplayItem)Enum.Parse(typeof(ObjectListDisplayItem),
                                                                                                Convert.ToString(intValue)));
            }
            //remove last comma
            if (strValues.Length > 0)
            {
                // Drops the trailing comma, so "3,1,5," becomes "3,1,5". An empty display list
                // leaves an empty string, which PopulateObjectListTab later reads as no displayed
                // columns.
                strValues = strValues.Remove(strValues.Length - 1);
            }
            //save to the profile
            ConfigurationDataBase.Default.SaveObjectListItems(strValues);

        }

        #endregion Methods
    }
}
