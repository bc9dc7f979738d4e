/*
 * Stores the messages of a message browser part in a dictionary keyed by (column, row) pairs,
 * along with text group names, a per-text-ID count dictionary and text group settings.
 * GetMessageString and GetMessageColor both read through GetMessageCDC, which returns a new
 * MessageCDC for any cell without an entry. The copy constructor, which Clone uses, builds new
 * dictionaries from the source's and can skip the messages. Device validation checks the
 * SwitchTextGroup address.
 */
namespace WindOINV3.CDC
{
    #region Using Directives		
    using System;
    using System.Collections.Generic;
    using WindLDR.Globals.ResourceManagement;
    using static WindOINV3.CDC.Helper;
    #endregion

    [Serializable]
    public class MessageBrowserCDC : BaseCDC
    {
        #region Fields
        /// <summary>
        /// Tuple&lt;int, int&gt; compares keys by value, so a newly created (column, row) tuple
        /// finds an existing entry with the same numbers.
        /// </summary>
        Dictionary<Tuple<int, int>, MessageCDC> messageRefDic = new Dictionary<Tuple<int, int>, MessageCDC>();
        /// <summary>
        /// Keyed by group index; the default constructor fills index 0 only.
        /// </summary>
        Dictionary<int, string> groupNameDic = new Dictionary<int, string>();
        Dictionary<int, int> textIDUsedCountDic = new Dictionary<int, int>();
        /// <summary>
        /// Selected text ID, default text group and group count all start at 1, while
        /// displayTextGroupIndex starts at 0.
        /// </summary>
        int selectedTextID = 1;
        int defaultTextGroup = 1;
        int numberOfTextGroups = 1;
        string switchTextGroup = string.Empty;
        int displayTextGroupIndex;
        #endregion

        #region Properties
        public int SelectedTextID
        {
            get
            {
                return selectedTextID;
            }
            set
            {
                selectedTextID = value;
            }
        }
        public Dictionary<Tuple<int, int>, MessageCDC> MessageRefDic
        {
            get
            {
                return messageRefDic;
            }

            set
            {
                messageRefDic = value;
            }
        }

        public Dictionary<int, string> GroupNameDic
        {
            get
            {
                return groupNameDic;
            }

            set
            {
                groupNameDic = value;
            }
        }

        public Dictionary<int, int> TextIDUsedCountDic
        {
            get
            {
                return textIDUsedCountDic;
            }

            set
            {
                textIDUsedCountDic = value;
            }
        }

        public int DefaultTextGroup
        {
            get
            {
                return defaultTextGroup;
            }

            set
            {
                defaultTextGroup = value;
            }
        }

        public int DisplayTextGroupIndex 
        {
            get
            {
                return displayTextGroupIndex;
            }

            set
            {
                displayTextGroupIndex = value;
            }
        }

        public int NumberOfTextGroups
        {
            get
            {
                return numberOfTextGroups;
            }

            set
            {
                numberOfTextGroups = value;
            }
        }

        /// <summary>
        /// The device address stored here is what ValidateDeviceAddress checks.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string SwitchTextGroup
        {
            get
            {
                return switchTextGroup;
            }

            set
            {
                switchTextGroup = value;
            }
        }
        #endregion

        #region Constructors
        public MessageBrowserCDC()
            : base()
        {
            // Example: if the resource string is G, key 0 gets the name "1-G 1".
            int groupStartIndex = 1;
            string group = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_GROUP_50");
            string defName = groupStartIndex.ToString() + "-" + group + " " + 1.ToString();
            GroupNameDic[0] = defName;
        }

        /// <summary>
        /// Calls base() rather than passing the source on, so only the state set in this body is
        /// taken from the source. With isCopyMessage false, MessageRefDic stays the empty
        /// dictionary from its field initializer.
        /// </summary>
        public MessageBrowserCDC(MessageBrowserCDC _MessageBrowserCDC, bool isCopyMessage = true)
            : base()
        {
            if (_MessageBrowserCDC.MessageRefDic != null && isCopyMessage)
            {
                foreach (Tuple<int, int> tuple in _MessageBrowserCDC.MessageRefDic.Keys)
                {
                    // Each message is copied with MessageCDC's copy constructor, so the two
                    // browsers hold separate message objects under equal keys.
                    MessageRefDic.Add(tuple, new MessageCDC(_MessageBrowserCDC.MessageRefDic[tuple]));
                }
            }

            if (_MessageBrowserCDC.groupNameDic != null)
            {
                // A new dictionary holding the same entries; if the source's dictionary is null,
                // the empty initializer dictionary remains, without the default group name entry.
                GroupNameDic = new Dictionary<int, string>(_MessageBrowserCDC.groupNameDic);
            }

            if (_MessageBrowserCDC.TextIDUsedCountDic != null)
            {
                TextIDUsedCountDic = new Dictionary<int, int>(_MessageBrowserCDC.TextIDUsedCountDic);
            }

            NumberOfTextGroups = _MessageBrowserCDC.NumberOfTextGroups;
            SwitchTextGroup = _MessageBrowserCDC.SwitchTextGroup;
            DefaultTextGroup = _MessageBrowserCDC.DefaultTextGroup;
            DisplayTextGroupIndex = _MessageBrowserCDC.DisplayTextGroupIndex;
            SelectedTextID = _MessageBrowserCDC.SelectedTextID;
        }
        #endregion

        #region Public Methods
        public override object Clone()
        {
            return new MessageBrowserCDC(this, true);
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Passes the backing field by ref, which C# allows for fields but not for properties,
            // so the helper's rewrite of the address is kept directly.
            CheckAndRemoveDeviceAddress(ref switchTextGroup, "WORD_R_RW", validateInfo, false);
        }

        /// <summary>
        /// Example: asking for (2, 3) with no stored entry returns a new MessageCDC that is not
        /// added to the dictionary, so changes to it are lost unless the caller stores it.
        /// </summary>
        public MessageCDC GetMessageCDC(int columnIndex, int rowIndex)
        {
            MessageCDC msgCDC;
            Tuple<int, int> msgRefKey = Tuple.Create<int, int>(columnIndex, rowIndex);
            if (messageRefDic.ContainsKey(msgRefKey))
            {
                msgCDC = messageRefDic[msgRefKey];
            }
            else
            {
                msgCDC = new MessageCDC();
            }

            return msgCDC;
        }

        /// <summary>
        /// For a cell with no entry this returns the Message value of a new MessageCDC.
        /// </summary>
        public string GetMessageString(int columnIndex, int rowIndex)
        {
            var msgCDC = GetMessageCDC(columnIndex, rowIndex);
            string messageText = msgCDC.Message;
            return messageText;
        }

        /// <summary>
        /// Uses the same lookup, so a missing cell gives the MessageColor of a new MessageCDC.
        /// </summary>
        public System.Drawing.Color GetMessageColor(int columnIndex, int rowIndex)
        {
            var msgCDC = GetMessageCDC(columnIndex, rowIndex);
            System.Drawing.Color messageColor = msgCDC.MessageColor;
            return messageColor;
        }

        #endregion

    }
}
