/*
 * Reads, writes and sizes the binary record of a message display part, choosing between two
 * layouts by a version number taken once at construction. When that version compares as less than
 * 1.8.0, most members defer to the MessageDisplaySOBaseV150 layout held in actionDataRangeStruct;
 * otherwise they use the flat actionDataRangeStructNew record defined here. ReadData and WriteData
 * walk the same fixed sequence: base header, trigger data, header range, name, comment, general
 * struct, action range, layer data, channel records, message text, appearance struct. Later steps
 * depend on counts and font settings read earlier, so that order must hold. GetSize and
 * GetActionDataRangeSize add up the same pieces to predict the record length.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using Utils = WindLDR.Globals.Functions.GlobalFunctions;
using CDCHelper = WindOINV3.CDC.Helper;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using static WindOINV3.Common.Enums.WNVManagerConstants;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using static WindOINV4.VersionUpBase.PartObjects.DataDisplaySOBase;
using static WindOINV4.VersionUpBase.PartObjects.MessageDisplaySOBase;
 
namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MessageDisplaySOBaseV180: MessageDisplaySOBaseV150
    {
        /// <summary>
        /// Action data range for the 1.8.0-and-later layout; it also receives the password display
        /// group and, during GetSize, the layer and channel counts when an older file is handled.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_NEW actionDataRangeStructNew;
        /// <summary>
        /// Version captured from SerializationManagerBase.Default when the object is built; every
        /// version branch in this class tests this value, so a later change of the default version
        /// does not alter how an existing instance reads or writes.
        /// </summary>
        protected string oldVersionNo;

        //--------------------------------------------------------------------------------
        // name           : ActionDataRangeStructNew
        // contents       : ActionDataRangeStructNew
        // return value   : ActionDataRangeStructNew
        //--------------------------------------------------------------------------------
        public ACTIONDATARANGE_STRUCT_NEW ActionDataRangeStructNew
        {
            get { return actionDataRangeStructNew; }
        }


        /// <summary>
        /// Builds the new-layout action struct through its bool constructor and fixes the version
        /// that decides the layout for this instance's lifetime.
        /// </summary>
        public MessageDisplaySOBaseV180()
        {
            actionDataRangeStructNew = new ACTIONDATARANGE_STRUCT_NEW(true);
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #region Read
        //----------------------------------------
        // Read data
        //----------------------------------------
        public override void ReadData(BinaryReaderEx rw)
        {
            // Files older than 1.8.0 are read entirely by the V150 base; everything below applies
            // only to the newer layout.
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadData(rw);
            }
            else
            {

                //Ve ptr to next part
                this.baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();

                //Xac dinh loai part
                this.baseHeaderRangeStruct.m_byPartID = rw.ReadByte();

                //Xac dinh so thu tu cua Parts trong PartsLibrary
                this.baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();

                //trong CDC nay ko dung
                this.baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();

                //trong CDC nay ko dung
                this.baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();

                //Doc thong tin dieu kien kich hoat
                this.ReadTriggerData(ref rw);


                // The header range is read before the name and comment strings because it comes
                // earlier in the stream.
                this.ReadHeaderRangeData(ref rw);

                this.m_sPartsName = rw.ReadString();

                this.m_sComment = rw.ReadString();

                ReadActionDataRangeGeneralStruct(ref rw);

                // Fills actionDataRangeStructNew; the layer, channel and encoding steps below all
                // depend on counts and the font type read here, so this call must stay ahead of
                // them.
                this.ReadActionDataRange(ref rw);

                // The OFF and ON library counts read just above decide how many layer entries
                // ReadLayerData consumes.
                this.ReadLayerData(ref rw, this.actionDataRangeStructNew.OffLibraryNo, this.actionDataRangeStructNew.OnLibraryNo);

                // Uses VariableStringNo from the action range to size the channel array.
                this.ReadChannelInfoData(ref rw);


                // The message encoding follows from the font index for the stored FontType, with
                // the language fixed to Japanese; it must be known before the message string is
                // read.
                this.messageEncoding = CDCHelper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(this.actionDataRangeStructNew.FontType, (eEntityType)eEntityType.Message), (eEntityType)eEntityType.Message, (int)eLanguageType.Ja_Jp, Utils.IsPartLibraryVerisonUP);

                // The text is decoded with the encoding chosen above; sMessage and messageEncoding
                // are then used by ReadAppearanceDataRangeStruct and by GetSize.
                this.sMessage = rw.ReadString(this.messageEncoding);

                // Runs last because it measures sMessage to recompute the appearance pointer.
                this.ReadAppearanceDataRangeStruct(ref rw);
            }
        }

        /// <summary>
        /// Fills the action data range in field order for the active layout. Older files go to the
        /// base reader and then have their password group carried into the new struct.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadActionDataRange(ref rw);
                // Derives PasswordGroupDisplay from the older passwordGroup value, so the new
                // struct holds a display group even when the rest of the data lives in
                // actionDataRangeStruct.
                GetDisplayOrInputPasswordGroupID(this.actionDataRangeStruct.passwordGroup, ref this.actionDataRangeStructNew.PasswordGroupDisplay);
            }
            else
            {
                // Field order from here to the end of the branch must mirror WriteActionDataRange
                // and the sum in GetActionDataRangeSize exactly, or every later section of the
                // record is read at the wrong offset.
                this.actionDataRangeStructNew.DisplayMode = rw.ReadByte();

                //Layer Flag
                this.actionDataRangeStructNew.LayerFlg = rw.ReadByte();

                //for number of variable string
                this.actionDataRangeStructNew.VariableStringNo = rw.ReadByte();

                //オプション（パスワードにて使用）
                this.actionDataRangeStructNew.Option = rw.ReadByte();

                //Plate Display Range
                this.actionDataRangeStructNew.Point1X = rw.ReadShort();
                // The plate rectangle is stored as two corner points, four shorts in all.
                this.actionDataRangeStructNew.Point1Y = rw.ReadShort();
                this.actionDataRangeStructNew.Point2X = rw.ReadShort();
                this.actionDataRangeStructNew.Point2Y = rw.ReadShort();


                //x, y of text display point
                this.actionDataRangeStructNew.XTextPoint = rw.ReadShort();
                this.actionDataRangeStructNew.YTextPoint = rw.ReadShort();

                //Text color
                this.actionDataRangeStructNew.TextColor = rw.ReadByte();

                //Plate color
                this.actionDataRangeStructNew.PlateColor = rw.ReadByte();

                //ダミー
                this.actionDataRangeStructNew.Dummy3 = rw.ReadByte();

                //Font Size
                this.actionDataRangeStructNew.FontSize = rw.ReadByte();

                //Font Type
                this.actionDataRangeStructNew.FontType = rw.ReadByte();

                //Font style
                this.actionDataRangeStructNew.FontStyle = rw.ReadByte();

                //Zoom X, Y
                this.actionDataRangeStructNew.ArrMagnify = new byte[2];
                // Two magnification bytes, X first and then Y, written back in the same order.
                this.actionDataRangeStructNew.ArrMagnify[0] = rw.ReadByte();
                this.actionDataRangeStructNew.ArrMagnify[1] = rw.ReadByte();

                //Direction character 
                this.actionDataRangeStructNew.Direction = rw.ReadByte();

                //Align text 
                this.actionDataRangeStructNew.AlignText = rw.ReadByte();

                //Angle of rotation
                this.actionDataRangeStructNew.Rotation = rw.ReadByte();

                //Spacing of lines
                this.actionDataRangeStructNew.LineSpace = rw.ReadByte();

                //Language switch flag
                this.actionDataRangeStructNew.SwitchLanguage = rw.ReadByte();

                //Dummy - No of LID control area Start No
                this.actionDataRangeStructNew.Dummy = rw.ReadBytes(3);

                // The password display group is read as an unsigned short; the two preceding bytes
                // of Option carry password use.
                this.actionDataRangeStructNew.PasswordGroupDisplay = rw.ReadUShort();

                //index where text message stored
                this.actionDataRangeStructNew.TextID = rw.ReadShort();

                //Width of component in pixcel
                this.actionDataRangeStructNew.Width = rw.ReadShort();

                //Height of component in pixcel
                this.actionDataRangeStructNew.Height = rw.ReadShort();

                //Image ID when “Part Libary Library is used”
                this.actionDataRangeStructNew.PartsLibraryID = rw.ReadShort();

                //for flashing display
                this.actionDataRangeStructNew.ArrDummy = rw.ReadShort();

                //Check the OFF and ON image kind
                this.actionDataRangeStructNew.KindOFFLibrary = rw.ReadByte();
                // OFF and ON library kinds are tested by GetDataDisplaySerialCDC, where 3 and 0
                // select the flash and blink image types.
                this.actionDataRangeStructNew.KindONLibrary = rw.ReadByte();
                // These two counts drive how many LAYERDATA_STRUCT entries are read and written
                // and how many are counted in the size and pointer sums.
                this.actionDataRangeStructNew.OffLibraryNo = rw.ReadByte();
                this.actionDataRangeStructNew.OnLibraryNo = rw.ReadByte();
            }
        }

        /// <summary>
        /// Reads the appearance struct through the base, then overwrites appearanceDataRangePointer
        /// with an offset summed from the sections that precede it.
        /// </summary>
        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            base.ReadAppearanceDataRangeStruct(ref br);

            // Byte length of the message in its own encoding, not its character count; for
            // multibyte text the two differ.
            int textLength = messageEncoding.GetByteCount(this.sMessage);
            // The text occupies a 4-byte-aligned slot, so the aligned length is what the offset
            // must include.
            textLength = CDCHelper.Get4nAlignedTextLength(textLength);

            // Empty instance used only so Marshal.SizeOf can give the size of one layer entry.
            LAYERDATA_STRUCT tmpStruct = new LAYERDATA_STRUCT();
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                // Older layout: counts come from actionDataRangeStruct. Each variable string adds
                // 12 bytes. With no layers, no variable strings and an aligned text length of 8,
                // the pointer is header size plus general struct size plus action range size plus
                // 8.
                this.actionDataRangeGeneralStruct.appearanceDataRangePointer = this.headerRangeStruct.headerSize + Marshal.SizeOf(this.actionDataRangeGeneralStruct) + GetActionDataRangeSize()

                                       + this.actionDataRangeStruct.offLibraryNo * Marshal.SizeOf(tmpStruct) + this.actionDataRangeStruct.onLibraryNo * Marshal.SizeOf(tmpStruct)

                                       + this.actionDataRangeStruct.variableStringNo * 12 + textLength;
            }
            else
            {
                // Same sum as the older branch, but the layer and variable-string counts come from
                // actionDataRangeStructNew.
                this.actionDataRangeGeneralStruct.appearanceDataRangePointer =
                    this.headerRangeStruct.headerSize + Marshal.SizeOf(this.actionDataRangeGeneralStruct) + GetActionDataRangeSize()

                 + this.actionDataRangeStructNew.OffLibraryNo * Marshal.SizeOf(tmpStruct) + this.actionDataRangeStructNew.OnLibraryNo * Marshal.SizeOf(tmpStruct)

                  + this.actionDataRangeStructNew.VariableStringNo * 12 + textLength;
            }
        }

        /// <summary>
        /// Reads one channel record per variable string for the new layout; the array is replaced
        /// on each call.
        /// </summary>
        protected override void ReadChannelInfoData(ref BinaryReaderEx rw)
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadChannelInfoData(ref rw);
            }
            else
            {
                // A VariableStringNo of zero yields an empty array and reads nothing.
                this.channelinfoStruct = new CHANNELINFO_STRUCT[this.actionDataRangeStructNew.VariableStringNo];
                for (int i = 0; i < this.actionDataRangeStructNew.VariableStringNo; i++)
                {
                    // The three padding bytes need their own array per entry, since a new struct
                    // element holds no array yet.
                    this.channelinfoStruct[i].arrDummy1 = new byte[3];

                    // Each record is device data followed by a word byte and three padding bytes,
                    // matching WriteChannelInfoData.
                    this.channelinfoStruct[i].deviceInfo = this.ReadDeviceData(rw);

                    this.channelinfoStruct[i].word = rw.ReadByte();
                    this.channelinfoStruct[i].arrDummy1[0] = rw.ReadByte();
                    this.channelinfoStruct[i].arrDummy1[1] = rw.ReadByte();
                    this.channelinfoStruct[i].arrDummy1[2] = rw.ReadByte();
                }
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Recomputes the part's bounding box from its top-left point and stored size.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.UpdateComponentBoundary();
            }
            else
            {
                // For the newer layout, the box starts at the top-left corner m_ptLeftTop.
                componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
                // End point is inclusive, hence the minus one: a part at X 10 with Width 100 ends
                // at X 109.
                componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + actionDataRangeStructNew.Width - 1, m_ptLeftTop.Y + actionDataRangeStructNew.Height - 1);
            }
        }

        /// <summary>
        /// Stores the front/back order as a byte in LayerFlg for the newer layout, so
        /// WriteActionDataRange emits it.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                // The enum value is narrowed to a byte; GetLayerOrder casts it back, so the value
                // must fit in a byte to round-trip.
                actionDataRangeStructNew.LayerFlg = (byte)layer;
            }
        }

        /// <summary>
        /// Reads back the layer order that UpdateLayerOrder stored, or asks the base for older
        /// files.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            else
            {
                return (LayerOrderFrontBackBase)actionDataRangeStructNew.LayerFlg;
            }
        }

        /// <summary>
        /// Builds the display-serial description of the part's image from the OFF and ON library
        /// kinds.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.GetDataDisplaySerialCDC();
            }
            else
            {
                DataDisplaySerialCDC _dataSerial = new DataDisplaySerialCDC();
                // Both kinds equal to 3 select flash.
                if (actionDataRangeStructNew.KindOFFLibrary == 3 && actionDataRangeStructNew.KindONLibrary == 3)
                {
                    _dataSerial.ImageType = eImageType.Typical3_Flash;
                }
                else if (actionDataRangeStructNew.KindOFFLibrary == 0 && actionDataRangeStructNew.KindONLibrary == 0)
                {
                    // Both kinds equal to 0 select blink.
                    _dataSerial.ImageType = eImageType.Typical_Blink;						// Typical ＋ BLINK
                }
                else
                {
                    // Any mixed pair, for example OFF 3 with ON 0, falls through to plain Typical.
                    _dataSerial.ImageType = eImageType.Typical;
                }

                // The list always holds exactly one ID, the part's library image.
                _dataSerial.ImageIDList = new List<int> { actionDataRangeStructNew.PartsLibraryID };
                return _dataSerial;
            }
        }
        #endregion

        #region Write

        //----------------------------------------
        // Write Data
        //----------------------------------------
        public override void WriteData(BinaryWriterEx bw)
        {
            // Older versions are written by the base so that the output keeps their layout.
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.WriteData(bw);
            }
            else
            {
                // Header fields are written in the exact order ReadData reads them: two bytes, a
                // short and two ints.
                bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
                bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
                bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
                bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy1);
                bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy2);

                // Trigger and header range follow the base header just as on the read side.
                WriteTriggerData(ref bw);
                WriteHeaderRangeData(ref bw);

                bw.WriteString(this.m_sPartsName);
                bw.WriteString(this.m_sComment);

                // The general struct is written before the action range, the order that the
                // pointer sum in ReadAppearanceDataRangeStruct assumes.
                WriteActionDataRangeGeneralStruct(ref bw);
                this.WriteActionDataRange(ref bw);

                // Layer counts passed here must equal the OffLibraryNo and OnLibraryNo values
                // written by WriteActionDataRange, or the reader will consume a different number
                // of entries.
                WriteLayerData(ref bw, this.actionDataRangeStructNew.OffLibraryNo, this.actionDataRangeStructNew.OnLibraryNo);
                // Emits VariableStringNo channel records, matching the count written in the action
                // range.
                WriteChannelInfoData(ref bw);

                // The message is written with the encoding chosen when reading, together with the
                // font index for FontType.
                bw.WriteString(this.sMessage, this.messageEncoding, ConfigurationDataBase.Default.GetFontIndex(this.actionDataRangeStructNew.FontType, eEntityType.Message),false);
                // Appearance data closes the record, as on the read side.
                WriteAppearanceDataRangeStruct(ref bw);
            }
        }

        /// <summary>
        /// Writes the action data range in the same field order for both layouts, so readers of
        /// either version see one byte sequence.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                // Older layout: values come from actionDataRangeStruct, except the three padding
                // bytes and the password display group, which come from actionDataRangeStructNew.
                bw.WriteByte(this.actionDataRangeStruct.displayMode);
                bw.WriteByte(this.actionDataRangeStruct.layerFlg);
                bw.WriteByte(this.actionDataRangeStruct.variableStringNo);
                bw.WriteByte(this.actionDataRangeStruct.option);

                bw.WriteShort(this.actionDataRangeStruct.point1X);
                bw.WriteShort(this.actionDataRangeStruct.point1Y);
                bw.WriteShort(this.actionDataRangeStruct.point2X);
                bw.WriteShort(this.actionDataRangeStruct.point2Y);

                bw.WriteShort(this.actionDataRangeStruct.xTextPoint);
                bw.WriteShort(this.actionDataRangeStruct.yTextPoint);

                bw.WriteByte(this.actionDataRangeStruct.textColor);
                bw.WriteByte(this.actionDataRangeStruct.plateColor);
                bw.WriteByte(this.actionDataRangeStruct.dummy3);
                bw.WriteByte(this.actionDataRangeStruct.fontSize);
                bw.WriteByte(this.actionDataRangeStruct.fontType);
                bw.WriteByte(this.actionDataRangeStruct.fontStyle);

                bw.WriteByte(this.actionDataRangeStruct.arrMagnify[0]);
                bw.WriteByte(this.actionDataRangeStruct.arrMagnify[1]);

                bw.WriteByte(this.actionDataRangeStruct.direction);
                bw.WriteByte(this.actionDataRangeStruct.alignText);
                bw.WriteByte(this.actionDataRangeStruct.rotation);
                bw.WriteByte(this.actionDataRangeStruct.lineSpace);

                bw.WriteByte(this.actionDataRangeStruct.switchLanguage);
                // Dummy is written as a whole array, expected to hold the three bytes read by
                // ReadBytes(3).
                bw.Write(this.actionDataRangeStructNew.Dummy);
                // PasswordGroupDisplay for older files was filled by ReadActionDataRange from the
                // older password group.
                bw.WriteUShort(actionDataRangeStructNew.PasswordGroupDisplay);

                bw.WriteShort(this.actionDataRangeStruct.textID);
                bw.WriteShort(this.actionDataRangeStruct.width);
                bw.WriteShort(this.actionDataRangeStruct.height);
                bw.WriteShort(this.actionDataRangeStruct.partsLibraryID);
                bw.WriteShort(this.actionDataRangeStruct.arrDummy);

                bw.WriteByte(this.actionDataRangeStruct.kindOFFLibrary);
                bw.WriteByte(this.actionDataRangeStruct.kindONLibrary);
                bw.WriteByte(this.actionDataRangeStruct.offLibraryNo);
                bw.WriteByte(this.actionDataRangeStruct.onLibraryNo);
            }
            else
            {
                // Newer layout: every field comes from actionDataRangeStructNew, in the order
                // ReadActionDataRange reads it.
                bw.WriteByte(this.actionDataRangeStructNew.DisplayMode);
                bw.WriteByte(this.actionDataRangeStructNew.LayerFlg);
                bw.WriteByte(this.actionDataRangeStructNew.VariableStringNo);
                bw.WriteByte(this.actionDataRangeStructNew.Option);

                bw.WriteShort(this.actionDataRangeStructNew.Point1X);
                bw.WriteShort(this.actionDataRangeStructNew.Point1Y);
                bw.WriteShort(this.actionDataRangeStructNew.Point2X);
                bw.WriteShort(this.actionDataRangeStructNew.Point2Y);

                bw.WriteShort(this.actionDataRangeStructNew.XTextPoint);
                bw.WriteShort(this.actionDataRangeStructNew.YTextPoint);

                bw.WriteByte(this.actionDataRangeStructNew.TextColor);
                bw.WriteByte(this.actionDataRangeStructNew.PlateColor);
                bw.WriteByte(this.actionDataRangeStructNew.Dummy3);
                bw.WriteByte(this.actionDataRangeStructNew.FontSize);
                bw.WriteByte(this.actionDataRangeStructNew.FontType);
                bw.WriteByte(this.actionDataRangeStructNew.FontStyle);

                // ArrMagnify must hold at least two bytes, which ReadActionDataRange guarantees
                // after a read.
                bw.WriteByte(this.actionDataRangeStructNew.ArrMagnify[0]);
                bw.WriteByte(this.actionDataRangeStructNew.ArrMagnify[1]);

                bw.WriteByte(this.actionDataRangeStructNew.Direction);
                bw.WriteByte(this.actionDataRangeStructNew.AlignText);
                bw.WriteByte(this.actionDataRangeStructNew.Rotation);
                bw.WriteByte(this.actionDataRangeStructNew.LineSpace);

                bw.WriteByte(this.actionDataRangeStructNew.SwitchLanguage);
                // Three padding bytes, as read with ReadBytes(3).
                bw.Write(this.actionDataRangeStructNew.Dummy);
                bw.WriteUShort(actionDataRangeStructNew.PasswordGroupDisplay);

                bw.WriteShort(this.actionDataRangeStructNew.TextID);
                bw.WriteShort(this.actionDataRangeStructNew.Width);
                bw.WriteShort(this.actionDataRangeStructNew.Height);
                bw.WriteShort(this.actionDataRangeStructNew.PartsLibraryID);
                bw.WriteShort(this.actionDataRangeStructNew.ArrDummy);

                bw.WriteByte(this.actionDataRangeStructNew.KindOFFLibrary);
                bw.WriteByte(this.actionDataRangeStructNew.KindONLibrary);
                bw.WriteByte(this.actionDataRangeStructNew.OffLibraryNo);
                bw.WriteByte(this.actionDataRangeStructNew.OnLibraryNo);
            }
        }


        /// <summary>
        /// Writes the channel records that ReadChannelInfoData reads.
        /// </summary>
        protected override void WriteChannelInfoData(ref BinaryWriterEx bw)
        {
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.WriteChannelInfoData(ref bw);
            }
            else
            {
                // The loop bound is VariableStringNo, so channelinfoStruct must hold at least that
                // many entries, each with a three-byte arrDummy1.
                for (int i = 0; i < actionDataRangeStructNew.VariableStringNo; i++)
                {
                    WriteDeviceData(ref bw, channelinfoStruct[i].deviceInfo);

                    bw.WriteByte(channelinfoStruct[i].word);
                    bw.WriteByte(channelinfoStruct[i].arrDummy1[0]);
                    bw.WriteByte(channelinfoStruct[i].arrDummy1[1]);
                    bw.WriteByte(channelinfoStruct[i].arrDummy1[2]);
                };
            }
        }
        #endregion

        #region Size
        /// <summary>
        /// Predicts the byte length of the whole record by summing each section that WriteData
        /// emits.
        /// </summary>
        public override UInt32 GetSize()
        {
            // Message length is measured in encoded bytes.
            Int32 textLength = messageEncoding.GetByteCount(this.sMessage);
            // Pads the text length to a multiple of 4 by adding 4 minus the remainder: 5 becomes
            // 8, and an exact multiple still gains four bytes, so 8 becomes 12.
            textLength += 3 - (textLength % 4) + 1;
            LAYERDATA_STRUCT tmpStruct = new LAYERDATA_STRUCT();
            if (CDCHelper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                // For older files the layer and channel counts are copied into
                // actionDataRangeStructNew so that one formula covers both layouts; GetSize
                // therefore changes those three fields as a side effect.
                actionDataRangeStructNew.OffLibraryNo = actionDataRangeStruct.offLibraryNo;
                actionDataRangeStructNew.OnLibraryNo = actionDataRangeStruct.onLibraryNo;
                actionDataRangeStructNew.VariableStringNo = actionDataRangeStruct.variableStringNo;
            }
            // Name and comment are each counted at their 4-byte-aligned length, and the layer
            // entries at one LAYERDATA_STRUCT size each.
            UInt32 messageSize = GetBaseSize() + (UInt32)GetTriggerObjectSize() + (UInt32)GetHeaderSize()
                     + (UInt32)CDCHelper.Get4nAlignedTextLength(m_sPartsName, null) + (UInt32)CDCHelper.Get4nAlignedTextLength(m_sComment, null)
                     + (UInt32)Marshal.SizeOf(actionDataRangeGeneralStruct) + (UInt32)GetActionDataRangeSize()
                     + (UInt32)actionDataRangeStructNew.OffLibraryNo * (UInt32)Marshal.SizeOf(tmpStruct)
                     + (UInt32)actionDataRangeStructNew.OnLibraryNo * (UInt32)Marshal.SizeOf(tmpStruct) + (UInt32)textLength
                     + (UInt32)GetAppearanceDataRangeStructSize();

            // Adds 12 bytes per variable-string channel record, the same allowance used in the
            // appearance pointer.
            return messageSize + (UInt32)actionDataRangeStructNew.VariableStringNo * (UInt32)12;
        }


        /// <summary>
        /// Sums the sizes of the new-layout action fields in write order. If each field has the
        /// width it is read with, one byte per ReadByte and two per ReadShort or ReadUShort, the
        /// total is 48 bytes. Both layouts use this figure, since both write the same field
        /// sequence.
        /// </summary>
        public override Int32 GetActionDataRangeSize()
        {
            // Marshal.SizeOf on each field value yields its unmanaged size, so changing a field's
            // type changes the total without any edit here.
            return Marshal.SizeOf(actionDataRangeStructNew.DisplayMode)
            + Marshal.SizeOf(actionDataRangeStructNew.LayerFlg)
            + Marshal.SizeOf(actionDataRangeStructNew.VariableStringNo)
            + Marshal.SizeOf(actionDataRangeStructNew.Option)

            + Marshal.SizeOf(actionDataRangeStructNew.Point1X)
            + Marshal.SizeOf(actionDataRangeStructNew.Point1Y)
            + Marshal.SizeOf(actionDataRangeStructNew.Point2X)
            + Marshal.SizeOf(actionDataRangeStructNew.Point2Y)

            + Marshal.SizeOf(actionDataRangeStructNew.XTextPoint)
            + Marshal.SizeOf(actionDataRangeStructNew.YTextPoint)

            + Marshal.SizeOf(actionDataRangeStructNew.TextColor)
            + Marshal.SizeOf(actionDataRangeStructNew.PlateColor)
            + Marshal.SizeOf(actionDataRangeStructNew.Dummy3)

            + Marshal.SizeOf(actionDataRangeStructNew.FontSize)
            + Marshal.SizeOf(actionDataRangeStructNew.FontType)
            + Marshal.SizeOf(actionDataRangeStructNew.FontStyle)
            + 2 // ArrMagnify

            + Marshal.SizeOf(actionDataRangeStructNew.Direction)
            + Marshal.SizeOf(actionDataRangeStructNew.AlignText)
            + Marshal.SizeOf(actionDataRangeStructNew.Rotation)
            + Marshal.SizeOf(actionDataRangeStructNew.LineSpace)

            + Marshal.SizeOf(actionDataRangeStructNew.SwitchLanguage)
            + Marshal.SizeOf(actionDataRangeStructNew.Dummy[0]) * 3
            + Marshal.SizeOf(actionDataRangeStructNew.PasswordGroupDisplay)

            + Marshal.SizeOf(actionDataRangeStructNew.TextID)
            + Marshal.SizeOf(actionDataRangeStructNew.Width)
            + Marshal.SizeOf(actionDataRangeStructNew.Height)
            + Marshal.SizeOf(actionDataRangeStructNew.PartsLibraryID)
            + Marshal.SizeOf(actionDataRangeStructNew.ArrDummy)

            + Marshal.SizeOf(actionDataRangeStructNew.KindOFFLibrary)
            + Marshal.SizeOf(actionDataRangeStructNew.KindONLibrary)
            + Marshal.SizeOf(actionDataRangeStructNew.OffLibraryNo)
            + Marshal.SizeOf(actionDataRangeStructNew.OnLibraryNo);
        }
        #endregion
    }
}
