/*
 * Defines the pilot lamp part record: its fixed-layout sections, how they are read from and
 * written to a binary stream, how its byte size is computed, and how display settings are derived
 * from the stored fields. ReadData fills the header, name, comment, action ranges, layer entries,
 * trigger data and the OFF/ON text (plus font bitmap data when a Windows font is in use), then
 * calls SetCDCData. WriteData emits the same fields in the same order, and GetSize adds up the
 * bytes of that layout. The encodings and the Windows-font flag set while reading are reused by
 * both writing and sizing, so a part is normally read before it is written or sized.
 */
using System;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices ;

using WindLDR.Globals;
using WindOINV3.Global;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;

using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Enums ;

namespace WindOINV4.VersionUpBase.PartObjects
{
    using FontBitmapDataStruct = WindOINV4.VersionUpBase.Structures.FontBitmapDataStruct;
    using FontDataStruct = WindOINV4.VersionUpBase.Structures.FontDataStruct;
    using CurrentVersion = WindLDR.Globals.Functions.GlobalFunctions;
    /// <summary>
    /// Pilot lamp part built on PDContact2SOBase. The base class supplies the name, comment,
    /// trigger, layer-list and font-bitmap members used here, and this class adds the lamp-specific
    /// sections and their serialization.
    /// </summary>
    public class PilotLampSOBase : PDContact2SOBase
    {
        #region Structures

        /// <summary>
        /// Header section written first after the visible-trigger data. The bool-taking constructor
        /// exists because a parameterless struct constructor would leave PartID zero and HeaderSize
        /// unset.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            //Header Size
            public byte HeaderSize;
            //Part ID
            public byte PartID;
            //Part Number
            public Int16 PartNo;

            //Current Mode
            public Int32 CurrentMode;

            //To initialize the header size.
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // C# requires every field of a struct to be assigned before the constructor may
                // use 'this', so HeaderSize is zeroed first and then overwritten below.
                HeaderSize = 0;
                PartID = (byte)ePART.PILOT_LAMP;
                PartNo = (Int16)0;
                CurrentMode = (int)0;

