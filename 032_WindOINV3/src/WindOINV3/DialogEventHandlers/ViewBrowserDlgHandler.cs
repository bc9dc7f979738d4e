namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WindOINV3.CDC;
    using WindOINV3.PictureManager;
    using WindOINV3.PictureManager.Handlers;
    using WindOINV3.RepManager;
    using System.Drawing;
    using WindOINV3.DialogManager;
    using WindOINV3.Common.Factory;
    using System.Drawing.Text;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// Class ViewBrowserDlgHandler
    /// </summary>
    public class ViewBrowserDlgHandler
    {
        /// <summary>
        /// The LVM_ first
        /// </summary>
        private const int LVM_FIRST = 0x1000;          // list view messages
        /// <summary>
        /// The LVM_ SETITEMSTATE
        /// </summary>
        private const int LVM_SETITEMSTATE = (LVM_FIRST + 43);
        /// <summary>
        /// The LVIS_ focused
        /// </summary>
        private const int LVIS_FOCUSED = 0x0001;
        /// <summary>
        /// The LVIS_ selected
        /// </summary>
        private const int LVIS_SELECTED = 0x0002;
        /// <summary>
        /// The view browser DLG
        /// </summary>
        private ViewBrowserDialog viewBrowserDlg;
        /// <summary>
        /// The m_ view browser CDC
        /// </summary>
        private ViewBrowserCDC m_ViewBrowserCDC;
        /// <summary>
        /// The m_ old appearance style
        /// </summary>
        private int m_OldAppearanceStyle;
        /// <summary>
        /// The dialog result
        /// </summary>
        private DialogResult result;

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public DialogResult Result
        {
            get
            {
                return result;
            }

            set
            {
                result = value;
            }
        }

        /// <summary>
        /// Sends the message.
        /// </summary>
        /// <param name="Handle">The handle.</param>
        /// <param name="Msg">The MSG.</param>
        /// <param name="Item">The item.</param>
        /// <param name="lvi">The lvi.</param>
        /// <returns>IntPtr.</returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr Handle, uint Msg, int Item, ref LVITEM lvi);

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewBrowserDlgHandler" /> class.
        /// </summary>
        /// <param name="viewBrowserCDC">The view browser CDC.</param>
        /// <param name="baseScreenColor">Color of the base screen.</param>
        public ViewBrowserDlgHandler(ViewBrowserCDC viewBrowserCDC, string baseScreenColor = "", eModel oiModels = eModel.Standard)
        {
            // An explicit base colour means the dialog was opened from options. An empty string
            // keeps the flag false.
            isOpenByOptions = baseScreenColor != String.Empty;
            // With an empty string, FromHtml returns Color.Empty. That colour is only used when
            // the flag is true.
            browserBackColor = ColorTranslator.FromHtml(baseScreenColor);
            oiModelsForOptions = oiModels;

            this.m_ViewBrowserCDC = viewBrowserCDC;
            this.m_OldAppearanceStyle = 0;
            result = System.Windows.Forms.DialogResult.None;
            this.Init();
        }

        private bool isOpenByOptions;
        /// <summary>
        /// The browser background color
        /// </summary>
        Color browserBackColor = Color.Black;
        /// <summary>
        /// The oi models for options
        /// </summary>
        eModel oiModelsForOptions;
        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            // Images are loaded with the options model when opened from options, and with the
            // global model otherwise. The same choice is repeated wherever the manager is called.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ViewBrowserDialog;
            this.viewBrowserDlg = (ViewBrowserDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(viewBrowserDlg);

            if (isOpenByOptions)
            {
                RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(m_ViewBrowserCDC, oiModelsForOptions);
            }
            else
            {
                RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(m_ViewBrowserCDC, eModel.Global);
            }

            //Sets the multiple selection of the images true or false.
            this.viewBrowserDlg.OnOrOffImageListView.MultiSelect = false;
            // Items are drawn by the picture manager's DrawItem handler, attached in
            // SubscribeEvents.
            this.viewBrowserDlg.OnOrOffImageListView.OwnerDraw = true;
            //Sets the appearance style combobox.
            this.InitAppearanceStyleCombobox();

            // Timer, counter and similar parts hide the ON/OFF choice. For these parts, the list
            // falls back to on-state images because the off radio stays unchecked.
            if (this.m_ViewBrowserCDC.EntityType == eEntityType.DIFF_TIMER || this.m_ViewBrowserCDC.EntityType == eEntityType.LATCHED_TIMER
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.TMRH_OF || this.m_ViewBrowserCDC.EntityType == eEntityType.TMRH_RTC
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.TMRM_OF || this.m_ViewBrowserCDC.EntityType == eEntityType.TMRM_RTC
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.COUNTER || this.m_ViewBrowserCDC.EntityType == eEntityType.INERTIAL_TIMER
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.NONRETENTIVE_TIMER || this.m_ViewBrowserCDC.EntityType == eEntityType.RETENTIVE_TIMER
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.CDH || this.m_ViewBrowserCDC.EntityType == eEntityType.CDM
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.CDR || this.m_ViewBrowserCDC.EntityType == eEntityType.LDH
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.LDM || this.m_ViewBrowserCDC.EntityType == eEntityType.PD
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.UDCNT
                 || this.m_ViewBrowserCDC.EntityType == eEntityType.GT
                 )
            {
                this.viewBrowserDlg.rbtnOff.Visible = false;
                this.viewBrowserDlg.rbtnOn.Visible = false;
            }
            else
            {
                this.viewBrowserDlg.rbtnOff.Visible = true;
                this.viewBrowserDlg.rbtnOn.Visible = true;
            }

            // When a part already has an image, its style and position are found first so the
            // combo box and selection can start there.
            if (!String.IsNullOrEmpty(this.m_ViewBrowserCDC.SelectedRepresentationName))
            {
                int oldAppearanceStyle = 0;
                int uiImageIndex = 0;
                this.GetApperanceStyleAndImageIndex(this.m_ViewBrowserCDC.SelectedRepresentationName, out oldAppearanceStyle, out uiImageIndex);
                this.m_OldAppearanceStyle = oldAppearanceStyle;
                // If the style string is not in the combo box, IndexOf gives -1 and the first
                // style is selected instead, with no image selected: the image index belongs to
                // the unlisted style, not to the list shown.
                int iItemIndex = this.viewBrowserDlg.cmbAppearenceStyle.Items.IndexOf(this.GetStyleString(oldAppearanceStyle)); 
                this.viewBrowserDlg.cmbAppearenceStyle.SelectedIndex = iItemIndex < 0 ? 0 : iItemIndex;
                this.viewBrowserDlg.OnOrOffImageListView.View = System.Windows.Forms.View.LargeIcon;   
                this.RefreshImagesInListCtrl();
                // The value 3 is the focused and selected flags together, passed as both the state
                // and the mask.
                if (iItemIndex >= 0)
                {
                    this.SetItemState(uiImageIndex, 0x00000003, 0x00000003);
                }
            }
            else
            {
                this.viewBrowserDlg.cmbAppearenceStyle.SelectedIndex = 0;
                this.viewBrowserDlg.OnOrOffImageListView.View = System.Windows.Forms.View.LargeIcon;

                this.RefreshImagesInListCtrl();
            }


            // The list background matches the active screen, or the options colour, so the images
            // preview as they will appear.
            if (!isOpenByOptions)
            {
                viewBrowserDlg.OnOrOffImageListView.BackColor = WNVManager.Default.ActiveScreen.GetComponent().BackColor;
            }
            else
            {
                viewBrowserDlg.OnOrOffImageListView.BackColor = browserBackColor;
            }
            // Events are attached only after setup, so the initial SelectedIndex assignments do
            // not run the handlers. The dialog is modal, so the constructor returns only after it
            // closes.
            this.SubscribeEvents();
            this.viewBrowserDlg.ShowDialog();
            this.viewBrowserDlg.Dispose();
        }

        private void SubscribeEvents()
        {
            this.viewBrowserDlg.rbtnOff.CheckedChanged += new System.EventHandler(rbtnOff_CheckedChanged);
            this.viewBrowserDlg.rbtnOn.CheckedChanged += new System.EventHandler(rbtnOn_CheckedChanged);
            this.viewBrowserDlg.cmbAppearenceStyle.SelectedIndexChanged += new System.EventHandler(cmbAppearenceStyle_SelectedIndexChanged);
            this.viewBrowserDlg.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.viewBrowserDlg.OnOrOffImageListView.DoubleClick += new System.EventHandler(OnOrOffImageListView_DoubleClick);
            this.viewBrowserDlg.OnOrOffImageListView.DrawItem += new DrawListViewItemEventHandler(OnOrOffImageListView_DrawItem);
        }

        /// <summary>
        /// Raises the <see cref="E:OnOrOffImageListView DoubleClick" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnOrOffImageListView_DoubleClick(object sender, EventArgs e)
        {
            this.UpdateImageIDAndNameInCDC();
            this.viewBrowserDlg.Close();
        }

        /// <summary>
        /// Handles the DrawItem event of the OnOrOffImageListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DrawListViewItemEventArgs" /> instance containing the event data.</param>
        private void OnOrOffImageListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Drawing is shared with the picture manager's list.
            PictureManagerDlgHandler.pictureList_DrawItem(sender, e);
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.UpdateImageIDAndNameInCDC();
            this.viewBrowserDlg.Close();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbAppearenceStyle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbAppearenceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshImagesInListCtrl();
            this.viewBrowserDlg.OnOrOffImageListView.Focus();
            // After a style change, the first image is selected. If the list is empty, the message
            // selects nothing.
            this.SetItemState(0, 0x00000003, 0x00000003);
        }



        /// <summary>
        /// Handles the CheckedChanged event of the rbtnOn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void rbtnOn_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch, so only the newly checked one
            // refreshes to avoid loading twice.
            if (this.viewBrowserDlg.rbtnOn.Checked)
            {
                this.RefreshImagesInListCtrl();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbtnOff control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void rbtnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.viewBrowserDlg.rbtnOff.Checked)
            {
                this.RefreshImagesInListCtrl();
            }
        }

        /// <summary>
        /// Refreshes the images in list control.
        /// </summary>
        private void RefreshImagesInListCtrl()
        {
            // SelectedItem must not be null here, so a combo box with no selection would throw.
            int appearanceStyle = this.GetStyleNumber(this.viewBrowserDlg.cmbAppearenceStyle.SelectedItem.ToString());

            // GetStyleNumber returns 0 for an unknown string, so this guard only stops negative
            // style keys.
            if (appearanceStyle < 0)
            {
                return;
            }

            this.m_ViewBrowserCDC.CurrentAppearanceStyleVB = appearanceStyle;
            if (isOpenByOptions)
            {
                RepresentationManager.Default.GetImagesListOnAppearanceStyle(m_ViewBrowserCDC, oiModelsForOptions);
            }
            else
            {
                RepresentationManager.Default.GetImagesListOnAppearanceStyle(m_ViewBrowserCDC, eModel.Global);
            }

            PartObjectOnOffImageData partOnOffImageData;
            // If the style has no image data, the list keeps its old items.
            if (this.m_ViewBrowserCDC.AppearenceStyleToImageData.TryGetValue(appearanceStyle, out partOnOffImageData))
            {
                this.viewBrowserDlg.OnOrOffImageListView.Clear();

                if (this.viewBrowserDlg.rbtnOff.Checked)
                {
                    this.viewBrowserDlg.OnOrOffImageListView.LargeImageList = partOnOffImageData.m_ImageListOfOffState;
                }
                else
                {
                    this.viewBrowserDlg.OnOrOffImageListView.LargeImageList = partOnOffImageData.m_ImageListOfOnState;
                }

                this.SetLVItemAndInsert(partOnOffImageData);
            }
        }

        /// <summary>
        /// The item index equals the image index, so the name list and the image list must be in
        /// the same order.
        /// </summary>
        private void SetLVItemAndInsert(PartObjectOnOffImageData OnOffImageData)
        {
            this.viewBrowserDlg.OnOrOffImageListView.Clear();
            for (int i = 0; i < OnOffImageData.m_StrListImageNames.Count; i++)
            {
                ListViewItem lviInsert = new ListViewItem("");

                if (!isOpenByOptions)
                {
                    // Labels turn white only on a pure black background so they stay readable.
                    // Alpha is ignored in the check.
                    if (WNVManager.Default.ActiveScreen.GetComponent().BackColor.R == Color.Black.R)
                    {
                        if (WNVManager.Default.ActiveScreen.GetComponent().BackColor.G == Color.Black.G)
                        {
                            if (WNVManager.Default.ActiveScreen.GetComponent().BackColor.B == Color.Black.B)
                            {
                                lviInsert.ForeColor = Color.White;
                            }
                        }
                    }
                }
                else if (browserBackColor.R == Color.Black.R)
                {
                    if (browserBackColor.G == Color.Black.G)
                    {
                        if (browserBackColor.B == Color.Black.B)
                        {
                            lviInsert.ForeColor = Color.White;
                        }
                    }
                }

                lviInsert.Text = OnOffImageData.m_StrListImageNames[i];

                lviInsert.ImageIndex = i;
                this.viewBrowserDlg.OnOrOffImageListView.Items.Add(lviInsert);
            }
        }

        /// <summary>
        /// Gets the apperance style and image index.
        /// </summary>
        /// <param name="repName">Name of the rep.</param>
        /// <param name="appearenceStyle">The appearence style.</param>
        /// <param name="uiImageIndex">The UI image index.</param>
        private void GetApperanceStyleAndImageIndex(string repName, out int appearenceStyle, out int uiImageIndex)
        {
            // If the name is not found, the style ends as the last key visited rather than 0. The
            // index stays 0.
            appearenceStyle = 0;
            uiImageIndex = 0;

            foreach (KeyValuePair<int, PartObjectOnOffImageData> kvp in this.m_ViewBrowserCDC.AppearenceStyleToImageData)
            {
                appearenceStyle = kvp.Key;

                for (int index = 0; index < kvp.Value.m_StrListImageNames.Count; ++index)
                {
                    if (repName.Equals(kvp.Value.m_StrListImageNames[index]))
                    {
                        uiImageIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the appearance style combobox.
        /// </summary>
        private void InitAppearanceStyleCombobox()
        {
            foreach (int iStyle in this.m_ViewBrowserCDC.AppearnceStyleList)
            {
                string styleString = this.GetStyleString(iStyle);

                if (!string.IsNullOrEmpty(styleString))
                {
                    this.viewBrowserDlg.cmbAppearenceStyle.Items.Add(styleString);
                }
            }
        }

        /// <summary>
        /// Gets the style string.
        /// </summary>
        /// <param name="appearenceStyle">The appearence style.</param>
        /// <returns>System.String.</returns>
        private string GetStyleString(int appearenceStyle)
        {
            string appearanceKey = string.Empty;

            // The standard appearance returns an empty string, so it is never added to the combo box.
            if (appearenceStyle != (int)Common.Enums.PictureManagerImageType.STANDARD)
            {
                string appearanceStyleKey=string.Empty;
                // If the style has no key, TryGetValue leaves a null key, which is passed on to
                // the resource lookup as is.
                RepresentationManager.Default.ShapeNamesMap.TryGetValue(appearenceStyle,out appearanceStyleKey);
                appearanceKey = XMLResourceManager.Default.GetMLString(appearanceStyleKey);
            }

            return appearanceKey;
        }
        /// <summary>
        /// Gets the style number.
        /// </summary>
        /// <param name="appearenceStyle">The appearence style.</param>
        /// <returns>System.Int32.</returns>
        private int GetStyleNumber(string appearenceStyle)
        {
            foreach (int iStyle in this.m_ViewBrowserCDC.AppearnceStyleList)
            {
                if (this.GetStyleString(iStyle).Equals(appearenceStyle))
                {
                    return iStyle;
                }
            }

            // 0 is returned when no style matches, so it also acts as the not-found value.
            return 0;
        }

        /// <summary>
        /// Sets the state of the item.
        /// </summary>
        /// <param name="iItem">The i item.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="mask">The mask.</param>
        private void SetItemState(int iItem, uint flags, uint mask)
        {
            LVITEM lvi = new ViewBrowserDlgHandler.LVITEM();
            lvi.state = flags;
            lvi.stateMask = mask;
            // Sends LVM_SETITEMSTATE directly so the item's state and mask are applied through the
            // Win32 list view message.
            ViewBrowserDlgHandler.SendMessage(this.viewBrowserDlg.OnOrOffImageListView.Handle, (uint)ViewBrowserDlgHandler.LVM_SETITEMSTATE, iItem, ref lvi);
            if (iItem < this.viewBrowserDlg.OnOrOffImageListView.Items.Count)
            {
                this.viewBrowserDlg.OnOrOffImageListView.EnsureVisible(iItem);
            }
        }

        /// <summary>
        /// Updates the image ID and name in CDC.
        /// </summary>
        private void UpdateImageIDAndNameInCDC()
        {
            // With no selection, the stored name and the result stay unchanged, so closing reports
            // None.
            if (this.viewBrowserDlg.OnOrOffImageListView.SelectedItems.Count > 0)
            {
                this.m_ViewBrowserCDC.SelectedRepresentationName = this.viewBrowserDlg.OnOrOffImageListView.SelectedItems[0].Text;
                if (isOpenByOptions)
                {
                    RepresentationManager.Default.UpdatePartImageIDInCDC(this.m_ViewBrowserCDC, oiModelsForOptions);
                }
                else
                {
                    RepresentationManager.Default.UpdatePartImageIDInCDC(this.m_ViewBrowserCDC, eModel.Global);
                }
                result=System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Struct LVITEM
        /// </summary>
        private struct LVITEM
        {
            /// <summary>
            /// The mask
            /// </summary>
            public uint mask;
            /// <summary>
            /// The i item
            /// </summary>
            public int iItem;
            /// <summary>
            /// The i sub item
            /// </summary>
            public int iSubItem;
            /// <summary>
            /// The state
            /// </summary>
            public uint state;

            /// <summary>
            /// The state mask
            /// </summary>
            public uint stateMask;
            /// <summary>
            /// The text
            /// </summary>
            public string pszText;

            /// <summary>
            /// The CCH text maximum
            /// </summary>
            public int cchTextMax;

            /// <summary>
            /// The i image
            /// </summary>
            public int iImage;

            /// <summary>
            /// The l param
            /// </summary>
            public int lParam;

            /// <summary>
            /// The i indent
            /// </summary>
            public int iIndent;

            /// <summary>
            /// The i group identifier
            /// </summary>
            public int iGroupId;

            /// <summary>
            /// The c columns
            /// </summary>
            public uint cColumns;       // tile view columns

            /// <summary>
            /// The pu columns
            /// </summary>
            public uint puColumns;  // tile view columns
        }
    }
}
