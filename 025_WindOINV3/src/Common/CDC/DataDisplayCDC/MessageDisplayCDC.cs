/*
 * Describes a message display part: a text message with its text ID, plus a list of channel
 * entries that each pair a device name with a word count, built on the common part settings of its
 * base class. The copy constructor, and so Clone, duplicates the channel list entry by entry.
 * Cross-reference collection appends the inherited devices and each channel device after the base
 * list. Address validation runs the base check first and then checks every channel entry.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using System.Drawing;

namespace WindOINV3.Common.CDC.DataDisplayCDC
{
    [Serializable]
    public class MessageDisplayCDC:PartCommonDataCDC
    {
        #region Public members
        /// <summary>
        /// Because this is a struct, reading an entry from a List returns a copy. Any change made
        /// through that copy is lost unless it is stored back into the list, as
        /// ValidateDeviceAddress in the outer class does.
        /// </summary>
        [Serializable]
        public struct CHANNEL_INFO_STRUCT
        {
            public int iWords;
            public string sDevice;

            #region Properties
            [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
            public string Device
            {
                set { sDevice = value; }
                get { return sDevice; }
            }
            #endregion

            #region Constructure
            public CHANNEL_INFO_STRUCT(string device, int words)
            {
                iWords = words;
                sDevice = device;
            }

            public CHANNEL_INFO_STRUCT(CHANNEL_INFO_STRUCT channelInfoStruct)
            {
                iWords = channelInfoStruct.iWords;
                sDevice = channelInfoStruct.sDevice;
            }
            #endregion

            /// <summary>
            /// The word category is always used here, whatever the channel. The ref on sDevice
            /// changes only the struct value this is called on, not a list element it was copied
            /// from.
            /// </summary>
            public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
            {
                Helper.CheckAndRemoveDeviceAddress(ref sDevice, "WORD_R_RW", validateInfo);
            }
        }
        #endregion

        #region Property Members
        public int TextID
        {

            set
            {
                ulTextID = value;
            }
            get
            {
                return ulTextID;
            }

        }

        public string TextMessage
        {

            set
            {
                this.sMessage = value;
            }
            get
            {

                return sMessage;
            }

        }
        [GartaVan.NV4Device.WNVDeviceAttribute("List Struct")]
        public List<MessageDisplayCDC.CHANNEL_INFO_STRUCT> ChannelInfoStruct
        {
            set { lstChannelInfoStruct = value; }
            get { return lstChannelInfoStruct; }
        }
        #endregion
        #region public members
        /// <summary>
        /// TextID reads and writes this same public field, so both give the same value.
        /// </summary>
        public int ulTextID;
        /// <summary>
        /// The copy constructor treats a null list as empty. GetCrossReferenceInformation and
        /// ValidateDeviceAddress read Count directly, so they need the list to be non-null when
        /// called.
        /// </summary>
        public List<MessageDisplayCDC.CHANNEL_INFO_STRUCT> lstChannelInfoStruct = new List<CHANNEL_INFO_STRUCT>();
        #endregion

        #region private members
        private string sMessage;
        #endregion

        #region Constructor

        /// <summary>
        /// The part name is looked up from the resource manager under the key "MessageDisplay".
        /// Defaults, mostly inherited members, are set action mode, button view, text centred
        /// vertically and left-aligned horizontally, scrolling off with speed 3, 1x magnification
        /// both ways and a black ON label colour.
        /// </summary>
        public MessageDisplayCDC()
        {

            PartName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MessageDisplay");

            EntityType = eEntityType.E_MESSAGEDISPLAY;


            ulTextID = 0;

            ActionMode = eActionMode.E_SET;

            ViewMode = eViewMode.E_BUTTON;


            lstChannelInfoStruct = new List<CHANNEL_INFO_STRUCT>();
            TextMessage = string.Empty;
            TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            VerticalWriting = eCheckState.E_UNCHECKED;
            Scroll = eCheckState.E_UNCHECKED;
            ScrollSpeed = 3;
            HeightMagnification = eMagnification.E_MAGNIFICATION_1;
            WidthMagnification = eMagnification.E_MAGNIFICATION_1;
            ONLabelColor = Color.Black;
}

        /// <summary>
        /// The base copy constructor copies the inherited settings. This constructor copies the
        /// text ID and message, then fills a fresh list with a copy of each channel entry, so
        /// editing the clone's list never touches the source's list.
        /// </summary>
        public MessageDisplayCDC(MessageDisplayCDC objMessageDisplayCDC):base(objMessageDisplayCDC)
        {
            ulTextID = objMessageDisplayCDC.ulTextID;
            TextMessage = objMessageDisplayCDC.TextMessage;
            lstChannelInfoStruct = new List<MessageDisplayCDC.CHANNEL_INFO_STRUCT>();

            if (objMessageDisplayCDC.lstChannelInfoStruct != null)
                for (int nIndex = 0; nIndex < objMessageDisplayCDC.lstChannelInfoStruct.Count; nIndex++)
                {
                    lstChannelInfoStruct.Add(new MessageDisplayCDC.CHANNEL_INFO_STRUCT(objMessageDisplayCDC.lstChannelInfoStruct[nIndex]));
                }

        }
        #endregion
        public override object Clone()
        {
            return new MessageDisplayCDC(this);
        }

        /// <summary>
        /// Entries are added in a fixed order: the base names, Device1, Device2, Device3, the
        /// reference or trigger device, then one per channel. For example, a base returning 2 names
        /// with 3 channels gives 2 + 4 + 3 = 9 entries. Empty device names are still added.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {

            List<string> lstDeviceName = new List<string>();
            lstDeviceName = base.GetCrossReferenceInformation();
            lstDeviceName.Add(Device1);
            lstDeviceName.Add(Device2);
            lstDeviceName.Add(Device3);
            lstDeviceName.Add(SReferenceOrTriggerDevice);

            for (int i = 0; i < ChannelInfoStruct.Count; i++)
            {
                lstDeviceName.Add(ChannelInfoStruct[i].Device);
            }
            return lstDeviceName;
        }
        /// <summary>
        /// The inherited devices are checked first, then each channel entry in list order.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            CHANNEL_INFO_STRUCT temp;
            for (int nChannelInfoIndex = 0; nChannelInfoIndex < ChannelInfoStruct.Count; nChannelInfoIndex++)
            {
                // The entry is copied out, validated, then written back to the same index. Without
                // the write-back, any change the helper made to the device name would stay in the
                // local copy only.
                temp = ChannelInfoStruct[nChannelInfoIndex];
                temp.ValidateDeviceAddress(validateInfo);
                ChannelInfoStruct[nChannelInfoIndex] = temp;
            }
        }
    }
    
}