                // With the default sequential marshalling layout (byte, byte, Int16, Int32),
                // Marshal.SizeOf gives 8, so HeaderSize becomes 8.
                HeaderSize = (byte)Marshal.SizeOf(this);
            }
        }//HEADERRANGE_STRUCT

        /// <summary>
        /// Size, position, mode and library selection section. Its fields are read in
        /// ReadActionDataRange1Struct and written in WriteData in declaration order, and
        /// GetActionDataRange1Size sums them one at a time.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public short Point1X;
            public short Point1Y;

            public short Point2X;
            public short Point2Y;
            public byte OperationMode;
            public byte SetbyState;
            public byte LayerFlg;
            public byte Dummy1;
            /// <summary>
            /// Read and written through ReadDeviceData/WriteDeviceData rather than field by field,
            /// so its byte count comes from those helpers and Marshal.SizeOf of DEVICE_STRUCT.
            /// </summary>
            public DEVICE_STRUCT BlinkDeviceInfo;

            public short Width;
            public short Height;

            public short PartsLibraryIDOFF;
            public short PartsLibraryIDON;

            /// <summary>
            /// LibraryOfOFF picks the image source in SetCDCData: 0x01 gives the native library and
            /// 0x03 the external library. LibraryOfON is carried through but not consulted there.
            /// </summary>
            public byte LibraryOfOFF;
            public byte LibraryOfON;

            /// <summary>
            /// These counts decide how many four-byte layer entries follow this section on disk,
            /// first the OFF entries and then the ON entries.
            /// </summary>
            public byte OffLibraryNo;
            public byte OnLibraryNo;

            //To initialize the default value.
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                Point1X = 0;
                Point1Y = 0;
                Point2X = 0;
                Point2Y = 0;
                // A default OperationMode of 1 has only bit 0 set, which SetCDCData maps to the
                // opaque mode.
                OperationMode = 1;
                SetbyState = 0;
                LayerFlg = 0;
                Dummy1 = 0;
                Width = 0;
                Height = 0;
                PartsLibraryIDOFF = 0;
                PartsLibraryIDON = 0;
                LibraryOfOFF = 1;
                LibraryOfON = 1;
                OffLibraryNo = 0;
                OnLibraryNo = 0;
                // Every field must be assigned in a struct constructor, so the device info is set
                // to a default DEVICE_STRUCT even though it carries no data yet.
                BlinkDeviceInfo = new DEVICE_STRUCT();
            }
        }//ACTIONDATARANGE1_STRUCT

        /// <summary>
        /// Four-byte section holding the OFF and ON text colour bytes plus a two-byte filler,
        /// written straight after the layer entries.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public byte OffTextColor;
            public byte OnTextColor;
            public short Dummy2;

            //To initialize the default value.
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                OffTextColor = (byte)1;
                OnTextColor = (byte)1;
                Dummy2 = 0;
            }
        }//ACTIONDATARANGE3_STRUCT

        /// <summary>
        /// Text layout and font section: two shorts, fourteen single bytes, a two-byte filler array
        /// and four shorts, for 28 bytes on disk. FontType also decides whether Windows-font data
        /// follows.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public short TextPointX;
            public short TextPointY;
            public byte Dummy3;
            public byte Dummy4;
            public byte Dummy5;
            public byte FontSize;
            public byte FontType;
            public byte FontStyle;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Dummy6;
            public byte AlignText;
            public byte Rotation;
            public byte LineSpace;
            public byte SwitchLanguage;
            public byte PasswordGroup;
            /// <summary>
            /// The array is not inline struct data, so its two bytes are read and written by index
            /// and counted as sizeof(byte) * 2 in GetActionDataRange2Size.
            /// </summary>
            public byte[] Dummy7Array;
            public short ONTextID;
            public short OFFTextID;
            public short Dummy8;
            public short TextDataPointer;

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
              TextPointX = 0;
              TextPointY = 0;
              Dummy3 = 0;
              Dummy4 = 0;
              Dummy5 = 0;
              FontSize = 1;
              FontType = 1;
              FontStyle = 0;
              HeightMagnify = 1;
              WidthMagnify = 1;
              Dummy6 = 0;
              AlignText = 0;
              Rotation =0;
              LineSpace = 0;
              SwitchLanguage = 0;
              PasswordGroup = 0;
              ONTextID = 0;
              OFFTextID = 0;
              Dummy8 = 0;
              TextDataPointer = 0;
              // Allocated here because WriteData and ReadActionDataRange2Struct index [0] and [1].
              // A default-constructed struct would hold a null array and throw on first access.
              Dummy7Array = new byte[2];
            }
        }//ACTIONDATARANGE2_STRUCT

        /// <summary>
        /// Same 28-byte footprint as ACTIONDATARANGE2_STRUCT. Offset 17 is a byte named Dummy, and
        /// offsets 18–19 form one ushort, PasswordGroupDisplay, where the older struct holds
        /// PasswordGroup and two filler bytes.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT_NEW
        {
            public short TextPointX;
            public short TextPointY;
            public byte Dummy3;
            public byte Dummy4;
            public byte Dummy5;
            public byte FontSize;
            public byte FontType;
            public byte FontStyle;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Dummy6;
            public byte AlignText;
            public byte Rotation;
            public byte LineSpace;
            public byte SwitchLanguage;
            public byte Dummy;
            /// <summary>
            /// Occupies the two bytes that ACTIONDATARANGE2_STRUCT reads as Dummy7Array[0] and [1].
            /// </summary>
            public ushort PasswordGroupDisplay;
            public short ONTextID;
            public short OFFTextID;
            public short Dummy8;
            public short TextDataPointer;

            public ACTIONDATARANGE2_STRUCT_NEW(bool dummy)
            {
                TextPointX = 0;
                TextPointY = 0;
                Dummy3 = 0;
                Dummy4 = 0;
                Dummy5 = 0;
                FontSize = 1;
                FontType = 1;
                FontStyle = 0;
                HeightMagnify = 1;
                WidthMagnify = 1;
                Dummy6 = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;
                SwitchLanguage = 0;
                Dummy = 0;
                PasswordGroupDisplay = 0;
                ONTextID = 0;
                OFFTextID = 0;
                Dummy8 = 0;
                TextDataPointer = 0;
            }
        }//ACTIONDATARANGE2_STRUCT_NEW

        /// <summary>
        /// Display settings decoded from ACTIONDATARANGE1_STRUCT by SetCDCData. It is not
        /// serialized itself, so it must be re-derived after every read.
        /// </summary>
        public struct PilotLampSerialCDC
        {
            public bool IsRecoverBackground;
            public eOperationMode OperationMode;//Undetermined, On Action Opaque, On Action Transparent
            public bool IsNotDisplayImage;
            public eImageType ImageType;
            public int OFFImageID;
            public int ONImageID;
        }
        #endregion

        #region Data Members

        /// <summary>
        /// Each Marshal.SizeOf over this struct in GetSize counts the 8-byte header.
        /// </summary>
        protected HEADERRANGE_STRUCT                    m_HeaderRangeStruct;
        protected ACTIONDATARANGE1_STRUCT               m_ActionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT               m_ActionDataRange2Struct;
        protected ACTIONDATARANGE3_STRUCT               m_ActionDataRange3Struct;
        /// <summary>
        /// Initialized in the constructor through its bool-taking constructor. No method here reads
        /// or writes it.
        /// </summary>
        protected LIBSCREENGROUPDATA_STRUCT             m_LibScreenGroupDataStruct;
        /// <summary>
        /// Read with m_OFFEncoding and written back with the same encoding, so its byte count in
        /// GetSize depends on that encoding rather than on the character count.
        /// </summary>
        protected string                                m_sOffTextData;
        protected string                                m_sOnTextData;
        /// <summary>
        /// Present in the stream only when m_bIsWindowsFont is true. When it is false, this keeps
        /// whatever value it already held.
        /// </summary>
        protected string                                m_sFontOFFTypeFaceName;
        protected string                                m_sFontONTypeFaceName;
        /// <summary>
        /// Created empty in the constructor. The read and write paths here do not fill them.
        /// </summary>
        protected WindowsFontCDC                        m_WinFontOFFCDC;
        protected WindowsFontCDC                        m_WinFontONCDC;
        /// <summary>
        /// Set from BitmapSizeX/BitmapSizeY while reading Windows-font text data, so they stay
        /// empty for other font types.
        /// </summary>
        protected Size                                  m_szONWinFontSize;
        protected Size                                  m_szOFFWinFontSize;
        /// <summary>
        /// Rebuilt from scratch by each SetCDCData call, which ReadData makes as its last step.
        /// </summary>
        private PilotLampSerialCDC                      serialCDC;
        /// <summary>
        /// Chosen during ReadOffTextData/ReadOnTextData and left null until then. WriteData and
        /// GetSize use them without a null check, so they require a prior read.
        /// </summary>
        protected Encoding                              m_OFFEncoding;
        protected Encoding                              m_ONEncoding;
        /// <summary>
        /// Raw font bitmap bytes read in one block of BitmapDataSize bytes. WriteData writes the
        /// whole array, so its length must equal the BitmapDataSize written before it for the data
        /// to read back the same way.
        /// </summary>
        protected byte[]                                pBmpDataOFF;
        protected byte[]                                pBmpDataON;
        #endregion

        #region Properties
        /// <summary>
        /// Returns a copy of the struct, so changing fields on the returned value does not change
        /// the part.
        /// </summary>
        public PilotLampSerialCDC SerialCDC => serialCDC;
        #endregion

        /// <summary>
        /// Fields are set through the bool-taking struct constructors so that non-zero defaults,
        /// such as OperationMode 1, FontSize 1 and the two-byte Dummy7Array, are present before
        /// anything is read or written.
        /// </summary>
        public PilotLampSOBase() : base()
        {
            m_HeaderRangeStruct             = new HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct        = new ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct        = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct        = new ACTIONDATARANGE3_STRUCT(true);
            m_LibScreenGroupDataStruct      = new LIBSCREENGROUPDATA_STRUCT(true);

            m_WinFontOFFCDC                 = new WindowsFontCDC();
            m_WinFontONCDC                  = new WindowsFontCDC();
        }

        /***<summary>Writes the data of a pilot lamp part.</summary>
         ***<param name="bw">Writer to which the data is written.</param>*/
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data and visible-trigger data go first. ReadData consumes them in the same
            // order, and any change to this order must be mirrored there.
            base.WriteData(bw);
            WriteVisibleTriggerData(ref bw);

            //WRITE HEADERRANGE
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);
            bw.WriteInt(m_HeaderRangeStruct.CurrentMode);

            //WRITE PARTSNAME
            bw.WriteString(m_sPartsName);

            //WRITE COMMENT
            bw.WriteString(m_sComment);

            //WRITE ACTIONDATARANGE1
            bw.WriteShort(m_ActionDataRange1Struct.Point1X);
            bw.WriteShort(m_ActionDataRange1Struct.Point1Y);
            bw.WriteShort(m_ActionDataRange1Struct.Point2X);
            bw.WriteShort(m_ActionDataRange1Struct.Point2Y);
            bw.WriteByte(m_ActionDataRange1Struct.OperationMode);
            bw.WriteByte(m_ActionDataRange1Struct.SetbyState);
            bw.WriteByte(m_ActionDataRange1Struct.LayerFlg);
            bw.WriteByte(m_ActionDataRange1Struct.Dummy1);

            // Device data sits between Dummy1 and Width, matching the position
            // ReadActionDataRange1Struct reads it from.
            WriteDeviceData(ref bw, m_ActionDataRange1Struct.BlinkDeviceInfo);

            bw.WriteShort(m_ActionDataRange1Struct.Width);
            bw.WriteShort(m_ActionDataRange1Struct.Height);
            bw.WriteShort(m_ActionDataRange1Struct.PartsLibraryIDOFF);
            bw.WriteShort(m_ActionDataRange1Struct.PartsLibraryIDON);

            bw.WriteByte(m_ActionDataRange1Struct.LibraryOfOFF);
            bw.WriteByte(m_ActionDataRange1Struct.LibraryOfON);

            bw.WriteByte(m_ActionDataRange1Struct.OffLibraryNo);
            bw.WriteByte(m_ActionDataRange1Struct.OnLibraryNo);

            // Writes exactly OffLibraryNo entries from m_arrOffLayerData, four bytes each, so the
            // list must hold at least that many items. For example, OffLibraryNo 2 writes 8 bytes
            // from items 0 and 1.
            int offLibNo = Convert.ToInt32(m_ActionDataRange1Struct.OffLibraryNo);
            
            // Colour, filler and pattern bytes are written in the order ReadLayerData reads them
            // back.
            for (int i = 0;i < offLibNo; ++i)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }

            int onLibNo = Convert.ToInt32(m_ActionDataRange1Struct.OnLibraryNo);
            
            for (int i = 0; i < onLibNo; ++i)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }

            //WRITE ACTIONDATARANGE3
            bw.WriteByte(m_ActionDataRange3Struct.OffTextColor);
            bw.WriteByte(m_ActionDataRange3Struct.OnTextColor);
            bw.WriteShort(m_ActionDataRange3Struct.Dummy2);

            //WRITE TRIGGERINFO
            bw.WriteShort(m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(m_TriggerInfo.Dummy);
            // The two trigger-info shorts are written before the trigger conditions and after
            // ACTIONDATARANGE3, which is the same sequence ReadData follows.
            WriteTriggerData(ref bw);
            
            //WRITE ACTIONDATARANGE2
            bw.WriteShort(m_ActionDataRange2Struct.TextPointX);
            bw.WriteShort(m_ActionDataRange2Struct.TextPointY);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy3);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy4);

            bw.WriteByte(m_ActionDataRange2Struct.Dummy5);
            bw.WriteByte(m_ActionDataRange2Struct.FontSize);
            bw.WriteByte(m_ActionDataRange2Struct.FontType);
            bw.WriteByte(m_ActionDataRange2Struct.FontStyle);

            bw.WriteByte(m_ActionDataRange2Struct.HeightMagnify);
            bw.WriteByte(m_ActionDataRange2Struct.WidthMagnify);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy6);
            bw.WriteByte(m_ActionDataRange2Struct.AlignText);

            bw.WriteByte(m_ActionDataRange2Struct.Rotation);
            
            bw.WriteByte(m_ActionDataRange2Struct.LineSpace);
            
            bw.WriteByte(m_ActionDataRange2Struct.SwitchLanguage);

            // PasswordGroup and the two Dummy7Array bytes fill offsets 17–19 of the 28-byte
            // section, which ACTIONDATARANGE2_STRUCT_NEW reads as Dummy plus a ushort.
            bw.WriteByte(m_ActionDataRange2Struct.PasswordGroup);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy7Array[0]);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy7Array[1]);

            bw.WriteShort(m_ActionDataRange2Struct.ONTextID);
            bw.WriteShort(m_ActionDataRange2Struct.OFFTextID);
            bw.WriteShort(m_ActionDataRange2Struct.Dummy8);
            bw.WriteShort(m_ActionDataRange2Struct.TextDataPointer);

            //WRITE OFFFontData
            if (m_bIsWindowsFont == true)
            {
                bw.WriteUInt(m_FontBitmapDataOFF.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeY);

                bw.WriteByte(m_FontBitmapDataOFF.Compression);
                bw.WriteByte(m_FontBitmapDataOFF.Colors);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy1);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy2);

                // Writes the entire bitmap buffer, so its length, not the BitmapDataSize value
                // written above, decides how many bytes land in the stream.
                for (int i = 0; i < pBmpDataOFF.Length; ++i)
                {
                    bw.WriteByte(pBmpDataOFF[i]);
                }

                bw.WriteInt(m_FontOFFData.Height);
                bw.WriteInt(m_FontOFFData.Width);
                bw.WriteInt(m_FontOFFData.Weight);
                bw.WriteByte((byte)m_FontOFFData.ItalicType);
                bw.WriteByte((byte)m_FontOFFData.PitchFamily);
                bw.WriteByte((byte)m_FontOFFData.CharSet);
                bw.WriteByte((byte)m_FontOFFData.Dummy1);
                bw.WriteByte((byte)m_FontOFFData.CharacterPitch);
                bw.WriteByte((byte)m_FontOFFData.SpaceBetnLines);
                bw.WriteByte((byte)m_FontOFFData.Dummy2);
                bw.WriteByte((byte)m_FontOFFData.Dummy3);
            }

            // Computed once from FontType and passed to each WriteString call. The read side
            // recomputes it the same way in ReadOffTextData and ReadOnTextData.
            int noOfItems = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.FontType, eEntityType.E_PILOTLAMP);

            //WRITE OFFTEXTDATA
            bw.WriteString(m_sOffTextData, m_OFFEncoding, noOfItems , false);

            // The typeface name uses the fixed font-name encoding rather than m_OFFEncoding, which
            // matches how ReadOffTextData reads it.
            if (m_bIsWindowsFont == true)
                bw.WriteString(m_sFontOFFTypeFaceName, Helper.GetEncodingForFontName(false), noOfItems , false);

            //WRITE ONFontData
            if (m_bIsWindowsFont == true)
            {
                bw.WriteUInt(m_FontBitmapDataON.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeY);

                bw.WriteByte(m_FontBitmapDataON.Compression);
                bw.WriteByte(m_FontBitmapDataON.Colors);
                bw.WriteByte(m_FontBitmapDataON.Dummy1);
                bw.WriteByte(m_FontBitmapDataON.Dummy2);

                for (int i = 0; i < pBmpDataON.Length; ++i)
                {
                    bw.WriteByte(pBmpDataON[i]);
                }

                bw.WriteInt(m_FontONData.Height);
                bw.WriteInt(m_FontONData.Width);
                bw.WriteInt(m_FontONData.Weight);
                bw.WriteByte((byte)m_FontONData.ItalicType);
                bw.WriteByte((byte)m_FontONData.PitchFamily);
                bw.WriteByte((byte)m_FontONData.CharSet);
                bw.WriteByte((byte)m_FontONData.Dummy1);
                bw.WriteByte((byte)m_FontONData.CharacterPitch);
                bw.WriteByte((byte)m_FontONData.SpaceBetnLines);
                bw.WriteByte((byte)m_FontONData.Dummy2);
                bw.WriteByte((byte)m_FontONData.Dummy3);
            }

            //WRITE ONTEXTDATA
            bw.WriteString(m_sOnTextData, m_ONEncoding, noOfItems, false);

            // The ON typeface name closes the record only when a Windows font is in use. Otherwise
            // the record ends with the ON text.
            if (m_bIsWindowsFont == true)
                bw.WriteString(m_sFontONTypeFaceName, Helper.GetEncodingForFontName(false), noOfItems, false);               
        }//WriteData

        //***<summary>Reads the data of a pilot lamp part.</summary>
        //***<param name="br">Reader from which the data is read.</param>
        public override void ReadData(BinaryReaderEx br)
        {
            // Reads in the exact order WriteData writes: base, visible trigger, header, name,
            // comment, range 1, layers, range 3, trigger info, range 2, then OFF and ON text
            // blocks.
            base.ReadData(br);

            // Must come right after the base data, because WriteData emits the visible-trigger
            // data before the header range.
            ReadVisibleTriggerData(ref br);

            //READ HEADERRANGE
            m_HeaderRangeStruct.HeaderSize      = br.ReadByte();
            m_HeaderRangeStruct.PartID          = br.ReadByte();
            m_HeaderRangeStruct.PartNo          = br.ReadShort();
            m_HeaderRangeStruct.CurrentMode     = br.ReadInt32();

            //READ PARTS NAME
            m_sPartsName                        = br.ReadString();
            //READ COMENT
            m_sComment                          = br.ReadString();

            //READ SIZE AND COORDINATES
            ReadActionDataRange1Struct(br);
            // Depends on OffLibraryNo and OnLibraryNo, which ReadActionDataRange1Struct has just
            // filled, so these two calls cannot swap.
            ReadLayerData(br);

            //READ ACTIONDATARANGE3
            m_ActionDataRange3Struct.OffTextColor = br.ReadByte();
            m_ActionDataRange3Struct.OnTextColor  = br.ReadByte();
            m_ActionDataRange3Struct.Dummy2       = br.ReadShort();

            //READ TRIGGERINFO
            m_TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            m_TriggerInfo.Dummy = br.ReadShort();
            // The two trigger-info shorts are read before the trigger conditions, mirroring
            // WriteData.
            ReadTriggerData(ref br);

            //READ ACTIONDATARANGE2
            ReadActionDataRange2Struct(br);

            // Must be set after range 2 is read and before the text blocks, because both text
            // readers branch on it. A FontType of 16 selects the Windows-font layout, and any
            // other value skips the bitmap and typeface fields.
            m_bIsWindowsFont = (m_ActionDataRange2Struct.FontType == 16);

            // OFF comes before ON because WriteData writes the OFF font, text and typeface before
            // the ON ones.
            ReadOffTextData(br);
            ReadOnTextData(br);
            // Runs last so the decoded display settings reflect the OperationMode, library and ID
            // values just read.
            SetCDCData();
        }//ReadData
        /// <summary>
        /// Virtual so a subclass can read a different range-1 layout. The field order here must
        /// stay in step with WriteData and GetActionDataRange1Size.
        /// </summary>
        protected virtual void ReadActionDataRange1Struct(BinaryReaderEx br)
        {
            m_ActionDataRange1Struct.Point1X        = br.ReadShort();
            m_ActionDataRange1Struct.Point1Y        = br.ReadShort();
            m_ActionDataRange1Struct.Point2X        = br.ReadShort();
            m_ActionDataRange1Struct.Point2Y        = br.ReadShort();
            m_ActionDataRange1Struct.OperationMode  = br.ReadByte();
            m_ActionDataRange1Struct.SetbyState     = br.ReadByte();
            m_ActionDataRange1Struct.LayerFlg       = br.ReadByte();
            m_ActionDataRange1Struct.Dummy1         = br.ReadByte();

            m_ActionDataRange1Struct.BlinkDeviceInfo = ReadDeviceData(br);

            m_ActionDataRange1Struct.Width          = br.ReadShort();
            m_ActionDataRange1Struct.Height         = br.ReadShort();
            m_ActionDataRange1Struct.PartsLibraryIDOFF = br.ReadShort();
            m_ActionDataRange1Struct.PartsLibraryIDON = br.ReadShort();
            m_ActionDataRange1Struct.LibraryOfOFF   = br.ReadByte();
            m_ActionDataRange1Struct.LibraryOfON    = br.ReadByte();
            m_ActionDataRange1Struct.OffLibraryNo   = br.ReadByte();
            m_ActionDataRange1Struct.OnLibraryNo    = br.ReadByte();    
        }//ReadActionDataRange1Struct
        /// <summary>
        /// Appends to the existing OFF and ON layer lists rather than replacing them, reading four
        /// bytes per entry.
        /// </summary>
        protected virtual void ReadLayerData(BinaryReaderEx br)
        {
            // A count of 0 reads nothing and adds no entries.
            for (int i = 0; i < m_ActionDataRange1Struct.OffLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT obj = new LayerDataCDC.LAYERDATA_STRUCT();

                obj.m_byFgColor = br.ReadByte();
                obj.m_byBgColor = br.ReadByte();
                obj.m_byDummy   = br.ReadByte();
                obj.m_byPattern = br.ReadByte();

                m_arrOffLayerData.Add(obj);
            }

            // ON entries follow all OFF entries in the stream.
            for (int i = 0; i < m_ActionDataRange1Struct.OnLibraryNo; ++i)
            {
                LayerDataCDC.LAYERDATA_STRUCT obj = new LayerDataCDC.LAYERDATA_STRUCT();

                obj.m_byFgColor = br.ReadByte();
                obj.m_byBgColor = br.ReadByte();
                obj.m_byDummy   = br.ReadByte();
                obj.m_byPattern = br.ReadByte();

                m_arrOnLayerData.Add(obj);
            }
        }

        /// <summary>
        /// Reads the 28-byte range 2 section. It indexes Dummy7Array, so the array must already
        /// exist, which the constructor ensures.
        /// </summary>
        protected virtual void ReadActionDataRange2Struct(BinaryReaderEx br)
        {
            m_ActionDataRange2Struct.TextPointX     = br.ReadShort();
            m_ActionDataRange2Struct.TextPointY     = br.ReadShort();
            m_ActionDataRange2Struct.Dummy3         = br.ReadByte();
            m_ActionDataRange2Struct.Dummy4         = br.ReadByte();
            m_ActionDataRange2Struct.Dummy5         = br.ReadByte();
            m_ActionDataRange2Struct.FontSize       = br.ReadByte();
            m_ActionDataRange2Struct.FontType       = br.ReadByte();
            m_ActionDataRange2Struct.FontStyle      = br.ReadByte();
            m_ActionDataRange2Struct.HeightMagnify  = br.ReadByte();
            m_ActionDataRange2Struct.WidthMagnify   = br.ReadByte();
            m_ActionDataRange2Struct.Dummy6         = br.ReadByte();
            m_ActionDataRange2Struct.AlignText      = br.ReadByte();
            m_ActionDataRange2Struct.Rotation       = br.ReadByte();
            m_ActionDataRange2Struct.LineSpace      = br.ReadByte();
            m_ActionDataRange2Struct.SwitchLanguage = br.ReadByte();
            m_ActionDataRange2Struct.PasswordGroup  = br.ReadByte();
            // These two bytes take offsets 18–19 of the section.
            m_ActionDataRange2Struct.Dummy7Array[0] = br.ReadByte();
            m_ActionDataRange2Struct.Dummy7Array[1] = br.ReadByte();
            m_ActionDataRange2Struct.ONTextID       = br.ReadShort();
            m_ActionDataRange2Struct.OFFTextID      = br.ReadShort();
            m_ActionDataRange2Struct.Dummy8         = br.ReadShort();
            m_ActionDataRange2Struct.TextDataPointer= br.ReadShort();   
        }//ReadActionDataRange2Struct

        /// <summary>
        /// Reads the OFF font block when a Windows font is used, then the OFF text and, for Windows
        /// fonts, the OFF typeface name.
        /// </summary>
        protected virtual void ReadOffTextData(BinaryReaderEx br)
        {
            if (m_bIsWindowsFont == true)
            {
                m_FontBitmapDataOFF.BitmapDataSize          = br.ReadUInt();
                m_FontBitmapDataOFF.BitmapSizeX             = br.ReadShort();
                m_FontBitmapDataOFF.BitmapSizeY             = br.ReadShort();
                m_FontBitmapDataOFF.Compression             = br.ReadByte();
                m_FontBitmapDataOFF.Colors                  = br.ReadByte();
                m_FontBitmapDataOFF.Dummy1                  = br.ReadByte();
                m_FontBitmapDataOFF.Dummy2                  = br.ReadByte();

                // Reads exactly BitmapDataSize bytes, so a size above int.MaxValue would become
                // negative after the cast.
                pBmpDataOFF                                 = br.ReadBytes((int)m_FontBitmapDataOFF.BitmapDataSize);

                // Copies the bitmap dimensions and data size into fields that GetSize and other
                // code use without going back to the struct.
                m_szOFFWinFontSize.Width                    = m_FontBitmapDataOFF.BitmapSizeX;
                m_szOFFWinFontSize.Height                   = m_FontBitmapDataOFF.BitmapSizeY;
                m_uiBitmapDataSizeOFF                       = m_FontBitmapDataOFF.BitmapDataSize;

                m_FontOFFData.Height                        = br.ReadInt32();
                m_FontOFFData.Width                         = br.ReadInt32(); 
                m_FontOFFData.Weight                        = br.ReadInt32();

                m_FontOFFData.ItalicType                    = Convert.ToChar(br.ReadByte());
                m_FontOFFData.PitchFamily                   = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharSet                       = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy1                        = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharacterPitch                = Convert.ToChar(br.ReadByte());
                m_FontOFFData.SpaceBetnLines                = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy2                        = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy3                        = Convert.ToChar(br.ReadByte());
            }

            // Same lookup WriteData uses, so the text is read and written with matching
            // parameters.
            int noOfItems = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.FontType, eEntityType.E_PILOTLAMP);
            // For non-Windows fonts CharSet was not read here, so the encoding uses whatever value
            // m_FontOFFData already held.
            m_OFFEncoding = Helper.GetEncoding(noOfItems, eEntityType.E_PILOTLAMP, m_FontOFFData.CharSet, CurrentVersion.IsPartLibraryVerisonUP);
            // The chosen encoding is kept in m_OFFEncoding so that WriteData and GetSize use the
            // same one for this text.
            m_sOffTextData = br.ReadString(m_OFFEncoding);

            // Read only in the Windows-font case, mirroring the conditional write in WriteData.
            if (m_bIsWindowsFont == true)
                m_sFontOFFTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(false));
        }

        /// <summary>
        /// Same sequence as ReadOffTextData for the ON side: optional Windows-font block, ON text,
        /// then the optional typeface name.
        /// </summary>
        protected virtual void ReadOnTextData(BinaryReaderEx br)
        {
            if (m_bIsWindowsFont == true)
            {
                m_FontBitmapDataON.BitmapDataSize           = br.ReadUInt();
                m_FontBitmapDataON.BitmapSizeX              = br.ReadShort();
                m_FontBitmapDataON.BitmapSizeY              = br.ReadShort();
                m_FontBitmapDataON.Compression              = br.ReadByte();
                m_FontBitmapDataON.Colors                   = br.ReadByte();
                m_FontBitmapDataON.Dummy1                   = br.ReadByte();
                m_FontBitmapDataON.Dummy2                   = br.ReadByte();

                // The ON bitmap size is kept separately in m_uiBitmapDataSizeON, which
                // WindowsONSize uses to size this block.
                pBmpDataON                                  = br.ReadBytes((int)m_FontBitmapDataON.BitmapDataSize);

                m_szONWinFontSize.Width                     = m_FontBitmapDataON.BitmapSizeX;
                m_szONWinFontSize.Height                    = m_FontBitmapDataON.BitmapSizeY;
                m_uiBitmapDataSizeON                        = m_FontBitmapDataON.BitmapDataSize;

                m_FontONData.Height                         = br.ReadInt32();
                m_FontONData.Width                          = br.ReadInt32(); 
                m_FontONData.Weight                         = br.ReadInt32(); 

                m_FontONData.ItalicType                     = Convert.ToChar(br.ReadByte());
                m_FontONData.PitchFamily                    = Convert.ToChar(br.ReadByte());
                m_FontONData.CharSet                        = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy1                         = Convert.ToChar(br.ReadByte());
                m_FontONData.CharacterPitch                 = Convert.ToChar(br.ReadByte());
                m_FontONData.SpaceBetnLines                 = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy2                         = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy3                         = Convert.ToChar(br.ReadByte());
            }

            // The encoding again depends on FontType and the ON CharSet, which stays unchanged
            // from earlier when no Windows-font block was read.
            int noOfItems = ConfigurationDataBase.Default.GetFontIndex(m_ActionDataRange2Struct.FontType, eEntityType.E_PILOTLAMP);
            m_ONEncoding = Helper.GetEncoding(noOfItems, eEntityType.E_PILOTLAMP, m_FontONData.CharSet, CurrentVersion.IsPartLibraryVerisonUP);
            m_sOnTextData = br.ReadString(m_ONEncoding);

            if (m_bIsWindowsFont == true)
            {
                m_sFontONTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(false));
            }
        }

        /// <summary>
        /// Rebuilds SerialCDC from range 1. OperationMode bits give the background and image flags,
        /// and LibraryOfOFF gives the image source and IDs.
        /// </summary>
        protected virtual void SetCDCData()
        {
            // Starts from a fresh struct, so fields not set below (for instance for an
            // unrecognised LibraryOfOFF) keep their default values.
            serialCDC = new PilotLampSerialCDC();
            serialCDC.IsRecoverBackground = BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 2);//The bit at index 2 of OperationMode indicates whether we can recover the Background
            serialCDC.IsNotDisplayImage = BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 3);//The bit at index 3 of OperationMode indicates whether image need to be displaed on OFF state.
            // Bit 0 and bit 1 decide the mode: both set gives Transparent, bit 0 alone gives
            // Opaque, and bit 1 without bit 0 or neither bit stays Undetermined.
            serialCDC.OperationMode = eOperationMode.Undetermined;
            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 0) && BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 1))
            {
                serialCDC.OperationMode = eOperationMode.MONTOperationTransparent;//bit-0, 1 is set : indicates Transparent Background
            }
            else if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 0) && BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.OperationMode, 1) == false)
            {
                serialCDC.OperationMode = eOperationMode.MONTOperationOpaque;//bit-0 is set and bit-1 is cleared : indicates Opaque Background
            }
            else
            {
                serialCDC.OperationMode = eOperationMode.Undetermined;//else undetermined
            }

            // Only LibraryOfOFF picks the case. Values other than 0x01 and 0x03 leave ImageType
            // and both image IDs at their defaults.
            switch (m_ActionDataRange1Struct.LibraryOfOFF)
            {
                case 0x01:                    
                    serialCDC.ImageType = eImageType.NativeLibrary;
                    if (serialCDC.IsNotDisplayImage)
                    {
                        //if user selects not display image then show Blank image.
                        serialCDC.OFFImageID = 0;
                    }
                    else
                    {
                        serialCDC.OFFImageID = m_ActionDataRange1Struct.PartsLibraryIDON;
                    }
                    serialCDC.ONImageID = m_ActionDataRange1Struct.PartsLibraryIDON;
                    break;
                // The external library uses the OFF ID for the OFF image and the ON ID for the ON
                // image, with no check of IsNotDisplayImage.
                case 0x03:
                    serialCDC.ImageType = eImageType.ExternalLibrary;
                    serialCDC.OFFImageID = m_ActionDataRange1Struct.PartsLibraryIDOFF;
                    serialCDC.ONImageID = m_ActionDataRange1Struct.PartsLibraryIDON;
                    break;
                default:
                    break;
            }
        }   

        /***<summary>Returns total size of a Pilot Lamp.</summary>
         ***<returns type = "uint">Total Size as uint.</returns>*/
        public override uint GetSize()
        {
            //String OFF, ON
            int offStrLen = 0;
            // Each text length here is a byte count in its stored encoding, not a character count.
            int offPadLen = 0;
            int onStrLen = 0;
            int onPadLen = 0;

            // These stay 0 unless a Windows font is used, so the font blocks add nothing for other
            // font types.
            int winFontos = 0;
            int winFontes = 0;

            //LIBRARY_DATA
            LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();

            // ie m_sOffTextData's length and m_sOnTextData's length
            offStrLen = m_OFFEncoding.GetByteCount(m_sOffTextData);
            // The padding plus the null byte rounds the text up to the next multiple of 4 beyond
            // its length. For example, 5 bytes gives pad 2, and 5+2+1 = 8; 8 bytes gives pad 3,
            // and 8+3+1 = 12.
            offPadLen = 3 - (offStrLen % 4);

            // Uses m_ONEncoding, which is null until ReadOnTextData has run, so GetSize needs a
            // prior read.
            onStrLen = m_ONEncoding.GetByteCount(m_sOnTextData);
            onPadLen = 3 - (onStrLen % 4);

            // Follows the same condition as WriteData, so the font-block sizes are counted only
            // when those blocks are written.
            if (m_bIsWindowsFont == true)
            {
                winFontos = WindowsOFFSize();

                winFontes = WindowsONSize();
            }

            // The terms follow the write order, with the trigger-info struct counted last. The
            // layer entries scale with OffLibraryNo and OnLibraryNo, and ranges 1 and 2 are summed
            // field by field through their helpers.
            return (base.GetSize()
                        + (uint) GetTriggerObjectSize()
                        + (uint) GetVisibleTriggerObjectSize()
                        + (uint) (Marshal.SizeOf(m_HeaderRangeStruct))
                        + (uint) Helper.Get4nAlignedTextLength(m_sPartsName, null)
                        + (uint) Helper.Get4nAlignedTextLength(m_sComment, null)
                        + (uint) GetActionDataRange1Size()
                        + (uint) (Marshal.SizeOf(layerData) * (int)m_ActionDataRange1Struct.OffLibraryNo)
                        + (uint) (Marshal.SizeOf(layerData) * (int)m_ActionDataRange1Struct.OnLibraryNo)
                        + (uint) (Marshal.SizeOf(m_ActionDataRange3Struct))
                        + (uint) GetActionDataRange2Size()
                        + (uint) (offStrLen + offPadLen + sizeof(byte)/* filling of null byte*/ 
                                    + winFontos 
                                    + onStrLen + onPadLen + sizeof(byte) /* filling of null byte*/ 
                                    + winFontes)
                        + (uint) (Marshal.SizeOf(m_TriggerInfo)));
        } //GetSize

        /// <summary>
        /// Size of the OFF Windows-font block: bitmap header struct, bitmap bytes, font data
        /// struct, and the typeface name padded to a multiple of 4.
        /// </summary>
        protected virtual short WindowsOFFSize()
        {
            //Font Type Face Name
            int tmpc = Helper.GetEncodingForFontName(false).GetByteCount(m_sFontOFFTypeFaceName);
            // The name is padded up to the next multiple of 4 and always gains at least one byte.
            // For example, 5 bytes becomes 8, and 8 bytes becomes 12.
            int Out = tmpc + (4 - (tmpc % 4)); //GetEncodingForFontName

            // Uses m_uiBitmapDataSizeOFF, set while reading, for the bitmap byte count rather than
            // the length of pBmpDataOFF.
            return (short)(Marshal.SizeOf(m_FontBitmapDataOFF) //FontBitmapDataStruct
                            + m_uiBitmapDataSizeOFF
                            + Marshal.SizeOf(m_FontOFFData) //FontDataStruct
                            + Out);
        }

        /// <summary>
        /// Same calculation as WindowsOFFSize for the ON block.
        /// </summary>
        protected virtual short WindowsONSize()
        {
            // These local instances only supply a type for Marshal.SizeOf, which depends on the
            // struct type and not on the values it holds.
            FontDataStruct FontONData = new FontDataStruct();
            FontBitmapDataStruct FontBitmapDataON = new FontBitmapDataStruct();

            //Font Type Face Name
            int tmpc = Helper.GetEncodingForFontName(false).GetByteCount(m_sFontONTypeFaceName);
            // Same padding rule as the OFF name: 5 bytes becomes 8, and 8 bytes becomes 12.
            int Out = tmpc + (4 - (tmpc % 4)); //GetEncodingForFontName

            return (short)(Marshal.SizeOf(FontBitmapDataON) //FontBitmapDataStruct
                            + m_uiBitmapDataSizeON
                            + Marshal.SizeOf(FontONData) //FontDataStruct
                            + Out);
        }
        
        /// <summary>
        /// Sums range 1 field by field in write order. The fixed fields come to 24 bytes (eight
        /// shorts and eight single bytes), plus the marshalled size of BlinkDeviceInfo.
        /// </summary>
        public int GetActionDataRange1Size()
        {
            //For Backward Compatibility (v3.5.0.1 and lesser versions).

            return ((Marshal.SizeOf(m_ActionDataRange1Struct.Point1X))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.Point1Y))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.Point2X))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.Point2Y))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.OperationMode))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.SetbyState))
                        + sizeof(byte) //LayerFlg
                        + sizeof(byte) //Dummy1
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.BlinkDeviceInfo))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.Width))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.Height))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.PartsLibraryIDOFF))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.PartsLibraryIDON))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.LibraryOfOFF))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.LibraryOfON))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.OffLibraryNo))
                        + (Marshal.SizeOf(m_ActionDataRange1Struct.OnLibraryNo)));
        }//GetActionDataRange1Size

        /// <summary>
        /// Sums range 2 field by field: 4 bytes of text point, 14 single bytes, 2 filler-array
        /// bytes and 8 bytes of shorts, for 28. The array is counted explicitly because it is a
        /// reference inside the struct.
        /// </summary>
        public virtual int GetActionDataRange2Size()
        {
            //For Backward Compatibility (v3.5.0.1 and lesser versions).

            return ((Marshal.SizeOf(m_ActionDataRange2Struct.TextPointX))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.TextPointY))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Dummy3))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Dummy4))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Dummy5))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.FontSize))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.FontType))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.FontStyle))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.HeightMagnify))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.WidthMagnify))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Dummy6))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.AlignText))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Rotation))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.LineSpace))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.SwitchLanguage))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.PasswordGroup))
                        + (sizeof(byte) * 2) //Dummy7Array
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.ONTextID))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.OFFTextID))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.Dummy8))
                        + (Marshal.SizeOf(m_ActionDataRange2Struct.TextDataPointer)));
        }//GetActionDataRange2Size

        /// <summary>
        /// Fixed type name for this part.
        /// </summary>
        public override string GetEntityType()
        {
            return "PILOTLAMP";
        }//GetEntityType

        /// <summary>
        /// The end point is inclusive, hence the minus 1. For example, a left-top of (10,20) with
        /// Width 30 and Height 40 gives an end point of (39,59).
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // Width and Height come from range 1, so the boundary reflects the last value read or
            // set there.
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + m_ActionDataRange1Struct.Width - 1,
                                        m_ptLeftTop.Y + m_ActionDataRange1Struct.Height - 1);
        }
        /// <summary>
        /// Stores the layer order as a byte in LayerFlg, which WriteData writes as part of range 1
        /// and GetLayerOrder casts back.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            m_ActionDataRange1Struct.LayerFlg = (byte)layer;
        }
        /// <summary>
        /// Casts the stored byte back to the enum, returning whatever LayerFlg holds, whether it
        /// was read from the stream or set by UpdateLayerOrder.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)m_ActionDataRange1Struct.LayerFlg;
        }
        /// <summary>
        /// Passes the pilot lamp part ID and this part's PartNo from the header to the base
        /// overload along with the caller's data pointer.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
             base.SetPartsLinkData(ref partsLinkData, partsDataPtr, (byte)ePART.PILOT_LAMP, m_HeaderRangeStruct.PartNo, true);
        }
        /// <summary>
        /// The short value is widened into the Int32 header field, which WriteData writes as four
        /// bytes.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            m_HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
