/*
 * Reads and writes a message switching display part in the 1.8.0 layout, keeping its action range
 * in actionDataRangeNew. oldVersionNo is taken from the serialization manager once, in the
 * constructor, and most overrides compare it with 1.8.0, handing older data to the 1.5.0 base
 * class and handling 1.8.0 or later themselves. ReadData reads the header and each range in a
 * fixed order in which later steps use fields filled by earlier ones, and WriteData writes the
 * matching sequence. The size methods count the action range bytes field by field so they stay in
 * step with what is written.
 */
using System.Collections.Generic;
using System.Text;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common;
using static WindOINV3.Common.Enums.WNVManagerConstants;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Enums;
using WindLDR.Globals;
using System.Drawing;
using WindOINV4.VersionUpBase;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR.Globals.Functions;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MessageSwitchingDisplaySOBaseV180 : MessageSwitchingDisplaySOBaseV150
    {
        /// <summary>
        /// Action range for 1.8.0 and later; for older data the legacy write branch still takes
        /// Dummy and PasswordGroupDisplay from here.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_NEW actionDataRangeNew;
        /// <summary>
        /// Version of the data being loaded, captured at construction; changing the manager's
        /// version afterwards leaves this object's branches unchanged.
        /// </summary>
        protected string oldVersionNo;

        public ACTIONDATARANGE_STRUCT_NEW ActionDataRangeNew
        {
            get
            {
                return actionDataRangeNew;
            }
        }



        public MessageSwitchingDisplaySOBaseV180(): base()
        {
            actionDataRangeNew = new ACTIONDATARANGE_STRUCT_NEW(true);
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }


        /// <summary>
        /// Fills the part from the stream; for 1.8.0 or later this class reads the header itself
        /// and delegates each range to its overridable reader.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            // Data older than 1.8.0 is read entirely by the base class.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadData(rw);
                return;
            }

            // Fixed header: two bytes, a short part number and two ints, read in the order
            // WriteData writes them.
            baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
            baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();

            // Order matters: ReadLayerData needs the library numbers, and
            // ReadMessageIndexTableRangeData and ReadMessages need the message count and font
            // type, all set by ReadActionDataRange.
            ReadVisibleTriggerData(ref rw);
            ReadHeaderRangeData(ref rw);
            ReadActionDataRangeGeneralStruct(ref rw);
            ReadActionDataRange(ref rw);
            ReadLayerData(ref rw, actionDataRangeNew.OffLibraryNo, actionDataRangeNew.OnLibraryNo);
            ReadMessageIndexTableRangeData(ref rw);
            ReadMessages(ref rw, actionDataRangeNew.FontType);
            ReadAppearanceDataRangeStruct(ref rw);
            // Called only after every range and message has been read.
            ReCalculateDataPointers();
 
        }

        /// <summary>
        /// The fontType argument is not used in the newer branch; the encoding comes from
        /// actionDataRangeNew.FontType, which ReadData passes in anyway.
        /// </summary>
        protected override void ReadMessages(ref BinaryReaderEx bw, byte fontType)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadMessages(ref bw, fontType);
                return;
            }

            // The list is rebuilt on each read; with no messages it stays empty.
            lstMessage = new List<string>();

            if (actionDataRangeNew.NoOfMessages > 0)
            {
                string strMessage;
                // messageEncoding is kept in the field and later used by WriteData, so writing
                // relies on a prior read; with zero messages it is left as it was.
                messageEncoding = Helper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(actionDataRangeNew.FontType, eEntityType.ENTITY_PARTS), eEntityType.ENTITY_PARTS, 0, GlobalFunctions.IsPartLibraryVerisonUP);
                {
                    for (int i = 0; i < actionDataRangeNew.NoOfMessages; i++)
                    {
                        // Reads exactly NoOfMessages strings, so that count must match what
                        // WriteMessages wrote.
                        strMessage = bw.ReadString(messageEncoding);
                        lstMessage.Add(strMessage);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the 1.8.0 action range straight into actionDataRangeNew; older data goes through
        /// the base reader, which also applies the 1.5.0 direction change.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadActionDataRange(ref bw);
                // After the legacy read, the display password group is converted from
                // actionDataRange.passwordGroup into actionDataRangeNew; the legacy branch of
                // WriteActionDataRange writes it from there.
                GetDisplayOrInputPasswordGroupID(actionDataRange.passwordGroup, ref actionDataRangeNew.PasswordGroupDisplay);
                return;
            }

            // Field order must stay identical to WriteActionDataRange and to the terms in
            // SizeOfActionDataRange and SizeOfActionDataRangeSub.
            actionDataRangeNew.NoOfMessages = bw.ReadShort();
            actionDataRangeNew.SwitchMethod = bw.ReadByte();
            actionDataRangeNew.LayerFlg = bw.ReadByte();
            actionDataRangeNew.ObjtriggerDevice = ReadDeviceData(bw);
            actionDataRangeNew.Platepoint1X = bw.ReadShort();
            actionDataRangeNew.Platepoint1Y = bw.ReadShort();
            actionDataRangeNew.Platepoint2X = bw.ReadShort();
            actionDataRangeNew.Platepoint2Y = bw.ReadShort();
            actionDataRangeNew.TextPointX = bw.ReadShort();
            actionDataRangeNew.TextPointY = bw.ReadShort();
            actionDataRangeNew.TextColor = bw.ReadByte();
            actionDataRangeNew.PlateColor = bw.ReadByte();
            actionDataRangeNew.Dummy3 = bw.ReadByte();
            actionDataRangeNew.FontSize = bw.ReadByte();
            actionDataRangeNew.FontType = bw.ReadByte();
            actionDataRangeNew.FontStyle = bw.ReadByte();
            // A fresh two-byte array on each read, so the ArrMagnify[0] and [1] accesses below and
            // in the writer have their slots.
            actionDataRangeNew.ArrMagnify = new byte[2];
            actionDataRangeNew.ArrMagnify[0] = bw.ReadByte();
            actionDataRangeNew.ArrMagnify[1] = bw.ReadByte();
            actionDataRangeNew.Direction = bw.ReadByte();
            actionDataRangeNew.AlignText = bw.ReadByte();
            actionDataRangeNew.Rotation = bw.ReadByte();
            actionDataRangeNew.LineSpace = bw.ReadByte();
            actionDataRangeNew.SwitchLanguage = bw.ReadByte();
            // Three padding bytes, counted as Dummy[0] times 3 in SizeOfActionDataRangeSub.
            actionDataRangeNew.Dummy = bw.ReadBytes(3);
            actionDataRangeNew.PasswordGroupDisplay = bw.ReadUShort();
            actionDataRangeNew.SpeedScroll = bw.ReadByte();
            actionDataRangeNew.Dummy4 = bw.ReadByte();
            actionDataRangeNew.Width = bw.ReadShort();
            actionDataRangeNew.Height = bw.ReadShort();
            actionDataRangeNew.PartsLibraryID = bw.ReadShort();
            actionDataRangeNew.ArrDummy = bw.ReadShort();
            actionDataRangeNew.KindOFFLibrary =bw.ReadByte();
            actionDataRangeNew.KindONLibrary = bw.ReadByte();
            // These two library numbers are later passed to ReadLayerData and WriteLayerData.
            actionDataRangeNew.OffLibraryNo = bw.ReadByte();
            actionDataRangeNew.OnLibraryNo = bw.ReadByte();
        }
        protected override void ReadMessageIndexTableRangeData(ref BinaryReaderEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadMessageIndexTableRangeData(ref bw);
                return;
            }

            // Same entry layout as the override in the derived class, but here the count is always
            // NoOfMessages, whatever SwitchMethod holds.
            lstMessageIndexTableStruct = new List<MESSAGEINDEXTABLERANGE_STRUCT>();
            if (actionDataRangeNew.NoOfMessages > 0)
            {
                MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct;
                for (int i = 0; i < actionDataRangeNew.NoOfMessages; i++)
                {
                    messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                    messageIndexTableStruct.messageData1Pointer = bw.ReadShort();
                    messageIndexTableStruct.messageData1TextColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1PlateColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1ChangeColor = bw.ReadByte();
                    messageIndexTableStruct.arrDummy5 = bw.ReadByte();
                    messageIndexTableStruct.textID = bw.ReadShort();
                    // Negative text IDs are stored as 0.
                    if (messageIndexTableStruct.textID < 0)
                    {
                        messageIndexTableStruct.textID = 0;
                    }
                    lstMessageIndexTableStruct.Add(messageIndexTableStruct);
                }

            }
        }

        /// <summary>
        /// Size of the message strings for the newer layout.
        /// </summary>
        protected override  int CalculateSizeOfMessageDataRange()
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.CalculateSizeOfMessageDataRange();
            }

            int iResult = 0;
            int iByteCountOfText;
            // The encoding is derived from the current FontType, as in ReadMessages.
            Encoding encoding = Helper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(actionDataRangeNew.FontType, eEntityType.ENTITY_PARTS), eEntityType.ENTITY_PARTS, 0, GlobalFunctions.IsPartLibraryVerisonUP);
            // Returns 0 when lstMessage is null or empty.
            if (lstMessage != null && lstMessage.Count > 0)
            {

                for (int i = 0; i < lstMessage.Count; i++)
                {
                    iByteCountOfText = encoding.GetByteCount(lstMessage[i]);
                    // Each message's encoded byte count is first aligned by
                    // Helper.Get4nAlignedTextLength and then summed, so alignment is applied per
                    // message rather than once to the total.
                    iResult += Helper.Get4nAlignedTextLength(iByteCountOfText); 
                }
            }
            return iResult;

        }

        /// <summary>
        /// Sets the boundary from m_ptLeftTop and the stored Width and Height.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            if(Helper.CompareVersion(oldVersionNo,"1.8.0")==VersionCompareResult.IsLess)
            {
                base.UpdateComponentBoundary();
                return;
            }
            // The end point is inclusive: at (10, 20) with Width 100 and Height 40, the boundary
            // runs to (109, 59).
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + actionDataRangeNew.Width - 1, m_ptLeftTop.Y + actionDataRangeNew.Height - 1);
        }
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (Helper.CompareVersion(oldVersionNo,"1.8.0")==VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
                return;
            }
            // The enum value is stored as a byte, so it must fit in 0 to 255.
            actionDataRangeNew.LayerFlg = (byte)layer;
        }
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            // Reverses the cast in UpdateLayerOrder, turning the stored byte back into the enum.
            return (LayerOrderFrontBackBase)actionDataRangeNew.LayerFlg;
        }

        #region Methods used in Checker

        /// <summary>
        /// Reports image type and image IDs for the checker from the library kinds and the part
        /// library ID.
        /// </summary>
        public override DataDisplaySOBase.DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.GetDataDisplaySerialCDC();
            }

            DataDisplaySOBase.DataDisplaySerialCDC dataDisplaySerialCDC = new DataDisplaySOBase.DataDisplaySerialCDC();
            // Both library kinds 3 give color, both 0 give mono, and any mix, for example 3 and 0,
            // gives compatible.
            if (actionDataRangeNew.KindOFFLibrary == 3 && actionDataRangeNew.KindONLibrary == 3)
            {
                dataDisplaySerialCDC.ImageType = eImageType.IMAGETYPE_COLOR;
            }
            else if (actionDataRangeNew.KindOFFLibrary == 0 && actionDataRangeNew.KindONLibrary == 0)
            {
                dataDisplaySerialCDC.ImageType = eImageType.IMAGETYPE_MONO;
            }
            else
            {
                dataDisplaySerialCDC.ImageType = eImageType.IMAGETYPE_COMPATIBLE;
            }
            // One image ID, the part library ID, is reported.
            dataDisplaySerialCDC.ImageIDList = new List<int> { actionDataRangeNew.PartsLibraryID };
            return dataDisplaySerialCDC;
        }


        #endregion
        #region Methods for inheriting classes

        /// <summary>
        /// Writes the part in the same order ReadData reads it, so the two must change together.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.WriteData(bw);
                return;
            }
 
            // The header goes out in the same order ReadData reads it.
            bw.WriteByte(baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy2);
 
            WriteVisibleTriggerData(ref bw);
            WriteHeaderRangeData(ref bw);

            // Writes the action range pointer at the place where ReadData calls
            // ReadActionDataRangeGeneralStruct, keeping the two sequences in step.
            WriteActionDataRangePointer(ref bw);
            WriteActionDataRange(ref bw);
            WriteLayerData(ref bw, actionDataRangeNew.OffLibraryNo, actionDataRangeNew.OnLibraryNo);
            WriteMessageIndexTableRangeData(ref bw);
            // Uses the messageEncoding kept from ReadMessages.
            WriteMessages(ref bw, messageEncoding);
            WriteAppearanceDataRangeStruct(ref bw);
        }

        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                // Older data is written from actionDataRange in the same field order as the 1.8.0
                // branch, except Dummy and PasswordGroupDisplay, which come from
                // actionDataRangeNew.
                bw.WriteShort(actionDataRange.noOfMessages);
                bw.WriteByte(actionDataRange.switchMethod);
                bw.WriteByte(actionDataRange.layerFlg);
                WriteDeviceData(ref bw, actionDataRange.objtriggerDevice);
                bw.WriteShort(actionDataRange.platepoint1X);
                bw.WriteShort(actionDataRange.platepoint1Y);
                bw.WriteShort(actionDataRange.platepoint2X);
                bw.WriteShort(actionDataRange.platepoint2Y);
                bw.WriteShort(actionDataRange.textPointX);
                bw.WriteShort(actionDataRange.textPointY);
                bw.WriteByte(actionDataRange.textColor);
                bw.WriteByte(actionDataRange.plateColor);
                bw.WriteByte(actionDataRange.dummy3);
                bw.WriteByte(actionDataRange.fontSize);
                bw.WriteByte(actionDataRange.fontType);
                bw.WriteByte(actionDataRange.fontStyle);
                bw.WriteByte(actionDataRange.arrMagnify[ 0]);
                bw.WriteByte(actionDataRange.arrMagnify[ 1]);
                bw.WriteByte(actionDataRange.direction);
                bw.WriteByte(actionDataRange.alignText);
                bw.WriteByte(actionDataRange.rotation);
                bw.WriteByte(actionDataRange.lineSpace);
                bw.WriteByte(actionDataRange.switchLanguage);
                bw.Write(actionDataRangeNew.Dummy);
                bw.WriteUShort(actionDataRangeNew.PasswordGroupDisplay);
                bw.WriteByte(actionDataRange.speedScroll);
                bw.WriteByte(actionDataRange.dummy4);
                bw.WriteShort(actionDataRange.width);
                bw.WriteShort(actionDataRange.height);
                bw.WriteShort(actionDataRange.partsLibraryID);
                bw.WriteShort(actionDataRange.arrDummy);
                bw.WriteByte(actionDataRange.kindOFFLibrary);
                bw.WriteByte(actionDataRange.kindONLibrary);
                bw.WriteByte(actionDataRange.offLibraryNo);
                bw.WriteByte(actionDataRange.onLibraryNo);
                return;
            }

            // Mirrors ReadActionDataRange byte for byte; ArrMagnify and Dummy must already be set,
            // as a prior read sets them.
            bw.WriteShort(actionDataRangeNew.NoOfMessages);
            bw.WriteByte(actionDataRangeNew.SwitchMethod);
            bw.WriteByte(actionDataRangeNew.LayerFlg);
            WriteDeviceData(ref bw, actionDataRangeNew.ObjtriggerDevice);
            bw.WriteShort(actionDataRangeNew.Platepoint1X);
            bw.WriteShort(actionDataRangeNew.Platepoint1Y);
            bw.WriteShort(actionDataRangeNew.Platepoint2X);
            bw.WriteShort(actionDataRangeNew.Platepoint2Y);
            bw.WriteShort(actionDataRangeNew.TextPointX);
            bw.WriteShort(actionDataRangeNew.TextPointY);
            bw.WriteByte(actionDataRangeNew.TextColor);
            bw.WriteByte(actionDataRangeNew.PlateColor);
            bw.WriteByte(actionDataRangeNew.Dummy3);
            bw.WriteByte(actionDataRangeNew.FontSize);
            bw.WriteByte(actionDataRangeNew.FontType);
            bw.WriteByte(actionDataRangeNew.FontStyle);
            bw.WriteByte(actionDataRangeNew.ArrMagnify[0]);
            bw.WriteByte(actionDataRangeNew.ArrMagnify[1]);
            bw.WriteByte(actionDataRangeNew.Direction);
            bw.WriteByte(actionDataRangeNew.AlignText);
            bw.WriteByte(actionDataRangeNew.Rotation);
            bw.WriteByte(actionDataRangeNew.LineSpace);
            bw.WriteByte(actionDataRangeNew.SwitchLanguage);
            bw.Write(actionDataRangeNew.Dummy);
            bw.WriteUShort(actionDataRangeNew.PasswordGroupDisplay);
            bw.WriteByte(actionDataRangeNew.SpeedScroll);
            bw.WriteByte(actionDataRangeNew.Dummy4);
            bw.WriteShort(actionDataRangeNew.Width);
            bw.WriteShort(actionDataRangeNew.Height);
            bw.WriteShort(actionDataRangeNew.PartsLibraryID);
            bw.WriteShort(actionDataRangeNew.ArrDummy);
            bw.WriteByte(actionDataRangeNew.KindOFFLibrary);
            bw.WriteByte(actionDataRangeNew.KindONLibrary);
            bw.WriteByte(actionDataRangeNew.OffLibraryNo);
            bw.WriteByte(actionDataRangeNew.OnLibraryNo);
        }



        protected override void WriteMessages(ref BinaryWriterEx bw, Encoding messageEncoding)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.WriteMessages(ref bw, messageEncoding);
                return;
            }

            // The font index is taken from FontType and passed with each string, alongside the
            // encoding chosen by the caller.
            int iFontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRangeNew.FontType, eEntityType.ENTITY_PARTS);

            // Writes lstMessage.Count strings; this must equal NoOfMessages, which readers use as
            // the string count.
            for (int i = 0; i < lstMessage.Count; i++)
            {
                bw.WriteString(lstMessage[i], messageEncoding, iFontIndex, false);
            }
        }

        protected override int SizeOfActionDataRange()
        {
            // Counts the action range header (message count, switch method, layer flag and device)
            // plus the rest of the range and the layer data; Marshal.SizeOf on each field yields
            // the size of its runtime type, so a field whose type differs from its written width
            // skews the total.
            return Marshal.SizeOf(actionDataRangeNew.NoOfMessages) +
                Marshal.SizeOf(actionDataRangeNew.SwitchMethod) +
                Marshal.SizeOf(actionDataRangeNew.LayerFlg) +
                8 +   //for Marshal.SizeOf(actionDataRangeNew.ObjtriggerDevice)
                SizeOfActionDataRangeSub() + SizeOfLayerData();
        }

        protected override int SizeOfActionDataRangeSub()
        {
            // One term per field, in ReadActionDataRange order; the two ArrMagnify bytes add 2 and
            // the three Dummy bytes add 3, so a field added to the read and write must be added
            // here too.
            return Marshal.SizeOf(actionDataRangeNew.Platepoint1X) +
                Marshal.SizeOf(actionDataRangeNew.Platepoint1Y) +
                Marshal.SizeOf(actionDataRangeNew.Platepoint2X) +
                Marshal.SizeOf(actionDataRangeNew.Platepoint2Y) +
                Marshal.SizeOf(actionDataRangeNew.TextPointX) +
                Marshal.SizeOf(actionDataRangeNew.TextPointY) +
                Marshal.SizeOf(actionDataRangeNew.TextColor) +
                Marshal.SizeOf(actionDataRangeNew.PlateColor) +
                Marshal.SizeOf(actionDataRangeNew.Dummy3) +
                Marshal.SizeOf(actionDataRangeNew.FontSize) +
                Marshal.SizeOf(actionDataRangeNew.FontType) +
                Marshal.SizeOf(actionDataRangeNew.FontStyle) +
                Marshal.SizeOf(actionDataRangeNew.ArrMagnify[0]) +
                Marshal.SizeOf(actionDataRangeNew.ArrMagnify[1]) +
                Marshal.SizeOf(actionDataRangeNew.Direction) +
                Marshal.SizeOf(actionDataRangeNew.AlignText) +
                Marshal.SizeOf(actionDataRangeNew.Rotation) +
                Marshal.SizeOf(actionDataRangeNew.LineSpace) +
                Marshal.SizeOf(actionDataRangeNew.SwitchLanguage) +
                Marshal.SizeOf(actionDataRangeNew.Dummy[0])*3 + 
                Marshal.SizeOf(actionDataRangeNew.PasswordGroupDisplay) +
                Marshal.SizeOf(actionDataRangeNew.SpeedScroll) +
                Marshal.SizeOf(actionDataRangeNew.Dummy4) +
                Marshal.SizeOf(actionDataRangeNew.Width) +
                Marshal.SizeOf(actionDataRangeNew.Height) +
                Marshal.SizeOf(actionDataRangeNew.PartsLibraryID) +
                Marshal.SizeOf(actionDataRangeNew.ArrDummy) +
                Marshal.SizeOf(actionDataRangeNew.KindOFFLibrary) +
                Marshal.SizeOf(actionDataRangeNew.KindONLibrary) +
                Marshal.SizeOf(actionDataRangeNew.OffLibraryNo) +
                Marshal.SizeOf(actionDataRangeNew.OnLibraryNo); 

        }
        #endregion


    }
}
