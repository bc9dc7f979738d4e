/*
 * Holds the settings of a QR code display part and reports and checks the device addresses those
 * settings use. The default constructor fills in fixed defaults. The copy constructor, which Clone
 * uses, copies each field declared here and rebuilds the channel list, so a clone never shares
 * that list with its source. GetCrossReferenceInformation and ValidateDeviceAddress both call the
 * base class first and then apply the same conditions: the text ID device only when useTextID is
 * set, the refresh device when useTextID is set or any channel exists, the status device when that
 * also holds and setStatusDevice is set, and then each channel's device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using static WindOINV3.CDC.Helper;
using GartaVan.NV4Device;

namespace WindOINV3.Common.CDC.DataDisplayCDC
{
    // (S-W3.00)
    [Serializable]
    public class QRCodeDisplayCDC : PartCommonDataCDC
    {
        /// <summary>
        /// Error Level
        /// </summary>
        private ErrorCorrectionLevel ecLevel;

        /// <summary>
        /// Use TextID
        /// </summary>
        private bool useTextID;

        /// <summary>
        /// TextID Device
        /// </summary>
        private string textIDDevice;

        /// <summary>
        /// Message
        /// </summary>
        private string sMessage;

        /// <summary>
        /// Encode Text
        /// </summary>
        private int encodeText;

        /// <summary>
        /// Refresh Device
        /// </summary>
        private string refreshDevice;
        /// <summary>
        /// setStatusDevice gates statusDevice: the status address is listed and validated only when
        /// this flag is true and, in addition, useTextID is set or at least one channel exists.
        /// </summary>
        private bool setStatusDevice;
        private string statusDevice;

        /// <summary>
        /// Margin
        /// </summary>
        private bool ifUseMargin;

        /// <summary>
        /// Margin
        /// </summary>
        private int margin;

        /// <summary>
        /// If Use Icon
        /// </summary>
        private bool ifUseIcon;

        /// <summary>
        /// Icon Image ID
        /// </summary>
        private ushort iconImageID;


        /// <summary>
        /// Icon Image Path
        /// </summary>
        private string iconImagePicPath;

        /// <summary>
        /// Icon Image Library Path
        /// </summary>
        private string iconImagePicLibPath;

        /// <summary>
        /// Smallest Edge
        /// </summary>
        private int smallestEdge;

        /// <summary>
        /// Error Level
        /// </summary>
        public ErrorCorrectionLevel EcLevel
        {

            get
            {
                return ecLevel;
            }

            set
            {
                ecLevel = value;
            }
        }

        /// <summary>
        /// Use TextID
        /// </summary>
        public bool UseTextID
        {
            get { return useTextID; }
            set { useTextID = value; }
        }

        /// <summary>
        /// TextID Device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string TextIDDevice
        {
            get { return textIDDevice; }
            set { textIDDevice = value; }
        }

        /// <summary>
        /// Message
        /// </summary>
        public string TextMessage
        {
            get { return sMessage; }
            set { sMessage = value; }
        }

        /// <summary>
        /// Encode Text
        /// </summary>
        public int EncodeText
        {
            get { return encodeText; }
            set { encodeText = value; }
        }

        /// <summary>
        /// Refresh Device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string RefreshDevice
        {
            get
            {
                return refreshDevice;
            }
            set
            {
                refreshDevice = value;
            }
        }

        public bool SetStatusDevice
        {
            get { return setStatusDevice; }
            set { setStatusDevice = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string StatusDevice
        {
            get { return statusDevice; }
            set { statusDevice = value; }
        }

        /// <summary>
        /// Margin
        /// </summary>
        public bool IfUseMargin
        {
            get { return ifUseMargin; }
            set { ifUseMargin = value; }
        }

        /// <summary>
        /// Margin
        /// </summary>
        public int Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        /// <summary>
        /// If Use Icon
        /// </summary>
        public bool IfUseIcon
        {
            get { return ifUseIcon; }
            set { ifUseIcon = value; }
        }

        /// <summary>
        /// Icon Image ID
        /// </summary>
        public ushort IconImageID
        {
            get { return iconImageID; }
            set { iconImageID = value; }
        }

        /// <summary>
        /// Icon Image Path
        /// </summary>
        public string IconImagePicPath
        {
            get { return iconImagePicPath; }
            set { iconImagePicPath = value; }
        }

        /// <summary>
        /// Icon Image Library Path
        /// </summary>
        public string IconImagePicLibPath
        {
            get { return iconImagePicLibPath; }
            set { iconImagePicLibPath = value; }
        }

        /// <summary>
        /// Smallest Edge
        /// </summary>
        public int SmallestEdge
        {
            get { return smallestEdge; }
            set { smallestEdge = value; }
        }

        /// <summary>
        /// Channel Information Structure.
        /// </summary>
        [WNVDeviceAttribute("List Struct")]
        public List<CHANNEL_INFO_STRUCT> ChannelInfoStruct
        {
            // The getter hands out the stored list itself, so callers that add or remove entries
            // change this part directly. The entries are structs, so changing one means reading
            // it, editing the copy and assigning it back by index, as ValidateDeviceAddress does.
            get
            {
                return lstChannelInfoStruct;
            }

            set
            {
                lstChannelInfoStruct = value;
            }


        }
        /// <summary>
        /// The initializer gives the list a value before any constructor body runs; both
        /// constructors then assign a fresh list of their own.
        /// </summary>
        private List<CHANNEL_INFO_STRUCT> lstChannelInfoStruct = new List<CHANNEL_INFO_STRUCT>();

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public QRCodeDisplayCDC()
        {
            this.PartName = "QRCodeDisplay";
            this.EntityType = eEntityType.E_QRCODEDISPLAY;
            this.OffOrFlangeForeColor = Color.Black;
            this.OffOrFlangeBackColor = Color.White;

            // New parts start with the High error level, text ID off and every device address
            // empty, so GetCrossReferenceInformation adds nothing beyond the base entries until
            // useTextID is set or a channel is added.
            this.ecLevel = ErrorCorrectionLevel.High;
            this.useTextID = false;
            this.textIDDevice = string.Empty;
            this.sMessage = string.Empty;
            this.encodeText = 0;
            this.refreshDevice = string.Empty;

            // #NV3_14 Automatically report QRCode status change.
            this.setStatusDevice = false;
            this.statusDevice = string.Empty;

            // Margin starts enabled at 8. Neither the flag nor the value is range-checked anywhere
            // in this class, so whatever a setter stores is kept.
            this.ifUseMargin = true;
            this.margin = 8;
            // Icon use is off by default, with ID 0 and empty paths; the class stores these four
            // values independently and does not check them against each other.
            this.ifUseIcon = false;
            this.iconImageID = 0;
            this.iconImagePicPath = string.Empty;
            this.iconImagePicLibPath = string.Empty;
            this.smallestEdge = 0;
            this.lstChannelInfoStruct = new List<CHANNEL_INFO_STRUCT>();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="qrCodeDisplayCDC"></param>
        public QRCodeDisplayCDC(QRCodeDisplayCDC qrCodeDisplayCDC)
            : base(qrCodeDisplayCDC)
        {
            // These are assigned again after the base copy constructor has run, so the clone takes
            // the source's values for them whatever the base does.
            this.PartName = qrCodeDisplayCDC.PartName;
            this.OffOrFlangeForeColor = qrCodeDisplayCDC.OffOrFlangeForeColor;
            this.OffOrFlangeBackColor = qrCodeDisplayCDC.OffOrFlangeBackColor;

            this.ecLevel = qrCodeDisplayCDC.ecLevel;
            this.useTextID = qrCodeDisplayCDC.useTextID;
            this.textIDDevice = qrCodeDisplayCDC.textIDDevice;
            this.sMessage = qrCodeDisplayCDC.sMessage;
            this.encodeText = qrCodeDisplayCDC.encodeText;
            this.refreshDevice = qrCodeDisplayCDC.refreshDevice;

            // #NV3_14 Automatically report QRCode status change.
            this.setStatusDevice = qrCodeDisplayCDC.setStatusDevice;
            this.statusDevice = qrCodeDisplayCDC.statusDevice;

            this.ifUseMargin = qrCodeDisplayCDC.ifUseMargin;
            this.margin = qrCodeDisplayCDC.margin;
            this.ifUseIcon = qrCodeDisplayCDC.ifUseIcon;
            this.iconImageID = qrCodeDisplayCDC.iconImageID;
            this.iconImagePicPath = qrCodeDisplayCDC.iconImagePicPath;
            this.iconImagePicLibPath = qrCodeDisplayCDC.iconImagePicLibPath;
            this.smallestEdge = qrCodeDisplayCDC.smallestEdge;

            // A new list is built so that adding or removing channels on the clone does not touch
            // the source. Each entry goes through the struct's copy constructor, which copies
            // iWords and sDevice.
            this.lstChannelInfoStruct = new List<CHANNEL_INFO_STRUCT>();

            // A null source list leaves the clone with an empty list rather than null, which keeps
            // Count readable in the two device methods, since both read it without a null check.
            if (qrCodeDisplayCDC.lstChannelInfoStruct != null)
            {
                for (int a = 0; a < qrCodeDisplayCDC.lstChannelInfoStruct.Count; a++)
                {
                    this.lstChannelInfoStruct.Add(new CHANNEL_INFO_STRUCT(qrCodeDisplayCDC.lstChannelInfoStruct[a]));
                }
            }
        }

        /// <summary>
        /// Clone method to clone QRCodeDisplayCDC Object.
        /// </summary>
        /// <returns>Object type</returns>
        public override object Clone()
        {
            // Returns a separate object built by the copy constructor, typed as object, so callers
            // cast it back to QRCodeDisplayCDC.
            return new QRCodeDisplayCDC(this);
        }

        /// <summary>
        /// return device addresses to check for error
        /// </summary>
        /// <returns>List of device addresses</returns>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> listDev = new List<string>();
            // The empty list created just above is replaced by the base class's list. Everything
            // below is appended after the base entries, in the order text ID, refresh, status,
            // then channels.
            listDev = base.GetCrossReferenceInformation();

            if (this.useTextID)
            {
                listDev.Add(this.TextIDDevice);
            }

            // Example: with useTextID false, two channels and setStatusDevice true, this adds
            // RefreshDevice, then StatusDevice below, then the two channel devices. With useTextID
            // false and no channels, nothing is added here at all.
            if (this.useTextID ||
                this.ChannelInfoStruct.Count > 0)
            {
                listDev.Add(this.RefreshDevice);
            }

            if (this.useTextID ||
                this.ChannelInfoStruct.Count > 0)
            {
                if (this.setStatusDevice)
                {
                    listDev.Add(this.StatusDevice);
                }
            }

            // Each channel's address is listed even when it is empty or repeats another one; no
            // duplicates are removed here.
            for (int a = 0; a < this.ChannelInfoStruct.Count; a++)
            {
                listDev.Add(this.ChannelInfoStruct[a].Device);
            }


            return listDev;
        }

        /// <summary>
        /// Validate Device Address Checker.
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base class validates its own addresses first. The checks below cover only the
            // addresses declared in this class, under the same conditions used for the
            // cross-reference list.
            base.ValidateDeviceAddress(validateInfo);

            if(this.useTextID)
            {
                // The field is passed by ref, so whatever the checker writes back replaces
                // textIDDevice on this object; it is checked with the WORD_R_RW category.
                CheckAndRemoveDeviceAddress.Invoke(ref this.textIDDevice, "WORD_R_RW", validateInfo, false);
            }

            if (this.useTextID ||
                this.ChannelInfoStruct.Count > 0)
            {
                // The refresh device is checked against BIT_R_RW, while the text ID, status and
                // channel devices all use WORD_R_RW.
                CheckAndRemoveDeviceAddress.Invoke(ref this.refreshDevice, "BIT_R_RW", validateInfo, false);
            }

            if (this.useTextID ||
                this.ChannelInfoStruct.Count > 0)
            {
                if (this.setStatusDevice)
                {
                    CheckAndRemoveDeviceAddress.Invoke(ref this.statusDevice, "WORD_R_RW", validateInfo, false);
                }
            }

            for (int a = 0; a < this.ChannelInfoStruct.Count; a++)
            {
                // The list indexer returns a copy of the struct, so the copy is validated and then
                // written back. Without the assignment below, any change the checker makes to
                // sDevice would be lost.
                CHANNEL_INFO_STRUCT structChannel = this.ChannelInfoStruct[a];
                structChannel.ValidateDeviceAddress(validateInfo);
                this.ChannelInfoStruct[a] = structChannel;
            }
        }

        /// <summary>
        /// Describes one channel as an address and a word count; only the address takes part in
        /// cross-reference listing and validation.
        /// </summary>
        [Serializable]
        public struct CHANNEL_INFO_STRUCT
        {
            /// <summary>
            /// Number of Words
            /// </summary>
            public int iWords;

            /// <summary>
            /// Device
            /// </summary>
            public string sDevice;

            /// <summary>
            /// NV4 Device
            /// </summary>
            [WNVDeviceAttribute("Support Device")]
            public string Device
            {
                get
                {
                    return sDevice;
                }
                set
                {
                    sDevice = value;
                }
            }

            /// <summary>
            /// Constructor using Device and Number of Words.
            /// </summary>
            /// <param name="device">Device</param>
            /// <param name="words">Number of Words</param>
            public CHANNEL_INFO_STRUCT(string device, int words)
            {
                this.iWords = words;
                this.sDevice = device;
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="channelInfoStruct"></param>
            public CHANNEL_INFO_STRUCT(CHANNEL_INFO_STRUCT channelInfoStruct)
            {
                // Copies both fields; the class copy constructor calls this for each channel it
                // clones.
                this.iWords = channelInfoStruct.iWords;
                this.sDevice = channelInfoStruct.sDevice;
            }

            /// <summary>
            /// Validate Device checker.
            /// </summary>
            /// <param name="validateInfo"></param>
            public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
            {
                // This changes sDevice on the struct instance it is called on. Callers holding the
                // struct in a list must store it back afterwards, or the change stays on a
                // temporary copy.
                CheckAndRemoveDeviceAddress.Invoke(ref this.sDevice, "WORD_R_RW", validateInfo, false);
            }
        }

    }
}
