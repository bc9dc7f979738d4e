/*
 * Converts a QR code display part between its editor data object and a packed binary record.
 * SetData copies settings from the component's QRCodeDisplayCDC into the header, general, action,
 * per-channel and appearance structs plus a message string, and it computes the header size and
 * the appearance offset along the way. Write emits base data, visible-trigger data, then header,
 * general block, action block, channel entries, UTF-8 message and appearance block, in that order.
 * Read consumes the same order, and GetData rebuilds a component from the structs. GetSize must
 * equal the bytes Write emits, and SetPartsLinkData uses the same base and trigger sizes to locate
 * this part's own header.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Extends PDContact2SO: the base part data is written first and sized by base.GetSize, and
    /// this class's QR code record follows it together with the visible-trigger data.
    /// </summary>
    public class QRCodeDisplaySO : PDContact2SO
    {
        #region Member veriables
        /// <summary>
        /// Fixed part of the header block. WriteHeaderRangeData emits its five fields as 8 bytes
        /// (1+1+2+2+2), followed by the part name and comment strings.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID; //35
            public short partNo;
            public short currentMode;
            public short revisionNo;

            /// <summary>
            /// SetData overwrites only headerSize and partNo, so partID 35, currentMode 1 and
            /// revisionNo 10 are what Write emits for a new part. The bool argument only selects
            /// this overload.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 35;
                partNo = 0;
                currentMode = 1;
                revisionNo = 10;
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
                // Boxing the argument and calling MemberwiseClone gives a field-by-field copy;
                // every field is a value type, so the copy shares nothing with the source.
                this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Write emits these fields in a different order from their declaration (variableStringNo
        /// comes before the three device entries). The write, read and size methods, not this
        /// declaration, therefore define the byte layout.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte dummy;
            public byte layerFlg;
            public ushort passwordDisplay;
            public byte correctionLev;
            public byte userTextID;
            public byte storeErrInfo;
            public DEVICE_STRUCT deviceTextID;
            public DEVICE_STRUCT deviceRefresh;
            public DEVICE_STRUCT deviceStoreErrInfo;
            public byte variableStringNo;
            public byte[] dummy2;
            public byte encodeTxt;

            /// <summary>
            /// dummy2 gets three zero bytes because WriteActionDataRange, ReadActionDataRange and
            /// GetActionDataRangeSize all take its length as the padding width.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.dummy = 0;
                layerFlg = 0;
                passwordDisplay = 0xFFFF;
                correctionLev = 3;
                userTextID = 0;
                storeErrInfo = 0;
                variableStringNo = 0;
                dummy2 = new byte[3] { 0, 0, 0 };
                encodeTxt = 0;


                deviceTextID = new DEVICE_STRUCT();
                deviceRefresh = new DEVICE_STRUCT();
                deviceStoreErrInfo = new DEVICE_STRUCT();
            }

            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT objActionDataRangStruct)
            {
                // The clone copies the value fields, and the three device entries are then rebuilt
                // through their own copy constructor. The dummy2 array reference is still shared
                // with the source.
                this = (ACTIONDATARANGE_STRUCT)objActionDataRangStruct.MemberwiseClone();
                deviceTextID = new DEVICE_STRUCT(objActionDataRangStruct.deviceTextID);
                deviceRefresh = new DEVICE_STRUCT(objActionDataRangStruct.deviceRefresh);
                deviceStoreErrInfo = new DEVICE_STRUCT(objActionDataRangStruct.deviceStoreErrInfo);

            }
        }

        /// <summary>
        /// One entry per variable-string channel. WriteChannelInfoData emits the device data, the
        /// word byte and three padding bytes, and the size methods count each entry as 12 bytes.
        /// </summary>
        public struct CHANNELINFO_STRUCT
        {
            public DEVICE_STRUCT deviceInfo;
            public byte word;
            public byte[] arrDummy1;

            public CHANNELINFO_STRUCT(bool dummy)
            {
                deviceInfo = new DEVICE_STRUCT();
                word = 0;
                // arrDummy1 needs three elements, because the copy constructor,
                // WriteChannelInfoData and ReadChannelInfoData index [0] to [2] directly.
                arrDummy1 = new byte[3];
            }

            public CHANNELINFO_STRUCT(CHANNELINFO_STRUCT objChanelinfoStruct)
            {
                this = (CHANNELINFO_STRUCT)objChanelinfoStruct.MemberwiseClone();
                // The padding array is copied element by element so the copy does not share it;
                // the source must have a non-null array of at least three bytes.
                this.arrDummy1 = new byte[3] { (byte)objChanelinfoStruct.arrDummy1[0], (byte)objChanelinfoStruct.arrDummy1[1], (byte)objChanelinfoStruct.arrDummy1[2] };
                this.deviceInfo = new DEVICE_STRUCT(objChanelinfoStruct.deviceInfo);
            }



        }

        /// <summary>
        /// Two Int32 values, 8 bytes on disk. Only appearanceDataRangePointer carries data, and
        /// SetActionDataRangeGeneralStruct sets it.
        /// </summary>
        protected struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            public Int32 dummy;
            public Int32 appearanceDataRangePointer;

            public ACTIONDATARANGE_GENERAL_STRUCT(bool dummy)
            {
                this.dummy = 0;
                this.appearanceDataRangePointer = 0;
            }

            public ACTIONDATARANGE_GENERAL_STRUCT(ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct)
            {
                this = (ACTIONDATARANGE_GENERAL_STRUCT)actionDataRangeGeneralStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Written as 16 bytes: colors, a padding byte and option flags, then margin, picture ID,
        /// top-left X and Y, width and height as 16-bit values. Bit 0 of option marks margin use
        /// and bit 1 marks icon use.
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public byte foreColor;
            public byte backColor;
            public byte dummy1;
            public byte option;
            public ushort margin;
            public ushort picID;
            public short leftTopPX;
            public short leftTopPY;
            public ushort width;
            public ushort height;


            public APPEARANCEDATARANGE_STRUCT(bool dummy)
            {
                this.foreColor = 0;
                this.backColor = 0;
                this.dummy1 = 0;
                this.option = 0;
                this.margin = 0;
                this.picID = 0;
                this.leftTopPX = 0;
                this.leftTopPY = 0;
                this.width = 0;
                this.height = 0;
            }

            public APPEARANCEDATARANGE_STRUCT(APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct)
            {
                this = (APPEARANCEDATARANGE_STRUCT)appearanceDataRangeStruct.MemberwiseClone();
            }
        }

        protected HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        /// <summary>
        /// Starts as an empty array so that loops over Length work before any channel is set. It is
        /// sized from variableStringNo on read and from the CDC's channel list in SetData.
        /// </summary>
        protected CHANNELINFO_STRUCT[] channelinfoStruct;
        protected ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct;
        protected APPEARANCEDATARANGE_STRUCT appearanceStruct;
        /// <summary>
        /// Filled only when no text ID device is used. It is written as UTF-8 and padded to a
        /// 4-byte multiple in the size arithmetic.
        /// </summary>
        protected string sMessage = string.Empty;
        #endregion

        #region constructors

        /// <summary>
        /// Leaves every struct at its defaults without reading a component; Read can then fill
        /// them, and GetData builds a component from the result.
        /// </summary>
        public QRCodeDisplaySO(ScreenCountManager screenCountManager)
        {
            InitializeMemberVariables();
            this.ScreenCountManager = screenCountManager;
        }

        public QRCodeDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            // IsPartLibrary and ScreenCountManager are both set before SetData. SetData increments
            // the manager's serial number, and SetBackupDeviceDataForPartLibrary returns early
            // unless IsPartLibrary is true.
            this.IsPartLibrary = isPartLib;
            InitializeMemberVariables();
            this.ScreenCountManager = screenCountManager;
            SetData(component);
        }
        #endregion

        #region Initializing MemberVariables
        /// <summary>
        /// To initialize the member variable
        /// </summary>
        private void InitializeMemberVariables()
        {
            // Both constructors run this before anything else reads the fields, so name, comment
            // and every struct start from known defaults.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            actionDataRangeGeneralStruct = new ACTIONDATARANGE_GENERAL_STRUCT(true);
            channelinfoStruct = new CHANNELINFO_STRUCT[0];
            appearanceStruct = new APPEARANCEDATARANGE_STRUCT(true);

        }
        #endregion

        #region SetData Function
        /// <summary>
        /// SetData function from which the data is added to structure variable
        /// </summary>
        /// <param name="component">the part component to serialize</param>
        public override void SetData(IComponent component)
        {
            // Both locals refer to the same partDataCDC object: one is typed as the QR code data,
            // the other is the base type passed by reference to base.SetData.
            QRCodeDisplayCDC objQRCodeDisplayCDC = ((ShapeComponent)(component as PartObjectComponent)).partDataCDC as QRCodeDisplayCDC;
            PartDataCDC partDataCDC = ((ShapeComponent)(component as PartObjectComponent)).partDataCDC;

            base.SetData(ref partDataCDC);
            objTriggerConditionManagerSO.SetVisibleTriggerData(partDataCDC.TriggerConditionCDC);

            // The shared serial counter is pre-incremented, so each serialized QR code display
            // consumes one number and stores the value after the increment.
            this.headerRangeStruct.partNo = (short)(++ScreenCountManager.QRCodeDisplaySerialNo);
            // The header size is the 8-byte fixed header plus the 4-byte-aligned name and comment
            // lengths, using whatever values m_sPartsName and m_sComment hold after base.SetData.
            // The sum is cast to byte, so it has to stay under 256. It must be set before
            // SetActionDataRangeGeneralStruct, which adds it into the appearance offset.
            this.headerRangeStruct.headerSize = (byte)(Marshal.SizeOf<HEADERRANGE_STRUCT>(headerRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));
            this.actionDataRangeStruct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);
            // Order matters here: the action step sets sMessage and variableStringNo, and the
            // general step's offset calculation reads both.
            SetActionDataRangeStruct(objQRCodeDisplayCDC);
            SetActionDataRangeGeneralStruct();
            SetAppearanceDataRangeStruct(objQRCodeDisplayCDC);
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        private void SetActionDataRangeStruct(QRCodeDisplayCDC objQRCodeDisplayCDC)
        {
            this.actionDataRangeStruct.passwordDisplay = (ushort)Helper.GetSecurityGroup(objQRCodeDisplayCDC.DisplaySecurity, 0);
            this.actionDataRangeStruct.correctionLev = (byte)objQRCodeDisplayCDC.EcLevel;
            // Convert.ToByte on a bool gives 1 or 0. The test below uses it to choose between a
            // text ID device and a literal message with channels.
            this.actionDataRangeStruct.userTextID = Convert.ToByte(objQRCodeDisplayCDC.UseTextID);

            if (actionDataRangeStruct.userTextID == 1)
                SerializationManager.Default.GetDeviceInfo(objQRCodeDisplayCDC.TextIDDevice, ref actionDataRangeStruct.deviceTextID);
            else
            {

                // Only this branch sets sMessage, the channel entries and encodeTxt. When a text
                // ID device is used they keep their initialized values: empty message, no
                // channels, encodeTxt 0.
                this.sMessage = objQRCodeDisplayCDC.TextMessage;
                if (objQRCodeDisplayCDC.ChannelInfoStruct != null)
                {
                    // The count is cast to byte. WriteChannelInfoData, GetSize and the appearance
                    // offset all use this count rather than the array length.
                    this.actionDataRangeStruct.variableStringNo = (byte)objQRCodeDisplayCDC.ChannelInfoStruct.Count;
                    this.channelinfoStruct = new CHANNELINFO_STRUCT[objQRCodeDisplayCDC.ChannelInfoStruct.Count];
                    actionDataRangeStruct.encodeTxt = (byte)objQRCodeDisplayCDC.EncodeText;
                    for (int count = 0; count < objQRCodeDisplayCDC.ChannelInfoStruct.Count; count++)
                    {
                        QRCodeDisplayCDC.CHANNEL_INFO_STRUCT structLoopChannelInfoStruct = objQRCodeDisplayCDC.ChannelInfoStruct[count];
                        // Each entry takes its word count and its resolved device. The padding is
                        // reset to three zeros so the entry writes as a full 12 bytes.
                        this.channelinfoStruct[count].word = (byte)objQRCodeDisplayCDC.ChannelInfoStruct[count].iWords;
                        this.channelinfoStruct[count].arrDummy1 = new byte[3] { 0, 0, 0 };
                        SerializationManager.Default.GetDeviceInfo(structLoopChannelInfoStruct.sDevice, ref this.channelinfoStruct[count].deviceInfo);
                    }
                }
            }
            // The refresh device is resolved when a text ID device is used or at least one channel
            // exists. Otherwise deviceRefresh keeps its default.
            if (objQRCodeDisplayCDC.UseTextID || objQRCodeDisplayCDC.ChannelInfoStruct.Count > 0)
            {
                SerializationManager.Default.GetDeviceInfo(objQRCodeDisplayCDC.RefreshDevice, ref actionDataRangeStruct.deviceRefresh);
            }

            // Same pattern as the text ID flag: a true SetStatusDevice stores 1, and the status
            // device is then resolved into deviceStoreErrInfo.
            actionDataRangeStruct.storeErrInfo = Convert.ToByte(objQRCodeDisplayCDC.SetStatusDevice);
            if (actionDataRangeStruct.storeErrInfo == 1)
            {
                SerializationManager.Default.GetDeviceInfo(objQRCodeDisplayCDC.StatusDevice, ref actionDataRangeStruct.deviceStoreErrInfo);
            }
        }

        private void SetActionDataRangeGeneralStruct()
        {
            // The length is counted in UTF-8 bytes, the encoding Write uses for the message.
            int nEncodedTxtLen = Encoding.UTF8.GetByteCount(this.sMessage);
            // Adds 4 - len % 4, which moves the length to the next multiple of four strictly above
            // it. For example, 5 becomes 8, 8 becomes 12 and an empty message becomes 4. GetSize
            // uses the same expression, so the two must stay identical.
            nEncodedTxtLen += 3 - nEncodedTxtLen % 4 + 1;  //4n align
            // The offset is measured from the start of the header block. It adds the header with
            // name and comment, the 8-byte general block, the action block, 12 bytes per channel
            // and the padded message. For example, a 20-byte header, no channels and a 5-byte
            // message give 20 + 8 + action size + 0 + 8, which is where Write places the
            // appearance block.
            this.actionDataRangeGeneralStruct.appearanceDataRangePointer = headerRangeStruct.headerSize +
                (int)Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct) +
                GetActionDataRangeSize() + actionDataRangeStruct.variableStringNo * 12 + nEncodedTxtLen;
        }

        private void SetAppearanceDataRangeStruct(QRCodeDisplayCDC objQRCodeDisplayCDC)
        {
            // Colors are stored as the byte values returned by the OI type data lookup; GetData
            // maps them back with the inverse query.
            this.appearanceStruct.foreColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objQRCodeDisplayCDC.OffOrFlangeForeColor);
            this.appearanceStruct.backColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objQRCodeDisplayCDC.OffOrFlangeBackColor);

            if (objQRCodeDisplayCDC.IfUseMargin == true)
            {
                // Bit 0 of option marks margin use; when the bit is cleared, the margin is written
                // as 0.
                BitOperations.SetBitAtPosition(ref this.appearanceStruct.option, 0, true);
                this.appearanceStruct.margin = (ushort)objQRCodeDisplayCDC.Margin;
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.appearanceStruct.option, 0, false);
                this.appearanceStruct.margin = 0;
            }

            if (objQRCodeDisplayCDC.IfUseIcon)
            {
                // Bit 1 marks icon use; without it, picID is written as 0.
                BitOperations.SetBitAtPosition(ref this.appearanceStruct.option, 1, true);
                this.appearanceStruct.picID = objQRCodeDisplayCDC.IconImageID;

            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.appearanceStruct.option, 1, false);
                this.appearanceStruct.picID = 0;

            }
            // The rectangle is stored as top-left plus size: start (10, 20) and end (110, 70) give
            // width 100 and height 50. The sizes are cast to ushort, so the end point is expected
            // to be at or past the start.
            this.appearanceStruct.leftTopPX = (short)objQRCodeDisplayCDC.ptStart.X;
            this.appearanceStruct.leftTopPY = (short)objQRCodeDisplayCDC.ptStart.Y;
            this.appearanceStruct.width = (ushort)(objQRCodeDisplayCDC.ptEnd.X - objQRCodeDisplayCDC.ptStart.X);
            this.appearanceStruct.height = (ushort)(objQRCodeDisplayCDC.ptEnd.Y - objQRCodeDisplayCDC.ptStart.Y);

        }

        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Keep-device backups are taken only for part library items, and they are skipped on
            // the item's first save.
            if (!IsPartLibrary || cdc.IsPartLibFirstSave)
                return;

            objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
            // Saves keep-device data for the action block and for each channel entry, with each
            // entry keyed by its index as text. GetBackupDeviceDataForPartLibrary looks them up
            // with the same keys.
            this.SetKeepDeviceForPartLibrary<ACTIONDATARANGE_STRUCT>(ref actionDataRangeStruct, cdc.KeepDeviceData);

            for (int nIndex = 0; nIndex < channelinfoStruct.Length; nIndex++)
                this.SetKeepDeviceForPartLibrary<CHANNELINFO_STRUCT>(ref channelinfoStruct[nIndex], cdc.KeepDeviceData, nIndex.ToString());
        }


        #endregion

        #region SetScriptVariables


        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint a_uiPartsDataPtr)
        {
            // The first link entry describes the base part data: link type 16, part ID 2, the base
            // header's part number and the top-left point, pointing at the start of this part's
            // record.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // The pointer is a local copy. Advancing it past the base data and the visible-trigger
            // data gives the offset of this part's own header, in the same order Write uses.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            // Part ID 35 matches the header default, and the part number is the one SetData
            // assigned.
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 35;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;

        }

        #endregion

        #region Write
        /// <summary>
        /// Write the data 
        /// </summary>
        /// <param name="bw">structure variable to be written</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            try
            {
                // This order must mirror Read and GetSize: base, visible trigger data, header with
                // name and comment, general block, action block, channel entries, UTF-8 message,
                // appearance.
                base.Write(ref bw);
                objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);
                this.WriteHeaderRangeData(ref bw);
                this.WriteActionDataRangeGeneralStruct(ref bw);
                this.WriteActionDataRange(ref bw);
                this.WriteChannelInfoData(ref bw);
                bw.WriteString(this.sMessage, Encoding.UTF8, 0, false);
                this.WriteAppearanceDataRangeStruct(ref bw);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
                throw;
            }
        }

        /// <summary>
        /// Write the header range data
        /// </summary>
        /// <param name="bw">structure variable to be written</param>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            // Writes the 8 fixed bytes, then the name and comment. headerSize and GetSize count
            // these strings with Helper.Get4nAlignedTextLength, so the two must agree on length.
            bw.WriteByte(this.headerRangeStruct.headerSize);
            bw.WriteByte(this.headerRangeStruct.partID);
            bw.WriteShort(this.headerRangeStruct.partNo);
            bw.WriteShort(this.headerRangeStruct.currentMode);
            bw.WriteShort(this.headerRangeStruct.revisionNo);

            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
        }



        private void WriteActionDataRangeGeneralStruct(ref BinaryWriterEx bw)
        {
            // Together these are the 8 bytes that the appearance offset and GetSize count for this
            // block.
            bw.WriteInt(actionDataRangeGeneralStruct.dummy);
            bw.WriteInt(actionDataRangeGeneralStruct.appearanceDataRangePointer);
        }

        private void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            // Writes dummy, layerFlg and the password ushort, then four single bytes ending with
            // variableStringNo. The three device entries, three padding bytes and encodeTxt
            // follow. ReadActionDataRange reads the same order.
            bw.WriteByte(actionDataRangeStruct.dummy);
            bw.WriteByte(actionDataRangeStruct.layerFlg);
            bw.WriteUShort(actionDataRangeStruct.passwordDisplay);
            bw.WriteByte(actionDataRangeStruct.correctionLev);
            bw.WriteByte(actionDataRangeStruct.userTextID);
            bw.WriteByte(actionDataRangeStruct.storeErrInfo);
            bw.WriteByte(actionDataRangeStruct.variableStringNo);

            WriteDeviceData(ref bw, actionDataRangeStruct.deviceTextID);
            WriteDeviceData(ref bw, actionDataRangeStruct.deviceRefresh);
            WriteDeviceData(ref bw, actionDataRangeStruct.deviceStoreErrInfo);
            for (int index = 0; index < this.actionDataRangeStruct.dummy2.Length; index++)
            {
                bw.WriteByte(actionDataRangeStruct.dummy2[index]);
            }
            bw.WriteByte(actionDataRangeStruct.encodeTxt);

        }

        private void WriteChannelInfoData(ref BinaryWriterEx bw)
        {
            // Loops over variableStringNo, not the array length. Each entry writes device data,
            // the word byte and three padding bytes, which the size methods count as 12 bytes.
            for (int count = 0; count < this.actionDataRangeStruct.variableStringNo; count++)
            {
                WriteDeviceData(ref bw, this.channelinfoStruct[count].deviceInfo);
                bw.WriteByte(this.channelinfoStruct[count].word);
                bw.WriteByte(this.channelinfoStruct[count].arrDummy1[0]);
                bw.WriteByte(this.channelinfoStruct[count].arrDummy1[1]);
                bw.WriteByte(this.channelinfoStruct[count].arrDummy1[2]);
            }
        }

        protected void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            // These 16 bytes match GetAppearanceDataRangeStructSize, and they start at
            // appearanceDataRangePointer from the header start.
            bw.WriteByte(this.appearanceStruct.foreColor);
            bw.WriteByte(this.appearanceStruct.backColor);
            bw.WriteByte(this.appearanceStruct.dummy1);
            bw.WriteByte(this.appearanceStruct.option);
            bw.WriteUShort(this.appearanceStruct.margin);
            bw.WriteUShort(this.appearanceStruct.picID);
            bw.WriteShort(this.appearanceStruct.leftTopPX);
            bw.WriteShort(this.appearanceStruct.leftTopPY);
            bw.WriteUShort(this.appearanceStruct.width);
            bw.WriteUShort(this.appearanceStruct.height);

        }



        #endregion



        #region Read
        /// <summary>
        /// Read the read binary reader object
        /// </summary>
        /// <param name="rw">the data should be read</param>
        public override void Read(ref BinaryReaderEx rw)
        {
            try
            {
                // Each step consumes exactly what the matching Write step emitted. The name and
                // comment are read here rather than in ReadHeaderRangeData, whereas on the write
                // side WriteHeaderRangeData emits them.
                base.Read(ref rw);
                objTriggerConditionManagerSO.ReadVisibleTriggerData(ref rw);
                this.ReadHeaderRangeData(ref rw);
                this.m_sPartsName = rw.ReadString();
                this.m_sComment = rw.ReadString();
                this.ReadActionDataRangeGeneralStruct(ref rw);
                this.ReadActionDataRange(ref rw);
                this.ReadChannelInfoData(ref rw);
                // Decoded as UTF-8, the encoding Write used.
                this.sMessage = rw.ReadString(Encoding.UTF8);
                this.ReadAppearanceDataRangeStruct(ref rw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the header range data
        /// </summary>
        /// <param name="rw"> the data should be read</param>
        private void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            // Reads only the 8 fixed bytes; Read takes the two strings that follow.
            this.headerRangeStruct.headerSize = rw.ReadByte();
            this.headerRangeStruct.partID = rw.ReadByte();
            this.headerRangeStruct.partNo = rw.ReadShort();
            this.headerRangeStruct.currentMode = rw.ReadShort();
            this.headerRangeStruct.revisionNo = rw.ReadShort();
        }



        protected virtual void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            this.actionDataRangeGeneralStruct.dummy = rw.ReadInt32();
            // The offset is restored into the struct but not used to seek; reading continues
            // sequentially.
            this.actionDataRangeGeneralStruct.appearanceDataRangePointer = rw.ReadInt32();
        }

        private void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            // The leading padding byte is consumed and discarded, so dummy keeps its default.
            rw.ReadByte();
            this.actionDataRangeStruct.layerFlg = rw.ReadByte();
            this.actionDataRangeStruct.passwordDisplay = rw.ReadUShort();
            this.actionDataRangeStruct.correctionLev = rw.ReadByte();
            this.actionDataRangeStruct.userTextID = rw.ReadByte();
            this.actionDataRangeStruct.storeErrInfo = rw.ReadByte();
            // variableStringNo must be read before ReadChannelInfoData runs, because that method
            // sizes the channel array from it.
            this.actionDataRangeStruct.variableStringNo = rw.ReadByte();

            this.actionDataRangeStruct.deviceTextID = this.ReadDeviceData(rw);
            this.actionDataRangeStruct.deviceRefresh = this.ReadDeviceData(rw);
            this.actionDataRangeStruct.deviceStoreErrInfo = this.ReadDeviceData(rw);
            // Skips three bytes, taking the width from the dummy2 array set up at initialization.
            rw.ReadBytes(this.actionDataRangeStruct.dummy2.Length);
            this.actionDataRangeStruct.encodeTxt = rw.ReadByte();
        }

        private void ReadChannelInfoData(ref BinaryReaderEx rw)
        {
            // A fresh array replaces any earlier one; a count of zero gives an empty array.
            this.channelinfoStruct = new CHANNELINFO_STRUCT[actionDataRangeStruct.variableStringNo];
            for (int count = 0; count < actionDataRangeStruct.variableStringNo; count++)
            {
                // The padding array is allocated first so the three bytes read below have
                // somewhere to go.
                this.channelinfoStruct[count].arrDummy1 = new byte[3] { 0, 0, 0 };
                this.channelinfoStruct[count].deviceInfo = this.ReadDeviceData(rw);
                this.channelinfoStruct[count].word = rw.ReadByte();
                this.channelinfoStruct[count].arrDummy1[0] = rw.ReadByte();
                this.channelinfoStruct[count].arrDummy1[1] = rw.ReadByte();
                this.channelinfoStruct[count].arrDummy1[2] = rw.ReadByte();
            }
        }

        private void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            this.appearanceStruct.foreColor = br.ReadByte();
            this.appearanceStruct.backColor = br.ReadByte();
            // The padding byte is read and discarded.
            br.ReadByte();
            this.appearanceStruct.option = br.ReadByte();
            this.appearanceStruct.margin = br.ReadUShort();
            this.appearanceStruct.picID = br.ReadUShort();
            this.appearanceStruct.leftTopPX = br.ReadShort();
            this.appearanceStruct.leftTopPY = br.ReadShort();
            this.appearanceStruct.width = br.ReadUShort();
            this.appearanceStruct.height = br.ReadUShort();
        }



        #endregion

        #region GetData
        /// <summary>
        /// The GetData function to be overriden
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager screenCounter = screenCountManager;
            // A separate counter from the QRCodeDisplaySerialNo used by SetData is pre-incremented
            // to give the new component's entity ID.
            EntityId = ++screenCounter.QRCodeDisplayCounter;
            PartObjectComponent objPartObjCmp = new PartObjectComponent(EntityId, "QRCODEDISPLAY");
            // A flag of 1 means front layer and any other value means back layer, the reverse of
            // the mapping in SetData.
            objPartObjCmp.LayerOrder = (this.actionDataRangeStruct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER);
            PartDataCDC partDataCDC = objPartObjCmp.partDataCDC;
            // Both casts refer to the component's single partDataCDC. The label view supplies
            // trigger data and geometry, and the QR view supplies the QR settings.
            PartLabelCDC objPartLabelCDC = objPartObjCmp.partDataCDC as PartLabelCDC;
            QRCodeDisplayCDC objQRCodeDisplayCDC = objPartObjCmp.partDataCDC as QRCodeDisplayCDC;

            // Part library keep-device data is restored into the CDC before base.GetData runs.
            this.GetBackupDeviceDataForPartLibrary(partDataCDC);

            base.GetData(ref partDataCDC);
            objTriggerConditionManagerSO.GetVisibleTriggerData(objPartLabelCDC.TriggerConditionCDC);
            objPartLabelCDC.ptStart = new Point(appearanceStruct.leftTopPX, appearanceStruct.leftTopPY);
            // The end point is top-left plus size: leftTop (10, 20), width 100 and height 50 give
            // (110, 70).
            objPartLabelCDC.ptEnd = new Point(appearanceStruct.leftTopPX + appearanceStruct.width, appearanceStruct.leftTopPY + appearanceStruct.height);

            objQRCodeDisplayCDC.EntityType = eEntityType.E_QRCODEDISPLAY;
            objQRCodeDisplayCDC.PartName = this.m_sPartsName;
            objQRCodeDisplayCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);

            objQRCodeDisplayCDC.Comment = this.m_sComment;
            objQRCodeDisplayCDC.DisplaySecurity = Helper.GetSecurityGroup(this.actionDataRangeStruct.passwordDisplay, 0xFFFF);


            // The stored byte becomes the enum value unchanged, mirroring the cast in
            // SetActionDataRangeStruct.
            objQRCodeDisplayCDC.EcLevel = (ErrorCorrectionLevel)this.actionDataRangeStruct.correctionLev;

            objQRCodeDisplayCDC.UseTextID = Convert.ToBoolean(this.actionDataRangeStruct.userTextID);
            // The text ID and status device strings are rebuilt only when their flags are set;
            // otherwise the property is emptied. The refresh device is converted unconditionally.
            if (objQRCodeDisplayCDC.UseTextID)
                objQRCodeDisplayCDC.TextIDDevice =
                 SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRangeStruct.deviceTextID, "WORD_R_RW");
            else
                objQRCodeDisplayCDC.TextIDDevice = String.Empty;

            objQRCodeDisplayCDC.RefreshDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRangeStruct.deviceRefresh, "BIT_R_RW");

            objQRCodeDisplayCDC.SetStatusDevice = Convert.ToBoolean(this.actionDataRangeStruct.storeErrInfo);

            if (objQRCodeDisplayCDC.SetStatusDevice)
                objQRCodeDisplayCDC.StatusDevice =
                 SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRangeStruct.deviceStoreErrInfo, "WORD_R_RW");
            else
                objQRCodeDisplayCDC.StatusDevice = String.Empty;

            // Appends one entry per stored channel to the CDC's existing list. Each entry gets its
            // word count, and its device string is converted with the WORD_R_RW type.
            for (int index = 0; index < this.actionDataRangeStruct.variableStringNo; index++)
            {
                var objChannelInfo = new QRCodeDisplayCDC.CHANNEL_INFO_STRUCT();
                objChannelInfo.iWords = (int)this.channelinfoStruct[index].word;
                ScriptManager.ScriptCompiler.CRegisteredDeviceCDC objRegDerviceCDC = new ScriptManager.ScriptCompiler.CRegisteredDeviceCDC();
                objRegDerviceCDC.m_dwAddress = (int)this.channelinfoStruct[index].deviceInfo.Address;
                objRegDerviceCDC.m_sDeviceString = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(channelinfoStruct[index].deviceInfo, "WORD_R_RW");
                objChannelInfo.sDevice = objRegDerviceCDC.m_sDeviceString;
                objRegDerviceCDC.m_nBit = channelinfoStruct[index].deviceInfo.Bit;
                objRegDerviceCDC.m_byDeviceID = channelinfoStruct[index].deviceInfo.DeviceID;
                objRegDerviceCDC.m_byPortNo = channelinfoStruct[index].deviceInfo.PortNo;

                objQRCodeDisplayCDC.ChannelInfoStruct.Add(objChannelInfo);
            }

            objQRCodeDisplayCDC.TextMessage = this.sMessage;

            objQRCodeDisplayCDC.EncodeText = (int)actionDataRangeStruct.encodeTxt;
            objQRCodeDisplayCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.appearanceStruct.foreColor);
            objQRCodeDisplayCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.appearanceStruct.backColor);

            // The margin and icon flags come from bits 0 and 1 of option, and each value is
            // restored only when its bit is set.
            objQRCodeDisplayCDC.IfUseMargin = BitOperations.GetBitAtPosition(appearanceStruct.option, 0);
            objQRCodeDisplayCDC.IfUseIcon = BitOperations.GetBitAtPosition(appearanceStruct.option, 1);

            if (objQRCodeDisplayCDC.IfUseMargin == true)
                objQRCodeDisplayCDC.Margin = appearanceStruct.margin;
            else
                objQRCodeDisplayCDC.Margin = 0;
            if (objQRCodeDisplayCDC.IfUseIcon == true)
                objQRCodeDisplayCDC.IconImageID = this.appearanceStruct.picID;
            else
                objQRCodeDisplayCDC.IconImageID = 0;
            // The component's start and end points copy the geometry already set on the label
            // data.
            objPartObjCmp.StartPoint = new Point(objPartLabelCDC.ptStart.X, objPartLabelCDC.ptStart.Y);
            objPartObjCmp.EndPoint = new Point(objPartLabelCDC.ptEnd.X, objPartLabelCDC.ptEnd.Y);
            return objPartObjCmp;
        }
        #endregion

        #region GetSize
        /// <summary>
        /// To get the size of the structure
        /// </summary>
        public override uint GetSize()
        {
            // The total must equal the bytes Write emits. It adds base and trigger data, the
            // 8-byte fixed header, the aligned name and comment, the 8-byte general block, the
            // action block, the padded message and the 16-byte appearance block, plus 12 bytes per
            // channel.
            uint sizeint = 0;
            int nEncodedTxtLen = Encoding.UTF8.GetByteCount(this.sMessage);
            // Same rounding as SetActionDataRangeGeneralStruct: a 5-byte message counts as 8 and
            // an empty one as 4.
            nEncodedTxtLen += 3 - nEncodedTxtLen % 4 + 1;  //4n align
            sizeint = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() + GetHeaderSize() + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) +
                        Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct) +
                        GetActionDataRangeSize() +
                        nEncodedTxtLen +
                        GetAppearanceDataRangeStructSize());
            // Channels are counted with variableStringNo, the same count WriteChannelInfoData
            // loops over.
            if (channelinfoStruct != null)
                sizeint += (uint)(actionDataRangeStruct.variableStringNo * 12);
            return sizeint;
        }

        /// <summary>
        /// Get the size of header
        /// </summary>
        public int GetHeaderSize()
        {
            // Sums to 1+1+2+2+2 = 8 bytes.
            return Marshal.SizeOf<Byte>(this.headerRangeStruct.headerSize) +
                    Marshal.SizeOf<Byte>(this.headerRangeStruct.partID) +
                    Marshal.SizeOf<Int16>(this.headerRangeStruct.partNo) +
                    Marshal.SizeOf<Int16>(this.headerRangeStruct.currentMode) +
                    Marshal.SizeOf<Int16>(this.headerRangeStruct.revisionNo);
        }

        public int GetActionDataRangeSize()
        {
            // The single bytes, the ushort, the three padding bytes and encodeTxt total 12 bytes;
            // the sizes of the three device entries are added to that.
            return Marshal.SizeOf<Byte>(actionDataRangeStruct.dummy) +
                Marshal.SizeOf<Byte>(actionDataRangeStruct.layerFlg) +
                Marshal.SizeOf<Byte>(this.actionDataRangeStruct.variableStringNo) +
                Marshal.SizeOf<UInt16>(this.actionDataRangeStruct.passwordDisplay) +
                Marshal.SizeOf<Byte>(actionDataRangeStruct.correctionLev) +
                Marshal.SizeOf<Byte>(this.actionDataRangeStruct.userTextID) +
                Marshal.SizeOf<DEVICE_STRUCT>(actionDataRangeStruct.deviceTextID) +
                Marshal.SizeOf<DEVICE_STRUCT>(actionDataRangeStruct.deviceRefresh) +
                Marshal.SizeOf<Byte>(actionDataRangeStruct.storeErrInfo) +
                Marshal.SizeOf<DEVICE_STRUCT>(actionDataRangeStruct.deviceStoreErrInfo) +
                actionDataRangeStruct.dummy2.Length +
                Marshal.SizeOf<Byte>(actionDataRangeStruct.encodeTxt);
        }

        public int GetAppearanceDataRangeStructSize()
        {
            // Sums to four single bytes plus six 2-byte values, 16 bytes.
            return Marshal.SizeOf<Byte>(this.appearanceStruct.foreColor) +
                Marshal.SizeOf<Byte>(this.appearanceStruct.backColor) +
                Marshal.SizeOf<byte>(this.appearanceStruct.dummy1) +
                Marshal.SizeOf<Byte>(this.appearanceStruct.option) +
                Marshal.SizeOf<UInt16>(this.appearanceStruct.margin) +
                Marshal.SizeOf<UInt16>(this.appearanceStruct.picID) +
                Marshal.SizeOf<Int16>(this.appearanceStruct.leftTopPX) +
                Marshal.SizeOf<Int16>(this.appearanceStruct.leftTopPY) +
                Marshal.SizeOf<UInt16>(this.appearanceStruct.width) +
                Marshal.SizeOf<UInt16>(this.appearanceStruct.height);
        }

        #endregion

        #region GetDevicesForReadTable
        /// <summary>
        /// To get device data from the device structure
        /// </summary>
        /// <param name="readTableSO">readTableSO the data to be writtenn in readtable</param>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Channel devices are registered with their word counts. The three action devices each
            // get a count of 1, and the visible-trigger devices are added last.
            for (int nIndex = 0; nIndex < actionDataRangeStruct.variableStringNo; nIndex++)
                this.AddDeviceToReadTable(this.channelinfoStruct[nIndex].deviceInfo, readTableSO, true, this.channelinfoStruct[nIndex].word);


            this.AddDeviceToReadTable(this.actionDataRangeStruct.deviceTextID, readTableSO, true, 1);
            this.AddDeviceToReadTable(this.actionDataRangeStruct.deviceRefresh, readTableSO, true, 1);
            this.AddDeviceToReadTable(this.actionDataRangeStruct.deviceStoreErrInfo, readTableSO, true, 1);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }


        #endregion

        #region GetBackupDeviceDataForPartLibrary
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Restores only for part library items; unlike SetBackupDeviceDataForPartLibrary,
            // there is no first-save check.
            if (!IsPartLibrary)
                return;

            cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            this.GetKeepDeviceForPartLibrary<ACTIONDATARANGE_STRUCT>(actionDataRangeStruct, ref cdc.KeepDeviceData);
            // Uses the same index-as-text keys under which SetBackupDeviceDataForPartLibrary
            // stored each channel entry.
            for (int nIndex = 0; nIndex < channelinfoStruct.Length; nIndex++)
                this.GetKeepDeviceForPartLibrary<CHANNELINFO_STRUCT>(channelinfoStruct[nIndex], ref cdc.KeepDeviceData, nIndex.ToString());
        }

        #endregion

        #region Clone Member Methods
        public Object Clone()
        {
            // MemberwiseClone is a shallow copy: struct fields are copied by value, but arrays
            // such as channelinfoStruct, dummy2 and each arrDummy1 stay shared with the original.
            return this.MemberwiseClone() as QRCodeDisplaySO;
        }
        #endregion
    }
}
