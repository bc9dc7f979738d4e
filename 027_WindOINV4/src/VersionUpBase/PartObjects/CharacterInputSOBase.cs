/*
 * Holds the settings of a character input part as fixed-layout structures and moves them to and
 * from a binary stream. WriteData and ReadData walk the same sequence: base data, visible trigger
 * data, header, name and comment strings, action pointers, the primary blocks with the screen
 * point and read device between them, the display block with its layer records, the advanced
 * block, the trigger condition, trigger data and appearance data. ReadData ends with
 * ReCalculateDataPointers, which rebuilds the three action pointers from block sizes. GetSize adds
 * up the same sizes for the total byte count. The remaining overrides expose the header, layer
 * flag, bounds and image kind to the shared part logic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using static System.Net.Mime.MediaTypeNames;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using static WindOINV4.VersionUpBase.PartObjects.DataDisplaySOBase;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Used for Character Input Part
    /// </summary>
    public class CharacterInputSOBase : DataDisplaySOBase
    {
        #region Constructor

        public CharacterInputSOBase()
        {
            // The read helpers store into elements of arrDummy1 and dummy1 instead of replacing
            // the arrays, so those arrays must exist before ReadData runs; running InitObjects
            // here makes sure they do.
            InitObjects();
        }

        #endregion Constructor

        #region InitObject

        /// <summary>
        /// Each block gets the defaults from its bool constructor. A block left as default(...)
        /// would have null arrays, and its partID would be 0 instead of 27.
        /// </summary>
        private void InitObjects()
        {
            m_sComment = string.Empty;
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            primaryDataRange1Struct = new PRIMARYDATARANGE1_STRUCT(true);
            screenPointStruct = new SCREENPOINT_STRUCT(true);
            primaryDataRange2Struct = new PRIMARYDATARANGE2_STRUCT(true);
            readDeviceStruct = new DEVICE_STRUCT(true);
            primaryDataRange3Struct = new PRIMARYDATARANGE3_STRUCT(true);
            displayDataRangeStruct = new DISPLAYDATARANGE_STRUCT(true);
            advanceDataRangeStruct = new ADVANCEDDATARANGE1_STRUCT(true);
        }

        #endregion InitObject

        #region Structures

        /// <summary>
        /// Header block. Under the default sequential layout it is 8 bytes: two bytes, then three
        /// shorts at offsets 2, 4 and 6. WriteHeaderRangeStruct and ReadHeaderRange handle the
        /// fields in this declaration order.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;                       // Totak size of Parts Header Data, start dummy to end of Current Mode
            public byte partID;                           // Parts ID constant 27.
            public short partNo;                          // Parts Serial Number
            public short currentMode;                     // Currently Operation Mode
            public short revisionNo;                      // Inner revesion no

            /// <summary>
            /// The bool parameter is not read; it only gives a way to set the defaults. partID
            /// starts at 27, the same constant that SetPartsLinkData passes, and revisionNo starts
            /// at 10.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 27;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
            }
        }

        /// <summary>
        /// Five ints, 20 bytes. The three pointer values are computed by ReCalculateDataPointers
        /// from block sizes. The dummy ints between them are still written and read, so the later
        /// pointers keep their stream positions.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public int displayDataPtr;                 // Display Data Pointer (only for OINV16Cand later)
            public int dummy1;                         // Dummy for alignment
            public int advancedDataPtr;                // Advanced Data Pointer (only for OINV16Cand later)
            public int dummy2;                         // Dummy for alignment
            public int appearanceDataPtr;              // Attributes Data Pointer (only for OINV16Cand later)

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                displayDataPtr = 0;
                dummy1 = 0;
                advancedDataPtr = 0;
                dummy2 = 0;
                appearanceDataPtr = 0;
            }
        }

        /// <summary>
        /// Primary settings block: four bytes, four shorts, six bytes and a final short at offset
        /// 18, 20 bytes in all with no padding. point2X and point2Y also serve as the extent in
        /// UpdateComponentBoundary, and layerFlg holds the LayerOrderFrontBackBase value.
        /// </summary>
        public struct PRIMARYDATARANGE1_STRUCT
        {
            public byte advanced;                      // Advanced opetion mode
            public byte dummy1;		                    // Dummy for alignment
            public byte dummy2;                        // Dummy for alignment
            public byte layerFlg;                      // Front/Back layer Flg
            public short point1X;		                // Specified data point Upper-left X(point1X) 
            public short point1Y;                      // Specified data point Upper-left Y(point1Y)
            public short point2X;		                // Specified data point Lower-rifht X(point2X)
            public short point2Y;                      // Specified data point Lower-rifht Y(point2Y)
            public byte inputDigits;                   // Input Digits
            public byte displayDigits;                 // Display Digits
            public byte textColorDisplayMode;          // Text color
            public byte plateColor;                    // Plate Color
            public byte displOpt;                      // Displaying option
            public byte keyPadType;                    // Key Pad Type
            public short keyScreen;                    // Key pad display Screen number

            /// <summary>
            /// The defaults allow 40 input digits while showing 20, with key pad type 2, key pad
            /// screen 3003 and displOpt 1. Every other field starts at 0.
            /// </summary>
            public PRIMARYDATARANGE1_STRUCT(bool dummy)
            {
                advanced = 0;          // Advanced option mode
                dummy1 = 0;		      // Dummy for alignment
                dummy2 = 0;            // Dummy for alignment
                layerFlg = 0;         // Layer Flag
                point1X = 0;          // Specified data point Upper-left X(point1X)
                point1Y = 0;	      // Specified data point Upper-left Y(point1Y)
                point2X = 0;          // Specified data point Lower-rifht X(point2X)
                point2Y = 0;	      // Specified data point Lower-rifht Y(point2Y)
                inputDigits = 40;	  // Input digits
                displayDigits = 20;   // Display digits
                textColorDisplayMode = 0;// Text display color
                plateColor = 0;       // Bg Color
                displOpt = 1;	      // Displaying option
                keyPadType = 2;	      // Key Pad Type
                keyScreen = 3003;     // Key Pad Display screen Number
            }
        }

        /// <summary>
        /// Four bytes. WriteData and ReadData move it directly as two shorts, without a helper
        /// method.
        /// </summary>
        public struct SCREENPOINT_STRUCT
        {
            public short pointX;                  // Screen Point X
            public short pointY;                  // Screen Point Y

            public SCREENPOINT_STRUCT(bool dummy)
            {
                pointX = 0;
                pointY = 0;
            }
        }

        /// <summary>
        /// Text layout block: two shorts followed by twelve bytes, 16 bytes in all. The dummy bytes
        /// are still written and read, so the fields after them keep fixed stream positions.
        /// </summary>
        public struct PRIMARYDATARANGE2_STRUCT
        {
            public short textPointX;                   // Start Text Position X
            public short textPointY;                   // Start Text Position Y
            public byte dummy1;                        // Dummy for alignment
            public byte dummy2;                        // Dummy for alignment
            public byte dummy3;                        // Dummy for alignment
            public byte fontSize;                      // Text size
            public byte fontType;                      // Text Kind
            public byte fontStyle;                     // Text property
            public byte heightMagnify;                 // Text height magnify factor
            public byte widthMagnify;                  // Text width magnigy factor
            public byte dummy4;                        // Dummy for alignment
            public byte alignText;                     // Text alignment
            public byte rotation;                      // Text Angle
            public byte lineSpace;                     // Line spacing

            /// <summary>
            /// A new part starts with fontSize 2 and fontType 1; all other text settings start at
            /// 0.
            /// </summary>
            public PRIMARYDATARANGE2_STRUCT(bool dummy)
            {
                textPointX = 0;		      // Start Text Position X
                textPointY = 0;                   // Start Text Position Y
                dummy1 = 0;                 // Dummy for alignment
                dummy2 = 0;                 // Dummy for alignment
                dummy3 = 0;                 // Dummy for alignment
                fontSize = 2;             // Text size
                fontType = 1;             // Text Kind
                fontStyle = 0;            // Text property
                heightMagnify = 0;        // Text height magnify factor
                widthMagnify = 0;         // Text width magnigy factor
                dummy4 = 0;                 // Dummy for alignment
                alignText = 0;            // Text alignment
                rotation = 0;             // Text Angle
                lineSpace = 0;            // Line spacing               
            }
        }

        /// <summary>
        /// Four single bytes. Its write and read helpers are virtual, so a derived class may
        /// replace this block's encoding.
        /// </summary>
        public struct PRIMARYDATARANGE3_STRUCT
        {
            public byte textColorEntryMode;             // Text Color  while entry mode
            public byte textColorReverse;               // Text Color reversing mode while entry mode
            public byte passwordGroup;                  // Password group number
            public byte behaviorDisplay;               // Behavior before input

            public PRIMARYDATARANGE3_STRUCT(bool dummy)
            {
                textColorEntryMode = 28;                 // Not use
                textColorReverse = 0;                    // On
                passwordGroup = 0;                       // ALL
                behaviorDisplay = 2;                    // Display previous
            }
        }

        /// <summary>
        /// Variant of the previous block with the password group split into two ushort values, one
        /// for display and one for input. Under sequential layout it is byte, byte, ushort at
        /// offset 2, ushort at offset 4, then two bytes, 8 bytes in all.
        /// </summary>
        public struct PRIMARYDATARANGE3_STRUCT_NEW
        {
            public byte TextColorEntryMode;             // Text Color  while entry mode
            public byte TextColorReverse;               // Text Color reversing mode while entry mode
            public ushort PasswordGroupDisplay;			//Display
			public ushort PasswordGroupInput;			//Input
			public byte Dummy2;
            public byte BehaviorDisplay;               // Behavior before input

            public PRIMARYDATARANGE3_STRUCT_NEW(bool dummy)
            {
                TextColorEntryMode = 28;                 // Not use
                TextColorReverse = 0;                    // On
                PasswordGroupDisplay = 0;                       // ALL
                PasswordGroupInput = 0;                       // ALL
                Dummy2 = 0;                 // Dummy for alignment
				BehaviorDisplay = 2;                    // Display previous
            }
        }

        /// <summary>
        /// Display block, 12 bytes in the stream: three shorts, the single short of arrDummy1, and
        /// four bytes. arrDummy1 is an array reference, so GetDisplayDataRangeStructSize counts its
        /// element by hand instead of calling Marshal.SizeOf on the whole struct. offLibLayerNo and
        /// onLibLayerNo also set how many layer records follow the block.
        /// </summary>
        public struct DISPLAYDATARANGE_STRUCT
        {
            public short width;                        // Width of CDC
            public short height;                       // Height of CDC
            public short partsLibraryID;               // Right portsLibraryID. Unused = 0
            public short[] arrDummy1;	                 // Dummy for alignment
            public byte kindOFFLibrary;                // Flag to specifies if graphic is vector(1) or bitmap(3)
            public byte kindONLibrary;                 // Flag to specifies if graphic is vector(1) or bitmap(3)
            public byte offLibLayerNo;      // Num of Layers used in OFF CDC
            public byte onLibLayerNo;       // Num of Layers used in ON CDC

            /// <summary>
            /// DISPLAYDATARANGE_STRUCT constructor
            /// </summary>
            public DISPLAYDATARANGE_STRUCT(bool dummy)
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                // Both library kinds start at 1. A new part therefore reports eImageType.OTHERS
                // from GetDataDisplaySerialCDC until both kinds are 3 or both are 0.
                kindOFFLibrary = 1;
                kindONLibrary = 1;
                offLibLayerNo = 0;
                onLibLayerNo = 0;

                // Initialize buffers
                arrDummy1 = new short[1];               // Dummy for alignment			    
            }
        }

        /// <summary>
        /// Advanced block: four option bytes, two device records and two padding ints. dummy1 needs
        /// at least two elements, because the writer and reader index [0] and [1] directly.
        /// GetAdvanceDataRangeStructSize counts it as 2 * 4 bytes.
        /// </summary>
        public struct ADVANCEDDATARANGE1_STRUCT
        {
            public byte actionOption;                  // Action opetion mode: 0=No Action 1=Crossref 2= Gen 3=Gen(indissolvable cancel)
                                                       // 4=Gen SW Dedicated 5=Sys Command 6=Gen (Always ON), 7= Gen All System Cmd
            public byte serialID;                           // Serial Id
            public byte alwaysEntryMode;
            public byte indirectDevice;
            public DEVICE_STRUCT referenceDeviceStruct;
            public DEVICE_STRUCT triggerDeviceStruct;
            public int[] dummy1;                            // Dummy for alignment

            public ADVANCEDDATARANGE1_STRUCT(bool dummy)
            {
                actionOption = 0;               // Default: No Action
                serialID = 0;                   // Serial Id				    
                alwaysEntryMode = 0;
                indirectDevice = 0;
                referenceDeviceStruct = new DEVICE_STRUCT();
                triggerDeviceStruct = new DEVICE_STRUCT();
                dummy1 = new int[2];            // Dummy for alignment
            }
        }
        #endregion

        //Variables
        protected HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// These blocks are mutable structs held by value in fields. The helpers change members
        /// through the field itself; copying a block into a local and changing the copy would leave
        /// the part's stored data unchanged.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        protected PRIMARYDATARANGE1_STRUCT primaryDataRange1Struct;
        protected SCREENPOINT_STRUCT screenPointStruct;
        protected PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct;
        /// <summary>
        /// Device record that sits in the stream between the second and third primary blocks.
        /// WriteDeviceData and ReadDeviceData decide its encoding.
        /// </summary>
        protected DEVICE_STRUCT readDeviceStruct;
        protected PRIMARYDATARANGE3_STRUCT primaryDataRange3Struct;
        protected DISPLAYDATARANGE_STRUCT displayDataRangeStruct;
        protected ADVANCEDDATARANGE1_STRUCT advanceDataRangeStruct;

        #region Function

        /// <summary>
        /// Write data to file
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // The base data goes first, and each later call appends in exactly the order ReadData
            // consumes. Moving, adding or dropping a call shifts every later field and breaks
            // reading of data already written.
            base.WriteData(bw);
            WriteVisibleTriggerData(ref bw);
            WriteHeaderRangeStruct(ref bw);

            // The name and comment strings come right after the header. GetSize measures each one
            // with Get4nAlignedTextLength.
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            WriteActionDataRange1Struct(ref bw);

            WritePrimaryDataRange1Struct(ref bw);

            // The screen point is written inline as two shorts, between the first and second
            // primary blocks.
            bw.WriteShort(this.screenPointStruct.pointX);
            bw.WriteShort(this.screenPointStruct.pointY);

            WritePrimaryDataRange2Struct(ref bw);

            // The read device record goes between the second and third primary blocks, matching
            // where ReadData expects it.
            WriteDeviceData(ref bw, readDeviceStruct);

            WritePrimaryDataRange3Struct(ref bw);

            WriteDisplayDataRangeStruct(ref bw);

            WriteAdvanceDataRangeStruct(ref bw);

            // Write Trigger Condition
            bw.WriteShort(this.m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.m_TriggerInfo.Dummy);

            // Trigger data follows the two trigger-condition shorts, and the appearance block is
            // the last thing written.
            WriteTriggerData(ref bw);
            WriteAppearanceDataRangeStruct(ref bw);
        }

        /// <summary>
        /// Writes four option bytes, the reference device, the trigger device, then both dummy
        /// ints. This is virtual, but ReadAdvanceDataRangeStruct is private, so an override that
        /// changes the layout leaves reading on the old layout.
        /// </summary>
        protected virtual void WriteAdvanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.advanceDataRangeStruct.actionOption);
            bw.WriteByte(this.advanceDataRangeStruct.serialID);
            bw.WriteByte(this.advanceDataRangeStruct.alwaysEntryMode);
            bw.WriteByte(this.advanceDataRangeStruct.indirectDevice);
            WriteDeviceData(ref bw, advanceDataRangeStruct.referenceDeviceStruct);
            WriteDeviceData(ref bw, advanceDataRangeStruct.triggerDeviceStruct);
            bw.WriteInt(advanceDataRangeStruct.dummy1[0]);
            bw.WriteInt(advanceDataRangeStruct.dummy1[1]);
        }

        /// <summary>
        /// Writes the 12-byte display block, then the layer records. The layer counts are written
        /// before the records they describe.
        /// </summary>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.displayDataRangeStruct.width);
            bw.WriteShort(this.displayDataRangeStruct.height);
            bw.WriteShort(this.displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(this.displayDataRangeStruct.arrDummy1[0]);
            bw.WriteByte(this.displayDataRangeStruct.kindOFFLibrary);
            bw.WriteByte(this.displayDataRangeStruct.kindONLibrary);
            bw.WriteByte(this.displayDataRangeStruct.offLibLayerNo);
            bw.WriteByte(this.displayDataRangeStruct.onLibLayerNo);

            // Called with the layer counts just written. GetSize counts
            // Marshal.SizeOf(LAYERDATA_STRUCT) per layer, so 2 off layers and 1 on layer add three
            // record sizes.
            WriteLayerData(ref bw, displayDataRangeStruct.offLibLayerNo, displayDataRangeStruct.onLibLayerNo);
        }

        /// <summary>
        /// Four single bytes in declaration order. An override must keep in step with
        /// ReadPrimaryDataRange3Struct, which is also virtual.
        /// </summary>
        protected virtual void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.primaryDataRange3Struct.textColorEntryMode);
            bw.WriteByte(this.primaryDataRange3Struct.textColorReverse);
            bw.WriteByte(this.primaryDataRange3Struct.passwordGroup);
            bw.WriteByte(this.primaryDataRange3Struct.behaviorDisplay);
        }

        /// <summary>
        /// Writes the 16 bytes of the text block in declaration order, including the four dummy
        /// bytes.
        /// </summary>
        private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.primaryDataRange2Struct.textPointX);
            bw.WriteShort(this.primaryDataRange2Struct.textPointY);
            bw.WriteByte(this.primaryDataRange2Struct.dummy1);
            bw.WriteByte(this.primaryDataRange2Struct.dummy2);
            bw.WriteByte(this.primaryDataRange2Struct.dummy3);
            bw.WriteByte(this.primaryDataRange2Struct.fontSize);
            bw.WriteByte(this.primaryDataRange2Struct.fontType);
            bw.WriteByte(this.primaryDataRange2Struct.fontStyle);
            bw.WriteByte(this.primaryDataRange2Struct.heightMagnify);
            bw.WriteByte(this.primaryDataRange2Struct.widthMagnify);
            bw.WriteByte(this.primaryDataRange2Struct.dummy4);
            bw.WriteByte(this.primaryDataRange2Struct.alignText);
            bw.WriteByte(this.primaryDataRange2Struct.rotation);
            bw.WriteByte(this.primaryDataRange2Struct.lineSpace);
        }

        /// <summary>
        /// Writes the 20 bytes of the first primary block in declaration order. The order of the
        /// shorts and bytes here has to match ReadPrimaryDataRange1Struct.
        /// </summary>
        protected virtual void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.primaryDataRange1Struct.advanced);
            bw.WriteByte(this.primaryDataRange1Struct.dummy1);
            bw.WriteByte(this.primaryDataRange1Struct.dummy2);
            bw.WriteByte(this.primaryDataRange1Struct.layerFlg);
            bw.WriteShort(this.primaryDataRange1Struct.point1X);
            bw.WriteShort(this.primaryDataRange1Struct.point1Y);
            bw.WriteShort(this.primaryDataRange1Struct.point2X);
            bw.WriteShort(this.primaryDataRange1Struct.point2Y);
            bw.WriteByte(this.primaryDataRange1Struct.inputDigits);
            bw.WriteByte(this.primaryDataRange1Struct.displayDigits);
            bw.WriteByte(this.primaryDataRange1Struct.textColorDisplayMode);
            bw.WriteByte(this.primaryDataRange1Struct.plateColor);
            bw.WriteByte(this.primaryDataRange1Struct.displOpt);
            bw.WriteByte(this.primaryDataRange1Struct.keyPadType);
            bw.WriteShort(this.primaryDataRange1Struct.keyScreen);
        }

        /// <summary>
        /// Writes the stored pointer values as they stand. They are refreshed only by
        /// ReCalculateDataPointers, which ReadData calls at its end.
        /// </summary>
        protected virtual void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(this.actionDataRange1Struct.displayDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.dummy1);
            bw.WriteInt(this.actionDataRange1Struct.advancedDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.dummy2);
            bw.WriteInt(this.actionDataRange1Struct.appearanceDataPtr);
        }

        /// <summary>
        /// Writes the 8-byte header. headerSize goes out as stored; nothing here computes it.
        /// </summary>
        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.headerRangeStruct.headerSize);
            bw.WriteByte(this.headerRangeStruct.partID);
            bw.WriteShort(this.headerRangeStruct.partNo);
            bw.WriteShort(this.headerRangeStruct.currentMode);
            bw.WriteShort(this.headerRangeStruct.revisionNo);
        }
        public override void ReadData(BinaryReaderEx br)
        {
            // The stream must be consumed in the same order WriteData produced it. Any mismatch
            // shifts every later read by the difference in bytes.
            base.ReadData(br);
            ReadVisibleTriggerData(ref br);
            ReadHeaderRange(ref br);

            // The strings sit right after the header, as WriteData puts them.
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();

            ReadActionDataRange1Struct(ref br);

            ReadPrimaryDataRange1Struct(ref br);

            // The screen point is read inline, like the write side, and is not part of any helper.
            screenPointStruct.pointX = br.ReadShort();
            screenPointStruct.pointY = br.ReadShort();

            ReadPrimaryDataRange2Struct(ref br);

            // Unlike the other blocks, the read device is replaced as a whole by the record
            // ReadDeviceData returns.
            readDeviceStruct = ReadDeviceData(br);

            ReadPrimaryDataRange3Struct(ref br);

            ReadDisplayDataRangeStruct(ref br);

            ReadAdvanceDataRangeStruct(ref br);

            // Read Trigger Data
            m_TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
            m_TriggerInfo.Dummy = br.ReadShort();

            // Trigger data must be read before ReCalculateDataPointers, because
            // GetTriggerObjectSize feeds the appearance pointer.
            ReadTriggerData(ref br);
            ReadAppearanceDataRangeStruct(ref br);

            // Runs last because the pointers depend on headerSize, the layer counts and the
            // trigger size read above; the pointer values read from the stream are replaced.
            // displayDataPtr = headerSize + 20 + 20 + 4 + 16 + device size + 4, so with headerSize
            // 8 it is 72 plus the read device size. advancedDataPtr adds the 12-byte display block
            // and the layer records. appearanceDataPtr adds the advanced block, m_TriggerInfo and
            // the trigger data.
            ReCalculateDataPointers();
        }

        /// <summary>
        /// Mirrors WriteAdvanceDataRangeStruct field for field. The dummy1 elements are assigned in
        /// place, so the array from InitObjects must already hold two ints.
        /// </summary>
        private void ReadAdvanceDataRangeStruct(ref BinaryReaderEx br)
        {
            advanceDataRangeStruct.actionOption = br.ReadByte();
            advanceDataRangeStruct.serialID = br.ReadByte();
            advanceDataRangeStruct.alwaysEntryMode = br.ReadByte();
            advanceDataRangeStruct.indirectDevice = br.ReadByte();
            advanceDataRangeStruct.referenceDeviceStruct = ReadDeviceData(br);
            advanceDataRangeStruct.triggerDeviceStruct = ReadDeviceData(br);
            advanceDataRangeStruct.dummy1[0] = br.ReadInt32();
            advanceDataRangeStruct.dummy1[1] = br.ReadInt32();
        }

        /// <summary>
        /// The two layer counts are read before ReadLayerData, which uses them to know how many
        /// layer records to take.
        /// </summary>
        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            this.displayDataRangeStruct.width = br.ReadShort();
            this.displayDataRangeStruct.height = br.ReadShort();
            this.displayDataRangeStruct.partsLibraryID = br.ReadShort();
            this.displayDataRangeStruct.arrDummy1[0] = br.ReadShort();
            this.displayDataRangeStruct.kindOFFLibrary = br.ReadByte();
            this.displayDataRangeStruct.kindONLibrary = br.ReadByte();
            this.displayDataRangeStruct.offLibLayerNo = br.ReadByte();
            this.displayDataRangeStruct.onLibLayerNo = br.ReadByte();

            // Uses the counts just read, so a damaged count byte changes how much layer data is
            // consumed and moves every later block.
            ReadLayerData(ref br, displayDataRangeStruct.offLibLayerNo, displayDataRangeStruct.onLibLayerNo);
        }

        /// <summary>
        /// Virtual counterpart of WritePrimaryDataRange3Struct; an override of one needs a matching
        /// override of the other.
        /// </summary>
        protected virtual void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange3Struct.textColorEntryMode = br.ReadByte();
            this.primaryDataRange3Struct.textColorReverse = br.ReadByte();
            this.primaryDataRange3Struct.passwordGroup = br.ReadByte();
            this.primaryDataRange3Struct.behaviorDisplay = br.ReadByte();
        }
        /// <summary>
        /// Reads the 16-byte text block in the same order it is written, dummy bytes included.
        /// </summary>
        protected virtual void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange2Struct.textPointX = br.ReadShort();
            this.primaryDataRange2Struct.textPointY = br.ReadShort();
            this.primaryDataRange2Struct.dummy1 = br.ReadByte();
            this.primaryDataRange2Struct.dummy2 = br.ReadByte();
            this.primaryDataRange2Struct.dummy3 = br.ReadByte();
            this.primaryDataRange2Struct.fontSize = br.ReadByte();
            this.primaryDataRange2Struct.fontType = br.ReadByte();
            this.primaryDataRange2Struct.fontStyle = br.ReadByte();
            this.primaryDataRange2Struct.heightMagnify = br.ReadByte();
            this.primaryDataRange2Struct.widthMagnify = br.ReadByte();
            this.primaryDataRange2Struct.dummy4 = br.ReadByte();
            this.primaryDataRange2Struct.alignText = br.ReadByte();
            this.primaryDataRange2Struct.rotation = br.ReadByte();
            this.primaryDataRange2Struct.lineSpace = br.ReadByte();
        }

        /// <summary>
        /// Reads the 20-byte first primary block. layerFlg read here is what GetLayerOrder later
        /// returns.
        /// </summary>
        private void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange1Struct.advanced = br.ReadByte();
            this.primaryDataRange1Struct.dummy1 = br.ReadByte();
            this.primaryDataRange1Struct.dummy2 = br.ReadByte();
            this.primaryDataRange1Struct.layerFlg = br.ReadByte();
            this.primaryDataRange1Struct.point1X = br.ReadShort();
            this.primaryDataRange1Struct.point1Y = br.ReadShort();
            this.primaryDataRange1Struct.point2X = br.ReadShort();
            this.primaryDataRange1Struct.point2Y = br.ReadShort();
            this.primaryDataRange1Struct.inputDigits = br.ReadByte();
            this.primaryDataRange1Struct.displayDigits = br.ReadByte();
            this.primaryDataRange1Struct.textColorDisplayMode = br.ReadByte();
            this.primaryDataRange1Struct.plateColor = br.ReadByte();
            this.primaryDataRange1Struct.displOpt = br.ReadByte();
            this.primaryDataRange1Struct.keyPadType = br.ReadByte();
            this.primaryDataRange1Struct.keyScreen = br.ReadShort();
        }

        /// <summary>
        /// These values are replaced by ReCalculateDataPointers at the end of ReadData, so what the
        /// stream held matters only for keeping the read position.
        /// </summary>
        protected virtual void ReadActionDataRange1Struct(ref BinaryReaderEx br)
        {
            this.actionDataRange1Struct.displayDataPtr = br.ReadInt32();
            this.actionDataRange1Struct.dummy1 = br.ReadInt32();
            this.actionDataRange1Struct.advancedDataPtr = br.ReadInt32();
            this.actionDataRange1Struct.dummy2 = br.ReadInt32();
            this.actionDataRange1Struct.appearanceDataPtr = br.ReadInt32();
        }

        /// <summary>
        /// headerSize read here is the starting term of displayDataPtr in ReCalculateDataPointers.
        /// </summary>
        private void ReadHeaderRange(ref BinaryReaderEx br)
        {
            this.headerRangeStruct.headerSize = br.ReadByte();
            this.headerRangeStruct.partID = br.ReadByte();
            this.headerRangeStruct.partNo = br.ReadShort();
            this.headerRangeStruct.currentMode = br.ReadShort();
            this.headerRangeStruct.revisionNo = br.ReadShort();
        }

        /// <summary>
        /// Calculate & Update Action data pointers
        /// </summary>
        protected virtual void ReCalculateDataPointers()
        {
            //// Display Data Pointer
            actionDataRange1Struct.displayDataPtr = headerRangeStruct.headerSize
                                                   + Marshal.SizeOf(actionDataRange1Struct)
                                                   + Marshal.SizeOf(primaryDataRange1Struct)
                                                   + Marshal.SizeOf(screenPointStruct)
                                                   + Marshal.SizeOf(primaryDataRange2Struct)
                                                   + Marshal.SizeOf(readDeviceStruct)
                                                   + Marshal.SizeOf(primaryDataRange3Struct);

            //// Advanced Data Pointer
            actionDataRange1Struct.advancedDataPtr = actionDataRange1Struct.displayDataPtr
                                                        + GetDisplayDataRangeStructSize()
                                                        + Marshal.SizeOf(new LAYERDATA_STRUCT()) * displayDataRangeStruct.offLibLayerNo
                                                        + Marshal.SizeOf(new LAYERDATA_STRUCT()) * displayDataRangeStruct.onLibLayerNo;

            //// Appearance Data Pointer
            actionDataRange1Struct.appearanceDataPtr = actionDataRange1Struct.advancedDataPtr + GetAdvanceDataRangeStructSize()
                                                    + Marshal.SizeOf(m_TriggerInfo) + GetTriggerObjectSize();
        }
        /// <summary>
        /// Sums the base size, trigger and visible trigger data, every block, the aligned strings
        /// and the layer records. The order of terms does not matter, but every block WriteData
        /// writes must appear here once. Without the strings, the fixed blocks come to 8 + 20 + 20
        /// + 16 + 4 + 4 + 12 = 84 bytes, plus the device records, layer records and trigger data.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize()
                          + GetTriggerObjectSize()
                          + GetVisibleTriggerObjectSize()
                          + Marshal.SizeOf(headerRangeStruct)
                          + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
                          + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
                          + Marshal.SizeOf(actionDataRange1Struct)
                          + Marshal.SizeOf(primaryDataRange1Struct)
                          + Marshal.SizeOf(primaryDataRange2Struct)
                          + Marshal.SizeOf(screenPointStruct)
                          + Marshal.SizeOf(primaryDataRange3Struct)
                          + Marshal.SizeOf(readDeviceStruct)
                          + GetDisplayDataRangeStructSize()
                          + Marshal.SizeOf(new LAYERDATA_STRUCT()) * displayDataRangeStruct.offLibLayerNo
                          + Marshal.SizeOf(new LAYERDATA_STRUCT()) * displayDataRangeStruct.onLibLayerNo
                          + GetAdvanceDataRangeStructSize()
                          + Marshal.SizeOf(m_TriggerInfo)
                          + GetAppearanceDataRangeStructSize());
        }

        /// <summary>
        /// Sums the advanced block field by field, measuring the DeviceID, PortNo, Bit, Dummy and
        /// Address fields of both device records, plus 8 bytes for the two dummy ints. The four
        /// option bytes and the dummies come to 12 bytes before the device fields are added.
        /// </summary>
        protected int GetAdvanceDataRangeStructSize()
        {
            return Marshal.SizeOf(advanceDataRangeStruct.actionOption)
                + Marshal.SizeOf(advanceDataRangeStruct.serialID)
                + Marshal.SizeOf(advanceDataRangeStruct.alwaysEntryMode)
                + Marshal.SizeOf(advanceDataRangeStruct.indirectDevice)

                + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.DeviceID)
                + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.PortNo)
                + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Bit)
                + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Dummy)
                + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Address)

                + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.DeviceID)
                + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.PortNo)
                + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Bit)
                + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Dummy)
                + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Address)

                + (2 * 4); // dummy1 array int[2] 
        }

        /// <summary>
        /// 2 + 2 + 2 + 2 (the arrDummy1 element) + 1 + 1 + 1 + 1 = 12 bytes. This matches what
        /// WriteDisplayDataRangeStruct writes, not counting the layer records.
        /// </summary>
        protected int GetDisplayDataRangeStructSize()
        {
            return Marshal.SizeOf(displayDataRangeStruct.width)
                + Marshal.SizeOf(displayDataRangeStruct.height)
                + Marshal.SizeOf(displayDataRangeStruct.partsLibraryID)
                + (2 * 1) // one element pf type short[] "arrDummy1"
                + Marshal.SizeOf(displayDataRangeStruct.kindOFFLibrary)
                + Marshal.SizeOf(displayDataRangeStruct.kindONLibrary)
                + Marshal.SizeOf(displayDataRangeStruct.offLibLayerNo)
                + Marshal.SizeOf(displayDataRangeStruct.onLibLayerNo);
        }

        public override string GetEntityType()
        {
            // Fixed type name for this part kind, returned the same for every instance.
            return "CHARACTERINPUT";
        }

        public override void UpdateComponentBoundary()
        {
            // The end point is the left-top point plus point2. For example, left-top (100, 50) and
            // point2 (80, 30) give an end point of (180, 80).
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + primaryDataRange1Struct.point2X, m_ptLeftTop.Y + primaryDataRange1Struct.point2Y);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The enum is cast straight to a byte, so only values from 0 to 255 keep their value.
            // Larger values lose their upper bits.
            primaryDataRange1Struct.layerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            // The stored byte is cast back to the enum without any range check, so a value read
            // from a file passes through as it is.
            return (LayerOrderFrontBackBase)primaryDataRange1Struct.layerFlg;
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes the fixed ID 27, the same value as the header's default partID, and this
            // part's serial number from the header.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 27, headerRangeStruct.partNo, true);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // Stored in the header, so the mode reaches the stream on the next WriteData.
            headerRangeStruct.currentMode = currentMode;
        }

        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC iData = new DataDisplaySerialCDC();

            // Both library kinds must be 3 for ONLYBITMAP and both must be 0 for E_NO_IMAGE. A mix
            // such as 1 and 3, or the default 1 and 1, falls to OTHERS.
            if (displayDataRangeStruct.kindOFFLibrary == 3 && displayDataRangeStruct.kindONLibrary == 3)
            {
                iData.ImageType = WindOINV3.CDC.eImageType.ONLYBITMAP;
            }
            else if (displayDataRangeStruct.kindOFFLibrary == 0 && displayDataRangeStruct.kindONLibrary == 0)
            {
                iData.ImageType = WindOINV3.CDC.eImageType.E_NO_IMAGE;
            }
            else
            {
                iData.ImageType = WindOINV3.CDC.eImageType.OTHERS;
            }

            // The list always holds exactly one ID, partsLibraryID, even when it is 0.
            iData.ImageIDList = new List<int>() { displayDataRangeStruct.partsLibraryID };

            return iData;
        }
        #endregion
    }
}
