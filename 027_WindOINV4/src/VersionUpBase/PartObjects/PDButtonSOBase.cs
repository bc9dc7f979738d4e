/*
 * Reads and writes a push-button part in a fixed binary layout and reports how many bytes that
 * layout takes. ReadData and WriteData walk the same sequence: header, part name and comment,
 * action range 1, reference device, action range 2 with its OFF and ON layer entries, action range
 * 3, the OFF font block and text, the ON font block and text, then trigger data. A field added to
 * one of them must be added to the other at the same position. GetBaseSize adds up the same
 * pieces, and SetPartsLinkData uses that total to place a second link right after this part's
 * data. In this class the OFF and ON encodings, Windows-font flag and bitmap buffers are assigned
 * only in ReadData, so WriteData and GetBaseSize rely on it having run or on a derived class
 * setting them.
 */
using System;
using System.Drawing;
using System.Text;

using WindOINV4.VersionUpBase.Structures;

using WindLDR.Globals;
using WindLDR.Globals.Functions;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Derived button parts can change the byte count through the virtual GetBaseSize, which
    /// GetSize and SetPartsLinkData both use.
    /// </summary>
    public class PDButtonSOBase : PartObjectSOBase
    {

        /// <summary>
        /// Marshalled as 8 bytes (two bytes and three shorts), the same count WriteData emits for
        /// it, so GetBaseSize can use Marshal.SizeOf for this range.
        /// </summary>
        protected HEADERRANGE_STRUCT baseHeaderRangeStruct;

        /// <summary>
        /// m holds action range 1: two corner points, mode bytes and the layer flag. It marshals to
        /// 16 bytes (8 + 4 + 4), matching the bytes written field by field.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT m;
        /// <summary>
        /// n holds action range 2. Its two library-number bytes are the counts of 4-byte layer
        /// entries that follow it in the stream, so they must agree with the OFF and ON layer
        /// lists.
        /// </summary>
        protected ACTIONDATARANGE2_STRUCT n;
        /// <summary>
        /// o holds action range 3. Its natural-alignment size is 32 bytes, the same as the 32 bytes
        /// WriteData writes for it in field order. Its font type decides whether the Windows-font
        /// blocks are present.
        /// </summary>
        protected ACTIONDATARANGE3_STRUCT o;


        protected LIBSCREENGROUPDATA_STRUCT m_LibScreenGroupDataStruct;
        /// <summary>
        /// Both strings are sized in GetBaseSize with their own state's encoding, so changing an
        /// encoding changes the part size.
        /// </summary>
        protected TEXTDATA_STRUCT m_TextDataStruct;

        /// <summary>
        /// Written and read through the base class device helpers, between action ranges 1 and 2.
        /// </summary>
        protected DEVICE_STRUCT m_ReferenceDeviceStruct;

        /// <summary>
        /// for font
        /// </summary>
        protected string m_sFontOFFTypeFaceName;
        /// <summary>
        /// Face names are only read or written when m_bIsWindowsFont is set, always with
        /// Helper.GetEncodingForFontName(false). GetBaseSize pads each one up to the next multiple
        /// of four.
        /// </summary>
        protected string m_sFontONTypeFaceName;
        private WindowsFontCDC m_WinFontOFFCDC;
        private WindowsFontCDC m_WinFontONCDC;

        /// <summary>
        /// Filled from the bitmap header's X and Y sizes in ReadData.
        /// </summary>
        protected Size m_szONWinFontSize;
        protected Size m_szOFFWinFontSize;

        /// <summary> 
        /// Parameter for windows font support
        /// </summary>
        protected System.Text.Encoding m_OFFEncoding;
        /// <summary>
        /// Chosen in ReadData from the font index and each state's CharSet. WriteData and
        /// GetBaseSize reuse them, so text is written with the same encoding it was read with.
        /// </summary>
        protected System.Text.Encoding m_ONEncoding;

        /// <summary>
        /// WriteData emits every byte of these arrays right after the BitmapDataSize field, and
        /// ReadData uses that field to size the read, so the array length must equal BitmapDataSize
        /// and the m_uiBitmapDataSize value GetBaseSize uses.
        /// </summary>
        protected byte[] pBmpDataOFF;
        protected byte[] pBmpDataON;

        /* COnstructor */
        public PDButtonSOBase()
        {
            // Starts at zero; WriteData recomputes the trigger size from the trigger objects
            // before writing it.
            m_TriggerInfo.SizeOfTriggerCondition = 0;
            m_TriggerInfo.Dummy = 0;

            m_WinFontOFFCDC = new WindowsFontCDC();
            m_WinFontONCDC = new WindowsFontCDC();
        }

        /* Methods */
        public override void WriteData(BinaryWriterEx bw)
        {

            //Write baseHeader...
            bw.WriteByte(baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(baseHeaderRangeStruct.m_nPartNo);
            bw.WriteShort(baseHeaderRangeStruct.m_nDummy1);
            bw.WriteShort(baseHeaderRangeStruct.m_nRevisionNo);

            //Write Parts Name
            bw.WriteString(m_sPartsName);

            //Write Part Comment1 - 31.AUG.05 [As per CID Creation requirement]
            bw.WriteString(m_sComment);

            /**************** Common Action & Screen/Group Range  ***************/
            bw.WriteShort(m.m_nPoint1X);
            bw.WriteShort(m.m_nPoint1Y);
            bw.WriteShort(m.m_nPoint2X);
            bw.WriteShort(m.m_nPoint2Y);

            bw.WriteByte(m.m_byActionOrViewMode);
            bw.WriteByte(m.m_bySetByState);
            bw.WriteShort(m.m_nDummy);

            //Layer Range
            bw.WriteByte(m.layerFlg);
            bw.WriteByte(m.uiDummy1);
            bw.WriteByte(m.uiDummy2);
            bw.WriteByte(m.uiDummy3);

            //Reference Device Range...
            WriteDeviceData(ref bw, m_ReferenceDeviceStruct);

            //Write Action Data Range 2 ..
            bw.WriteShort(n.m_nWidth);
            bw.WriteShort(n.m_nHeight);
            bw.WriteShort(n.m_nPartsLibraryID_OFF);
            bw.WriteShort(n.m_nPartsLibraryID_ON);
            bw.WriteByte(n.m_byLibrary_OFF);
            bw.WriteByte(n.m_byLibrary_ON);
            bw.WriteByte(n.m_byOFFLibraryNo);
            bw.WriteByte(n.m_byONLibraryNo);

            // Each layer entry is 4 bytes, and the count comes from the library-number byte
            // written just above. For example, an OFF count of 2 writes 8 bytes. Each list must
            // hold at least that many entries or indexing fails.
            int nLoop;
            // Off layer data.
            nLoop = Convert.ToInt32(n.m_byOFFLibraryNo);
            for (int i = 0; i < nLoop; i++)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }

            //ON Layer data.
            nLoop = Convert.ToInt32(n.m_byONLibraryNo);
            // The ON layer entries follow all OFF entries, the same order ReadData appends them
            // in.
            for (int i = 0; i < nLoop; i++)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }

            //Action Data Range 3
            bw.WriteByte(o.m_byOFFTextColor);
            bw.WriteByte(o.m_byONTextColor);
            bw.WriteShort(o.m_nDummy4);
            bw.WriteShort(o.m_nTextPointX);
            bw.WriteShort(o.m_nTextPointY);
            bw.WriteByte(o.m_byDummy5);
            bw.WriteByte(o.m_byDummy6);
            bw.WriteByte(o.m_byDummy7);

            bw.WriteByte(o.m_byFontSize);
            bw.WriteByte(o.m_byFontType);
            bw.WriteByte(o.m_byFontStyle);
            bw.WriteByte(o.m_byHeightMagnify);
            bw.WriteByte(o.m_byWidthMagnify);
            bw.WriteByte(o.m_byDummy8);
            bw.WriteByte(o.m_byAlignText);
            bw.WriteByte(o.m_byRotation);

            bw.WriteByte(o.m_byLineSpace);
            bw.WriteByte(o.m_bySwitchLanguage);

            bw.WriteByte(o.m_byPasswordGroup);
            // The time value is a 2-byte short. The password-group byte before it sits at offset
            // 21 of range 3, so the short starts at the even offset 22 in both the stream and the
            // struct.
            bw.WriteShort(o.m_uiTimeSec);

            bw.WriteShort(o.m_nONTextID);
            bw.WriteShort(o.m_nOFFTextID);
            bw.WriteShort(o.m_nTextDataPointerON);
            bw.WriteShort(o.m_nTextDataPointerOFF);

            #region Write for Font...

            // The OFF Windows-font block is bitmap header, bitmap bytes, then font metrics. It
            // comes before the OFF text, which is where ReadData expects it.
            if (m_bIsWindowsFont)
            {

                bw.WriteUInt(m_FontBitmapDataOFF.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataOFF.BitmapSizeY);
                bw.WriteByte(m_FontBitmapDataOFF.Compression);
                bw.WriteByte(m_FontBitmapDataOFF.Colors);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy1);
                bw.WriteByte(m_FontBitmapDataOFF.Dummy2);

                // Writes the whole OFF buffer, so its length must equal the BitmapDataSize written
                // above it.
                for (int i = 0; i < pBmpDataOFF.Length; i++)
                {
                    bw.WriteByte(pBmpDataOFF[i]);
                }

                bw.WriteInt(m_FontOFFData.Height);
                bw.WriteInt(m_FontOFFData.Width);
                bw.WriteInt(m_FontOFFData.Weight);
                // The font fields are stored as chars by ReadData. Each cast back to byte writes
                // the same value that was read.
                bw.WriteByte((byte)m_FontOFFData.ItalicType);
                bw.WriteByte((byte)m_FontOFFData.PitchFamily);
                bw.WriteByte((byte)m_FontOFFData.CharSet);
                bw.WriteByte((byte)m_FontOFFData.Dummy1);
                bw.WriteByte((byte)m_FontOFFData.CharacterPitch);
                bw.WriteByte((byte)m_FontOFFData.SpaceBetnLines);
                bw.WriteByte((byte)m_FontOFFData.Dummy2);
                bw.WriteByte((byte)m_FontOFFData.Dummy3);

            }
            #endregion

            // The lookup follows the same IsPartLibraryVerisonUP branch as ReadData, so both sides
            // use the same count for the strings.
            int nCharCnt = 0;
            if (GlobalFunctions.IsPartLibraryVerisonUP)
            {
                nCharCnt = Helper.GetFontIndexByFontType(o.m_byFontType);
            }
            else
            {
                nCharCnt = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetFontIndex(o.m_byFontType, eEntityType.ENTITY_PD_BUTTON);
            }

            // The OFF text goes after the OFF font block and before the OFF face name, matching
            // the read order.
            bw.WriteString(m_TextDataStruct.m_strOFFTextData, m_OFFEncoding, nCharCnt, false);

            #region Write for Font...

            if (m_bIsWindowsFont)
            {
                bw.WriteString(m_sFontOFFTypeFaceName, Helper.GetEncodingForFontName(false), nCharCnt, false);
            }
            #endregion

            #region Write for Font...

            // The ON block repeats the OFF layout and is written only after the OFF text and face
            // name.
            if (m_bIsWindowsFont)
            {

                bw.WriteUInt(m_FontBitmapDataON.BitmapDataSize);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeX);
                bw.WriteShort(m_FontBitmapDataON.BitmapSizeY);
                bw.WriteByte(m_FontBitmapDataON.Compression);
                bw.WriteByte(m_FontBitmapDataON.Colors);
                bw.WriteByte(m_FontBitmapDataON.Dummy1);
                bw.WriteByte(m_FontBitmapDataON.Dummy2);
                for (int i = 0; i < pBmpDataON.Length; i++)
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
            #endregion

            //CharCnt
            bw.WriteString(m_TextDataStruct.m_strONTextData, m_ONEncoding, nCharCnt, false);

            #region Font
            if (m_bIsWindowsFont)
            {
                bw.WriteString(m_sFontONTypeFaceName, Helper.GetEncodingForFontName(false), nCharCnt, false);
            }
            #endregion


            // Trigger Conditions..
            //---------------------
            m_TriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(GetTriggerObjectSize());

            // The trigger size was refreshed from GetTriggerObjectSize just above, so the stored
            // size matches the trigger bytes. The visible trigger size is computed before
            // WriteTriggerData but written after it. The result is trigger header, trigger data,
            // visible header, visible data, the order ReadData reads.
            bw.WriteShort(m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(m_TriggerInfo.Dummy);

            m_VisibleTriggerInfo.SizeOfTriggerCondition = Convert.ToInt16(GetVisibleTriggerObjectSize());
            WriteTriggerData(ref bw);

            bw.WriteShort(m_VisibleTriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(m_VisibleTriggerInfo.Dummy);
            WriteVisibleTriggerData(ref bw);

        }

        public override void ReadData(BinaryReaderEx br)
        {
            /**************** Common Header Range ***************/
            baseHeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            baseHeaderRangeStruct.m_byPartID = br.ReadByte();
            baseHeaderRangeStruct.m_nPartNo = br.ReadShort();
            baseHeaderRangeStruct.m_nDummy1 = br.ReadShort();
            baseHeaderRangeStruct.m_nRevisionNo = br.ReadShort();

            //Read Parts Name...
            m_sPartsName = string.Empty;
            m_sPartsName = br.ReadString();

            /**************** Block1:Basic data Range ***************/
            m_sComment = string.Empty;
            m_sComment = br.ReadString();//Read Part Comment2

            // The corner points follow the header, name and comment, and are read in the same
            // order WriteData writes them.
            m.m_nPoint1X = br.ReadShort();
            m.m_nPoint1Y = br.ReadShort();
            m.m_nPoint2X = br.ReadShort();
            m.m_nPoint2Y = br.ReadShort();

            /* Action 1 Range */
            m.m_byActionOrViewMode = br.ReadByte();
            m.m_bySetByState = br.ReadByte();
            m.m_nDummy = br.ReadShort();

            //Layer Ranges
            m.layerFlg = br.ReadByte();
            m.uiDummy1 = br.ReadByte();
            m.uiDummy2 = br.ReadByte();
            m.uiDummy3 = br.ReadByte();

            //Reference Device Ranges...
            m_ReferenceDeviceStruct = ReadDeviceData(br);

            //Action 2 Ranges
            n.m_nWidth = br.ReadShort();
            n.m_nHeight = br.ReadShort();
            n.m_nPartsLibraryID_OFF = br.ReadShort();
            n.m_nPartsLibraryID_ON = br.ReadShort();
            n.m_byLibrary_OFF = br.ReadByte();
            n.m_byLibrary_ON = br.ReadByte();
            n.m_byOFFLibraryNo = br.ReadByte();
            n.m_byONLibraryNo = br.ReadByte();

            // The loop count is the OFF library-number byte read just above. Entries are appended
            // to m_arrOffLayerData, and zero reads nothing.
            for (int i = 0; i < n.m_byOFFLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byFgColor = br.ReadByte();
                layerDataStruct.m_byBgColor = br.ReadByte();
                layerDataStruct.m_byDummy = br.ReadByte();
                layerDataStruct.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(layerDataStruct);
            }

            // ON layer entries follow all OFF entries in the stream.
            for (int i = 0; i < n.m_byONLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byFgColor = br.ReadByte();
                layerDataStruct.m_byBgColor = br.ReadByte();
                layerDataStruct.m_byDummy = br.ReadByte();
                layerDataStruct.m_byPattern = br.ReadByte();
                m_arrOnLayerData.Add(layerDataStruct);
            }

            //Action 3 Ranges
            o.m_byOFFTextColor = br.ReadByte();
            o.m_byONTextColor = br.ReadByte();

            o.m_nDummy4 = br.ReadShort();
            o.m_nTextPointX = br.ReadShort();
            o.m_nTextPointY = br.ReadShort();

            o.m_byDummy5 = br.ReadByte();
            o.m_byDummy6 = br.ReadByte();
            o.m_byDummy7 = br.ReadByte();
            o.m_byFontSize = br.ReadByte();
            o.m_byFontType = br.ReadByte();
            o.m_byFontStyle = br.ReadByte();
            o.m_byHeightMagnify = br.ReadByte();
            o.m_byWidthMagnify = br.ReadByte();
            o.m_byDummy8 = br.ReadByte();
            o.m_byAlignText = br.ReadByte();
            o.m_byRotation = br.ReadByte();
            o.m_byLineSpace = br.ReadByte();
            o.m_bySwitchLanguage = br.ReadByte();

            o.m_byPasswordGroup = br.ReadByte();
            o.m_uiTimeSec = br.ReadShort();

            o.m_nONTextID = br.ReadShort();
            o.m_nOFFTextID = br.ReadShort();

            o.m_nTextDataPointerON = br.ReadShort();
            o.m_nTextDataPointerOFF = br.ReadShort();

            // Both texts are cleared so they hold empty strings until their encoded values are
            // read below.
            m_TextDataStruct.m_strOFFTextData = string.Empty;
            m_TextDataStruct.m_strONTextData = string.Empty;

            #region Read for Font...

            // A font type of 16 turns on the Windows-font blocks. The flag is kept because
            // WriteData and GetBaseSize decide on it again later.
            m_bIsWindowsFont = (o.m_byFontType == 16);
            if (m_bIsWindowsFont)
            {
                m_FontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataOFF.Compression = br.ReadByte();
                m_FontBitmapDataOFF.Colors = br.ReadByte();
                m_FontBitmapDataOFF.Dummy1 = br.ReadByte();
                m_FontBitmapDataOFF.Dummy2 = br.ReadByte();

                // The array is sized by the header's BitmapDataSize, and a size of zero gives an
                // empty array. The same value is kept in m_uiBitmapDataSizeOFF so GetBaseSize
                // counts the bytes that WriteData will emit.
                pBmpDataOFF = new byte[m_FontBitmapDataOFF.BitmapDataSize];

                for (int i = 0; i < m_FontBitmapDataOFF.BitmapDataSize; i++)
                {
                    pBmpDataOFF[i] = br.ReadByte();
                }

                m_szOFFWinFontSize.Width = m_FontBitmapDataOFF.BitmapSizeX;
                m_szOFFWinFontSize.Height = m_FontBitmapDataOFF.BitmapSizeY;
                m_uiBitmapDataSizeOFF = m_FontBitmapDataOFF.BitmapDataSize;

                m_FontOFFData.Height = br.ReadInt32();
                m_FontOFFData.Width = br.ReadInt32();
                m_FontOFFData.Weight = br.ReadInt32(); ;
                // Convert.ToChar on a byte gives the char with the same code, and WriteData casts
                // it back to a byte.
                m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
                m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
                m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
                m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
                m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
            }

            #endregion

            // The lookup is the same one WriteData uses. The resulting count also feeds the
            // encoding choice below.
            int nCharCnt = 0;
            if (GlobalFunctions.IsPartLibraryVerisonUP)
            {
                nCharCnt = Helper.GetFontIndexByFontType(o.m_byFontType);
            }
            else
            {
                nCharCnt = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetFontIndex(o.m_byFontType, eEntityType.ENTITY_PD_BUTTON);
            }
            // The OFF encoding is chosen only after the OFF font block because it uses that
            // block's CharSet. Without a Windows font, m_FontOFFData.CharSet keeps whatever value
            // it already had.
            m_OFFEncoding = Helper.GetEncoding(nCharCnt, eEntityType.ENTITY_PD_BUTTON, m_FontOFFData.CharSet, GlobalFunctions.IsPartLibraryVerisonUP);
            m_TextDataStruct.m_strOFFTextData = br.ReadString(m_OFFEncoding);

            #region Read for Font...
            // The OFF face name sits between the OFF text and the ON font block.
            if (m_bIsWindowsFont)
            {
                m_sFontOFFTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(false));
            }
            #endregion

            #region Read for Font...

            if (m_bIsWindowsFont)
            {
                m_FontBitmapDataON.BitmapDataSize = br.ReadUInt();
                m_FontBitmapDataON.BitmapSizeX = br.ReadShort();
                m_FontBitmapDataON.BitmapSizeY = br.ReadShort();
                m_FontBitmapDataON.Compression = br.ReadByte();
                m_FontBitmapDataON.Colors = br.ReadByte();
                m_FontBitmapDataON.Dummy1 = br.ReadByte();
                m_FontBitmapDataON.Dummy2 = br.ReadByte();

                // Sized the same way as the OFF buffer; a BitmapDataSize of zero leaves an empty
                // array.
                pBmpDataON = new byte[m_FontBitmapDataON.BitmapDataSize];

                for (int i = 0; i < m_FontBitmapDataON.BitmapDataSize; i++)
                {
                    pBmpDataON[i] = br.ReadByte();
                }

                m_szONWinFontSize.Width = m_FontBitmapDataON.BitmapSizeX;
                m_szONWinFontSize.Height = m_FontBitmapDataON.BitmapSizeY;
                m_uiBitmapDataSizeON = m_FontBitmapDataON.BitmapDataSize;

                m_FontONData.Height = br.ReadInt32();
                m_FontONData.Width = br.ReadInt32();
                m_FontONData.Weight = br.ReadInt32();
                m_FontONData.ItalicType = Convert.ToChar(br.ReadByte());
                m_FontONData.PitchFamily = Convert.ToChar(br.ReadByte());
                m_FontONData.CharSet = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy1 = Convert.ToChar(br.ReadByte());
                m_FontONData.CharacterPitch = Convert.ToChar(br.ReadByte());
                m_FontONData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy2 = Convert.ToChar(br.ReadByte());
                m_FontONData.Dummy3 = Convert.ToChar(br.ReadByte());
            }
            #endregion

            // The ON text uses the ON block's CharSet, so the two states can decode with different
            // encodings.
            m_ONEncoding = Helper.GetEncoding(nCharCnt, eEntityType.ENTITY_PD_BUTTON, m_FontONData.CharSet, GlobalFunctions.IsPartLibraryVerisonUP);
            m_TextDataStruct.m_strONTextData = br.ReadString(m_ONEncoding);

            #region Read for Font...
            if (m_bIsWindowsFont)
            {
                m_sFontONTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(false));
            }
            #endregion


            // Each trigger header (size and dummy) is read before its data, mirroring WriteData.
            m_TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            m_TriggerInfo.Dummy = br.ReadShort();
            ReadTriggerData(ref br);

            m_VisibleTriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            m_VisibleTriggerInfo.Dummy = br.ReadShort();
            ReadVisibleTriggerData(ref br);
        }

        /// <summary>
        /// Returns GetBaseSize, so a derived override of GetBaseSize changes the size reported here
        /// too.
        /// </summary>
        public override UInt32 GetSize()
        {
            return GetBaseSize();
        }

        /// <summary>
        /// Sums each range's marshalled size, the layer entries, the padded texts, names and
        /// Windows-font blocks, and both trigger blocks. The total must match the bytes WriteData
        /// emits, because SetPartsLinkData uses it as an offset.
        /// </summary>
        protected virtual UInt32 GetBaseSize()
        {



            int nSizeOFFTextData = 0;
            int nSizeON_TextData = 0;
            int nOFFMOD4 = 0;
            int nONMOD4 = 0;

            // A null text counts as zero bytes, but still gets padding bytes below.
            if (m_TextDataStruct.m_strOFFTextData != null)
            {
                nSizeOFFTextData = m_OFFEncoding.GetByteCount(m_TextDataStruct.m_strOFFTextData);
            }

            int nPartNameLen = 0;
            if (m_sPartsName != null)
            {
                nPartNameLen = Helper.GetByteCount(m_sPartsName, null);
            }

            // Padding is 3 - (length % 4), and the sum adds 1 more byte. For a 5-byte name that is
            // 5 + 2 + 1 = 8, and a 4-byte name gives 4 + 3 + 1 = 8. Each string therefore takes a
            // multiple of four with at least one extra byte.
            int nPatNameLenMod = 3 - (nPartNameLen % 4);

            int nPartTextLen = Helper.GetByteCount(m_sComment, null);
            int nPartTextLenMod = 3 - (nPartTextLen % 4);

            /**************** Font Range Calculation ***************/
            int nFontSizeOFF = 0, nFontSizeON = 0;
            if (m_bIsWindowsFont)
            {
                int nOFFFontTypeFaceNameLengh = Helper.GetEncodingForFontName(false).GetByteCount(m_sFontOFFTypeFaceName);
                // A face name is padded to the next multiple of four, with at least one extra
                // byte: 5 bytes gives 8, and 8 bytes gives 12.
                int nOFFFONtTypeFaceNamePaddingLengh = nOFFFontTypeFaceNameLengh + (4 - (nOFFFontTypeFaceNameLengh % 4));

                // Each state's font size is the bitmap header struct, the cached bitmap byte
                // count, the font metrics struct and the padded face name, in that order as
                // written.
                nFontSizeOFF = System.Runtime.InteropServices.Marshal.SizeOf(new FontBitmapDataStruct()) + (int)m_uiBitmapDataSizeOFF +
                    System.Runtime.InteropServices.Marshal.SizeOf(new FontDataStruct()) + nOFFFONtTypeFaceNamePaddingLengh;

                int nONFontTypeFaceNameLengh = Helper.GetEncodingForFontName(false).GetByteCount(m_sFontONTypeFaceName);
                int nONFONtTypeFaceNamePaddingLengh = nONFontTypeFaceNameLengh + (4 - (nONFontTypeFaceNameLengh % 4));

                nFontSizeON = System.Runtime.InteropServices.Marshal.SizeOf(new FontBitmapDataStruct()) + (int)m_uiBitmapDataSizeON +
                System.Runtime.InteropServices.Marshal.SizeOf(new FontDataStruct()) + nONFONtTypeFaceNamePaddingLengh;
            }

            nSizeON_TextData = 0;
            if (m_TextDataStruct.m_strONTextData != null)
            {
                nSizeON_TextData = m_ONEncoding.GetByteCount(m_TextDataStruct.m_strONTextData);
            }
            // Same padding rule as the names. An empty or null text gives 0 + 3, and with the
            // single byte added in the sum it takes 4 bytes.
            nOFFMOD4 = 3 - (nSizeOFFTextData % 4);
            nONMOD4 = 3 - (nSizeON_TextData % 4);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            // With natural alignment, the header, m, n and o contribute 8, 16, 12 and 32 bytes.
            // Each OFF or ON layer entry adds its own struct size times the count in n. The OFF
            // text adds its padding plus one byte, Marshal.SizeOf((byte)0), and the ON text adds
            // the literal 1.
            return (UInt32)(GetTriggerObjectSize()
                          + GetVisibleTriggerObjectSize()

                          + System.Runtime.InteropServices.Marshal.SizeOf(baseHeaderRangeStruct)
                          + System.Runtime.InteropServices.Marshal.SizeOf(m)
                          + System.Runtime.InteropServices.Marshal.SizeOf(m_ReferenceDeviceStruct)
                          + System.Runtime.InteropServices.Marshal.SizeOf(n)
                          + (n.m_byOFFLibraryNo * System.Runtime.InteropServices.Marshal.SizeOf(layerDataStruct))
                          + (n.m_byONLibraryNo * System.Runtime.InteropServices.Marshal.SizeOf(layerDataStruct))
                          + System.Runtime.InteropServices.Marshal.SizeOf(o)

                          + nSizeOFFTextData + nOFFMOD4
                          + System.Runtime.InteropServices.Marshal.SizeOf((byte)0)
                          + nFontSizeOFF
                          + nSizeON_TextData + nONMOD4
                          + 1
                          + System.Runtime.InteropServices.Marshal.SizeOf(m_TriggerInfo)
                          + System.Runtime.InteropServices.Marshal.SizeOf(m_VisibleTriggerInfo)
                          + nFontSizeON
                          + nPartNameLen + nPatNameLenMod + 1
                          + nPartTextLen + nPartTextLenMod + 1
                          );
        }

        public override void UpdateComponentBoundary()
        {
            // The boundary starts at the part's display point, not at the stored m_nPoint1 values.
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The second point is used as an offset from the display point. For example, a
            // left-top of (10,20) with point2 (50,30) gives an end of (60,50).
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + m.m_nPoint2X, m_ptLeftTop.Y + m.m_nPoint2Y);

        }
        /// <summary>
        /// Update the Layer order property.
        /// </summary>
        public override void UpdateLayerOrder(Enums.LayerOrderFrontBackBase layer)
        {
            // The layer enum is kept as one byte in m.layerFlg and is written with action range 1,
            // so its values must fit in a byte.
            m.layerFlg = (byte)layer;
        }


        /// <summary>
        /// Returns the layer Order Information.
        /// </summary>
        /// <returns></returns>
        public override Enums.LayerOrderFrontBackBase GetLayerOrder()
        {
            // Reads the byte stored by UpdateLayerOrder or by ReadData back as the enum.
            return (Enums.LayerOrderFrontBackBase)(m.layerFlg);
        }

        /// <summary>
        /// Fills two links. The first points at this part's body at partsDataPtr. The second points
        /// at the data that follows it, at partsDataPtr plus GetBaseSize. partsDataPtr is a value
        /// parameter, so the caller's pointer is not advanced.
        /// </summary>
        public virtual void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr, byte partID, Int16 partNo)
        {
            //First
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkDataStruct = partsLinkData.PartsLinkData1Struct;

            partsLinkDataStruct.LinkType = (byte)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_BODY;
            // The first link always carries the button part type as its part ID, whatever the
            // partID argument is.
            partsLinkDataStruct.PartID = (byte)Enums.ePartType.BUTTON;
            // The part number comes from the stored header, not from the partNo argument, which is
            // used only for the second link.
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (Int16)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (Int16)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = partsDataPtr;

            // The struct was copied into a local, so assigning it back is what puts the changes
            // into partsLinkData.
            partsLinkData.PartsLinkData1Struct = partsLinkDataStruct;

            // For example, a pointer of 1000 with a base size of 200 gives 1200 for the second
            // link.
            partsDataPtr += GetBaseSize();

            //Second
            partsLinkDataStruct = partsLinkData.PartsLinkData2Struct;

            partsLinkDataStruct.LinkType = (byte)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_PART_DATA;
            partsLinkDataStruct.PartID = partID;
            partsLinkDataStruct.PartNo = partNo;
            partsLinkDataStruct.DisplayPointX = (Int16)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (Int16)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = partsDataPtr;

            partsLinkData.PartsLinkData2Struct = partsLinkDataStruct;

        }

        /// <summary>
        /// Maps the OFF library type to an image kind and copies both library IDs. Only the OFF
        /// library type is consulted; the ON type is not.
        /// </summary>
        public virtual ButtonSerialCDC GetButtonSerialCDC()
        {
            ButtonSerialCDC buttonSerial = new ButtonSerialCDC();

            switch (n.m_byLibrary_OFF)
            {
                case 0x01:
                    {
                        // Library type 1 gives a user-drawn image only when bit 4 of the
                        // action/view mode is set and the OFF library ID is zero. Any other
                        // combination is a standard image.
                        if ((BitOperations.GetBitAtPosition(m.m_byActionOrViewMode, 4) && (n.m_nPartsLibraryID_OFF == 0)))// Default Icon.
                            buttonSerial.ImageType = eImageType.USER_DRAWN_IMAGE;
                        else
                            buttonSerial.ImageType = eImageType.E_STANDARD_IMAGE;
                        break;
                    }

                case 0x03:
                    {

                        buttonSerial.ImageType = eImageType.E_PICTURE_IMAGE;
                        break;
                    }

                // Any library type other than 1 or 3 is reported as unknown, but the IDs are still
                // copied.
                default:
                    buttonSerial.ImageType = eImageType.UNKNOWN_IMAGE_TYPE;
                    break;
            }
            // The Int16 IDs widen to int, so negative stored values stay negative.
            buttonSerial.OFFImageID = n.m_nPartsLibraryID_OFF;
            buttonSerial.ONImageID = n.m_nPartsLibraryID_ON;

            return buttonSerial;
        }

        /// <summary>
        /// Field order is the wire order used by ReadData and WriteData. It lays out to 32 bytes,
        /// which GetBaseSize takes from Marshal.SizeOf.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public byte m_byOFFTextColor;
            public byte m_byONTextColor;
            public Int16 m_nDummy4;
            public Int16 m_nTextPointX;
            public Int16 m_nTextPointY;
            public byte m_byDummy5;
            public byte m_byDummy6;
            public byte m_byDummy7;
            public byte m_byFontSize;
            public byte m_byFontType;
            public byte m_byFontStyle;
            public byte m_byHeightMagnify;
            public byte m_byWidthMagnify;
            public byte m_byDummy8;
            public byte m_byAlignText;
            public byte m_byRotation;
            public byte m_byLineSpace;

            public byte m_bySwitchLanguage;
            public byte m_byPasswordGroup;

            public Int16 m_uiTimeSec;

            public Int16 m_nONTextID;
            public Int16 m_nOFFTextID;

            public Int16 m_nTextDataPointerON;
            public Int16 m_nTextDataPointerOFF;

            /// <summary>
            /// The bool argument is ignored and only selects this initializer. new
            /// ACTIONDATARANGE3_STRUCT() would leave colors, font size, font type and
            /// magnifications at zero instead of 1.
            /// </summary>
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                m_byOFFTextColor = 1;
                m_byONTextColor = 1;
                m_nDummy4 = 0;
                m_nTextPointX = 0;
                m_nTextPointY = 0;
                m_byDummy5 = 0;
                m_byDummy6 = 0;
                m_byDummy7 = 0;
                m_byFontSize = 1;
                m_byFontType = 1;
                m_byFontStyle = 0;
                m_byHeightMagnify = 1;
                m_byWidthMagnify = 1;

                //Added in Ver 22
                m_byDummy8 = 0;
                m_byAlignText = 0;
                m_byRotation = 0;
                m_byLineSpace = 0;
                m_byPasswordGroup = 0;

                m_uiTimeSec = 0;

                //Added Ver.26 LIB
                m_bySwitchLanguage = 0;
                m_nONTextID = 0;
                m_nOFFTextID = 0;
                m_nTextDataPointerON = 0;
                m_nTextDataPointerOFF = 0;
            }
        }

        /// <summary>
        /// Same leading layout as ACTIONDATARANGE3_STRUCT up to SwitchLanguage. After it come a
        /// padding byte and separate display and input password groups, which makes the marshalled
        /// size 36 bytes instead of 32.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT_NEW
        {
            public byte OFFTextColor;
            public byte ONTextColor;
            public Int16 Dummy4;
            public Int16 TextPointX;
            public Int16 TextPointY;
            public byte Dummy5;
            public byte Dummy6;
            public byte Dummy7;
            public byte FontSize;
            public byte FontType;
            public byte FontStyle;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Dummy8;
            public byte AlignText;
            public byte Rotation;
            public byte LineSpace;

            public byte SwitchLanguage;
            public byte Dummy2;
            /// <summary>
            /// Dummy2 keeps these two UInt16 fields at the even offsets 22 and 24.
            /// </summary>
            public UInt16 PasswordGroupDisplay;
            public UInt16 PasswordGroupInput;
            public Int16 TimeSec;

            public Int16 ONTextID;
            public Int16 OFFTextID;

            public Int16 TextDataPointerON;
            public Int16 TextDataPointerOFF;

            /// <summary>
            /// As with the other range 3 struct, the argument only selects this initializer, and
            /// the non-zero defaults are the two text colors, font size, font type and both
            /// magnifications.
            /// </summary>
            public ACTIONDATARANGE3_STRUCT_NEW(bool dummy)
            {
                OFFTextColor = 1;
                ONTextColor = 1;
                Dummy4 = 0;
                TextPointX = 0;
                TextPointY = 0;
                Dummy5 = 0;
                Dummy6 = 0;
                Dummy7 = 0;
                FontSize = 1;
                FontType = 1;
                FontStyle = 0;
                HeightMagnify = 1;
                WidthMagnify = 1;

                //Added in Ver 22
                Dummy8 = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;

                //Added Ver.26 LIB
                SwitchLanguage = 0;

                Dummy2 = 0;

                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                TimeSec = 0;

                ONTextID = 0;
                OFFTextID = 0;
                TextDataPointerON = 0;
                TextDataPointerOFF = 0;
            }
        }

        /// <summary>
        /// Lays out as 8 bytes of points, 4 bytes of mode bytes and dummy, and 4 layer bytes, for
        /// 16 bytes in all.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public Int16 m_nPoint1X;
            public Int16 m_nPoint1Y;
            public Int16 m_nPoint2X;
            public Int16 m_nPoint2Y;
            /* Action 1 Range */
            public byte m_byActionOrViewMode;

            public byte m_bySetByState;
            public Int16 m_nDummy;

            //Layer Data.
            public byte layerFlg;
            public byte uiDummy1;
            public byte uiDummy2;
            public byte uiDummy3;
        }

        /// <summary>
        /// Four shorts and four bytes, 12 bytes in all. The last two bytes are the OFF and ON layer
        /// entry counts.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public Int16 m_nWidth;
            public Int16 m_nHeight;
            public Int16 m_nPartsLibraryID_OFF;
            public Int16 m_nPartsLibraryID_ON;
            public byte m_byLibrary_OFF;
            public byte m_byLibrary_ON;
            public byte m_byOFFLibraryNo;
            public byte m_byONLibraryNo;
        }

        /// <summary>
        /// Result of GetButtonSerialCDC: the image kind plus the OFF and ON library IDs widened to
        /// int.
        /// </summary>
        public struct ButtonSerialCDC
        {
            public eImageType ImageType;
            public int OFFImageID;
            public int ONImageID;
        }

        #region structures

        /// <summary>
        /// Two bytes followed by three shorts, 8 bytes with no padding, written in this order at
        /// the start of the part.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public Int16 m_nPartNo;
            public Int16 m_nDummy1;
            public Int16 m_nRevisionNo;
        }

        /// <summary>
        /// Holds strings, so it is not sized with Marshal.SizeOf; GetBaseSize counts its texts
        /// through the encodings instead.
        /// </summary>
        public struct TEXTDATA_STRUCT
        {
            public string m_strOFFTextData;
            public string m_strONTextData;
        }
        #endregion
    }
}
