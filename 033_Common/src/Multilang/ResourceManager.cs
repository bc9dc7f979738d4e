/*
 * Loads key, value and description rows from an XML file into a dictionary, then uses it to
 * translate WinForms and DotNetBar UI text. ResourceLocation must be set and LoadResources called
 * before any lookup; the lookups then map a key to its text, or to an icon or bitmap file in an
 * IMG folder next to the resource folder. The UpdateStrings overloads walk a form's control tree.
 * Each control's Tag holds semicolon-separated fields such as TXT= or TTP=; GetTextPart pulls one
 * field out and GetString turns it into display text. Most failures are caught and passed to the
 * ResMgrError event or the shared error log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using DevComponents.DotNetBar;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Common.Defines;

namespace Common.Multilang
{
    public partial class ResourceManager
    {
        /// <summary>
        /// static으로 선언하여, 정적생성자를 체크하면 Singleton 패턴의 인스턴스 체크가 가능
        /// </summary>
        private static ResourceManager ResourceManagerInst;

        /// <summary>
        /// static Instance initiator and its property
        /// </summary>
        public static ResourceManager Instance
        {
            // Creates the single instance on first access; later reads return the same object.
            get
            {
                if (ResourceManagerInst == null)
                {
                    // 최초 생성시
                    ResourceManagerInst = new ResourceManager();
                }

                return ResourceManagerInst;
            }
        }

        /// <summary>
        /// Singleton이므로 외부에서 생성하지 못하도록 private으로 선언
        /// </summary>
        private ResourceManager()
        {
        }

        #region Type Structs
        /// <summary>
        /// One row of the resource file. The key is fixed at construction and is also its
        /// dictionary key, while value and description may be set afterwards and default to empty.
        /// </summary>
        private class Resource
        {
            private string key = String.Empty;
            private string val = String.Empty;
            private string desc = String.Empty;

            /// <summary>
            /// key의 생성을 항상 실시하도록 하기 위함
            /// </summary>
            /// <param name="NewKey"></param>
            public Resource(string NewKey)
            {
                Key = NewKey;
            }

            public string Key
            {
                get
                {
                    return key;
                }
                private set
                {
                    key = value;
                }
            }

            public string Value
            {
                get
                {
                    return val;
                }
                set
                {
                    val = value;
                }
            }

            public string Description
            {
                get
                {
                    return desc;
                }
                set
                {
                    desc = value;
                }
            }
        }

        /// <summary>
        /// Selects which field of a control's Tag GetTextPart extracts; each member maps to a
        /// four-character prefix there (TXT=, TTP=, SBT=, ICO=, WMT=).
        /// </summary>
        private enum TextPart
        {
            TOOLTIP_TEXT,
            DISPLAY_TEXT,
            STATUSBAR_TEXT,
            ICON_PATH,
            WATERMARK_TEXT
        }
        #endregion

        #region 에러 핸들러 델리게이트 선언
        /// <summary>
        /// Raised with the caught exception by the catch blocks of the load, lookup and update
        /// methods; GetResource and GetString log to ErrorLogHandler instead.
        /// </summary>
        public event ErrorHandlerDelegate ResMgrError;
        #endregion

        /// <summary>
        /// Filled by LoadResources and read by GetResource; keys are compared case-sensitively
        /// because the default string comparer is used.
        /// </summary>
        private Dictionary<string, Resource> resList = new Dictionary<string, Resource>();

        /// <summary>
        /// Resource manager로 사용할 Dictionary 구조를 프로퍼티 처리
        /// </summary>
        private Dictionary<string, Resource> ResList
        {
            get
            {
                return resList;
            }
        }

        /// <summary>
        /// 다국어 처리 리스트 파일 경로
        /// </summary>
        private string resLoc = String.Empty;
        /// <summary>
        /// Path of the XML resource file; LoadResources reads it, and GetIcon and GetBitmap derive
        /// the image folder from it.
        /// </summary>
        public string ResourceLocation
        {
            get
            {
                return resLoc;
            }
            set
            {
                resLoc = value;
            }
        }

        /// <summary>
        /// Returns the Resource boxed as object, or null when the key is absent; a null key makes
        /// ContainsKey throw, which is logged and also yields null.
        /// </summary>
        private object GetResource(string Key)
        {
            try
            {
                if (ResList.ContainsKey(Key))
                {
                    return ResList[Key];
                }
            }
            catch (Exception e)
            {
				ErrorLogHandler.Instance.AddErrorLog( new ErrorLog(e.Message, e.StackTrace), e);
            }

            return null;
        }

        /// <summary>
        /// Extracts one PREFIX=value field from a semicolon-separated tag. Example: Source
        /// "TXT=MSG_OK;TTP=MSG_TIP" with DISPLAY_TEXT becomes "TXT=MSG_OK;TTP=MSG_TIP;", the prefix
        /// is found at 0, the next semicolon at 10, and Substring(4, 6) returns "MSG_OK". A missing
        /// field gives an empty result.
        /// </summary>
        private string GetTextPart(string Source, TextPart textPart)
        {
            string sSearch = string.Empty;
            string sResult = string.Empty;

            try
            {
                switch (textPart)
                {
                    case TextPart.DISPLAY_TEXT:
                        sSearch = "TXT=";
                        break;
                    case TextPart.ICON_PATH:
                        sSearch = "ICO=";
                        break;
                    case TextPart.STATUSBAR_TEXT:
                        sSearch = "SBT=";
                        break;
                    case TextPart.TOOLTIP_TEXT:
                        sSearch = "TTP=";
                        break;
                    case TextPart.WATERMARK_TEXT:
                        sSearch = "WMT=";
                        break;
                }

                // LastIndexOf returns at most Length - 1, so this holds for every string and a
                // semicolon is always appended; that gives the last field a terminator for the
                // IndexOf search below.
                if(Source.LastIndexOf(";") < Source.Length)
                {
                    Source += ";";
                }

                int nFind = Source.IndexOf(sSearch);
                if (nFind < 0)
                {
                    return sResult;
                }

                int nLast = Source.IndexOf(";", nFind);
                if (nLast < 0)
                {
                    return sResult;
                }

                // The fixed offset of 4 skips the prefix, which relies on every prefix in the
                // switch being exactly four characters long.
                sResult = Source.Substring(nFind + 4, nLast - (nFind + 4));
            }
            catch (Exception e)
            {
                // Invoke throws if no handler is subscribed to ResMgrError. The same holds for
                // every catch below that raises this event, except the one in LoadResources.
                ResMgrError.Invoke(e);
            }
            return sResult;
        }


        /// <summary>
        /// Replaces the dictionary contents with the Row elements of the file at ResourceLocation,
        /// taking each row's Key, Value and Description attributes.
        /// </summary>
        public void LoadResources()
        {
            Resource newRes = null;
            XmlTextReader xtrResMgr = null;
            try
            {
                xtrResMgr = new XmlTextReader(ResourceLocation);
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                xtrResMgr.XmlResolver = null;
                xtrResMgr.WhitespaceHandling = WhitespaceHandling.None;
                // Old entries are dropped before parsing starts, so a failure partway through
                // leaves only the rows read before it.
                ResList.Clear();
                while (xtrResMgr.Read())
                {
                    if (xtrResMgr.NodeType == XmlNodeType.Element || xtrResMgr.HasAttributes)
                    {
                        if (!xtrResMgr.Name.Equals("Row"))
                        {
                            continue;
                        }
                        else
                        {
                            // A Resource is created when the Key attribute is reached, so Value
                            // and Description are stored only when they come after Key within the
                            // row.
                            while (xtrResMgr.MoveToNextAttribute())
                            {
                                if (xtrResMgr.Name.Equals("Key"))
                                {
                                    newRes = new Resource(xtrResMgr.Value);
                                }
                                if (xtrResMgr.Name.Equals("Value"))
                                {
                                    newRes.Value = xtrResMgr.Value;
                                }
                                if (xtrResMgr.Name.Equals("Description"))
                                {
                                    newRes.Description = xtrResMgr.Value;
                                }
                            }

                            if (newRes != null)
                            {
                                // Add throws on a duplicate key, which ends the whole load in the
                                // catch below while keeping the rows added so far.
                                ResList.Add(newRes.Key, newRes);
                                newRes = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (ResMgrError != null)
                {
                    ResMgrError.Invoke(e);
                }
            }
            finally
            {
                if (xtrResMgr != null)
                {
                    // Closing in finally releases the file whether parsing succeeded or failed.
                    xtrResMgr.Close();
                }
            }
        }

        /// <summary>
        /// Returns the stored value, or the key itself when no row has that key, so untranslated
        /// keys appear as their key text.
        /// </summary>
        public string GetString(string Key)
        {
            try
            {
                Resource theRes = (Resource)GetResource(Key);
                if (theRes == null)
                {
                    return Key;
                }
                return theRes.Value;
            }
            catch (Exception e)
            {
				ErrorLogHandler.Instance.AddErrorLog( new ErrorLog(e.Message, e.StackTrace), e);
            }
            return Key;
        }

        /// <summary>
        /// Same fallback as GetString: the key itself is returned when no row exists.
        /// </summary>
        public string GetDescription(string Key)
        {
            try
            {
                Resource theRes = (Resource)GetResource(Key);
                if (theRes == null)
                {
                    return Key;
                }
                return theRes.Description;
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
            return Key;
        }

        /// <summary>
        /// Treats the row's value as a file name in the IMG folder one level above the resource
        /// file's folder; for C:\App\Lang\ko.xml and value open.ico the path is
        /// C:\App\IMG\open.ico. Returns null for an unknown key or a missing file.
        /// </summary>
        public Icon GetIcon(string Key)
        {
            try
            {
                Resource theRes = (Resource)GetResource(Key);
                if (theRes == null)
                {
                    return null;
                }
                DirectoryInfo dirRes = Directory.GetParent(ResourceLocation);
                string sPath = string.Format("{0}\\IMG\\{1}", dirRes.Parent, theRes.Value);
                if (File.Exists(sPath) == true)
                {
                    return new Icon(sPath);
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
            return null;
        }

        /// <summary>
        /// Same path rule and null results as GetIcon, but loads the file as a Bitmap.
        /// </summary>
        public Bitmap GetBitmap(string Key)
        {
            try
            {
                Resource theRes = (Resource)GetResource(Key);
                if (theRes == null)
                {
                    return null;
                }
                DirectoryInfo dirRes = Directory.GetParent(ResourceLocation) as DirectoryInfo;
                string sPath = string.Format("{0}\\IMG\\{1}", dirRes.Parent, theRes.Value);
                if (File.Exists(sPath) == true)
                {
                    return new Bitmap(sPath);
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
            return null;
        }

        #region Update Text Functions
        /// <summary>
        /// Update UserControl Multi-Language
        /// Settings가 있을 경우만 적용
        /// </summary>
        /// <param name="MainForm"></param>
        public void UpdateStrings(UserControl MainForm)
        {
            try
            {
                // An untagged UserControl keeps its Text, but its child controls are still walked
                // below.
                if (MainForm.Tag != null)
                {
                    MainForm.Text = GetString(GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }

                // Check for controls residing inside the current form
                foreach (Control ctrlForm in MainForm.Controls)
                {
                    UpdateControlText(ctrlForm);
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }

        /// <summary>
        /// Translates the form caption from the TXT field of its Tag, then every control beneath
        /// it; an untagged form keeps its caption but its controls are still processed.
        /// </summary>
        public void UpdateStrings(Form MainForm)
        {
            try
            {
                if (MainForm.Tag != null)
                {
                    MainForm.Text = GetString(GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    // Office2007Form shows its caption through TitleText, so it gets the same
                    // translated text as Text.
                    if (MainForm is DevComponents.DotNetBar.Office2007Form)
                    {
                        ((DevComponents.DotNetBar.Office2007Form)MainForm).TitleText = GetString(GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    }
                }

                // Check for controls residing inside the current form
                foreach (Control ctrlForm in MainForm.Controls)
                {
                    UpdateControlText(ctrlForm);
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }

        /// <summary>
        /// Depth-first walk: a control is translated before its children, and each child recurses
        /// into its own children.
        /// </summary>
        private void UpdateControlText(Control Ctrl)
        {
            try
            {
                UpdateDevControlsText(Ctrl);

                if (0 < Ctrl.Controls.Count)
                {

                    // Check if this control contains any controls
                    foreach (Control subCtrl in Ctrl.Controls)
                    {
                        // Check if there are sub controls
                        //	by recursion
                        UpdateControlText(subCtrl);
                    }
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }

        /// <summary>
        /// Translates a single control from its Tag. UpdateBarControl is called before the Tag
        /// check, so it runs for untagged controls as well.
        /// </summary>
        public void UpdateDevControlsText(Control Ctrl)
        {
            try
            {
                // Apply Dev Components
                UpdateBarControl(Ctrl);

                // Check if tag is set
                if (Ctrl.Tag == null)
                {
                    return;
                }

                // The type tests here use exact equality, so subclasses of ExpandablePanel,
                // TabControl, SideBar or ListViewEx take the plain Text path and their items are
                // not visited.
                if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.ExpandablePanel)) == false)
                {
                    Ctrl.Text = GetString(GetTextPart(Ctrl.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }
                else
                {
                    ((DevComponents.DotNetBar.ExpandablePanel)Ctrl).TitleText = GetString(GetTextPart(Ctrl.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }

                // Update Tab Multi-Language
                if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.TabControl)))
                {
                    // Each tab reads its own Tag; a tab without one throws on ToString, which ends
                    // this method through the catch and leaves later tabs, panels and columns
                    // unchanged.
                    foreach (TabItem tabItem in ((DevComponents.DotNetBar.TabControl)Ctrl).Tabs)
                    {
                        tabItem.Text = GetString(GetTextPart(tabItem.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    }
                }

                // Update Sidebar Multi-Language
                if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.SideBar)))
                {
                    foreach (SideBarPanelItem spi in ((DevComponents.DotNetBar.SideBar)Ctrl).Panels)
                    {
                        spi.Text = GetString(GetTextPart(spi.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    }
                }

                // Update ListViewEx
                if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.Controls.ListViewEx)))
                {
                    // Column headers carry their own Tag with a TXT field, in the same way as tabs
                    // and sidebar panels.
                    foreach (ColumnHeader ch in ((DevComponents.DotNetBar.Controls.ListViewEx)Ctrl).Columns)
                    {
                        ch.Text = GetString(GetTextPart(ch.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    }
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }
        #endregion

        /// <summary>
        /// Only the first item's exact type is compared, so a bar is judged by its first item; an
        /// empty bar gives false.
        /// </summary>
        private bool IsTypeofContainedControl(Bar barOne, Type type)
        {
            // Check if Bar contains the type of Controls exist in DotNetBar
            try
            {
                if (barOne.Items.Count > 0)
                {
                    return barOne.Items[0].GetType().Equals(type);
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }

            return false;
        }

        #region Update ButtonItem
        /// <summary>
        /// Update ToolBar
        /// </summary>
        private void UpdateToolBar(ButtonItem mnuButton)
        {
            try
            {
                // Set Button Text
                if (mnuButton.Tag != null)
                {
                    // Text, tooltip and accessible description all come from the same Tag, using
                    // its TXT, TTP and SBT fields; the SBT text goes into AccessibleDescription.
                    mnuButton.Text = GetString(GetTextPart(mnuButton.Tag.ToString(), TextPart.DISPLAY_TEXT));

                    // Set Tool Button Icon
                    Icon icoButton = GetIcon(GetTextPart(mnuButton.Tag.ToString(), TextPart.ICON_PATH));
                    // The icon is replaced only when the ICO key resolves to an existing file, so
                    // a missing image keeps the current icon.
                    if (icoButton != null)
                    {
                        mnuButton.Icon = icoButton;
                    }

                    // Set Tool Button
                    mnuButton.Tooltip = GetString(GetTextPart(mnuButton.Tag.ToString(), TextPart.TOOLTIP_TEXT));
                    mnuButton.AccessibleDescription = GetString(GetTextPart(mnuButton.Tag.ToString(), TextPart.STATUSBAR_TEXT));
                }

                // Update push's sub-buttons also
                foreach (BaseItem subMnuButton in mnuButton.SubItems)
                {
                    // Sub-items are visited even when this button has no Tag, but only ButtonItem
                    // children recurse; other item types are skipped.
                    if (subMnuButton is ButtonItem)
                    {
                        UpdateToolBar((ButtonItem)subMnuButton);
                    }
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }
        #endregion

        /// <summary>
        /// Update MenuBar
        /// </summary>
        private void UpdateMenuBar(BaseItem mnuButton)
        {
            try
            {
                // Set Button Text
                if (mnuButton.Tag != null)
                {
                    // Menu items get only their text assigned; the SBT text is appended to the Tag
                    // after a separator character instead of being set on a property.
                    mnuButton.Text = GetString(GetTextPart(mnuButton.Tag.ToString(), TextPart.DISPLAY_TEXT));

                    // tag 마지막에 Status bar 쓰일 건지 추가 삽입 
                    string statusText = GetString(GetTextPart(mnuButton.Tag.ToString(), TextPart.STATUSBAR_TEXT));
                    // A status text of "UNKNOWN_0" is not appended. Each call appends again, so
                    // running this twice on the same item adds the text twice.
                    if (statusText != "UNKNOWN_0")
                    {
                        mnuButton.Tag = mnuButton.Tag.ToString().Insert(mnuButton.Tag.ToString().Length, "ｷ" + statusText);
                    }
                }

                // Check if the Collection is loaded
                if (mnuButton.SubItems.Count > 0)
                {
                    // Update push's sub-buttons also
                    foreach (BaseItem subMnuButton in mnuButton.SubItems)
                    {
                        // Every sub-item recurses whatever its type, unlike UpdateToolBar, which
                        // only follows ButtonItem children.
                        UpdateMenuBar(subMnuButton);
                    }
                }
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }

        /// <summary>
        /// Sets only the watermark, from the WMT field; Text is left untouched.
        /// </summary>
        private void UpdateTextBoxItem(TextBoxItem textBoxItem)
        {
            try
            {
                // Check if tag is set
                if (textBoxItem.Tag == null)
                {
                    return;
                }

                // Set TextBox Watermark Text
                textBoxItem.WatermarkText = GetString(GetTextPart(textBoxItem.Tag.ToString(), TextPart.WATERMARK_TEXT));
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }

        /// <summary>
        /// Sets the caption from the TXT field; an untagged check box is skipped.
        /// </summary>
        private void UpdateCheckBoxItem(CheckBoxItem chkBoxItem)
        {
            try
            {
                // Check if tag is set
                if (chkBoxItem.Tag == null)
                {
                    return;
                }

                // Set CheckBox Text
                chkBoxItem.Text = GetString(GetTextPart(chkBoxItem.Tag.ToString(), TextPart.DISPLAY_TEXT));
            }
            catch (Exception e)
            {
                ResMgrError.Invoke(e);
            }
        }
    }
}
