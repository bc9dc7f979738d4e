/*
 * Converts a video display part between its editor data object and a flat binary record, in both
 * directions. SetData, called by the component constructor, copies the component's settings into
 * five range structs and the inherited off and on layer lists, and derives a header size and two
 * offsets from the sizes of the pieces. Write then emits base data, header, part name, comment,
 * action, primary, advance, display and layer data in that order, and GetSize adds up the same
 * pieces. Read consumes that sequence back into the structs, and GetData(ScreenCountManager)
 * rebuilds a new component from them. A shared ScreenCountManager supplies the part serial number
 * when saving and the entity counter when loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using WindOINV3.Data;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using System.Runtime.InteropServices;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds one video display part as five range structs plus the inherited layer lists. The
    /// structs are filled either by SetData from a component or by Read from a stream. Write, Read
    /// and GetSize walk them in the same order, so a field added to one of these three methods must
    /// be added to the other two, or offsets and sizes stop matching the bytes.
    /// </summary>
    public class VideoDisplaySO : PDContact1SO
    {
        #region Struct

        /// <summary>
        /// Header record: a byte, a byte and three shorts, which lay out to eight bytes. That is
        /// the value Marshal.SizeOf returns for headerRangeStructure in GetSize and
        /// SetHeaderRangeStruct, and the value WriteHeaderDataRangeStruct emits.
        /// </summary>
        public struct HEADER_DATA_RANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;

            /// <summary>
            /// The bool argument is ignored; it only gives callers a constructor that sets these
            /// defaults, as opposed to the all-zero struct that new T() gives. partID 0x21 is 33,
            /// the same part ID that SetPartsLinkData puts into the second link entry.
            /// </summary>
            public HEADER_DATA_RANGE_STRUCT(bool dummy)
            {
                this.headerSize = (byte)0;
                this.partID = (byte)0x21;
                this.partNo = (short)0;
                this.currentMode = (short)0;
                this.revisionNo = (short)0x0a;
            }

            /// <summary>
            /// MemberwiseClone boxes the source and copies each field; for this struct, which holds
            /// only value fields, the result is an independent copy.
            /// </summary>
            public HEADER_DATA_RANGE_STRUCT(HEADER_DATA_RANGE_STRUCT headerDataRangeStruct)
            {
                this = (HEADER_DATA_RANGE_STRUCT)headerDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Action record: four ints, sixteen bytes. The two pointers are offsets set by
        /// SetActionDataRangeStruct; the other two ints are written and read back as stored.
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

            /// <summary>
            /// Field-by-field copy through a boxed clone; all four fields are ints, so nothing is
            /// shared with the source.
            /// </summary>
            public ACTION_DATA_RANGE_STRUCT(ACTION_DATA_RANGE_STRUCT actionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// The stream order of these fields is set by WritePrimaryDataRangeStruct and
        /// ReadPrimaryDataRangeStruct, not by this declaration order. byteDummy, initPlayListNum
        /// and initPlayProgNum come before the first intDummy and programList, fullScreenDevice
        /// follows magnification, and intDummy is written three times. Read that order from those
        /// methods before adding a field.
        /// </summary>
        public struct PRIMARY_DATA_RANGE_STRUCT
        {
            public byte playMode;
            public byte layer;
            public short complexID;
            public ushort dispAreaWidth;
            public ushort dispAreaHeight;
            public ushort dispAreaXpos;
            public ushort dispAreaYpos;
            public byte displayInput;
            public byte imageEnable;
            public byte soundEnable;
            public byte loopEnable;
            public byte autoPlayEnable;
            public byte fullScreenEnable;
            public byte recordingChannel;
            /// <summary>
            /// Filled from the component only when its full screen device box is checked; otherwise
            /// it keeps the DEVICE_STRUCT(true) value set in the constructor.
            /// </summary>
            public DEVICE_STRUCT fullScreenDevice;
            public byte byteDummy;
            public int intDummy;
            public ushort initPlayListNum;
            public ushort initPlayProgNum;
            /// <summary>
            /// Always holds eight entries from the constructor. Write, Read and the size helper all
            /// loop over its Length, so changing that count changes the record size and the stream
            /// layout.
            /// </summary>
            public ushort[] programList;
            public int magnification;
            public byte plateColor1;

            /// <summary>
            /// The MarshalAs size only matters when the whole struct is marshalled; the size helper
            /// in this class counts the array by its Length instead.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] dummyArray3;

            public short plaAxs;
            public short plaAys;
            public short plaAxe;
            public short plaAye;
            public ushort passwordDisplay;
            public ushort passwordInput;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] dummyArray48;

            /// <summary>
            /// Defaults: play mode 2, a 320 by 240 display area at the origin, display input, image
            /// and sound on, both password values 0xffff, and all arrays zero-filled. SetData
            /// overwrites most of these, and the fields it does not touch, such as imageEnable and
            /// magnification, keep them.
            /// </summary>
            public PRIMARY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.playMode = (byte)2;
                this.layer = (byte)0;
                this.complexID = (byte)0;
                this.dispAreaWidth = (ushort)320;
                this.dispAreaHeight = (ushort)240;
                this.dispAreaXpos = (ushort)0;
                this.dispAreaYpos = (ushort)0;
                this.displayInput = (byte)1;
                this.imageEnable = (byte)1;
                this.soundEnable = (byte)1;
                this.loopEnable = (byte)0;
                this.autoPlayEnable = (byte)0;
                this.fullScreenEnable = (byte)0;
                this.recordingChannel = (byte)0;
                this.byteDummy = (byte)0;
                this.intDummy = (int)0;
                this.initPlayListNum = (ushort)0;
                this.initPlayProgNum = (ushort)0;
                // Eight slots; SetPrimaryDataRangeStruct fills them from the component's movie
                // list and zeroes whatever that list does not cover.
                this.programList = new ushort[(uint)(8)];
                for (int i = 0; i < this.programList.Length; i++)
                {
                    this.programList[i] = (ushort)0;
                }
                this.magnification = (int)0;
                // The device struct gets its own defaults from the DEVICE_STRUCT(true)
                // constructor.
                this.fullScreenDevice = new DEVICE_STRUCT(true);
                this.plateColor1 = (byte)0xf7;
                this.dummyArray3 = new byte[(uint)(3)];
                for (int i = 0; i < this.dummyArray3.Length; i++)
                {
                    this.dummyArray3[i] = (byte)0;
                }
                this.plaAxs = (short)0;
                this.plaAys = (short)0;
                this.plaAxe = (short)0;
                this.plaAye = (short)0;
                this.passwordDisplay = (ushort)0xffff;
                this.passwordInput = (ushort)0xffff;
                this.dummyArray48 = new byte[(uint)(48)];
                for (int i = 0; i < this.dummyArray48.Length; i++)
                {
                    this.dummyArray48[i] = (byte)0;
                }
            }

            /// <summary>
            /// Copies through a boxed clone. The array fields then refer to the same arrays as the
            /// source, so writing into an element affects both copies.
            /// </summary>
            public PRIMARY_DATA_RANGE_STRUCT(PRIMARY_DATA_RANGE_STRUCT primaryDataRangeStruct)
            {
                this = (PRIMARY_DATA_RANGE_STRUCT)primaryDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Display record: twelve bytes on disk, in the order width, height, partsLibraryID, two
        /// reserved shorts, then the two layer counts, which differs from this declaration order.
        /// offLibraryLayerNo and onLibraryLayerNo give how many four-byte layer entries follow in
        /// the stream, up to 255 each.
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            public short width;
            public short height;
            public short[] dummy1Array;
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;
            public short partsLibraryID;

            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.width = (short)0;
                this.height = (short)0;
                this.partsLibraryID = (byte)0;
                // Must have exactly two elements, because Write and Read index [0] and [1]
                // directly.
                this.dummy1Array = new short[(uint)(2)];
                this.offLibraryLayerNo = (byte)0;
                this.onLibraryLayerNo = (byte)0;
            }

            public DISPLAY_DATA_RANGE_STRUCT(DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct)
            {
                this = (DISPLAY_DATA_RANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Advance record: 64 reserved bytes, written and read one byte at a time. Their count sets
        /// GetAdvanceDataRangeStructSize and so the distance between advancedDataPtr and
        /// displayDataPtr.
        /// </summary>
        public struct ADVANCE_DATA_RANGE_STRUCT
        {
            public byte[] dummy1;

            public ADVANCE_DATA_RANGE_STRUCT(bool dummy)
            {
                // The 64 here is the only place the advance record length is set.
                this.dummy1 = new byte[(uint)(64)];
                for (int i = 0; i < dummy1.Length; i++)
                {
                    this.dummy1[i] = (byte)0;
                }
            }

            /// <summary>
            /// Copies through a boxed clone, so dummy1 refers to the same array as the source.
            /// </summary>
            public ADVANCE_DATA_RANGE_STRUCT(ADVANCE_DATA_RANGE_STRUCT advanceDataRangeStruct)
            {
                this = (ADVANCE_DATA_RANGE_STRUCT)advanceDataRangeStruct.MemberwiseClone();
                for (int i = 0; i < this.dummy1.Length; i++)
                {
                    this.dummy1[i] = (byte)0;
                }
            }
        }
        #endregion Struct

        #region Variables

        /// <summary>
        /// Each record is held as a struct field, so the Set and Read methods assign its members in
        /// place. Copying one of these structs into a local and changing the local would leave the
        /// field unchanged.
        /// </summary>
        private VideoDisplaySO.HEADER_DATA_RANGE_STRUCT headerRangeStructure;
        private VideoDisplaySO.ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        private VideoDisplaySO.PRIMARY_DATA_RANGE_STRUCT primaryDataRangeStruct;
        private VideoDisplaySO.DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;
        private VideoDisplaySO.ADVANCE_DATA_RANGE_STRUCT advanceDataRangeStruct;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

        #endregion variables

        #region Constructor
        /// <summary>
        /// Builds an object holding only defaults, with no component. This suits Read, which fills
        /// the structs afterwards: no base(component) call runs, no data is copied and no serial
        /// number is taken.
        /// </summary>
        public VideoDisplaySO(ScreenCountManager screenCountManager)
        {
            this.m_sComment = string.Empty;
            this.headerRangeStructure = new HEADER_DATA_RANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            this.primaryDataRangeStruct = new PRIMARY_DATA_RANGE_STRUCT(true);
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            this.advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            // Kept for GetData, which takes the entity counter from it.
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VideoDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            // Must be set before SetData, because SetPrimaryDataRangeStruct,
            // SetBackupDeviceDataForPartLibrary and later GetPrimaryDataRange branch on it.
            this.IsPartLibrary = isPartLib;
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.headerRangeStructure = new HEADER_DATA_RANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            this.primaryDataRangeStruct = new PRIMARY_DATA_RANGE_STRUCT(true);
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            this.advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            // Must be assigned before SetData, because SetHeaderRangeStruct increments its
            // VideoDisplaySerialNo to number this part.
            this.ScreenCountManager = screenCountManager;
            // Runs last so every struct already holds its defaults, and SetData replaces only the
            // fields the component supplies.
            this.SetData(component);
        }

        #endregion

        #region Write

        /// <summary>
        /// The action pointers computed in SetActionDataRangeStruct assume that the header, the two
        /// strings, the action record, the primary record and then the advance record come in this
        /// order, with display data after them. Read must consume the same sequence.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            this.WriteHeaderDataRangeStruct(ref bw);
            // The name and comment lengths that Get4nAlignedTextLength returns are counted in
            // headerSize, which is why advancedDataPtr lands past them.
            bw.WriteString(m_sPartsName);
            bw.WriteString(this.m_sComment);
            this.WriteActionDataRangeStruct(ref bw);
            this.WritePrimaryDataRangeStruct(ref bw);
            this.WriteAdvanceDataRangeStruct(ref bw);
            this.WriteDisplayDataRangeStruct(ref bw);
            // Layer entries go last because their counts come from the display record written just
            // before. A reader therefore has the counts in hand before it reaches the entries.
            this.WriteLayerDataRangeStruct(ref bw);
        }

        /// <summary>
        /// Emits four bytes per layer, off layers first and then on layers. The counts come from
        /// the display struct, not from the lists, so each list must hold at least that many
        /// entries or the indexer throws. Extra entries in a list are not written.
        /// </summary>
        private void WriteLayerDataRangeStruct(ref BinaryWriterEx bw)
        {
            int nLength;

            // A count of zero writes nothing for that group.
            nLength = Convert.ToInt32(this.displayDataRangeStruct.offLibraryLayerNo);
            for (int i = 0; i < nLength; i++)
            {
                bw.WriteByte(this.m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byPattern);
            }

            nLength = Convert.ToInt32(this.displayDataRangeStruct.onLibraryLayerNo);
            for (int i = 0; i < nLength; i++)
            {
                bw.WriteByte(this.m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byPattern);
            }
        }

        /// <summary>
        /// Stream order here puts partsLibraryID and the two reserved shorts before the layer
        /// counts; ReadDisplayDataRangeStruct reads in exactly this order.
        /// </summary>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.displayDataRangeStruct.width);
            bw.WriteShort(this.displayDataRangeStruct.height);
            bw.WriteShort(this.displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[1]);
            bw.WriteByte(this.displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(this.displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Emits the primary record in stream order, one value per field, with programList and the
        /// two reserved byte arrays written element by element. GetPrimaryDataRangeStructSize
        /// counts the same values in the same sequence.
        /// </summary>
        private void WritePrimaryDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.primaryDataRangeStruct.playMode);
            bw.WriteByte(this.primaryDataRangeStruct.layer);
            bw.WriteShort(this.primaryDataRangeStruct.complexID);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaWidth);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaHeight);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaXpos);
            bw.WriteShort(this.primaryDataRangeStruct.dispAreaYpos);
            bw.WriteByte(this.primaryDataRangeStruct.displayInput);
            bw.WriteByte(this.primaryDataRangeStruct.imageEnable);
            bw.WriteByte(this.primaryDataRangeStruct.soundEnable);
            bw.WriteByte(this.primaryDataRangeStruct.loopEnable);
            bw.WriteByte(this.primaryDataRangeStruct.autoPlayEnable);
            bw.WriteByte(this.primaryDataRangeStruct.fullScreenEnable);
            bw.WriteByte(this.primaryDataRangeStruct.recordingChannel);
            bw.WriteByte(this.primaryDataRangeStruct.byteDummy);
            bw.WriteShort(this.primaryDataRangeStruct.initPlayListNum);
            bw.WriteShort(this.primaryDataRangeStruct.initPlayProgNum);
            // The first of three ints that all carry intDummy, which the constructor sets to 0;
            // the other two follow the device data.
            bw.WriteInt(this.primaryDataRangeStruct.intDummy);
            for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
            {
                bw.WriteShort(this.primaryDataRangeStruct.programList[i]);
            }
            bw.WriteInt(this.primaryDataRangeStruct.magnification);
            // The device record sits between magnification and the two trailing reserved ints, and
            // ReadPrimaryDataRangeStruct reads it back at the same position.
            WriteDeviceData(ref bw, this.primaryDataRangeStruct.fullScreenDevice);
            bw.WriteInt(this.primaryDataRangeStruct.intDummy);
            bw.WriteInt(this.primaryDataRangeStruct.intDummy);
            bw.WriteByte(this.primaryDataRangeStruct.plateColor1);
            for (int i = 0; i < this.primaryDataRangeStruct.dummyArray3.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummyArray3[i]);
            }
            bw.WriteShort(this.primaryDataRangeStruct.plaAxs);
            bw.WriteShort(this.primaryDataRangeStruct.plaAys);
            bw.WriteShort(this.primaryDataRangeStruct.plaAxe);
            bw.WriteShort(this.primaryDataRangeStruct.plaAye);
            // Passwords are written as unsigned, so the default 0xffff keeps all sixteen bits.
            bw.WriteUShort(this.primaryDataRangeStruct.passwordDisplay);
            bw.WriteUShort(this.primaryDataRangeStruct.passwordInput);
            for (int i = 0; i < this.primaryDataRangeStruct.dummyArray48.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummyArray48[i]);
            }
        }

        /// <summary>
        /// Sums the sizes of the fields in the order WritePrimaryDataRangeStruct emits them.
        /// intDummy counts three times and arrays count by element, so no padding from the struct's
        /// own layout enters the total. Without the device struct the fields add to 120 bytes: 20
        /// from playMode through byteDummy, 8 for the two initial numbers and the first intDummy,
        /// 16 for eight program entries, 4 for magnification, 8 for the two trailing ints, 4 for
        /// plateColor1 and dummyArray3, 12 for the four area shorts and two passwords, and 48
        /// reserved.
        /// </summary>
        private int GetPrimaryDataRangeStructSize()
        {
            int primaryDataRangeStructSize = 0;
            // Marshal.SizeOf on a boxed primitive gives its unmanaged size: 1 for byte, 2 for
            // short and ushort, 4 for int.
            primaryDataRangeStructSize = Marshal.SizeOf(this.primaryDataRangeStruct.playMode)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.layer)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.complexID)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.dispAreaWidth)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.dispAreaHeight)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.dispAreaXpos)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.dispAreaYpos)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.displayInput)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.imageEnable)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.soundEnable)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.loopEnable)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.autoPlayEnable)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.fullScreenEnable)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.recordingChannel)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.byteDummy)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.initPlayListNum)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.initPlayProgNum)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.intDummy)
                                       + (this.primaryDataRangeStruct.programList.Length * sizeof(ushort))
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.magnification)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.fullScreenDevice)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.intDummy)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.intDummy)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.plateColor1)
                                       + this.primaryDataRangeStruct.dummyArray3.Length
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.plaAxs)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.plaAys)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.plaAxe)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.plaAye)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.passwordDisplay)
                                       + Marshal.SizeOf(this.primaryDataRangeStruct.passwordInput)
                                       + this.primaryDataRangeStruct.dummyArray48.Length;

            return primaryDataRangeStructSize;
        }

        /// <summary>
        /// Twelve bytes: three shorts for width, height and library ID, two single-byte layer
        /// counts, and two reserved shorts, matching WriteDisplayDataRangeStruct.
        /// </summary>
        private int GetDisplayDataRangeStructSize()
        {
            int displayDataRangeStructSize = 0;

            displayDataRangeStructSize = Marshal.SizeOf(this.displayDataRangeStruct.width)
                                       + Marshal.SizeOf(this.displayDataRangeStruct.height)
                                       + Marshal.SizeOf(this.displayDataRangeStruct.partsLibraryID)
                                       + Marshal.SizeOf(this.displayDataRangeStruct.offLibraryLayerNo)
                                       + Marshal.SizeOf(this.displayDataRangeStruct.onLibraryLayerNo)
                                       + Marshal.SizeOf(this.displayDataRangeStruct.dummy1Array[0])
                                       + Marshal.SizeOf(this.displayDataRangeStruct.dummy1Array[1]);
            return displayDataRangeStructSize;
        }

        /// <summary>
        /// Always 64, from the array the constructor allocates.
        /// </summary>
        private int GetAdvanceDataRangeStructSize()
        {
            int advanceDataRangeStructSize = 0;

            advanceDataRangeStructSize = this.advanceDataRangeStruct.dummy1.Length;

            return advanceDataRangeStructSize;
        }

        /// <summary>
        /// Adds the base size, the eight-byte header, the name and comment lengths from
        /// Get4nAlignedTextLength, the sixteen-byte action record, the three range sizes, and one
        /// layer-struct size per off and on layer. For example, if each string length comes to 4
        /// and there are no layers, the total is base + 8 + 4 + 4 + 16 + (120 + device size) + 12 +
        /// 64.
        /// </summary>
        public override uint GetSize()
        {
            // A new instance is created only so Marshal.SizeOf can measure one layer entry.
            LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            uint nSize = (uint)((uint)base.GetSize()
                                 + Marshal.SizeOf(this.headerRangeStructure)
                                 + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName, null)
                                 + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment, null)
                                 + Marshal.SizeOf(this.actionDataRangeStructure)
                                 + GetPrimaryDataRangeStructSize()
                                 + GetDisplayDataRangeStructSize()
                                 + GetAdvanceDataRangeStructSize()
                                 + Marshal.SizeOf(LayerDataStruct) * this.displayDataRangeStruct.offLibraryLayerNo
                                 + Marshal.SizeOf(LayerDataStruct) * this.displayDataRangeStruct.onLibraryLayerNo);

            return nSize;
        }

        /// <summary>
        /// Eight bytes in declaration order: size, part ID, part number, current mode, revision.
        /// </summary>
        private void WriteHeaderDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(this.headerRangeStructure.partNo);
            bw.WriteShort(this.headerRangeStructure.currentMode);
            bw.WriteShort(this.headerRangeStructure.revisionNo);
        }

        /// <summary>
        /// Sixteen bytes: display pointer, reserved int, advance pointer, reserved int.
        /// </summary>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(this.actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy1);
            bw.WriteInt(this.actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy2);
        }

        /// <summary>
        /// Writes whatever the 64 bytes hold; SetData zeroes them first, while after Read they hold
        /// the bytes that were read.
        /// </summary>
        private void WriteAdvanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            for (int i = 0; i < this.advanceDataRangeStruct.dummy1.Length; i++)
            {
                bw.WriteByte(this.advanceDataRangeStruct.dummy1[i]);
            }
        }
        #endregion Write

        #region Read

        /// <summary>
        /// Must run on an object whose arrays still have their constructor lengths, because
        /// programList, dummy1Array, dummy1 and the two reserved primary arrays decide how many
        /// values are consumed. The layer lists are appended to, not replaced.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);

            this.ReadHeaderDataRangeStruct(ref br);
            // Strings are read between the header and the action record, matching Write.
            this.m_sPartsName = br.ReadString();
            this.m_sComment = br.ReadString();
            this.ReadActionDataRangeStruct(ref br);
            this.ReadPrimaryDataRangeStruct(ref br);
            this.ReadAdvanceDataRangeStruct(ref br);
            this.ReadDisplayDataRangeStruct(ref br);
            // Runs after ReadDisplayDataRangeStruct, because the two layer counts come from that
            // record.
            this.ReadLayerDataRangeStruct(ref br);
        }

        /// <summary>
        /// Reads four bytes per layer into new entries and appends them, off layers first and then
        /// on layers. A count of zero reads nothing, and the lists are not cleared beforehand, so
        /// earlier entries stay in front.
        /// </summary>
        private void ReadLayerDataRangeStruct(ref BinaryReaderEx br)
        {
            LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            for (int i = 0; i < this.displayDataRangeStruct.offLibraryLayerNo; i++)
            {
                LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                LayerDataStruct.m_byFgColor = br.ReadByte();
                LayerDataStruct.m_byBgColor = br.ReadByte();
                LayerDataStruct.m_byDummy = br.ReadByte();
                LayerDataStruct.m_byPattern = br.ReadByte();
                this.m_arrOffLayerData.Add(LayerDataStruct);
            }

            for (int i = 0; i < this.displayDataRangeStruct.onLibraryLayerNo; i++)
            {
                LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                LayerDataStruct.m_byFgColor = br.ReadByte();
                LayerDataStruct.m_byBgColor = br.ReadByte();
                LayerDataStruct.m_byDummy = br.ReadByte();
                LayerDataStruct.m_byPattern = br.ReadByte();
                this.m_arrOnLayerData.Add(LayerDataStruct);
            }
        }

        /// <summary>
        /// Reads the twelve-byte display record in the order it was written, leaving the layer
        /// counts ready for ReadLayerDataRangeStruct.
        /// </summary>
        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            this.displayDataRangeStruct.width = br.ReadShort();
            this.displayDataRangeStruct.height = br.ReadShort();
            this.displayDataRangeStruct.partsLibraryID = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            this.displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            this.displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        /// <summary>
        /// Reads the primary record in stream order. Reserved values go into locals only to move
        /// the stream forward, so the struct's own reserved fields keep their constructor values,
        /// and a later Write emits those rather than the bytes read.
        /// </summary>
        private void ReadPrimaryDataRangeStruct(ref BinaryReaderEx br)
        {
            this.primaryDataRangeStruct.playMode = br.ReadByte();
            this.primaryDataRangeStruct.layer = br.ReadByte();
            this.primaryDataRangeStruct.complexID = br.ReadShort();
            this.primaryDataRangeStruct.dispAreaWidth = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaHeight = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaXpos = br.ReadUShort();
            this.primaryDataRangeStruct.dispAreaYpos = br.ReadUShort();
            this.primaryDataRangeStruct.displayInput = br.ReadByte();
            this.primaryDataRangeStruct.imageEnable = br.ReadByte();
            this.primaryDataRangeStruct.soundEnable = br.ReadByte();
            this.primaryDataRangeStruct.loopEnable = br.ReadByte();
            this.primaryDataRangeStruct.autoPlayEnable = br.ReadByte();
            this.primaryDataRangeStruct.fullScreenEnable = br.ReadByte();
            this.primaryDataRangeStruct.recordingChannel = br.ReadByte();
            // The byte written from byteDummy.
            byte dummy1 = br.ReadByte();
            this.primaryDataRangeStruct.initPlayListNum = br.ReadUShort();
            this.primaryDataRangeStruct.initPlayProgNum = br.ReadUShort();
            // The first of the three reserved ints.
            int dummy2 = br.ReadInt32();
            for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
            {
                this.primaryDataRangeStruct.programList[i] = br.ReadUShort();
            }
            this.primaryDataRangeStruct.magnification = br.ReadInt32();
            // Reads the device record from the same position where WriteDeviceData put it.
            this.primaryDataRangeStruct.fullScreenDevice = ReadDeviceData(br);
            // The two reserved ints written after the device record.
            int dummy3 = br.ReadInt32();
            int dummy4 = br.ReadInt32();
            this.primaryDataRangeStruct.plateColor1 = br.ReadByte();
            // Consumes the three reserved bytes without storing them.
            for (int i = 0; i < this.primaryDataRangeStruct.dummyArray3.Length; i++)
            {
                byte dummyArray3 = br.ReadByte();
            }
            this.primaryDataRangeStruct.plaAxs = br.ReadShort();
            this.primaryDataRangeStruct.plaAys = br.ReadShort();
            this.primaryDataRangeStruct.plaAxe = br.ReadShort();
            this.primaryDataRangeStruct.plaAye = br.ReadShort();
            this.primaryDataRangeStruct.passwordDisplay = br.ReadUShort();
            this.primaryDataRangeStruct.passwordInput = br.ReadUShort();

            // Consumes the 48 reserved bytes without storing them.
            for (int i = 0; i < this.primaryDataRangeStruct.dummyArray48.Length; i++)
            {
                byte dummyArray48 = br.ReadByte();
            }
        }

        /// <summary>
        /// Fills the 64 advance bytes in place; the array length set by the constructor decides how
        /// many are read.
        /// </summary>
        private void ReadAdvanceDataRangeStruct(ref BinaryReaderEx br)
        {
            for (int i = 0; i < this.advanceDataRangeStruct.dummy1.Length; i++)
            {
                this.advanceDataRangeStruct.dummy1[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// The pointers are stored as read; they are recomputed only by SetActionDataRangeStruct.
        /// </summary>
        private void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            this.actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy1 = br.ReadInt32();
            this.actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        /// <summary>
        /// Reads the eight-byte header; partNo comes from the file here rather than from the serial
        /// counter.
        /// </summary>
        private void ReadHeaderDataRangeStruct(ref BinaryReaderEx br)
        {
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadShort();
            this.headerRangeStructure.revisionNo = br.ReadShort();
        }
        #endregion Read

        #region SetData
        /// <summary>
        /// Sets the serialization data from the video display component
        /// </summary>
        public override void SetData(IComponent component)
        {
            // Both casts read the same data object. When it is of both types, the two locals refer
            // to one instance, so the coordinate conversion done through partLabelCDC is also seen
            // through videoDisplayCDC. If component is not a PartObjectComponent, the member
            // access on the null cast throws.
            VideoDisplayCDC videoDisplayCDC = (component as PartObjectComponent).partDataCDC as VideoDisplayCDC;
            PartDataCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            // The base data is set first. The header size computed next reads the current
            // m_sPartsName.
            this.SetData(ref partLabelCDC);
            this.SetHeaderRangeStruct(videoDisplayCDC);
            this.SetPrimaryDataRangeStruct(videoDisplayCDC, partLabelCDC);
            // Stores 1 for the back layer and 0 otherwise; GetData maps 1 back to BACK_LAYER and
            // any other value to FRONT_LAYER.
            this.primaryDataRangeStruct.layer = (byte)(component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? 1 : 0);
            // Must follow SetHeaderRangeStruct, because the offsets start from headerSize.
            this.SetActionDataRangeStruct();
            this.SetAdvanceDataRangeStruct();
            // Runs after SetPrimaryDataRangeStruct, which has already converted ptStart and ptEnd
            // in place, so width and height come from the converted points.
            this.SetDisplayDataRangeStruct(videoDisplayCDC);
            // Runs last, so for a part library entry the kept device data it passes into the
            // primary struct by ref comes after the values SetPrimaryDataRangeStruct placed there.
            this.SetBackupDeviceDataForPartLibrary(partLabelCDC);
        }

        /// <summary>
        /// The pre-increment numbers parts from one: with VideoDisplaySerialNo at 0, this part gets
        /// partNo 1 and the counter becomes 1. The comment is stored before headerSize is computed,
        /// because its length is part of that size.
        /// </summary>
        private void SetHeaderRangeStruct(VideoDisplayCDC videoDisplayCDC)
        {
            this.headerRangeStructure.partNo = (short)++this.ScreenCountManager.VideoDisplaySerialNo;
            this.m_sComment = videoDisplayCDC.Comment;
            // The header size is 8 plus the two string lengths, cast to a byte. In the default
            // unchecked context, a sum above 255 keeps only its low eight bits.
            this.headerRangeStructure.headerSize = (byte)(Marshal.SizeOf(this.headerRangeStructure)
                                                          + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsName, null)
                                                          + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment, null));
            this.headerRangeStructure.currentMode = GetCurrentMode(videoDisplayCDC.CurrentMode);
        }

        private void SetPrimaryDataRangeStruct(VideoDisplayCDC videoDisplayCDC, PartDataCDC partDataCDC)
        {
            // Enum values are stored as their numeric value; GetData casts playMode straight back
            // to PlayMode.
            this.primaryDataRangeStruct.playMode = (byte)videoDisplayCDC.PlayMode;
            // Only the OFF image ID is saved; on load, GetPrimaryDataRange sets both the ON and
            // the OFF image ID from it.
            this.primaryDataRangeStruct.complexID = (short)videoDisplayCDC.OFFImageID;
            this.primaryDataRangeStruct.displayInput = (byte)videoDisplayCDC.DisplayInput;
            // Inverted on purpose: a checked No Audio box stores soundEnable 0, and any other
            // state stores 1.
            this.primaryDataRangeStruct.soundEnable = (byte)(videoDisplayCDC.NoAudio == eCheckState.E_CHECKED ? 0 : 1);
            // Stored as the enum's numeric value; GetPrimaryDataRange treats only 1 as checked.
            this.primaryDataRangeStruct.loopEnable = (byte)videoDisplayCDC.Repeat;
            this.primaryDataRangeStruct.autoPlayEnable = (byte)videoDisplayCDC.Autoplay;

            // Three cases fill fullScreenEnable. For a normal part on a dual-channel AVI model,
            // bit 0 and bit 1 are set separately. For a normal part on any other model, the whole
            // byte comes from the FullScreen value. For a part library entry, bits are set
            // whatever the model.
            if (!IsPartLibrary)
            {
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                {
                    // The byte starts at 0 from the constructor. Bit 0 records full screen as
                    // default and bit 1 records use of the full screen device.
                    WindOINV3.Common.BitOperations.SetBitAtPosition(ref this.primaryDataRangeStruct.fullScreenEnable, 0, videoDisplayCDC.FullScreenAsDefault == eCheckState.E_CHECKED);
                    WindOINV3.Common.BitOperations.SetBitAtPosition(ref this.primaryDataRangeStruct.fullScreenEnable, 1, videoDisplayCDC.FullScreenDeviceCheck == eCheckState.E_CHECKED);
                    // The recording channel is stored only for video capture with capture-valid
                    // input; otherwise it stays 0 from the constructor.
                    if (videoDisplayCDC.PlayMode == PlayMode.VideoCapture && videoDisplayCDC.DisplayInput == DisplayInput.ValidForCapture)
                    {
                        primaryDataRangeStruct.recordingChannel = (byte)videoDisplayCDC.SelectedChannel;
                    }

                    if (videoDisplayCDC.FullScreenDeviceCheck == eCheckState.E_CHECKED)
                    {
                        // The device struct is filled by ref only when the device box is checked.
                        SerializationManager.Default.GetDeviceInfo(videoDisplayCDC.FullScreenDevice, ref this.primaryDataRangeStruct.fullScreenDevice);
                    }
                }
                else
                {
                    // The whole byte takes the FullScreen enum value; on load, only bit 0 of it is
                    // read back, in this case into FullScreen.
                    this.primaryDataRangeStruct.fullScreenEnable = (byte)videoDisplayCDC.FullScreen;
                }
            }
            else
            {
                // Bit 0 is set when either FullScreen or FullScreenAsDefault is checked. On load,
                // both properties are then set from that one bit.
                bool fullScreenAsDefault = videoDisplayCDC.FullScreen == eCheckState.E_CHECKED || videoDisplayCDC.FullScreenAsDefault == eCheckState.E_CHECKED;
                WindOINV3.Common.BitOperations.SetBitAtPosition(ref this.primaryDataRangeStruct.fullScreenEnable, 0, fullScreenAsDefault);
                WindOINV3.Common.BitOperations.SetBitAtPosition(ref this.primaryDataRangeStruct.fullScreenEnable, 1, videoDisplayCDC.FullScreenDeviceCheck == eCheckState.E_CHECKED);
                if (videoDisplayCDC.PlayMode == PlayMode.VideoCapture && videoDisplayCDC.DisplayInput == DisplayInput.ValidForCapture)
                {
                    primaryDataRangeStruct.recordingChannel = (byte)videoDisplayCDC.SelectedChannel;
                }

                if (videoDisplayCDC.FullScreenDeviceCheck == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(videoDisplayCDC.FullScreenDevice, ref this.primaryDataRangeStruct.fullScreenDevice);
                }
            }

            this.primaryDataRangeStruct.initPlayListNum = (ushort)videoDisplayCDC.DefaultID;
            // The initial program number is 1 for a slide show and 0 for every other play mode.
            this.primaryDataRangeStruct.initPlayProgNum = (ushort)(videoDisplayCDC.PlayMode == PlayMode.VideoSlideShow ? 1 : 0);

            // Copies at most eight movie entries. With three entries a, b and c, the list becomes
            // a, b, c, 0, 0, 0, 0, 0, and entries past the eighth are dropped.
            for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
            {
                if (i < videoDisplayCDC.MovieData.Count)
                {
                    primaryDataRangeStruct.programList[i] = (ushort)videoDisplayCDC.MovieData[i];
                }
                else
                {
                    primaryDataRangeStruct.programList[i] = 0;
                }
            }

            byte byCIEXValue = 0;

            // Turns the RGB plate colour into the single byte value the configuration database
            // maps it to; GetData turns it back with QueryRGBFromByteColorVal.
            byCIEXValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(videoDisplayCDC.PlateColor);

            this.primaryDataRangeStruct.plateColor1 = byCIEXValue;

            // Converts ptStart and ptEnd and writes them back into the component's data object, so
            // the component itself now holds converted coordinates. Calling SetData again on the
            // same component passes those points through the conversion a second time.
            Point pointConvertToTrueSize = new Point();
            pointConvertToTrueSize.X = partDataCDC.ptStart.X;
            pointConvertToTrueSize.Y = partDataCDC.ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pointConvertToTrueSize);
            partDataCDC.ptStart = pointConvertToTrueSize;
            pointConvertToTrueSize.X = partDataCDC.ptEnd.X;
            pointConvertToTrueSize.Y = partDataCDC.ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pointConvertToTrueSize);
            partDataCDC.ptEnd = pointConvertToTrueSize;

            Rectangle flangeBoundingRect = new Rectangle();

            // The bounding rectangle is filled by ref. Its Right and Bottom are X plus Width and Y
            // plus Height.
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(videoDisplayCDC, ref flangeBoundingRect);

            this.primaryDataRangeStruct.plaAxs = (short)flangeBoundingRect.X;
            this.primaryDataRangeStruct.plaAys = (short)flangeBoundingRect.Y;
            this.primaryDataRangeStruct.plaAxe = (short)flangeBoundingRect.Right;
            this.primaryDataRangeStruct.plaAye = (short)flangeBoundingRect.Bottom;

            // Width and height are end minus start plus one. For X = 10 and Width = 320, Right is
            // 330, so plaAxe is 330 and dispAreaWidth is 330 - 10 + 1 = 321.
            this.primaryDataRangeStruct.dispAreaWidth = (ushort)(this.primaryDataRangeStruct.plaAxe - this.primaryDataRangeStruct.plaAxs + 1);
            this.primaryDataRangeStruct.dispAreaHeight = (ushort)(this.primaryDataRangeStruct.plaAye - this.primaryDataRangeStruct.plaAys + 1);
            // The area origin reuses the signed start coordinates cast to ushort, so a negative
            // coordinate wraps to a large value.
            this.primaryDataRangeStruct.dispAreaXpos = (ushort)this.primaryDataRangeStruct.plaAxs;
            this.primaryDataRangeStruct.dispAreaYpos = (ushort)this.primaryDataRangeStruct.plaAys;
            // Both security groups go through the same helper with 0 as its second argument;
            // GetPrimaryDataRange passes 0xFFFF when converting back.
            this.primaryDataRangeStruct.passwordDisplay = (ushort)CDC.Helper.GetSecurityGroup(videoDisplayCDC.DisplaySecurity, 0);
            this.primaryDataRangeStruct.passwordInput = (ushort)CDC.Helper.GetSecurityGroup(videoDisplayCDC.InputSecurity, 0);
        }

        /// <summary>
        /// Offsets are measured from the start of the header record, since the base data size is
        /// not included. advancedDataPtr skips the header and strings, the action record and the
        /// primary record, and displayDataPtr adds the 64 advance bytes. With headerSize 16, the
        /// action record's 16 bytes and a primary size of 120 + D, advancedDataPtr is 152 + D and
        /// displayDataPtr is 216 + D.
        /// </summary>
        private void SetActionDataRangeStruct()
        {
            this.actionDataRangeStructure.advancedDataPtr = headerRangeStructure.headerSize
                                                            + Marshal.SizeOf(actionDataRangeStructure)
                                                            + this.GetPrimaryDataRangeStructSize();

            this.actionDataRangeStructure.displayDataPtr = actionDataRangeStructure.advancedDataPtr
                                                            + this.GetAdvanceDataRangeStructSize();
        }

        /// <summary>
        /// Clears the 64 advance bytes in place so Write emits zeros for them.
        /// </summary>
        private void SetAdvanceDataRangeStruct()
        {
            for (int i = 0; i < advanceDataRangeStruct.dummy1.Length; i++)
            {
                advanceDataRangeStruct.dummy1[i] = 0;
            }
        }

        /// <summary>
        /// Width and height include both end points and use the absolute difference, so swapped
        /// points give the same size: start X 10 and end X 329 give a width of 320. The layer
        /// counts and entries come from the representation manager and are appended to the
        /// inherited lists, which WriteLayerDataRangeStruct indexes from zero.
        /// </summary>
        private void SetDisplayDataRangeStruct(VideoDisplayCDC videoDisplayCDC)
        {
            this.displayDataRangeStruct.width = (short)(Math.Abs(videoDisplayCDC.ptEnd.X - videoDisplayCDC.ptStart.X) + 1);
            this.displayDataRangeStruct.height = (short)(Math.Abs(videoDisplayCDC.ptEnd.Y - videoDisplayCDC.ptStart.Y) + 1);

            LayerDataCDC layerData = new LayerDataCDC();
            RepresentationManager.Default.OnGetFlangeLayerdata(videoDisplayCDC, ref layerData);

            this.displayDataRangeStruct.partsLibraryID = layerData.m_nPartLibraryID;
            this.displayDataRangeStruct.offLibraryLayerNo = layerData.m_byOffLibraryNo;
            this.displayDataRangeStruct.onLibraryLayerNo = layerData.m_byOnLibraryNo;

            // Copies exactly as many entries as the count stored above, so the list holds at least
            // the number WriteLayerDataRangeStruct will index.
            for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = layerData.m_OffLayerDataArray[i];
                this.m_arrOffLayerData.Add(LayerDataStruct);
            }

            for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = layerData.m_OnLayerDataArray[i];
                this.m_arrOnLayerData.Add(LayerDataStruct);
            }
        }
        #endregion

        #region GetData
        /// <summary>
        /// Meant for an object already filled by Read. The entity counter is pre-incremented, so
        /// the first part loaded gets ID 1. The device data kept for part libraries is restored
        /// before the base data, and the primary and display ranges are applied after it.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            this.EntityId = ++screenCountManager.VideoDisplayCounter;
            VideoDisplayComponent c = new VideoDisplayComponent(this.EntityId, "VIDEODISPLAY")
            {
                LayerOrder = primaryDataRangeStruct.layer == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER,
                EntityID = this.EntityId,
                ComponentType = "VIDEODISPLAY"
            };

            PartLabelCDC partLabelCDC = c.partDataCDC as PartLabelCDC;
            PartDataCDC partDataCDC = c.partDataCDC;
            VideoDisplayCDC videoDisplayCDC = c.partDataCDC as VideoDisplayCDC;

            GetBackupDeviceDataForPartLibrary(partDataCDC);
            this.GetData(ref partDataCDC);
            // Image type, entity type and both magnifications are fixed values, not read from the
            // stream.
            videoDisplayCDC.ImageType = WindOINV3.CDC.eImageType.Bitmap;
            videoDisplayCDC.EntityType = WindOINV3.CDC.eEntityType.E_VIDEODISPLAY;
            videoDisplayCDC.Comment = this.m_sComment;
            // Maps the stored current mode back through the same GetCurrentMode name used when
            // saving, here with the short overload.
            videoDisplayCDC.CurrentMode = GetCurrentMode(headerRangeStructure.currentMode);
            this.GetPrimaryDataRange(ref videoDisplayCDC);
            videoDisplayCDC.HeightMagnification = WindOINV3.CDC.eMagnification.E_MAGNIFICATION_1;
            videoDisplayCDC.WidthMagnification = WindOINV3.CDC.eMagnification.E_MAGNIFICATION_1;
            // Uses m_ptLeftTop as the top-left corner and the stored width and height for the far
            // corner, then the component's start and end points are copied from the result.
            this.GetDisplayDataRange(ref partLabelCDC);
            c.StartPoint = new System.Drawing.Point(videoDisplayCDC.ptStart.X, videoDisplayCDC.ptStart.Y);
            c.EndPoint = new System.Drawing.Point(videoDisplayCDC.ptEnd.X, videoDisplayCDC.ptEnd.Y);
            return c;
        }

        /// <summary>
        /// Adds the full screen device to the read table
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Only the full screen device is registered with the read table.
            AddDeviceToReadTable(primaryDataRangeStruct.fullScreenDevice, readTableSO, true, 1);
        }

        private void GetPrimaryDataRange(ref VideoDisplayCDC videoDisplayCDC)
        {
            videoDisplayCDC.ONImageID = videoDisplayCDC.OFFImageID = (ushort)primaryDataRangeStruct.complexID;
            videoDisplayCDC.OFFImageID = (ushort)primaryDataRangeStruct.complexID;
            videoDisplayCDC.PlayMode = (PlayMode)primaryDataRangeStruct.playMode;
            // Only 1 counts as capture-valid input, and only soundEnable 1 leaves No Audio
            // unchecked; every other value maps to the opposite state.
            videoDisplayCDC.DisplayInput = (primaryDataRangeStruct.displayInput == 1) ? DisplayInput.ValidForCapture : DisplayInput.NotValidForCapture;
            videoDisplayCDC.NoAudio = (primaryDataRangeStruct.soundEnable == 1) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
            videoDisplayCDC.Repeat = (primaryDataRangeStruct.loopEnable == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            videoDisplayCDC.Autoplay = (primaryDataRangeStruct.autoPlayEnable == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Mirrors the three cases in SetPrimaryDataRangeStruct. In the non-dual-channel case
            // only bit 0 is read, into FullScreen; in the part library case, bit 0 sets both
            // FullScreen and FullScreenAsDefault.
            if (!IsPartLibrary)
            {
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                {
                    videoDisplayCDC.FullScreenAsDefault = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                    videoDisplayCDC.FullScreenDeviceCheck = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                }
                else
                {
                    videoDisplayCDC.FullScreen = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                }                
            }
            else
            {
                videoDisplayCDC.FullScreenAsDefault = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                videoDisplayCDC.FullScreenDeviceCheck = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                videoDisplayCDC.FullScreen = (WindOINV3.Common.BitOperations.GetBitAtPosition(primaryDataRangeStruct.fullScreenEnable, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            }
            // The channel is copied whatever the play mode; it is 0 when no capture channel was
            // saved.
            videoDisplayCDC.SelectedChannel = (int)primaryDataRangeStruct.recordingChannel;
            videoDisplayCDC.DefaultID = (short)primaryDataRangeStruct.initPlayListNum;

            // Adds all eight slots, zeros included, to the existing MovieData list. A part saved
            // with three movies therefore comes back with eight entries.
            for (int i = 0; i < primaryDataRangeStruct.programList.Length; i++)
            {
                videoDisplayCDC.MovieData.Add(primaryDataRangeStruct.programList[i]);
            }

            // The device struct is turned back into an address through the serialization manager,
            // passing "BIT_RW" as its type argument.
            videoDisplayCDC.FullScreenDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.primaryDataRangeStruct.fullScreenDevice, "BIT_RW");
            videoDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRangeStruct.plateColor1);
            videoDisplayCDC.DisplaySecurity = WindOINV3.CDC.Helper.GetSecurityGroup(this.primaryDataRangeStruct.passwordDisplay, 0xFFFF);
            videoDisplayCDC.InputSecurity = WindOINV3.CDC.Helper.GetSecurityGroup(this.primaryDataRangeStruct.passwordInput, 0xFFFF);
        }

        /// <summary>
        /// The end corner is top-left plus size minus one: with top-left (10, 20), width 320 and
        /// height 240, the end point is (329, 259). The layer entries are copied without their
        /// m_byDummy byte, and the representation manager applies the colours to the data object.
        /// </summary>
        private void GetDisplayDataRange(ref PartLabelCDC partLabelCDC)
        {
            partLabelCDC.ptStart = new System.Drawing.Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            partLabelCDC.ptEnd = new System.Drawing.Point(this.m_ptLeftTop.X + this.displayDataRangeStruct.width - 1,
                                                          this.m_ptLeftTop.Y + this.displayDataRangeStruct.height - 1);
            LayerDataCDC layerData = new LayerDataCDC();
            layerData.m_byOffLibraryNo = displayDataRangeStruct.offLibraryLayerNo;
            layerData.m_byOnLibraryNo = displayDataRangeStruct.onLibraryLayerNo;
            layerData.m_nPartLibraryID = displayDataRangeStruct.partsLibraryID;
            layerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

            // The stored counts drive these loops, so m_arrOffLayerData and m_arrOnLayerData must
            // hold at least that many entries, as ReadLayerDataRangeStruct leaves them.
            for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                LayerDataStruct.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
                LayerDataStruct.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
                LayerDataStruct.m_byPattern = m_arrOffLayerData[i].m_byPattern;
                layerData.m_OffLayerDataArray.Add(LayerDataStruct);
            }

            layerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT LayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                LayerDataStruct.m_byBgColor = m_arrOnLayerData[i].m_byBgColor;
                LayerDataStruct.m_byFgColor = m_arrOnLayerData[i].m_byFgColor;
                LayerDataStruct.m_byPattern = m_arrOnLayerData[i].m_byPattern;
                layerData.m_OnLayerDataArray.Add(LayerDataStruct);
            }

            RepresentationManager.Default.OnSetColorsFromFlangeLayerdata(layerData, ref partLabelCDC);
        } 
        #endregion

        #region Links

        /// <summary>
        /// Fills two link entries. The first, with link type 16 and part ID 2, points at
        /// partsDataPtr, where the base data starts. The second, with link type 48 and part ID 33,
        /// the header's partID, carries this part's number and points just past the base data.
        /// partsDataPtr is a value parameter, so moving it does not affect the caller.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;
            // Advances by the base size only, so the second entry points at the header record that
            // follows the base data.
            partsDataPtr += base.GetSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 33;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStructure.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        /// <summary>
        /// Acts only for part library entries that are not being saved for the first time;
        /// otherwise the primary struct keeps what SetPrimaryDataRangeStruct put there.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                SetKeepDeviceForPartLibrary(ref primaryDataRangeStruct, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Acts only for part library entries, copying the primary struct's device data into the
        /// data object's KeepDeviceData by ref.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(primaryDataRangeStruct, ref cdc.KeepDeviceData);
            }
        }
        #endregion

        #region Clone Member Methods
        public Object Clone()
        {
            // The arrays that SetData and Read fill in place get their own copies, so the clone's
            // program list and reserved bytes do not change with the original's.
            VideoDisplaySO clone = this.MemberwiseClone() as VideoDisplaySO;
            clone.primaryDataRangeStruct.programList = (ushort[])this.primaryDataRangeStruct.programList.Clone();
            clone.displayDataRangeStruct.dummy1Array = (short[])this.displayDataRangeStruct.dummy1Array.Clone();
            clone.advanceDataRangeStruct.dummy1 = (byte[])this.advanceDataRangeStruct.dummy1.Clone();
            return clone;
        }
        #endregion
    }
}
