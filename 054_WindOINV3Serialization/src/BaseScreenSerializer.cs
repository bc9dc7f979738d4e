/*
 * Serializes a base screen to and from a binary stream. The stream holds a fixed header, the
 * screen title, and then sections for draw data, overlay screen entries, parts, scripts, a small
 * dummy struct, parts link data and a read table; several of these sections close with a 32-bit
 * terminator. SaveScreen first fills the shared header and overlay list from the screen component,
 * chaining each section offset from the one before it, and then Write emits the sections.
 * LoadScreen runs Read, which fills that same header, title and overlay state, and then copies the
 * results back onto the component. Read passes the header offsets to the base-class read helpers
 * and uses two of them to work out how many overlay entries the file holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;
using System.Runtime.InteropServices;
using ExceptionManager = TALVINIA.WNV.ExceptionManager;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// struct BITMAPDATA_HEADERRANGE_STRUCT
    /// </summary>
    public struct BITMAPDATA_HEADERRANGE_STRUCT
    {
        /// <summary>
        /// uiBitmapDataSize
        /// </summary>
        public uint uiBitmapDataSize;
        /// <summary>
        /// nBitmapSizeX
        /// </summary>
        public short nBitmapSizeX;
        /// <summary>
        /// nBitmapSizeY
        /// </summary>
        public short nBitmapSizeY;
        /// <summary>
        /// byCompression
        /// </summary>
        public byte byCompression ;
        /// <summary>
        /// byNoOfColors
        /// </summary>
        public byte byNoOfColors;
        /// <summary>
        /// nPictureKind
        /// </summary>
        public short nPictureKind;
        /// <summary>
        /// PictureSize
        /// </summary>
        public Int64 PictureSize;
        /// <summary>
        /// BITMAPDATA_HEADERRANGE_STRUCT
        /// </summary>
        /// <param name="test"></param>
        public BITMAPDATA_HEADERRANGE_STRUCT(bool test)
        {
            // The bool argument is not read; it only gives the struct a constructor that sets
            // explicit starting values, all zero except byNoOfColors.
            uiBitmapDataSize = 0;
            nBitmapSizeX = 0;
            nBitmapSizeY = 0;
            byCompression = 0;
            // byNoOfColors starts at 255, the one field in this struct whose initial value is not
            // zero.
            byNoOfColors = 255;
            nPictureKind = 0;
            PictureSize = 0;
        }
        /// <summary>
        /// BITMAPDATA_HEADERRANGE_STRUCT
        /// </summary>
        /// <param name="sourceStruct"></param>
        public BITMAPDATA_HEADERRANGE_STRUCT(BITMAPDATA_HEADERRANGE_STRUCT sourceStruct)
        {
            // Copies each of the seven fields from sourceStruct one by one, so the new value
            // matches the source field for field.
            uiBitmapDataSize = sourceStruct.uiBitmapDataSize;
            nBitmapSizeX = sourceStruct.nBitmapSizeX;
            nBitmapSizeY = sourceStruct.nBitmapSizeY;
            byCompression = sourceStruct.byCompression;
            byNoOfColors = sourceStruct.byNoOfColors;
            nPictureKind = sourceStruct.nPictureKind;
            PictureSize = sourceStruct.PictureSize;
        }
    }

    /// <summary>
    /// struct INDEXDATARANGE_STRUCT
    /// </summary>
    public struct INDEXDATARANGE_STRUCT
    {
        /// <summary>
        /// m_nPictureNumber
        /// </summary>
        public short m_nPictureNumber;
        /// <summary>
        /// m_chStorage
        /// </summary>
        public byte m_chStorage;
        /// <summary>
        /// m_byOption
        /// </summary>
        public byte m_byOption;
        /// <summary>
        /// m_uiBitmapDataPointer
        /// </summary>
        public uint m_uiBitmapDataPointer;
        /// <summary>
        /// INDEXDATARANGE_STRUCT
        /// </summary>
        /// <param name="test"></param>
        public INDEXDATARANGE_STRUCT(bool test)
        {
            // As with the other structs, the argument is ignored and every field is set to zero.
            m_nPictureNumber = 0;
            m_chStorage = 0;
            m_byOption = 0;
            m_uiBitmapDataPointer = 0;
        }
    }

    /// <summary>
    /// struct INDEXDATA_HEADERRANGE_STRUCT
    /// </summary>
    public struct INDEXDATA_HEADERRANGE_STRUCT
    {
        /// <summary>
        /// m_uiSignature
        /// </summary>
        public uint m_uiSignature;
        /// <summary>
        /// m_nFileID
        /// </summary>
        public short m_nFileID;
        /// <summary>
        /// m_nFileRevisionNo
        /// </summary>
        public short m_nFileRevisionNo;
        /// <summary>
        /// INDEXDATA_HEADERRANGE_STRUCT
        /// </summary>
        /// <param name="test"></param>
        public INDEXDATA_HEADERRANGE_STRUCT(bool test)
        {
            // Sets the signature, file ID and revision number to zero; the argument is not read.
            m_uiSignature = 0;
            m_nFileID = 0;
            m_nFileRevisionNo = 0;
        }
    }

    /// <summary>
    /// BaseScreenSerializer
    /// </summary>
    public class BaseScreenSerializer:ScreenSerializer
    {
        /// <summary>
        /// headerRangeStuct
        /// </summary>
        HeaderRangeStuct headerRangeStuct = new HeaderRangeStuct(false);
        /// <summary>
        /// uiDrawDataTerminate
        /// </summary>
        uint uiDrawDataTerminate = 0xffffffff;
        /// <summary>
        /// overlayScreenDataStructList
        /// </summary>
        List<OverlayScreenDataStruct> overlayScreenDataStructList = new(6);

        /// <summary>
        /// screenTitle
        /// </summary>
       string screenTitle;
        /// <summary>
        /// uiOverlayScreenDataTerminate
        /// </summary>
        uint uiOverlayScreenDataTerminate;

        /// <summary>
        /// Holds the two 16-bit values of the dummy section. Write emits them and Read refills
        /// them, and the struct's marshalled size sets the gap between uiDummyData3Ptr and
        /// uiPartsLinkDataPtr.
        /// </summary>
        DummyData3Struct dummyDataStruct = new DummyData3Struct(false);
        /// <summary>
        /// uiScriptTableTerminate
        /// </summary>
       uint uiScriptTableTerminate = 0xffffffff;
        /// <summary>
        /// uiPartsLinkDataTerminate
        /// </summary>
        uint uiPartsLinkDataTerminate;
        /// <summary>
        /// uiReadTableTerminate
        /// </summary>
        uint uiReadTableTerminate;

        /// <summary>
        /// nNoOfOverlayScreens
        /// </summary>
        int nNoOfOverlayScreens;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseScreenSerializer()
        {
            // Runs the same setup as the other constructor with isPartLib false, taking the
            // overlay count from screenComponent.
            InitializeData(); 
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="isPartLib"></param>
        public BaseScreenSerializer(IScreen screen, bool isPartLib=false):base(screen, isPartLib)
        {
            // isPartLib goes both to the base constructor and to InitializeData, which stores it
            // in isPartLibrary.
            InitializeData(isPartLib);
        }
        /// <summary>
        /// InitializeData
        /// </summary>
        private void InitializeData(bool isPartLib=false)
        {
            isPartLibrary = isPartLib;
            // Clearing first means the list is rebuilt with exactly six blank entries whatever it
            // held before. SetOverlayScreenInfo later writes into these slots by index, so it
            // relies on them existing.
            overlayScreenDataStructList.Clear();
            for (int index = 0; index <= 5; index++)
            {
                overlayScreenDataStructList.Add(new OverlayScreenDataStruct());
            }
            // This count does not include the screen's own entry. SetOverlayScreenInfo replaces it
            // with the overlay count plus one before the header offsets are computed.
            nNoOfOverlayScreens = screenComponent.OverlayScreenList.Count();
        }
        /// <summary>
        /// Write
        /// </summary>
        /// <param name="filestream"></param>
        public override void Write(Stream filestream)
        {
            // Write computes no offsets itself; it emits whatever headerRangeStuct holds, which
            // SaveScreen fills through SetHeaderInfo just before calling it.
            BinaryWriterEx binaryWriter = new (filestream);
            WriteHeaderRangeStruct(ref binaryWriter);
            // The title follows the header directly, and GetDrawDataPtr counts its byte length,
            // its padding and one more byte when placing the draw data.
            binaryWriter.WriteString(screenComponent.Title);
            WriteDrawData(ref binaryWriter);
            WriteOverlayScreensData(ref binaryWriter);
            WritePartsData(ref binaryWriter);
            WriteScriptData(ref binaryWriter);
            WriteDummyStruct3(ref binaryWriter);
            WritePartsLinkData(ref binaryWriter);
            // The read table section receives the raw stream rather than the writer, because
            // WriteReadTableData takes a Stream.
            WriteReadTableData(ref filestream);
        }
        /// <summary>
        /// WriteHeaderRangeStruct
        /// </summary>
        /// <param name="bw"></param>
        protected virtual void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            // Field order and widths here must match ReadHeaderRangeStruct exactly, and
            // GetDrawDataPtr uses the marshalled size of the whole struct as the header length.
            bw.WriteByte(headerRangeStuct.byScreenID);
            bw.WriteByte(headerRangeStuct.byBackColorOfScreen);
            bw.WriteShort(headerRangeStuct.nScreenNo);
            bw.WriteShort(headerRangeStuct.nScreenWidth);
            bw.WriteShort(headerRangeStuct.nScreenHeight);
            bw.WriteUShort(headerRangeStuct.passwordDisplay);
            // Every byte of dummyArray is written, so the header length on disk depends on that
            // array's length.
            for (int dummyArrayIndex = 0; dummyArrayIndex < headerRangeStuct.dummyArray.Length; dummyArrayIndex++)
            {
                bw.WriteByte(headerRangeStuct.dummyArray[dummyArrayIndex]);
            }
            bw.WriteByte(headerRangeStuct.byDummy2);
            bw.WriteShort(headerRangeStuct.nFocusMove);
            // The seven offsets come from SetHeaderInfo on save or from the file on load; uiDummy2
            // and uiScreenType are written as they stand, since SetHeaderInfo does not set them.
            bw.WriteUInt(headerRangeStuct.uiDrawDataPtr);
            bw.WriteUInt(headerRangeStuct.uiOverlayScreenLinkDataPtr);
            bw.WriteUInt(headerRangeStuct.uiDummy2);
            bw.WriteUInt(headerRangeStuct.uiPartsDataPtr);
            bw.WriteUInt(headerRangeStuct.uiScriptDataPtr);
            bw.WriteUInt(headerRangeStuct.uiDummyData3Ptr);
            bw.WriteUInt(headerRangeStuct.uiPartsLinkDataPtr);
            bw.WriteUInt(headerRangeStuct.uiScreenType);
            bw.WriteUInt(headerRangeStuct.uiReadTablePtr);
            bw.WriteByte(headerRangeStuct.byDummy3);
            bw.WriteByte(headerRangeStuct.byDummy4);
            bw.WriteShort(headerRangeStuct.nDummy5);
            bw.WriteByte(headerRangeStuct.byBlink);
            // byArrDummy1 is written as exactly two bytes, at indexes 0 and 1, matching the two
            // reads in ReadHeaderRangeStruct.
            bw.WriteByte(headerRangeStuct.byArrDummy1[0]);
            bw.WriteByte(headerRangeStuct.byArrDummy1[1]);
            bw.WriteByte(headerRangeStuct.byBackLightColor);
        }
        /// <summary>
        /// WriteDrawData
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteDrawData(ref BinaryWriterEx bw)
        {
            // The base class writes the draw records and this method appends the terminator;
            // GetOverlayScreenLinkDataPtr adds 4 bytes for that value.
            base.WriteDrawData(ref bw);
            bw.WriteUInt(this.uiDrawDataTerminate);
        }
        /// <summary>
        /// WriteOverlayScreensData
        /// </summary>
        /// <param name="bw"></param>
        protected virtual void WriteOverlayScreensData(ref BinaryWriterEx bw)
        {
            // Writes nNoOfOverlayScreens entries, each as four shorts: screen number, a spare
            // value, X and Y. After SetOverlayScreenInfo, that count is the overlay count plus one
            // for the screen itself.
            for (int OverlayScreenIndex = 0; OverlayScreenIndex < nNoOfOverlayScreens; OverlayScreenIndex++)
            {
                OverlayScreenDataStruct overlayScreenDataStruct = overlayScreenDataStructList[OverlayScreenIndex];
                bw.WriteShort(overlayScreenDataStruct.nBaseScreenNo);
                bw.WriteShort(overlayScreenDataStruct.nDummy);
                bw.WriteShort(overlayScreenDataStruct.nCoordinateX);
                bw.WriteShort(overlayScreenDataStruct.nCoordinateY);
            }
            // This 4-byte terminator after the entries is the +4 in GetPartsDataPtr and the -4 in
            // ReadOverlayScreensData.
            bw.WriteUInt(uiOverlayScreenDataTerminate);
        }
        /// <summary>
        /// WritePartData
        /// </summary>
        /// <param name="bw"></param>
        protected override void WritePartsData(ref BinaryWriterEx bw)
        {
           // Adds nothing to the base behaviour and writes no terminator, so GetScriptDataPtr
           // places the scripts right after GetPartsDataSize bytes.
           base.WritePartsData(ref bw);
        }
        
        /// <summary>
        /// WriteScriptData
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteScriptData(ref BinaryWriterEx bw)
        {
            // Script data is written by WriteScriptTableSO alone, and GetDummyData3Ptr expects
            // GetScriptTableSize bytes at this point.
            WriteScriptTableSO(ref bw);
        }
        /// <summary>
        /// WriteDummyStruct3
        /// </summary>
        /// <param name="bw"></param>
        protected virtual void WriteDummyStruct3(ref BinaryWriterEx bw)
        {
            // Writes nDummy and then nTerminate; GetPartsLinkDataPtr assumes these take up the
            // marshalled size of DummyData3Struct.
            bw.WriteShort(dummyDataStruct.nDummy);
            bw.WriteUShort(dummyDataStruct.nTerminate );
        }
        /// <summary>
        /// WritePartsLinkData
        /// </summary>
        /// <param name="bw"></param>
        protected override void WritePartsLinkData(ref BinaryWriterEx bw)
        {
            // The terminator written after the base link data is the +4 in GetReadTablePtr.
            base.WritePartsLinkData(ref bw);
            bw.WriteUInt(uiPartsLinkDataTerminate);
        }
        /// <summary>
        /// WriteReadTable
        /// </summary>
        /// <param name="fileStream"></param>
        protected override void WriteReadTableData(ref Stream fileStream)
        {
            // A second BinaryWriterEx is opened on the same stream for the closing value, which
            // follows whatever WriteReadTableSO wrote.
            WriteReadTableSO(ref fileStream);
            
            BinaryWriterEx writeWriterEx = new (fileStream);
            // uiReadTableTerminate is zero on a new serializer and holds the value read from the
            // file after Read.
            writeWriterEx.WriteUInt(uiReadTableTerminate);
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <param name="filestream"></param>
        public override void Read(Stream filestream)
        {
                // Sections are read into this object's fields and the base-class state; nothing
                // reaches the screen component until LoadScreen calls GetHeaderInfo and
                // GetOverlayScreenInfo. Parts link data is read before parts data, and each base
                // reader receives its offset from the header.
                BinaryReaderEx rw = new(filestream);
                ReadHeaderRangeStruct(ref rw);
                // The title is kept in screenTitle and only reaches the component in
                // GetHeaderInfo.
                screenTitle = rw.ReadString();
                ReadDrawData(ref rw);
                ReadOverlayScreensData(ref rw);
                ReadPartsLinkData(ref rw);
                ReadPartsData(ref rw);
                ReadScriptData(ref rw);
                ReadDummyStruct3(ref rw);
                ReadReadTableData(ref rw);
        }
        /// <summary>
        /// ReadHeaderRangeStruct
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadHeaderRangeStruct(ref BinaryReaderEx rw)
        {
            headerRangeStuct.byScreenID = rw.ReadByte();
            headerRangeStuct.byBackColorOfScreen = rw.ReadByte();
            // nScreenNo is read as unsigned; ReadOverlayScreensData and GetOverlayScreenInfo
            // compare overlay entries against it to find the screen's own slot.
            headerRangeStuct.nScreenNo = rw.ReadUShort();
            headerRangeStuct.nScreenWidth = rw.ReadShort();
            headerRangeStuct.nScreenHeight = rw.ReadShort();
            headerRangeStuct.passwordDisplay =  rw.ReadUShort();
            // The bytes are read and discarded so the stream moves past the dummy array, and
            // headerRangeStuct.dummyArray keeps its existing contents.
            for (int dummyArrayIndex = 0; dummyArrayIndex < headerRangeStuct.dummyArray.Length; dummyArrayIndex++)
            {
                byte dummyVar = rw.ReadByte();
            }
            headerRangeStuct.byDummy2 = rw.ReadByte();
            headerRangeStuct.nFocusMove = rw.ReadShort();
            // These offsets drive the later reads: draw, parts and parts link data are read from
            // them, and the overlay count is derived from two of them.
            headerRangeStuct.uiDrawDataPtr = rw.ReadUInt();
            headerRangeStuct.uiOverlayScreenLinkDataPtr = rw.ReadUInt();
            headerRangeStuct.uiDummy2 = rw.ReadUInt();
            headerRangeStuct.uiPartsDataPtr = rw.ReadUInt();
            headerRangeStuct.uiScriptDataPtr = rw.ReadUInt();
            headerRangeStuct.uiDummyData3Ptr = rw.ReadUInt();
            headerRangeStuct.uiPartsLinkDataPtr = rw.ReadUInt();
            headerRangeStuct.uiScreenType = rw.ReadUInt();
            headerRangeStuct.uiReadTablePtr = rw.ReadUInt();
            headerRangeStuct.byDummy3 = rw.ReadByte();
            headerRangeStuct.byDummy4 = rw.ReadByte();
            headerRangeStuct.nDummy5 = rw.ReadShort();
            headerRangeStuct.byBlink = rw.ReadByte();
            headerRangeStuct.byArrDummy1[0] =  rw.ReadByte();
            headerRangeStuct.byArrDummy1[1] = rw.ReadByte();
            headerRangeStuct.byBackLightColor = rw.ReadByte();
        }
        /// <summary>
        /// ReadDrawData
        /// </summary>
        /// <param name="rw"></param>
        protected void ReadDrawData(ref BinaryReaderEx rw)
        {
            // The base reader receives the draw data offset from the header. The 4-byte terminator
            // that follows replaces the 0xffffffff start value of uiDrawDataTerminate and is what
            // WriteDrawData emits next time.
            base.ReadDrawData(headerRangeStuct.uiDrawDataPtr, ref rw);
            uiDrawDataTerminate = rw.ReadUInt();
        }
        /// <summary>
        /// ReadOverlayScreensData
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadOverlayScreensData(ref BinaryReaderEx rw)
        {
            // The overlay section runs from its offset to the parts offset, less the 4-byte
            // terminator, so the entry count is that span divided by one entry's size. For
            // example, with overlay offset 100, parts offset 132 and an entry size of 8, (132 -
            // 100 - 4) / 8 gives 3 entries.
            UInt32 uiNoOFOverLayScreens = (this.headerRangeStuct.uiPartsDataPtr - this.headerRangeStuct.uiOverlayScreenLinkDataPtr - 4) / OverlayScreenDataStruct.GetSize();
            // Clearing replaces the six blank slots with exactly the entries in the file;
            // GetOverlayScreenInfo pads the list back to six afterwards.
            this.overlayScreenDataStructList.Clear();
            for (int itrCount = 0; itrCount < uiNoOFOverLayScreens; itrCount++)
            {
                OverlayScreenDataStruct overlayScreenDataStruct = new ();
                overlayScreenDataStruct.nBaseScreenNo = rw.ReadShort();
                overlayScreenDataStruct.nDummy = rw.ReadShort();
                overlayScreenDataStruct.nCoordinateX = rw.ReadShort();
                overlayScreenDataStruct.nCoordinateY = rw.ReadShort();
                // The entry carrying this screen's own number marks its place in the stacking
                // order, which is stored as DispalyScreenOrder; if it is the second entry read,
                // the order becomes enum value 1.
                if (overlayScreenDataStruct.nBaseScreenNo == this.headerRangeStuct.nScreenNo)
                {
                    this.screenComponent.DispalyScreenOrder = (eDisplayScreenOrder)itrCount;
                }
                this.overlayScreenDataStructList.Add(overlayScreenDataStruct);
            }
            // Reading the terminator leaves the stream positioned just after the overlay section.
            this.uiOverlayScreenDataTerminate = rw.ReadUInt();//overlay terminate val
        }
        /// <summary>
        /// ReadPartsData
        /// </summary>
        /// <param name="rw"></param>
        protected void ReadPartsData(ref BinaryReaderEx rw)
        {
            // Passes the parts data offset from the header to the base reader.
            base.ReadPartsData(headerRangeStuct.uiPartsDataPtr, ref rw);
        }
        /// <summary>
        /// ReadScriptData
        /// </summary>
        /// <param name="rw"></param>
        protected override void ReadScriptData(ref BinaryReaderEx rw)
        {
            // Unlike draw, parts and parts link data, no header offset is passed for the script
            // table.
            ReadScriptTableSO(ref rw);
        }
        /// <summary>
        /// ReadDummyStruct3
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadDummyStruct3(ref BinaryReaderEx rw)
        {
            // Mirrors WriteDummyStruct3: a signed short followed by an unsigned short.
            dummyDataStruct.nDummy = rw.ReadShort();
            dummyDataStruct.nTerminate = rw.ReadUShort();
        }
        /// <summary>
        /// ReadPartsLinkData
        /// </summary>
        /// <param name="rw"></param>
        protected void ReadPartsLinkData(ref BinaryReaderEx rw)
        {
            // The base reader receives both the parts link offset and the read table offset from
            // the header. The terminator read afterwards is what WritePartsLinkData writes back.
            base.ReadPartsLinkData(headerRangeStuct.uiPartsLinkDataPtr, headerRangeStuct.uiReadTablePtr, ref rw);
            this.uiPartsLinkDataTerminate = rw.ReadUInt();
        }
        /// <summary>
        /// ReadReadTableData
        /// </summary>
        /// <param name="rw"></param>
        protected override void ReadReadTableData(ref BinaryReaderEx rw)
        {
            // The closing value read here is stored and later written back by WriteReadTableData.
            ReadReadTableSO(ref rw);
            uiReadTableTerminate = rw.ReadUInt();
        }

        /// <summary>
        /// SaveScreen
        /// </summary>
        /// <param name="fileStream"></param>
        /// <returns></returns>
        public override bool SaveScreen(Stream? fileStream = null)
        {
            // status becomes true only when Write returns without throwing.
            bool status = false;
           // Order matters here. SetOverlayScreenInfo fixes nNoOfOverlayScreens, which
           // GetPartsDataPtr uses inside SetHeaderInfo, and SetPartsLinkData then receives the
           // parts offset that SetHeaderInfo just computed. These three calls sit outside the try,
           // so their exceptions reach the caller rather than the error log.
           SetOverlayScreenInfo();
            SetHeaderInfo();
            SetPartsLinkData(headerRangeStuct.uiPartsDataPtr);
            try
            {
                if (fileStream == null)
                {
                    // An existing file is truncated so that no bytes from a longer earlier file
                    // remain after the new data; otherwise the file is created.
                    if (File.Exists(screenComponent.FilePath))
                    {
                        fileStream = new FileStream(screenComponent.FilePath, FileMode.Truncate);
                    }
                    else
                    {
                        fileStream = new FileStream(screenComponent.FilePath, FileMode.OpenOrCreate);
                    }
                    fileStream.Flush();
                    try
                    {
                        // The stream opened here is closed even if Write throws. The exception
                        // still reaches the outer catch, which logs it and leaves status false.
                        Write(fileStream);
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }
                else
                {
                    // A stream supplied by the caller is written to but left open.
                    Write(fileStream);
                }
                status = true;
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so the caller only sees the false return.
                ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
            return status;
        }
        /// <summary>
        /// LoadScreen
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public override ScreenPropertyComponent LoadScreen(ref bool result)
        {
            // result is set only on success. If the file is missing or any step throws, result
            // keeps the value the caller passed in, and the component is returned either way.
            try
            {
                Stream? stream = null;
                if (File.Exists(screenComponent.FilePath))
                {
                    // A stream already held by the component is used instead of opening the file,
                    // but this branch still only runs when the file exists at FilePath.
                    if (screenComponent.O2FFileStream != null)
                    {
                        stream = screenComponent.O2FFileStream;
                    }
                    else
                    {
                        stream = new FileStream(screenComponent.FilePath, FileMode.Open, FileAccess.Read);
                    }
                    try
                    {
                        // Read fills the serializer's fields first, and GetHeaderInfo and
                        // GetOverlayScreenInfo then copy them onto the component, so these calls
                        // cannot be reordered.
                        Read(stream);
                        GetHeaderInfo();
                        GetOverlayScreenInfo();
                        result = true;
                    }
                    finally
                    {
                        // The stream is closed in every case, including when it is the component's
                        // own O2FFileStream.
                        stream.Close();
                    }
                }
                   
            }
            catch (Exception ex)
            {
                ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));             
            }
            return screenComponent;
        }
        /// <summary>
        /// SetHeaderInfo
        /// </summary>
        private void SetHeaderInfo()
        {
            // The back colour is converted from RGB to a byte colour value through the
            // configuration database; GetHeaderInfo does the reverse lookup.
            headerRangeStuct.byBackColorOfScreen = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(screenComponent.BackColor);
            // The number is cast to ushort and the width and height to short, so only their low 16
            // bits are stored.
            headerRangeStuct.nScreenNo = (ushort)screenComponent.Number;
            // screenTitle has to be set before the offset calls below, because GetDrawDataPtr
            // measures its byte count.
            screenTitle = screenComponent.Title;
            headerRangeStuct.nScreenWidth = (short)screenComponent.Width;
            headerRangeStuct.nScreenHeight = (short)screenComponent.Height;
            // The security group is converted with 0 as the second argument here, while
            // GetHeaderInfo converts it back with 0xFFFF.
            headerRangeStuct.passwordDisplay =  (ushort)Helper.GetSecurityGroup(screenComponent.DisplaySecurity, (ushort)0);
            // The blink cycle maps to a byte that does not follow enum order: none is 0, CycleB is
            // 1, CycleA is 2 and CycleC is 3. Any other value leaves byBlink as it was.
            switch (screenComponent.Blink)
            {
                case eBlinkingCycle.E_NONE:
                    headerRangeStuct.byBlink = 0;
                    break;
                case eBlinkingCycle.CycleA:
                    headerRangeStuct.byBlink = 2;
                    break;
                case eBlinkingCycle.CycleB:
                    headerRangeStuct.byBlink = 1;
                    break;
                case eBlinkingCycle.CycleC:
                    headerRangeStuct.byBlink = 3;
                    break;
            }
            headerRangeStuct.byBackLightColor = (byte)screenComponent.BackLightColor;
            headerRangeStuct.nFocusMove  = (short)screenComponent.FocusOrder;
            // Each offset is computed from the field assigned just before it, so these lines must
            // keep their order. For example, with a draw data offset of 60 and 200 bytes of draw
            // data, the overlay offset is 60 + 200 + 4 = 264; with three 8-byte entries, the parts
            // offset is 264 + 4 + 24 = 292.
            headerRangeStuct.uiDrawDataPtr = GetDrawDataPtr();
            headerRangeStuct.uiOverlayScreenLinkDataPtr = GetOverlayScreenLinkDataPtr();
            headerRangeStuct.uiPartsDataPtr = GetPartsDataPtr();
            headerRangeStuct.uiScriptDataPtr = GetScriptDataPtr();
            headerRangeStuct.uiDummyData3Ptr = GetDummyData3Ptr();
            headerRangeStuct.uiPartsLinkDataPtr = GetPartsLinkDataPtr();
            headerRangeStuct.uiReadTablePtr = GetReadTablePtr();
        }
        /// <summary>
        /// SetOverlayScreenInfo
        /// </summary>
        private void SetOverlayScreenInfo()
        {
            // The screen's own entry goes in the slot given by DispalyScreenOrder, at coordinates
            // 0,0, and the overlays fill the other slots in list order.
            overlayScreenDataStructList[(int)screenComponent.DispalyScreenOrder].nBaseScreenNo = (short)screenComponent.Number;
            overlayScreenDataStructList[(int)screenComponent.DispalyScreenOrder].nCoordinateX = 0;
            overlayScreenDataStructList[(int)screenComponent.DispalyScreenOrder].nCoordinateY = 0;
            int index = 0;
            foreach (OverlayScreens overlay in screenComponent.OverlayScreenList)
            {
                OverlayScreenDataStruct overlayScreenDataStruct = new ();
                // Stepping over the reserved slot places the overlays around this screen's entry.
                // With order 1 and overlays A and B, A goes to slot 0, slot 1 is skipped and B
                // goes to slot 2, giving A, screen, B.
                if (index == (int)screenComponent.DispalyScreenOrder)
                {
                    index = index+ 1;
                }
                overlayScreenDataStructList[index].nBaseScreenNo = (short)overlay.ScreenNo;
                overlayScreenDataStructList[index].nCoordinateX = (short)overlay.CoordinateX;
                overlayScreenDataStructList[index].nCoordinateY  = (short)overlay.CoordinateY;
                index++;
            }
            // The count is the overlays plus one because the list now also holds this screen's own entry,
            // on top of the overlays. SaveScreen calls this before SetHeaderInfo, so
            // GetPartsDataPtr already sees the larger count.
            nNoOfOverlayScreens = screenComponent.OverlayScreenList.Count() + 1;
        }
        /// <summary>
        /// GetHeaderInfo
        /// </summary>
        private void GetHeaderInfo()
        {
            // Restores the fields read from the header onto the component, reversing the
            // conversions that SetHeaderInfo applies.
            this.screenComponent.BackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(headerRangeStuct.byBackColorOfScreen);
            this.screenComponent.Number = (int)headerRangeStuct.nScreenNo;
            this.screenComponent.Title = screenTitle;            
            this.screenComponent.Width =  headerRangeStuct.nScreenWidth;
            this.screenComponent.Height =  headerRangeStuct.nScreenHeight;
            // 0xFFFF is passed as the second argument here, where SetHeaderInfo passes 0.
            this.screenComponent.DisplaySecurity =  Helper.GetSecurityGroup(headerRangeStuct.passwordDisplay, (ushort)0xFFFF);
            // Reverses the blink mapping in SetHeaderInfo; a byte above 3 leaves Blink unchanged.
            switch (this.headerRangeStuct.byBlink)
            {
                case 0:
                    this.screenComponent.Blink = eBlinkingCycle.E_NONE;
                    break;
                case 1:
                    this.screenComponent.Blink = eBlinkingCycle.CycleB;
                    break;
                case 2:
                    this.screenComponent.Blink = eBlinkingCycle.CycleA;
                    break;
                case 3:
                    this.screenComponent.Blink = eBlinkingCycle.CycleC;
                    break;
            }
             this.screenComponent.BackLightColor = (eBackLightColor)headerRangeStuct.byBackLightColor;
             this.screenComponent.FocusOrder =  (eFocusOrder)headerRangeStuct.nFocusMove;
            // Title bar, close button and move button states are reset to off on every successful
            // load, and IsScreenSaved is set true.
            this.screenComponent.TitleBarState = false;
            this.screenComponent.CloseButtonState = false;
            this.screenComponent.MoveButtonState = false;
            this.screenComponent.IsScreenSaved = true;
        }
        /// <summary>
        /// GetOverlayScreenInfo
        /// </summary>      
        private void GetOverlayScreenInfo()
        {
            // Rebuilds the component's overlay list from the entries read, leaving out any entry
            // whose number equals this screen's.
            this.screenComponent.OverlayScreenList.Clear();
            int index = 1;
            foreach (OverlayScreenDataStruct overlayScreenDataStruct in overlayScreenDataStructList)
            {
                // Because the test is by number, any entry with this screen's number is dropped,
                // not only the one at DispalyScreenOrder.
                if (overlayScreenDataStruct.nBaseScreenNo != this.headerRangeStuct.nScreenNo)
                {
                    OverlayScreens overlayScreen = new ();
                    // Kept overlays are numbered from 1 in file order, skipping the screen's own
                    // entry, so entries A, screen, B give A number 1 and B number 2.
                    overlayScreen.OverlayScreenChkBoxNo = index++;
                    overlayScreen.CoordinateX = (int)overlayScreenDataStruct.nCoordinateX;
                    overlayScreen.CoordinateY = (int)overlayScreenDataStruct.nCoordinateY;
                    overlayScreen.ScreenNo = (int)overlayScreenDataStruct.nBaseScreenNo;
                    this.screenComponent.OverlayScreenList.Add(overlayScreen);
                }
            }
            // Pads the list back to six slots. ReadOverlayScreensData rebuilt it with only the
            // file's entries, and SetOverlayScreenInfo writes into it by index on the next save.
            if (overlayScreenDataStructList.Count < 6)
            {
                for (int listIndex = overlayScreenDataStructList.Count; listIndex <= 5; listIndex++)
                {
                    overlayScreenDataStructList.Add(new OverlayScreenDataStruct());
                }
            }
        }
        /// <summary>
        /// GetDrawDataPtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetDrawDataPtr()
        {
            // The draw data starts after the marshalled header, the title's byte count, its
            // padding and one extra byte. For a 5-byte title padded by 2 bytes, the offset is
            // header size + 5 + 2 + 1.
            return (UInt32)(Marshal.SizeOf(headerRangeStuct) + Helper.GetByteCount(screenTitle) + Helper.CalculateBytesToPadd(Helper.GetByteCount(screenTitle)) + 1);
        }
        /// <summary>
        /// GetOverlayScreenLinkDataPtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetOverlayScreenLinkDataPtr()
        {
            // The 4 bytes added are the draw data terminator written by WriteDrawData.
            return (this.headerRangeStuct.uiDrawDataPtr + base.GetDrawdataSize() + 4);
        }
        /// <summary>
        /// GetPartsDataPtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetPartsDataPtr()
        {
            UInt32 uiOverlayScreenSize = this.headerRangeStuct.uiOverlayScreenLinkDataPtr;
            // nNoOfOverlayScreens includes the screen's own entry once SetOverlayScreenInfo has
            // run.
            UInt32 screenSize = (UInt32)(this.nNoOfOverlayScreens * OverlayScreenDataStruct.GetSize());
            // The 4 added is the overlay terminator, which WriteOverlayScreensData writes after
            // the entries.
            return (uiOverlayScreenSize + 4 + screenSize);
        }
        /// <summary>
        /// GetScriptDataPtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetScriptDataPtr()
        {
            // No terminator separates parts from scripts, so only GetPartsDataSize is added.
            return (this.headerRangeStuct.uiPartsDataPtr + this.GetPartsDataSize());
        }

        /// <summary>
        /// GetDummyData3Ptr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetDummyData3Ptr()
        {
            // Adds GetScriptTableSize with no terminator, matching WriteScriptData.
            return (this.headerRangeStuct.uiScriptDataPtr + this.GetScriptTableSize());
        }

        /// <summary>
        /// GetPartsLinkDataPtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetPartsLinkDataPtr()
        {
            // The dummy section's length is the marshalled size of DummyData3Struct, taken from
            // the struct's layout rather than from the two writes in WriteDummyStruct3.
            return this.headerRangeStuct.uiDummyData3Ptr + (UInt32)Marshal.SizeOf(dummyDataStruct);
        }
        /// <summary>
        /// GetReadTablePtr
        /// </summary>
        /// <returns></returns>
        public UInt32 GetReadTablePtr()
        {
            // Adds the parts link size plus 4 for the terminator that WritePartsLinkData writes
            // after the link data.
            return this.headerRangeStuct.uiPartsLinkDataPtr + this.GetPartsLinkDataSize() + 4;
        }
    }
}
