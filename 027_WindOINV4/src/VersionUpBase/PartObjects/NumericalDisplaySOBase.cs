/*
 * Converts a numerical-display part between its in-memory fields and a fixed binary stream layout,
 * and computes that layout's size and internal offsets. WriteData and ReadData walk the same
 * sequence of sections in the same order, each section handled by a matching Write/Read pair.
 * Several sections depend on fields read earlier: the max/min block is shaped by bits in action
 * range 1, and the layer records are counted by the library numbers in action range 2. After a
 * read, the calculating-data and appearance-data pointers are recomputed from the section sizes
 * rather than kept as read.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Drawing;

    using WindOINV3.RepManager.RepresentationClasses;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;


    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Common;

    using WindLDR.Globals;
    using WindOINV3.CDC;
    using WindOINV4.VersionUpBase.Enums;

    /// <summary>
    /// Holds the parsed sections of a numerical-display part as protected structs; the Write and
    /// Read methods must stay in step with each other and with GetSize, because every byte written
    /// is counted there and read back in the same order.
    /// </summary>
    public class NumericalDisplaySOBase : DataDisplaySOBase
    {
        #region Enum

        /// <summary>
        /// Field-for-field view of action range 1 in PascalCase with marshaling metadata; unlike
        /// ACTIONDATARANGE1_STRUCT, its last fields are a byte Dummy1 followed by a ushort
        /// PasswordGroupDisplay.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT_NEW
        {
            public byte CharOfFloating;

            public byte BehaviorDisplay;

            public byte ErrorChar;

            public byte LayerFlg;

            /// <summary>
            /// SizeConst = 4 makes the marshaler treat this array as four inline bytes instead of a
            /// reference, matching the four padding bytes in the stream.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DummyArray1;

            public byte DispOrDataType;

            public byte SuppressZerosOrDisplayMethod;

            public byte FloatingDigits;

            public byte Digits;

            public short DisplayPointX;

            public short DisplayPointY;

            public byte TextColor;

            public byte PlateColor;

            public byte ShadowColor;

            public byte FontSize;
            
            public byte FontType;
            
            public byte FontStyle;

            public byte HeightMagnify;

            public byte WidthMagnify;

            public byte Direction;

            public byte AlignText;

            public byte Rotation;

            public byte LineSpace;

            public byte SetMaxMinRptBlink;

            public byte Dummy1;

            public ushort PasswordGroupDisplay;

            /// <summary>
            /// The bool argument only selects this constructor. A default struct value would leave
            /// DummyArray1 null, so this allocates the four bytes and zeroes every other field.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT_NEW(bool methodDummy)
            {
                this.CharOfFloating = 0;
                this.BehaviorDisplay = 0;
                this.ErrorChar = 0;
                this.LayerFlg = 0;
                this.DummyArray1 = new byte[4];
                for (int i = 0; i < this.DummyArray1.Length; i++)
                {
                    this.DummyArray1[i] = 0;
                }
                this.DispOrDataType = 0;
                this.SuppressZerosOrDisplayMethod = 0;
                this.FloatingDigits = 0;
                this.Digits = 0;
                this.DisplayPointX = 0;
                this.DisplayPointY = 0;
                this.TextColor = 0;
                this.PlateColor = 0;
                this.ShadowColor = 0;
                this.FontSize = 0;
                this.FontType = 0;
                this.FontStyle = 0;
                this.HeightMagnify = 0;
                this.WidthMagnify = 0;
                this.Direction = 0;
                this.AlignText = 0;
                this.Rotation = 0;
                this.LineSpace = 0;
                this.SetMaxMinRptBlink = 0;
                this.Dummy1 = 0;
                this.PasswordGroupDisplay = 0;
            }
        }
        #endregion

        #region Structures
        /// <summary>
        /// Holds one limit (max or min) in whichever of three forms the stream uses: two floats,
        /// two unsigned ints, or a device reference.
        /// </summary>
        public struct MINMAXDEVICE_STRUCT
        {
            /// <summary>
            /// Both arrays have two elements when built through the bool constructor;
            /// ReadMaxMinAndReport and WriteMaxMinAndReport index [0] and [1] without checks.
            /// </summary>
            public float[] floatVal;
            public uint[] nonFloatVal;
            public DEVICE_STRUCT deviceData;

            /// <summary>
            /// Needed so the arrays exist before a read stores into them; a default
            /// MINMAXDEVICE_STRUCT has null arrays.
            /// </summary>
            public MINMAXDEVICE_STRUCT(bool dummy)
            {
                floatVal = new float[2];
                nonFloatVal = new uint[2];
                deviceData = new DEVICE_STRUCT();

            }
        }

        /// <summary>
        /// In-memory form of action range 1, 32 bytes in the stream. The field order here is the
        /// order WriteActionDataRange1 and ReadActionDataRange1 use.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte charOfFloating;
            public byte behaviorDisplay;
            public byte errorChar;
            public byte layerFlg;
            /// <summary>
            /// Four padding bytes in the stream. In this class the array is allocated only by
            /// ReadActionDataRange1, and WriteActionDataRange1 indexes it directly, so the array
            /// must be set before a write.
            /// </summary>
            public byte[] dummyArray1;

            public byte dispOrDataType;
            public byte suppressZerosOrDisplayMethod;
            public byte floatingDigits;
            public byte digits;

            public short displayPointX;
            public short displayPointY;
            public byte textColor;
            public byte plateColor;
            
            public byte shadowColor;
            public byte fontSize;
            public byte fontType;
            public byte fontStyle;

            public byte heightMagnify;
            public byte widthMagnify;
            public byte direction;
            public byte alignText;

            public byte rotation;
            public byte lineSpace;
            public byte setMaxMinRptBlink;
            public byte passwordGroup;

            public short dummy;
        }

        /// <summary>
        /// width and height also size the component boundary, and offLibraryNo and onLibraryNo
        /// count the layer records that follow this section in the stream.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID;
            public short dummy;

            public byte kindOFFLibrary;
            public byte kindONLibrary;
            /// <summary>
            /// Used as a record count: the layer-data read, write and size code each take this
            /// value and onLibraryNo as the number of LAYERDATA_STRUCT entries.
            /// </summary>
            public byte offLibraryNo;
            public byte onLibraryNo;
        }

        /// <summary>
        /// Written after the reference device; 4 bytes (two bytes plus a short).
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public byte plateColor;
            public byte textColor;
            public short dummy;
        }

        /// <summary>
        /// 4 bytes in the stream: two bytes then a short.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            public byte withUnit;
            public byte unitDigit;
            public short unitTextID;
        }

        /// <summary>
        /// Part header, 12 bytes in the stream; partNo and currentMode are also used outside
        /// serialization.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Read from the stream and used as the starting offset when the calculating-data
            /// pointer is recomputed.
            /// </summary>
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;
            public byte dummy1;
            /// <summary>
            /// Three padding bytes; like dummyArray1, it is allocated only on read and indexed on
            /// write.
            /// </summary>
            public byte[] dummy1Array;
        }

        /// <summary>
        /// Two 4-byte offsets (8 bytes total). On read, the values from the stream are overwritten
        /// by SetCalculatingAndAppearanceDataPointers.
        /// </summary>
        public struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            public uint calculatingDataPtr;
            public uint appearanceDataRangePtr;
        }

        public struct APPEARANCEDATARANGE1_STRUCT
        {
            public short platePoint1X;
            public short platePoint1Y;

            public short platePoint2X;
            public short platePoint2Y;

            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy;
        }

        public struct APPEARANCEDATARANGE2_STRUCT
        {
            public byte enableBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy;
        }

        public struct APPEARANCEDATARANGE3_STRUCT
        {
            public byte enableChangeColorDevice;
            public byte speedOfScroll;
            public byte[] dummy;
        }
        #endregion

        #region Properties

        /// <summary>
        /// True only when behaviorDisplay holds exactly the MaxMinRptOnly value; any other
        /// behaviour value, including combinations, gives false.
        /// </summary>
        public bool IsNotDisplayNumericalDisplay
        {
            get
            {
                return actionDataRange1Struct.behaviorDisplay == (byte)eBehaviorDisplay.MaxMinRptOnly;
            }
        }

        /// <summary>
        /// Returns a copy of the struct, so changes made through this property do not reach the
        /// stored field.
        /// </summary>
        public NumericalDisplaySOBase.ACTIONDATARANGE4_STRUCT ActionDataRange4Struct => actionDataRange4Struct;
        #endregion

        #region Members
        /// <summary>
        /// Each section below is filled by its Read method and emitted unchanged by its Write
        /// method, except the general pointers, which are recomputed after a read.
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeStructOfGeneral;
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        protected ACTIONDATARANGE3_STRUCT actionDataRange3Struct;
        protected ACTIONDATARANGE4_STRUCT actionDataRange4Struct;
        /// <summary>
        /// minStruct and maxStruct are built with their arrays in InitNumericalDisplaySO; replacing
        /// them with a default value would make the max/min read and write fail on array access.
        /// </summary>
        protected MINMAXDEVICE_STRUCT minStruct;
        protected MINMAXDEVICE_STRUCT maxStruct;
        protected DEVICE_STRUCT displayDeviceStruct;
        /// <summary>
        /// Emitted right after the display device. GetActionDataRangeSize also uses its size for
        /// the max/min block.
        /// </summary>
        protected DEVICE_STRUCT dummyDeviceStruct;
        protected DEVICE_STRUCT reportDeviceStruct;
        protected DEVICE_STRUCT referenceDeviceStruct;
        protected LIBSCREENGROUPDATA_STRUCT libraryScreenGroupDataStruct;
        #endregion
 
        #region Construction / Destruction
        public NumericalDisplaySOBase()
        {
            InitNumericalDisplaySO();
        }

        /// <summary>
        /// Sets the name and comment strings to empty so the first WriteString calls and the
        /// text-length sizing have a non-null value.
        /// </summary>
        private void InitNumericalDisplaySO()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            minStruct = new MINMAXDEVICE_STRUCT(true);
            maxStruct = new MINMAXDEVICE_STRUCT(true);
        }
        #endregion

        #region Write Data
        /// <summary>
        /// The section order here is the stream layout and must match ReadData exactly. The general
        /// pointers are written with whatever values they currently hold, so they are correct only
        /// after a read or another call to SetCalculatingAndAppearanceDataPointers.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteTriggerData(ref bw);
            WriteHeaderRangeData(ref bw);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            WriteActionDataRangeOfGeneral(ref bw);
            WriteDisplayDeviceAndDummyDevice(ref bw);
            WriteActionDataRange1(ref bw);
            WriteMaxMinAndReport(ref bw);
            WriteActionDataRange4(ref bw);
            WriteActionDataRange2(ref bw);
            // Layer records come between action ranges 2 and 3, and their count comes from the
            // library numbers just written in range 2.
            WriteLayerData(ref bw, actionDataRange2Struct.offLibraryNo, actionDataRange2Struct.onLibraryNo);
            WriteActionDataRange3(ref bw);
            WriteDisplayCalculatingDataRange(ref bw);
            WriteAppearanceDataRangeStruct(ref bw);
        }

        /// <summary>
        /// The max/min block has three forms selected by bits in action range 1, followed in every
        /// case by the report device.
        /// </summary>
        protected virtual void WriteMaxMinAndReport(ref BinaryWriterEx bw)
        {
            // isShowMaxMin holds only when bits 0, 2 and 3 of dispOrDataType are all set. For
            // example, 0x0D (binary 1101) gives true, while 0x05 (binary 0101) gives false because
            // bit 3 is clear.
            bool isShowMaxMin = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 0);
            isShowMaxMin &= BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 2);
            isShowMaxMin &= BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 3);
            
            // Bit 2 of setMaxMinRptBlink takes precedence: when it is set, the limits are device
            // references and the dispOrDataType bits are not consulted.
            bool isDevice = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.setMaxMinRptBlink, 2);

            if (isDevice)
            {
                WriteDeviceData(ref bw, maxStruct.deviceData);
                WriteDeviceData(ref bw, minStruct.deviceData);

            }
            else
            {
                // Four floats are written in the order max[0], max[1], min[0], min[1]; otherwise
                // the same order is used with unsigned ints. The reader uses this order.
                if (isShowMaxMin && !isDevice)
                {
                    bw.WriteFloat(maxStruct.floatVal[0]);
                    bw.WriteFloat(maxStruct.floatVal[1]);
                    bw.WriteFloat(minStruct.floatVal[0]);
                    bw.WriteFloat(minStruct.floatVal[1]);
                }
                else 
                {
                    bw.WriteUInt(maxStruct.nonFloatVal[0]);
                    bw.WriteUInt(maxStruct.nonFloatVal[1]);
                    bw.WriteUInt(minStruct.nonFloatVal[0]);
                    bw.WriteUInt(minStruct.nonFloatVal[1]);
                }
            }
            // Written whichever branch ran, so the report device always follows the max/min block.
            WriteDeviceData(ref bw, reportDeviceStruct);
        }

        /// <summary>
        /// Emits 12 bytes: 1+1+2+2+2+1 for the scalar fields plus the three padding bytes, which
        /// matches GetHeaderSize.
        /// </summary>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
            bw.WriteByte(headerRangeStruct.dummy1);

            bw.WriteByte(headerRangeStruct.dummy1Array[0]);
            bw.WriteByte(headerRangeStruct.dummy1Array[1]);
            bw.WriteByte(headerRangeStruct.dummy1Array[2]);
        }

        /// <summary>
        /// Virtual so a derived part can change this section; its read and size counterparts are
        /// virtual as well and must change with it.
        /// </summary>
        protected virtual void WriteActionDataRangeOfGeneral(ref BinaryWriterEx bw)
        {
            bw.WriteUInt(actionDataRangeStructOfGeneral.calculatingDataPtr);
            bw.WriteUInt(actionDataRangeStructOfGeneral.appearanceDataRangePtr);
        }

        private void WriteDisplayDeviceAndDummyDevice(ref BinaryWriterEx bw)
        {
            WriteDeviceData(ref bw, displayDeviceStruct);
            WriteDeviceData(ref bw, dummyDeviceStruct);
        }

        /// <summary>
        /// Emits the 32 bytes of action range 1 in declaration order. GetActionDataRangeSize counts
        /// the same fields one by one.
        /// </summary>
        protected virtual void WriteActionDataRange1(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.charOfFloating);
            bw.WriteByte(actionDataRange1Struct.behaviorDisplay);
            bw.WriteByte(actionDataRange1Struct.errorChar);
            bw.WriteByte(actionDataRange1Struct.layerFlg);

            bw.WriteByte(actionDataRange1Struct.dummyArray1[0]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[1]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[2]);
            bw.WriteByte(actionDataRange1Struct.dummyArray1[3]);

            bw.WriteByte(actionDataRange1Struct.dispOrDataType);
            bw.WriteByte(actionDataRange1Struct.suppressZerosOrDisplayMethod);
            bw.WriteByte(actionDataRange1Struct.floatingDigits);
            bw.WriteByte(actionDataRange1Struct.digits);

            bw.WriteShort(actionDataRange1Struct.displayPointX);
            bw.WriteShort(actionDataRange1Struct.displayPointY);
            bw.WriteByte(actionDataRange1Struct.textColor);
            bw.WriteByte(actionDataRange1Struct.plateColor);

            bw.WriteByte(actionDataRange1Struct.shadowColor);
            bw.WriteByte(actionDataRange1Struct.fontSize);
            bw.WriteByte(actionDataRange1Struct.fontType);
            bw.WriteByte(actionDataRange1Struct.fontStyle);

            bw.WriteByte(actionDataRange1Struct.heightMagnify);
            bw.WriteByte(actionDataRange1Struct.widthMagnify);
            bw.WriteByte(actionDataRange1Struct.direction);
            bw.WriteByte(actionDataRange1Struct.alignText);

            bw.WriteByte(actionDataRange1Struct.rotation);
            bw.WriteByte(actionDataRange1Struct.lineSpace);
            bw.WriteByte(actionDataRange1Struct.setMaxMinRptBlink);
            bw.WriteByte(actionDataRange1Struct.passwordGroup);

            bw.WriteShort(actionDataRange1Struct.dummy);
        }

        /// <summary>
        /// 12 bytes: four shorts followed by four bytes.
        /// </summary>
        private void WriteActionDataRange2(ref BinaryWriterEx bw)
        {
            bw.WriteShort(actionDataRange2Struct.width);
            bw.WriteShort(actionDataRange2Struct.height);
            bw.WriteShort(actionDataRange2Struct.partsLibraryID);
            bw.WriteShort(actionDataRange2Struct.dummy);

            bw.WriteByte(actionDataRange2Struct.kindOFFLibrary);
            bw.WriteByte(actionDataRange2Struct.kindONLibrary);
            bw.WriteByte(actionDataRange2Struct.offLibraryNo);
            bw.WriteByte(actionDataRange2Struct.onLibraryNo);
        }

        /// <summary>
        /// The reference device comes first, then the colour bytes and padding;
        /// ReadActionDataRange3 uses the same order.
        /// </summary>
        private void WriteActionDataRange3(ref BinaryWriterEx bw)
        {
            WriteDeviceData(ref bw, referenceDeviceStruct);

            bw.WriteByte(actionDataRange3Struct.plateColor);
            bw.WriteByte(actionDataRange3Struct.textColor);
            bw.WriteShort(actionDataRange3Struct.dummy);
        }

        private void WriteActionDataRange4(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange4Struct.withUnit);
            bw.WriteByte(actionDataRange4Struct.unitDigit);
            bw.WriteShort(actionDataRange4Struct.unitTextID);
        }
        #endregion

        #region ReadData
        /// <summary>
        /// Mirrors WriteData step by step. A mismatch in any section shifts every later field,
        /// because the stream has no per-section markers.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            ReadTriggerData(ref rw);
            ReadHeaderRangeData(ref rw);
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();

            ReadActionDataRangeOfGeneral(ref rw);
            ReadDisplayDeviceAndDummyDevice(ref rw);
            ReadActionDataRange1(ref rw);

            // Must come after ReadActionDataRange1, because the bits that select the max/min form
            // are in the range-1 fields just read.
            ReadMaxMinAndReport(ref rw);
            ReadActionDataRange4(ref rw);
            ReadActionDataRange2(ref rw);

            ReadLayerData(ref rw, actionDataRange2Struct.offLibraryNo, actionDataRange2Struct.onLibraryNo); //Should be read after ReadActionDataRange2 and before ReadActionDataRange3

            ReadActionDataRange3(ref rw);
            ReadDisplayCalculatingDataRange(ref rw);
            ReadAppearanceDataRangeStruct(ref rw);

            // Replaces the pointers read from the stream with offsets derived from the section
            // sizes now in memory.
            SetCalculatingAndAppearanceDataPointers();
        }

        private void ReadActionDataRange3(ref BinaryReaderEx rw)
        {
            referenceDeviceStruct = ReadDeviceData(rw);
            actionDataRange3Struct.plateColor = rw.ReadByte();
            actionDataRange3Struct.textColor = rw.ReadByte();
            actionDataRange3Struct.dummy = rw.ReadShort();
        }

        private void ReadActionDataRange2(ref BinaryReaderEx rw)
        {
            actionDataRange2Struct.width = rw.ReadShort();
            actionDataRange2Struct.height = rw.ReadShort();
            actionDataRange2Struct.partsLibraryID = rw.ReadShort();
            actionDataRange2Struct.dummy = rw.ReadShort();

            actionDataRange2Struct.kindOFFLibrary = rw.ReadByte();
            actionDataRange2Struct.kindONLibrary = rw.ReadByte();
            actionDataRange2Struct.offLibraryNo = rw.ReadByte();
            actionDataRange2Struct.onLibraryNo = rw.ReadByte();
        }

        private void ReadActionDataRange4(ref BinaryReaderEx rw)
        {
            actionDataRange4Struct.withUnit = rw.ReadByte();
            actionDataRange4Struct.unitDigit = rw.ReadByte();
            actionDataRange4Struct.unitTextID = rw.ReadShort();
        }

        /// <summary>
        /// Branches on the range-1 bits exactly as WriteMaxMinAndReport does, so the reader takes
        /// the same number and type of values the writer emitted.
        /// </summary>
        protected virtual void ReadMaxMinAndReport(ref BinaryReaderEx rw)
        {
            bool isShowMaxMin = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 0);
            isShowMaxMin &= BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 2);
            isShowMaxMin &= BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.dispOrDataType, 3);

            bool isDevice = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.setMaxMinRptBlink, 2);

            if (isDevice)
            {
                maxStruct.deviceData = ReadDeviceData(rw);
                minStruct.deviceData = ReadDeviceData(rw);

            }
            else
            {
                if (isShowMaxMin && !isDevice)
                {
                    // Stores into the two-element arrays created in InitNumericalDisplaySO; no new
                    // arrays are allocated here.
                    maxStruct.floatVal[0] = rw.ReadSingle();
                    maxStruct.floatVal[1] = rw.ReadSingle();
                    minStruct.floatVal[0] = rw.ReadSingle();
                    minStruct.floatVal[1] = rw.ReadSingle();
                }
                else
                {
                    maxStruct.nonFloatVal[0] = rw.ReadUInt();
                    maxStruct.nonFloatVal[1] = rw.ReadUInt();
                    minStruct.nonFloatVal[0] = rw.ReadUInt();
                    minStruct.nonFloatVal[1] = rw.ReadUInt();
                }
            }
            reportDeviceStruct = ReadDeviceData(rw);
        }

        protected virtual void ReadActionDataRange1(ref BinaryReaderEx rw)
        {
            actionDataRange1Struct.charOfFloating = rw.ReadByte();
            actionDataRange1Struct.behaviorDisplay = rw.ReadByte();
            actionDataRange1Struct.errorChar = rw.ReadByte();
            actionDataRange1Struct.layerFlg = rw.ReadByte();

            // A fresh array is allocated on each read, so the padding bytes from the stream
            // replace any earlier contents rather than sharing them.
            actionDataRange1Struct.dummyArray1 = new byte[4];
            actionDataRange1Struct.dummyArray1[0] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[1] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[2] = rw.ReadByte();
            actionDataRange1Struct.dummyArray1[3] = rw.ReadByte();

            actionDataRange1Struct.dispOrDataType = rw.ReadByte();
            actionDataRange1Struct.suppressZerosOrDisplayMethod = rw.ReadByte();
            actionDataRange1Struct.floatingDigits = rw.ReadByte();
            actionDataRange1Struct.digits = rw.ReadByte();

            actionDataRange1Struct.displayPointX = rw.ReadShort();
            actionDataRange1Struct.displayPointY = rw.ReadShort();
            actionDataRange1Struct.textColor = rw.ReadByte();
            actionDataRange1Struct.plateColor = rw.ReadByte();

            actionDataRange1Struct.shadowColor = rw.ReadByte();
            actionDataRange1Struct.fontSize = rw.ReadByte();
            actionDataRange1Struct.fontType = rw.ReadByte();
            actionDataRange1Struct.fontStyle = rw.ReadByte();

            actionDataRange1Struct.heightMagnify = rw.ReadByte();
            actionDataRange1Struct.widthMagnify = rw.ReadByte();
            actionDataRange1Struct.direction = rw.ReadByte();
            actionDataRange1Struct.alignText = rw.ReadByte();

            actionDataRange1Struct.rotation = rw.ReadByte();
            actionDataRange1Struct.lineSpace = rw.ReadByte();
            actionDataRange1Struct.setMaxMinRptBlink = rw.ReadByte();
            actionDataRange1Struct.passwordGroup = rw.ReadByte();

            actionDataRange1Struct.dummy = rw.ReadShort();
        }

        private void ReadDisplayDeviceAndDummyDevice(ref BinaryReaderEx rw)
        {
            displayDeviceStruct = ReadDeviceData(rw);
            dummyDeviceStruct = ReadDeviceData(rw);
        }

        /// <summary>
        /// Its result is temporary, because ReadData later overwrites both pointers.
        /// </summary>
        protected virtual void ReadActionDataRangeOfGeneral(ref BinaryReaderEx rw)
        {
            actionDataRangeStructOfGeneral.calculatingDataPtr = rw.ReadUInt32();
            actionDataRangeStructOfGeneral.appearanceDataRangePtr = rw.ReadUInt32();
        }

        private void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadShort();
            headerRangeStruct.revisionNo = rw.ReadShort();
            headerRangeStruct.dummy1 = rw.ReadByte();

            // Allocated here so WriteHeaderRangeData has its three padding bytes to index.
            headerRangeStruct.dummy1Array = new byte[3];
            headerRangeStruct.dummy1Array[0] = rw.ReadByte();
            headerRangeStruct.dummy1Array[1] = rw.ReadByte();
            headerRangeStruct.dummy1Array[2] = rw.ReadByte();
        }
        #endregion

        #region Get Size

        /// <summary>
        /// Adds the base size, the 12-byte header, both strings as measured by
        /// Helper.Get4nAlignedTextLength, the 8-byte general pointers, the action ranges, the
        /// trigger object, the appearance range, and the display trigger info with its condition.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + GetHeaderSize() + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) + GetActionDataRange() + GetActionDataRangeSize() + GetTriggerObjectSize() + GetAppearanceDataRangeStructSize() +
                Marshal.SizeOf(displayTriggerInfo) + displayTriggerInfo.SizeOfTriggerCondition);
        }
        
        /// <summary>
        /// Two uint fields, so Marshal.SizeOf gives 8.
        /// </summary>
        protected virtual int GetActionDataRange()
        {
            return Marshal.SizeOf(actionDataRangeStructOfGeneral);
        }

        /// <summary>
        /// Counts the header field by field: 1+1+2+2+2 from the scalars plus 1 and 3 for the
        /// padding gives 12.
        /// </summary>
        protected virtual uint GetHeaderSize()
        {
            return (uint)(Marshal.SizeOf(headerRangeStruct.headerSize) + Marshal.SizeOf(headerRangeStruct.partID) + Marshal.SizeOf(headerRangeStruct.partNo) + Marshal.SizeOf(headerRangeStruct.currentMode) + Marshal.SizeOf(headerRangeStruct.revisionNo) + 1/*for .dummy1, dummy1 is byte*/ + 3/*for .dummy1Array, .dummy1Array is byte[3]*/);
        }

        /// <summary>
        /// Counts the bytes between the general pointers and the calculating data. Layer records
        /// scale with the library numbers, so the result changes whenever offLibraryNo or
        /// onLibraryNo changes.
        /// </summary>
        protected virtual uint GetActionDataRangeSize()
        {
            // Built only so Marshal.SizeOf can measure one layer record.
            LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();

            // The range-1 terms add up to 32 bytes, matching WriteActionDataRange1. The two extra
            // dummyDeviceStruct terms count the max/min block as two device sizes, so the total
            // does not depend on the bits that choose devices, floats or uints. For example, with
            // offLibraryNo 2 and onLibraryNo 1, three layer-record sizes are added.
            return (uint)(Marshal.SizeOf(actionDataRange1Struct.charOfFloating) +
                    Marshal.SizeOf(actionDataRange1Struct.behaviorDisplay)
                    + Marshal.SizeOf(actionDataRange1Struct.errorChar) + 5/*for byte layerFlg and dummyarray1 which is byte[4]*/
                    + Marshal.SizeOf(actionDataRange1Struct.dispOrDataType)
                    + Marshal.SizeOf(actionDataRange1Struct.suppressZerosOrDisplayMethod)
                    + Marshal.SizeOf(actionDataRange1Struct.floatingDigits)
                    + Marshal.SizeOf(actionDataRange1Struct.digits)
                    + Marshal.SizeOf(actionDataRange1Struct.displayPointX)
                    + Marshal.SizeOf(actionDataRange1Struct.displayPointY)
                    + Marshal.SizeOf(actionDataRange1Struct.textColor)
                    + Marshal.SizeOf(actionDataRange1Struct.plateColor)
                    + Marshal.SizeOf(actionDataRange1Struct.shadowColor)
                    + Marshal.SizeOf(actionDataRange1Struct.fontSize)
                    + Marshal.SizeOf(actionDataRange1Struct.fontType)
                    + Marshal.SizeOf(actionDataRange1Struct.fontStyle)
                    + Marshal.SizeOf(actionDataRange1Struct.heightMagnify)
                    + Marshal.SizeOf(actionDataRange1Struct.widthMagnify)
                    + Marshal.SizeOf(actionDataRange1Struct.direction)
                    + Marshal.SizeOf(actionDataRange1Struct.alignText)
                    + Marshal.SizeOf(actionDataRange1Struct.rotation)
                    + Marshal.SizeOf(actionDataRange1Struct.lineSpace)
                    + Marshal.SizeOf(actionDataRange1Struct.setMaxMinRptBlink)
                    + Marshal.SizeOf(actionDataRange1Struct.passwordGroup)
                    + Marshal.SizeOf(actionDataRange1Struct.dummy)
                    + Marshal.SizeOf(displayDeviceStruct)
                    + Marshal.SizeOf(dummyDeviceStruct)
                    + Marshal.SizeOf(dummyDeviceStruct)
                    + Marshal.SizeOf(dummyDeviceStruct)
                    + Marshal.SizeOf(reportDeviceStruct)
                    + Marshal.SizeOf(actionDataRange4Struct)
                    + Marshal.SizeOf(actionDataRange2Struct) + actionDataRange2Struct.offLibraryNo * Marshal.SizeOf(layerData) + actionDataRange2Struct.onLibraryNo * Marshal.SizeOf(layerData)
                    + Marshal.SizeOf(referenceDeviceStruct)
                    + Marshal.SizeOf(actionDataRange3Struct));
        }
        #endregion

        #region DataPtr Stuff

        /// <summary>
        /// Must run after ReadData, because it uses the header size, the library counts and the
        /// trigger info that ReadData fills in.
        /// </summary>
        protected virtual void SetCalculatingAndAppearanceDataPointers() //Their pointers have to be set after ReadData has been called successfully.
        {
            // The calculating data starts after the header, the 8-byte pointer pair and the action
            // range. For example, headerSize 12 with an action range of 200 bytes gives an offset
            // of 12 + 8 + 200 = 220.
            actionDataRangeStructOfGeneral.calculatingDataPtr = (uint)(headerRangeStruct.headerSize + Marshal.SizeOf(actionDataRangeStructOfGeneral) + GetActionDataRangeSize());
            // The appearance range follows the display trigger info and its condition. Continuing
            // the example, if those two add up to 40 bytes, the pointer is 260.
            actionDataRangeStructOfGeneral.appearanceDataRangePtr = (uint)(actionDataRangeStructOfGeneral.calculatingDataPtr + Marshal.SizeOf(displayTriggerInfo) + displayTriggerInfo.SizeOfTriggerCondition);
        }

        #endregion

        #region SO Specific
        /// <summary>
        /// Type key reported for this part.
        /// </summary>
        public override string GetEntityType()
        {
            return "NUMERICALDISPLAY";
        }

        /// <summary>
        /// The end point is inclusive, hence the minus one. For example, a top-left of (10,20) with
        /// width 100 and height 30 gives an end point of (109,49). A width or height of 0 puts the
        /// end point before the start point.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + (actionDataRange2Struct.width - 1), m_ptLeftTop.Y + (actionDataRange2Struct.height - 1));
        }

        /// <summary>
        /// Stores the layer order in layerFlg, so it is serialized with action range 1.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            actionDataRange1Struct.layerFlg = (byte)layer;
        }

        /// <summary>
        /// Casts the stored byte back without a range check, so any value read from the stream is
        /// returned as it is.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)actionDataRange1Struct.layerFlg;
        }

        /// <summary>
        /// Passes the fixed NUMBER_DISPLAY part id and this part's header partNo to the base
        /// overload, with false as its final argument.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, PartId.NUMBER_DISPLAY, headerRangeStruct.partNo, false);
        }

        /// <summary>
        /// Changes only the header field; the new value is written on the next WriteData.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            headerRangeStruct.currentMode = currentMode;
        }

        /// <summary>
        /// Picks the image type from the OFF and ON library kinds. Both transparent gives
        /// MacroImage, both none gives CharacterImage, and any other pair, including a mixed one,
        /// gives WindowsImage.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC numericalDisplay = new DataDisplaySerialCDC();

            if (actionDataRange2Struct.kindOFFLibrary == (byte)eOFFFlag.OFF_TRANSPARENCY && actionDataRange2Struct.kindONLibrary == (byte)eOFFFlag.OFF_TRANSPARENCY)
            {
                numericalDisplay.ImageType = eImageType.MacroImage;
            }
            else if (actionDataRange2Struct.kindOFFLibrary == (byte)eOFFFlag.OFF_NONE && actionDataRange2Struct.kindONLibrary == (byte)eOFFFlag.OFF_NONE)
            {
                numericalDisplay.ImageType = eImageType.CharacterImage;
            }
            else
            {
                numericalDisplay.ImageType = eImageType.WindowsImage;
            }
            // The list always has exactly one entry, the parts library ID from action range 2,
            // whatever image type was chosen.
            numericalDisplay.ImageIDList = new List<int>() { actionDataRange2Struct.partsLibraryID };
            return numericalDisplay;
        }
        #endregion
    }
}
