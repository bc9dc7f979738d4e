/*
 * Serializes a video-display part to and from a binary stream and reports the number of bytes that
 * serialization takes. The part's data is held in several range structures (header, action,
 * primary, display, advance), each filled with defaults by the constructor. WriteData and ReadData
 * first hand off to the base class. They then process, in one fixed order, the header, the name
 * and comment strings, the action, primary, advance and display ranges, and finally layer data
 * whose off and on counts come from the display range. GetSize adds up the same pieces, and the
 * remaining overrides expose the layer byte, boundary rectangle, current mode and parts-link data
 * drawn from these structures.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.RepManager.RepresentationClasses;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Extends PDContact1SOBase: the read, write and size overrides each call the base class first
    /// and then handle the video-display ranges declared below.
    /// </summary>
    public class VideoDisplaySOBase : PDContact1SOBase
    {
        /// <summary>
        /// Written first after the base data; its partNo is also passed on by SetPartsLinkData, and
        /// SetCurrentMode replaces its currentMode.
        /// </summary>
        private HEADER_DATA_RANGE_STRUCT headerRangeStructure;
        private ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        /// <summary>
        /// Protected so a derived class can reach it when it overrides the virtual primary read,
        /// write and size methods; its layer byte also backs GetLayerOrder and UpdateLayerOrder.
        /// </summary>
        protected PRIMARY_DATA_RANGE_STRUCT primaryDataRangeStruct;
        /// <summary>
        /// Its width and height define the component boundary, and its two layer numbers act as the
        /// layer-data counts for reading, writing and sizing.
        /// </summary>
        private DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;
        private ADVANCE_DATA_RANGE_STRUCT advanceDataRangeStruct;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

        /// <summary>
        /// Eight bytes on the stream, two bytes then three shorts in field order; GetSize measures
        /// it with Marshal.SizeOf, which also yields 8 for this sequence.
        /// </summary>
        public struct HEADER_DATA_RANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;

            /// <summary>
            /// The bool parameter is never read; it only gives the struct a constructor that can
            /// set non-zero defaults such as partID 33 and revisionNo 10, since a default struct
            /// value leaves every field zero.
            /// </summary>
            public HEADER_DATA_RANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0;
                this.partID = 33;
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = 10;
            }
        }

        /// <summary>
        /// Four ints, 16 bytes, written and read in field order; the two pointer fields are only
        /// carried through, as ReadActionDataRangeStruct is the only code here that assigns them.
        /// </summary>
        public struct ACTION_DATA_RANGE_STRUCT
        {
            public int displayDataPtr;
            public int dummy1;
            public int advancedDataPtr;
            public int dummy2;

            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                this.displayDataPtr = 0;
                this.dummy1 = 0;
                this.advancedDataPtr = 0;
                this.dummy2 = 0;
            }
        }

        /// <summary>
        /// The stream order of the primary range follows this field order exactly; with the default
        /// array lengths it takes 128 bytes, as counted in GetPrimaryDataRangeStructSize.
        /// </summary>
        public struct PRIMARY_DATA_RANGE_STRUCT
        {
            public byte playMode;
            public byte layer;
            public short complexID;
            public UInt16 dispAreaWidth;
            public UInt16 dispAreaHeight;
            public UInt16 dispAreaXpos;
            public UInt16 dispAreaYpos;
            public byte displayInput;
            public byte imageEnable;
            public byte soundEnable;
            public byte loopEnable;
            public byte autoPlayEnable;
            public byte fullScreenEnable;
            public byte dummy1;
            public byte dummy2;
            public UInt16 initPlayListNum;
            public UInt16 initPlayProgNum;
            public Int32 dummy3;
            /// <summary>
            /// Given 8 entries by the constructor; the read and write loops run over its current
            /// Length, so the array length decides how many two-byte values are on the stream.
            /// </summary>
            public UInt16[] programList;
            public Int32 magnification;
            public Int32 dummy4;
            public Int32 dummy5;
            public Int32 dummy6;
            public Int32 dummy7;
            public byte plateColor1;
            /// <summary>
            /// The constructor fixes this at 3 bytes, dummy9 at 3 and dummy10 at 48; the read loops
            /// fill these existing arrays, so they must be allocated before ReadData runs.
            /// </summary>
            public byte[] dummy8;
            public short plaAxs;
            public short plaAys;
            public short plaAxe;
            public short plaAye;
            public byte passwordGroup;
            public byte[] dummy9;
            public byte[] dummy10;

            /// <summary>
            /// Allocates every array so ReadPrimaryDataRangeStruct can fill them in place; with a
            /// default(PRIMARY_DATA_RANGE_STRUCT) the arrays would be null and the read, write and
            /// size code would throw when touching their Length.
            /// </summary>
            public PRIMARY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.playMode = 2;
                this.layer = 0;
                this.complexID = 0;
                this.dispAreaWidth = 320;
                this.dispAreaHeight = 240;
                this.dispAreaXpos = 0;
                this.dispAreaYpos = 0;
                this.displayInput = 1;
                this.imageEnable = 1;
                this.soundEnable = 1;
                this.loopEnable = 0;
                this.autoPlayEnable = 0;
                this.fullScreenEnable = 0;
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.initPlayListNum = 0;
                this.initPlayProgNum = 0;
                this.dummy3 = 0;
                this.programList = new UInt16[8];
                for (int i = 0; i < this.programList.Length; i++) { this.programList[i] = (UInt16)0; }
                this.magnification = 0;
                this.dummy4 = 0;
                this.dummy5 = 0;
                this.dummy6 = 0;
                this.dummy7 = 0;
                this.plateColor1 = 247;
                this.dummy8 = new byte[3];
                for (int i = 0; i < this.dummy8.Length; i++) { this.dummy8[i] = 0; }
                this.plaAxs = 0;
                this.plaAys = 0;
                this.plaAxe = 0;
                this.plaAye = 0;
                this.passwordGroup = 0;
                this.dummy9 = new byte[3];
                for (int i = 0; i < this.dummy9.Length; i++) { this.dummy9[i] = 0; }
                this.dummy10 = new byte[48];
                for (int i = 0; i < this.dummy10.Length; i++) { this.dummy10[i] = 0; }
            }
        }

        /// <summary>
        /// Same field sequence and defaults as PRIMARY_DATA_RANGE_STRUCT, except that the byte
        /// passwordGroup and the 3-byte dummy9 are replaced by two UInt16 password-group fields, so
        /// this span keeps the same length: 1 + 3 bytes versus 2 + 2 bytes.
        /// </summary>
        public struct PRIMARY_DATA_RANGE_STRUCT_NEW
        {
            public byte PlayMode;
            public byte Layer;
            public short ComplexID;
            public UInt16 DispAreaWidth;
            public UInt16 DispAreaHeight;
            public UInt16 DispAreaXpos;
            public UInt16 DispAreaYpos;
            public byte DisplayInput;
            public byte ImageEnable;
            public byte SoundEnable;
            public byte LoopEnable;
            public byte AutoPlayEnable;
            public byte FullScreenEnable;
            public byte Dummy1;
            public byte Dummy2;
            public UInt16 InitPlayListNum;
            public UInt16 InitPlayProgNum;
            public Int32 Dummy3;
            public UInt16[] ProgramList;
            public Int32 Magnification;
            public Int32 Dummy4;
            public Int32 Dummy5;
            public Int32 Dummy6;
            public Int32 Dummy7;
            public byte PlateColor1;
            public byte[] Dummy8;
            public short PlaAxs;
            public short PlaAys;
            public short PlaAxe;
            public short PlaAye;
            public UInt16 PasswordGroupDisplay;
            public UInt16 PasswordGroupInput;
            public byte[] Dummy10;

            public PRIMARY_DATA_RANGE_STRUCT_NEW(bool dummy)
            {
                PlayMode = 2;
                Layer = 0;
                ComplexID = 0;
                DispAreaWidth = 320;
                DispAreaHeight = 240;
                DispAreaXpos = 0;
                DispAreaYpos = 0;
                DisplayInput = 1;
                ImageEnable = 1;
                SoundEnable = 1;
                LoopEnable = 0;
                AutoPlayEnable = 0;
                FullScreenEnable = 0;
                Dummy1 = 0;
                Dummy2 = 0;
                InitPlayListNum = 0;
                InitPlayProgNum = 0;
                Dummy3 = 0;
                ProgramList = new UInt16[8];
                for (int i = 0; i < this.ProgramList.Length; i++) { this.ProgramList[i] = (UInt16)0; }
                Magnification = 0;
                Dummy4 = 0;
                Dummy5 = 0;
                Dummy6 = 0;
                Dummy7 = 0;
                PlateColor1 = 247;
                Dummy8 = new byte[3];
                for (int i = 0; i < this.Dummy8.Length; i++) { this.Dummy8[i] = 0; }
                PlaAxs = 0;
                PlaAys = 0;
                PlaAxe = 0;
                PlaAye = 0;
                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                Dummy10 = new byte[48];
                for (int i = 0; i < this.Dummy10.Length; i++) { this.Dummy10[i] = 0; }
            }
        }

        /// <summary>
        /// On the stream this becomes 12 bytes in the order width, height, partsLibraryID, the two
        /// dummy1Array shorts, then the off and on layer numbers; that differs from the declaration
        /// order here, so only the read and write methods define the layout.
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            public Int16 width;
            public Int16 height;
            public Int16[] dummy1Array;
            /// <summary>
            /// Used as a count: GetSize multiplies it, and onLibraryLayerNo, by the
            /// LAYERDATA_STRUCT size, and both are handed to the layer-data read and write calls.
            /// </summary>
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;
            public Int16 partsLibraryID;

            /// <summary>
            /// Allocates the two-element dummy1Array, which the read, write and size methods index
            /// directly at 0 and 1.
            /// </summary>
            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.width = 0;
                this.height = 0;
                this.partsLibraryID = 0;
                this.dummy1Array = new Int16[2];
                this.offLibraryLayerNo = 0;
                this.onLibraryLayerNo = 0;
            }
        }

        /// <summary>
        /// A 64-byte block carried through unchanged; its array length alone sets the advance range
        /// size.
        /// </summary>
        public struct ADVANCE_DATA_RANGE_STRUCT
        {
            public byte[] dummy1;

            public ADVANCE_DATA_RANGE_STRUCT(bool dummy)
            {
                this.dummy1 = new byte[64];
                for (int i = 0; i < this.dummy1.Length; i++) { this.dummy1[i] = 0; }
            }
        }

        /// <summary>
        /// Runs the base constructor first, then replaces each range with its defaulted
        /// constructor, so all arrays exist before a ReadData call fills them in place.
        /// </summary>
        public VideoDisplaySOBase() : base()
        {

            // Starting from an empty string keeps the comment non-null for WriteString and for the
            // text-length helper in GetSize.
            this.m_sComment = string.Empty;
            this.headerRangeStructure = new HEADER_DATA_RANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            this.primaryDataRangeStruct = new PRIMARY_DATA_RANGE_STRUCT(true);
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            this.advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
        }
        #region Write methods

        /// <summary>
        /// Emits the base data and then the video-display fields; ReadData consumes them in the
        /// same order, so a change here has to be mirrored there and in GetSize.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            // Start writing VideoDisplay specific data.
            // Header data range structure.
            this.WriteHeaderDataRangeStruct(ref bw);

            // Name filed.
            bw.WriteString(this.m_sPartsName);

            // Comment field.
            bw.WriteString(this.m_sComment);

            this.WriteActionDataRangeStruct(ref bw);

            this.WritePrimaryDataRangeStruct(ref bw);

            // The advance range goes before the display range here and in ReadData, though GetSize
            // lists them the other way round; the sum does not depend on order, but the stream
            // does.
            this.WriteAdvanceDataRangeStruct(ref bw);

            this.WriteDisplayDataRangeStruct(ref bw);

            // Layer data comes last, and its off and on counts are the display-range values
            // written just before it; for example off 2 and on 1 are counted in GetSize as three
            // LAYERDATA_STRUCT sizes.
            this.WriteLayerData(ref bw, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Writes the 12-byte display range; this order, not the struct declaration, is the layout
        /// ReadDisplayDataRangeStruct expects.
        /// </summary>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Start writing Display Data Range Structure
            // Display Width, Height and Library Parts fields.
            bw.WriteShort(this.displayDataRangeStruct.width);
            bw.WriteShort(this.displayDataRangeStruct.height);
            bw.WriteShort(this.displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[1]);

            // Display OFF and ON LibraryLayer field.
            bw.WriteByte(this.displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(this.displayDataRangeStruct.onLibraryLayerNo);
            // End writing Display Data Range Structure
        }

        /// <summary>
        /// Virtual so a derived part can write another primary layout; an override has to be paired
        /// with matching ReadPrimaryDataRangeStruct and GetPrimaryDataRangeStructSize overrides, or
        /// the reported size and the stream stop agreeing.
        /// </summary>
        protected virtual void WritePrimaryDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Start writing Primary Data Range Structure
            // playMode, layer, complexID, dispAreaWidth, dispAreaHeight, 
            // dispAreaXpos, dispAreaYpos, displayInput, imageEnable
            bw.WriteByte(this.primaryDataRangeStruct.playMode);
            bw.WriteByte(this.primaryDataRangeStruct.layer);
            bw.WriteShort(this.primaryDataRangeStruct.complexID);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaWidth);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaHeight);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaXpos);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaYpos);
            bw.WriteByte(this.primaryDataRangeStruct.displayInput);
            bw.WriteByte(this.primaryDataRangeStruct.imageEnable);

            // soundEnable, loopEnable, autoPlayEnable, fullScreenEnable, dummy1, dummy2, initPlayListNum, initPlayProgNum
            bw.WriteByte(this.primaryDataRangeStruct.soundEnable);
            bw.WriteByte(this.primaryDataRangeStruct.loopEnable);
            bw.WriteByte(this.primaryDataRangeStruct.autoPlayEnable);
            bw.WriteByte(this.primaryDataRangeStruct.fullScreenEnable);
            bw.WriteByte(this.primaryDataRangeStruct.dummy1);
            bw.WriteByte(this.primaryDataRangeStruct.dummy2);
            bw.WriteShort(this.primaryDataRangeStruct.initPlayListNum);
            bw.WriteShort(this.primaryDataRangeStruct.initPlayProgNum);
            bw.WriteInt(this.primaryDataRangeStruct.dummy3);

            // Writes programList.Length two-byte entries, 16 bytes for the default 8.
            for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
            {
                bw.WriteShort(this.primaryDataRangeStruct.programList[i]);
            }

            bw.WriteInt(this.primaryDataRangeStruct.magnification);
            bw.WriteInt(this.primaryDataRangeStruct.dummy4);
            bw.WriteInt(this.primaryDataRangeStruct.dummy5);
            bw.WriteInt(this.primaryDataRangeStruct.dummy6);
            bw.WriteInt(this.primaryDataRangeStruct.dummy7);
            bw.WriteByte(this.primaryDataRangeStruct.plateColor1);

            for (int i = 0; i < this.primaryDataRangeStruct.dummy8.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummy8[i]);
            }

            bw.WriteShort(this.primaryDataRangeStruct.plaAxs);
            bw.WriteShort(this.primaryDataRangeStruct.plaAys);
            bw.WriteShort(this.primaryDataRangeStruct.plaAxe);
            bw.WriteShort(this.primaryDataRangeStruct.plaAye);
            bw.WriteByte(this.primaryDataRangeStruct.passwordGroup);

            for (int i = 0; i < this.primaryDataRangeStruct.dummy9.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummy9[i]);
            }

            // The 48-byte dummy10 block closes the primary range, bringing the default total to
            // 128 bytes.
            for (int i = 0; i < this.primaryDataRangeStruct.dummy10.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummy10[i]);
            }
            // End writing Primary Data Range Structure
        }

        /// <summary>
        /// Adds each primary field's byte count in write order: Marshal.SizeOf on a byte, short,
        /// UInt16 or Int32 value gives 1, 2, 2 or 4. Arrays add their element counts, with
        /// programList at 2 bytes per entry, so the default arrays give
        /// 1+1+2+8+8+4+4+16+20+1+3+8+1+3+48 = 128.
        /// </summary>
        protected virtual int GetPrimaryDataRangeStructSize()
        {
            int nSize = (Marshal.SizeOf<byte>(this.primaryDataRangeStruct.playMode) + //playMode
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.layer) + //layer
                Marshal.SizeOf<short>(this.primaryDataRangeStruct.complexID) + //complexID
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.dispAreaWidth) + //dispAreaWidth
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.dispAreaHeight) + //dispAreaHeight
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.dispAreaXpos) + //dispAreaXpos
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.dispAreaYpos) + //dispAreaYpos
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.displayInput) + //displayInput
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.imageEnable) + //imageEnable
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.soundEnable) + //soundEnable
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.loopEnable) + //loopEnable
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.autoPlayEnable) + //autoPlayEnable
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.fullScreenEnable) + //fullScreenEnable
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.dummy1) + //dummy1
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.dummy2) + //dummy2
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.initPlayListNum) + //initPlayListNum
                Marshal.SizeOf<UInt16>(this.primaryDataRangeStruct.initPlayProgNum) + //initPlayProgNum
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.dummy3) + //dummy3
                (this.primaryDataRangeStruct.programList.Length * 2) + //programList
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.magnification) + //magnification
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.dummy4) + //dummy4
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.dummy5) + //dummy5
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.dummy6) + //dummy6
                Marshal.SizeOf<Int32>(this.primaryDataRangeStruct.dummy7) + //dummy7
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.plateColor1) + //plateColor1
                this.primaryDataRangeStruct.dummy8.Length + //dummy8
                Marshal.SizeOf<Int16>(this.primaryDataRangeStruct.plaAxs) + //plaAxs
                Marshal.SizeOf<Int16>(this.primaryDataRangeStruct.plaAys) + //plaAys
                Marshal.SizeOf<Int16>(this.primaryDataRangeStruct.plaAxe) + //plaAxe
                Marshal.SizeOf<Int16>(this.primaryDataRangeStruct.plaAye) + //plaAye
                Marshal.SizeOf<byte>(this.primaryDataRangeStruct.passwordGroup) + //passwordGroup
                this.primaryDataRangeStruct.dummy9.Length + //dummy9
                this.primaryDataRangeStruct.dummy10.Length); //dummy10

            return nSize;
        }

        /// <summary>
        /// Returns 12 for the display range: three shorts, two dummy shorts and two layer-number
        /// bytes, listed in another order than the write but reaching the same total.
        /// </summary>
        private int GetDisplayDataRangeStructSize()
        {
            int nSize = (
                Marshal.SizeOf<Int16>(this.displayDataRangeStruct.width) +
                Marshal.SizeOf<Int16>(this.displayDataRangeStruct.height) +
                Marshal.SizeOf<Int16>(this.displayDataRangeStruct.partsLibraryID) +
                Marshal.SizeOf<byte>(this.displayDataRangeStruct.offLibraryLayerNo) +
                Marshal.SizeOf<byte>(this.displayDataRangeStruct.onLibraryLayerNo) +
                Marshal.SizeOf<Int16>(this.displayDataRangeStruct.dummy1Array[0]) +
                Marshal.SizeOf<Int16>(this.displayDataRangeStruct.dummy1Array[1])
             );

            return nSize;
        }

        /// <summary>
        /// The advance range consists only of its byte array, so its size is the array length, 64
        /// by default.
        /// </summary>
        private int GetAdvanceDataRangeStructSize()
        {
            return (this.advanceDataRangeStruct.dummy1.Length);
        }

        #endregion

        /// <summary>
        /// Adds the base size, the header (8), the helper-measured lengths of name and comment, the
        /// action range (16), the primary, display and advance ranges from their own methods, and
        /// one LAYERDATA_STRUCT size per off and per on layer. With default ranges and zero layer
        /// counts the video part adds 8 + 16 + 128 + 12 + 64 = 228 bytes plus the two string
        /// lengths.
        /// </summary>
        public override uint GetSize()
        {
            uint size = 0;

            // A default instance exists only to be measured; Marshal.SizeOf depends on its type,
            // not its field values.
            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            #region

            // The ranges holding arrays are sized by their own methods rather than by
            // Marshal.SizeOf, because their byte counts follow the array lengths the read and
            // write loops use.
            size = (uint)(base.GetSize() +
                Marshal.SizeOf(this.headerRangeStructure) +
                ((uint)(WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsName, (Encoding)null)) +
                (uint)(WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment, (Encoding)null)))+
                Marshal.SizeOf(this.actionDataRangeStructure) +
                this.GetPrimaryDataRangeStructSize() +
                this.GetDisplayDataRangeStructSize() +
                this.GetAdvanceDataRangeStructSize() +
                Marshal.SizeOf(layerDataStruct) * displayDataRangeStruct.offLibraryLayerNo +
                Marshal.SizeOf(layerDataStruct) * displayDataRangeStruct.onLibraryLayerNo);

            #endregion

            return size;
        }

        /// <summary>
        /// Writes the 8-byte header in field order; partID and revisionNo keep their constructor
        /// defaults unless ReadData has replaced them.
        /// </summary>
        private void WriteHeaderDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Header data range structure.
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(this.headerRangeStructure.partNo);
            bw.WriteShort(this.headerRangeStructure.currentMode);
            bw.WriteShort(this.headerRangeStructure.revisionNo);
        }


        /// <summary>
        /// Writes the 16-byte action range in field order, using either the values last read or the
        /// zero defaults.
        /// </summary>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Action data range structure.
            bw.WriteInt(this.actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy1);
            bw.WriteInt(this.actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy2);
        }

        /// <summary>
        /// Writes one byte per element, so the stream length of the advance range follows
        /// dummy1.Length.
        /// </summary>
        private void WriteAdvanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Advance data range structure.(VideoDisplay specific)
            for (int i = 0; i < this.advanceDataRangeStruct.dummy1.Length; i++)
            {
                bw.WriteByte(this.advanceDataRangeStruct.dummy1[i]);
            }
        }
        #region Read Methods

        /// <summary>
        /// Reads in exactly the order WriteData uses after the base data: header, name, comment,
        /// action, primary, advance, display, then layer data. The display range has to be read
        /// before ReadLayerData, because the off and on counts passed to it come from that range.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            // Start reading VideoDisplay specific data.
            // Header data range structure.
            this.ReadHeaderDataRangeStruct(ref br);

            // Name filed.
            this.m_sPartsName = br.ReadString();

            // Comment field.
            this.m_sComment = br.ReadString();

            this.ReadActionDataRangeStruct(ref br);

            this.ReadPrimaryDataRangeStruct(ref br);

            this.ReadAdvanceDataRangeStruct(ref br);

            this.ReadDisplayDataRangeStruct(ref br);

            this.ReadLayerData(ref br, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Fills the display fields in the stream order the write method uses; dummy1Array must
        /// already hold two elements, which the constructor ensures.
        /// </summary>
        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            // Start reading Display Data Range Structure
            // Display Width, Height and Library Parts fields.
            this.displayDataRangeStruct.width = br.ReadShort();
            this.displayDataRangeStruct.height = br.ReadShort();
            this.displayDataRangeStruct.partsLibraryID = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[1] = br.ReadShort();

            // Display OFF and ON LibraryLayer field.
            this.displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            this.displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        /// <summary>
        /// Virtual counterpart of WritePrimaryDataRangeStruct; arrays are filled in place, so their
        /// constructor-set lengths of 8, 3, 3 and 48 decide how many values are consumed.
        /// </summary>
        protected virtual void ReadPrimaryDataRangeStruct(ref BinaryReaderEx br)
        {
            // Start reading Primary Data Range Structure
            // playMode, layer, complexID, dispAreaWidth, dispAreaHeight, 
            // dispAreaXpos, dispAreaYpos, displayInput, imageEnable
            this.primaryDataRangeStruct.playMode = br.ReadByte();
            this.primaryDataRangeStruct.layer = br.ReadByte();
            this.primaryDataRangeStruct.complexID = br.ReadShort();
            // Width, height and position are read as unsigned shorts to match their UInt16 fields,
            // while complexID just before them is signed.
            this.primaryDataRangeStruct.dispAreaWidth = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaHeight = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaXpos = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaYpos = br.ReadUShort();
            this.primaryDataRangeStruct.displayInput = br.ReadByte();
            this.primaryDataRangeStruct.imageEnable = br.ReadByte();

            // soundEnable, loopEnable, autoPlayEnable, fullScreenEnable, dummy1, dummy2, initPlayListNum, initPlayProgNum
            this.primaryDataRangeStruct.soundEnable = br.ReadByte();
            this.primaryDataRangeStruct.loopEnable = br.ReadByte();
            this.primaryDataRangeStruct.autoPlayEnable = br.ReadByte();
            this.primaryDataRangeStruct.fullScreenEnable = br.ReadByte();
            this.primaryDataRangeStruct.dummy1 = br.ReadByte();
            this.primaryDataRangeStruct.dummy2 = br.ReadByte();
            this.primaryDataRangeStruct.initPlayListNum = br.ReadUShort();
            this.primaryDataRangeStruct.initPlayProgNum = br.ReadUShort();
            this.primaryDataRangeStruct.dummy3 = br.ReadInt32();

            for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
            {
                this.primaryDataRangeStruct.programList[i] = br.ReadUShort();
            }

            this.primaryDataRangeStruct.magnification = br.ReadInt32();
            this.primaryDataRangeStruct.dummy4 = br.ReadInt32();
            this.primaryDataRangeStruct.dummy5 = br.ReadInt32();
            this.primaryDataRangeStruct.dummy6 = br.ReadInt32();
            this.primaryDataRangeStruct.dummy7 = br.ReadInt32();
            this.primaryDataRangeStruct.plateColor1 = br.ReadByte();

            for (int i = 0; i < this.primaryDataRangeStruct.dummy8.Length; i++)
            {
                this.primaryDataRangeStruct.dummy8[i] = br.ReadByte();
            }

            this.primaryDataRangeStruct.plaAxs = br.ReadShort();
            this.primaryDataRangeStruct.plaAys = br.ReadShort();
            this.primaryDataRangeStruct.plaAxe = br.ReadShort();
            this.primaryDataRangeStruct.plaAye = br.ReadShort();
            this.primaryDataRangeStruct.passwordGroup = br.ReadByte();

            for (int i = 0; i < this.primaryDataRangeStruct.dummy9.Length; i++)
            {
                this.primaryDataRangeStruct.dummy9[i] = br.ReadByte();
            }

            for (int i = 0; i < this.primaryDataRangeStruct.dummy10.Length; i++)
            {
                this.primaryDataRangeStruct.dummy10[i] = br.ReadByte();
            }
            // End reading Primary Data Range Structure
        }

        /// <summary>
        /// Reads dummy1.Length bytes, 64 by default, into the existing array.
        /// </summary>
        private void ReadAdvanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // Advance data range structure.(VideoDisplay specific)
            for (int i = 0; i < this.advanceDataRangeStruct.dummy1.Length; i++)
            {
                this.advanceDataRangeStruct.dummy1[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// Reads four Int32 values, 16 bytes, into the action range in field order.
        /// </summary>
        private void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            this.actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy1 = br.ReadInt32();
            this.actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        /// <summary>
        /// Overwrites every header field, partID and partNo included, with the stored values; the
        /// partNo read here is what SetPartsLinkData later passes on.
        /// </summary>
        private void ReadHeaderDataRangeStruct(ref BinaryReaderEx br)
        {
            // Header data range structure.
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadShort();
            this.headerRangeStructure.revisionNo = br.ReadShort();
        }
        #endregion
        /// <summary>
        /// Returns a fixed type tag for every instance of this class and of any subclass that does
        /// not override it.
        /// </summary>
        public override string GetEntityType()
        {
            return "VIDEODISPLAY";
        }
        /// <summary>
        /// The end point is inclusive, so one is subtracted: a left-top of (10, 20) with display
        /// width 320 and height 240 gives an end point of (329, 259). The display range's width and
        /// height are used here, not the primary dispArea fields.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            
            this.componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            this.componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + displayDataRangeStruct.width - 1, this.m_ptLeftTop.Y + displayDataRangeStruct.height - 1);
        }
        /// <summary>
        /// Stores the enum as a single byte in the primary range, where the next WriteData writes
        /// it; only values from 0 to 255 survive the round trip through that byte.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            primaryDataRangeStruct.layer = (byte)layer;
        }
        /// <summary>
        /// Gets the current layer order of a component.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            // Casts the stored byte back to the enum without checking that it names a defined
            // member.
            return (LayerOrderFrontBackBase)primaryDataRangeStruct.layer;
        }
        /// <summary>
        /// Calls the base overload with the constant 33, the same value the header constructor
        /// gives partID, and with the header's partNo as it stands at call time, which is zero
        /// until ReadData or other code sets it.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 33, this.headerRangeStructure.partNo);
        }

        /// <summary>
        /// Changes only the in-memory header; the new mode reaches the stream on the next
        /// WriteData.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.headerRangeStructure.currentMode = currentMode;
        }
    }
}
