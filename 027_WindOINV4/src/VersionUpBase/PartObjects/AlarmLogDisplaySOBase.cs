/*
 * Reads, writes and sizes the settings of an alarm log display part as one fixed binary layout.
 * ReadData and WriteData first hand off to the base part. Both then walk the same sequence:
 * header, part name, comment, action pointers, three primary data ranges, six setting items each
 * followed by its title text, the display range, and finally the layer entries. The title font in
 * the second primary range selects the encoding and font index for the titles, so that range must
 * be handled before any title. GetSize mirrors the write sequence to total the bytes, and it also
 * stores the two pointers in the action range that WriteData later emits.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class AlarmLogDisplaySOBase : PDContact1SOBase
    {

        #region constructor
        /// <summary>
        /// Every struct is built through its bool constructor, which is where the non-zero defaults
        /// are set; the argument itself is ignored. Building one with default(...) instead would
        /// leave its array fields null, and the read, write and size methods index those arrays
        /// without checking for null.
        /// </summary>
        public AlarmLogDisplaySOBase() : base()
        {

            // m_sComment starts empty so that WriteData and GetSize have a value to process even
            // when no data has been read into this part.
            m_sComment = string.Empty;

            headerRangeStructure = new HEADER_RANGE_STRUCT(true);
            actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(true);

            occurredTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            messageStruct = new SETTING_ITEM_DATA_STRUCT(true);
            repairTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            confirmTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            cumulativeTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            occurredNoStruct = new SETTING_ITEM_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);

            // The six setting items get column numbers 1 through 6 in the order WriteData emits
            // them: occurred time, message, repair time, confirm time, cumulative time, occurred
            // number. A later read overwrites these with the stored values.
            occurredTimeStruct.itemColumn = 1;
            messageStruct.itemColumn = 2;
            repairTimeStruct.itemColumn = 3;
            confirmTimeStruct.itemColumn = 4;
            cumulativeTimeStruct.itemColumn = 5;
            occurredNoStruct.itemColumn = 6;

            // Titles start empty. GetSize still pads each one, so an empty title adds 4 bytes
            // beside its 12-byte item (see GetSize).
            occurredTimeTitle = string.Empty;
            messageTitle = string.Empty;
            repairTimeTitle = string.Empty;
            confirmTimeTitle = string.Empty;
            cumulativeTimeTitle = string.Empty;
            occurredNoTitle = string.Empty;

        }
        #endregion

        #region "Properties"
        /// <summary>
        /// These getters return the struct by value, so changing a field on the returned copy does
        /// not change this part. Changes have to be made on the protected fields, for example from
        /// a derived class.
        /// </summary>
        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.PRIMARY_DATA_RANGE2_STRUCT PrimaryDataRange2Struct
        {
            get
            {
                return this.primaryDataRange2Struct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT OccurredNoStruct
        {
            get
            {
                return this.occurredNoStruct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT OccurredTimeStruct
        {
            get
            {
                return this.occurredTimeStruct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT CumulativeTimeStruct
        {
            get
            {
                return this.cumulativeTimeStruct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT MessageStruct
        {
            get
            {
                return this.messageStruct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT RepairTimeStruct
        {
            get
            {
                return this.repairTimeStruct;
            }
        }

        public WindOINV4.VersionUpBase.PartObjects.AlarmLogDisplaySOBase.SETTING_ITEM_DATA_STRUCT ConfirmTimeStruct
        {
            get
            {
                return this.confirmTimeStruct;
            }
        }
        #endregion

        #region "Structure"
        /// <summary>
        /// Eight bytes on the stream, as written by WriteHeaderRangeStruct: two bytes and then
        /// three shorts. The default partID of 31 is the same value SetPartsLinkData passes to the
        /// base. The headerSize value held here is the start from which GetSize counts
        /// advancedDataPtr.
        /// </summary>
        protected struct HEADER_RANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;

            public HEADER_RANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 31;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
            }
        }
        /// <summary>
        /// Four 32-bit values, sixteen bytes in all. The constructor leaves both pointers at zero.
        /// GetSize recomputes them, so they match the current layout only after GetSize has run.
        /// </summary>
        protected struct ACTION_DATA_RANGE_STRUCT
        {
            public int displayDataPtr;
            public int dummy1;
            public int advancedDataPtr;
            public int dummy2;

            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                displayDataPtr = 0;
                dummy1 = 0;
                advancedDataPtr = 0;
                dummy2 = 0;
            }
        }

        /// <summary>
        /// Twenty-eight bytes on the stream: four single bytes, two shorts, twelve color, option
        /// and blink bytes, and then two corner points as four shorts. layerFlg holds the layer
        /// order that UpdateLayerOrder and GetLayerOrder convert to and from
        /// LayerOrderFrontBackBase.
        /// </summary>
        protected struct PRIMARY_DATA_RANGE1_STRUCT
        {
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte layerFlg;
            public short complexID;
            public short lineHeightOfList;
            public byte option;
            public byte titleTextColor1;
            public byte occuredTextColor;
            public byte occuredTextBlink;
            public byte confirmedTextColor;
            public byte confirmedTextBlink;
            public byte repairTextColor;
            public byte repairTextBlink;
            public byte firstOccurredTextColor;
            public byte firstOccurredTextBlink;
            public byte plateColor1;
            public byte lineColor2;
            public short point1X;
            public short point1Y;
            public short point2X;
            public short point2Y;

            /// <summary>
            /// Only the four text colors and plateColor1 start non-zero. The code stores these
            /// values as given and does not interpret them.
            /// </summary>
            public PRIMARY_DATA_RANGE1_STRUCT(bool dummy)
            {

                this.dummy1 = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
                this.layerFlg = 0;
                this.complexID = 0;
                this.lineHeightOfList = 0;
                this.option = 0;
                this.titleTextColor1 = 0;
                this.occuredTextColor = 20;
                this.occuredTextBlink = 0;
                this.confirmedTextColor = 24;
                this.confirmedTextBlink = 0;
                this.repairTextColor = 28;
                this.repairTextBlink = 0;
                this.firstOccurredTextColor = 34;
                this.firstOccurredTextBlink = 0;
                this.plateColor1 = 247;
                this.lineColor2 = 0;
                this.point1X = 0;
                this.point1Y = 0;
                this.point2X = 0;
                this.point2Y = 0;

            }
        }

        /// <summary>
        /// Sixteen bytes whichever font is chosen. In memory it is two shorts and twelve bytes. On
        /// the stream, the heightMagnify and widthMagnify pair is replaced by the inherited
        /// two-byte m_byOTFontSize when titleFont is an outline font, so the length stays the same.
        /// titleFont also decides the font index, and with it the encoding of every title except
        /// the cumulative time title.
        /// </summary>
        public struct PRIMARY_DATA_RANGE2_STRUCT
        {
            public short displayPointX;
            public short displayPointY;
            public byte titleTextColor2;
            public byte plateColor2;
            public byte dummy8;
            public byte fontSize;
            public byte titleFont;
            public byte fontStyle;
            public byte heightMagnify;
            public byte widthMagnify;
            public byte dummy10;
            public byte alignText;
            public byte rotation;
            public byte lineSpace;

            /// <summary>
            /// A new part starts with font size and both magnifiers at 1, title font 2 and plate
            /// color 247. Whether font 2 takes the outline branch is decided by
            /// Helper.IsOutLineFont.
            /// </summary>
            public PRIMARY_DATA_RANGE2_STRUCT(bool dummy)
            {

                displayPointX = 0;
                displayPointY = 0;
                titleTextColor2 = 0;
                plateColor2 = 247;
                dummy8 = 0;
                fontSize = 1;
                titleFont = 2;
                fontStyle = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                dummy10 = 0;
                alignText = 0;
                rotation = 0;
                lineSpace = 0;

            }
        }

        /// <summary>
        /// Forty-eight bytes on the stream: four shorts, four bytes, two shorts, four bytes, the
        /// 64-bit block64Settings, the 32-bit itemOrder and the dummy14 array. Because dummy14 is a
        /// reference field, GetPrimaryDataRange3StructSize counts its bytes from the array length
        /// rather than measuring the struct as a whole.
        /// </summary>
        public struct PRIMARY_DATA_RANGE3_STRUCT
        {
            public short dummy12;
            public short startLineNo;
            public short indentation;
            public short lineSpacing;
            public byte sortType;
            public byte showItems;
            public byte switchLanguage;
            public byte passwordGroup;
            public short coordinateX;
            public short coordinateY;
            public byte blockRangeFlag;
            public byte dummy13;
            public byte showLine;
            public byte selectLineOption;
            public long block64Settings;
            public int itemOrder;
            /// <summary>
            /// The array length fixes how many bytes the read loop and the write loop move and how
            /// many the size method counts. An array of another length changes the layout in all
            /// three places at once.
            /// </summary>
            public byte[] dummy14;

            /// <summary>
            /// startLineNo, lineSpacing and selectLineOption default to 1 and showLine to 15. The
            /// loop sets to zero bytes that a freshly created byte array already holds as zero.
            /// </summary>
            public PRIMARY_DATA_RANGE3_STRUCT(bool dummy)
            {

                dummy12 = 0;
                startLineNo = 1;
                indentation = 0;
                lineSpacing = 1;
                sortType = 0;
                showItems = 0;
                switchLanguage = 0;
                passwordGroup = 0;
                coordinateX = 0;
                coordinateY = 0;
                blockRangeFlag = 0;
                dummy13 = 0;
                showLine = 15;
                selectLineOption = 1;
                block64Settings = 0;
                itemOrder = 0;
                dummy14 = new byte[16];
                for (int i = 0; i < this.dummy14.Length; i++)
                {
                    this.dummy14[i] = 0;
                }
            }
        }

        /// <summary>
        /// Holds the same fields as PRIMARY_DATA_RANGE3_STRUCT, except that the single
        /// passwordGroup byte is replaced by Dummy15 and two 16-bit password group fields. That
        /// makes it 52 bytes by field sum instead of 48. The read, write and size methods of this
        /// class work on PRIMARY_DATA_RANGE3_STRUCT, so a derived class using this layout has to
        /// override all three of them together.
        /// </summary>
        public struct PRIMARY_DATA_RANGE3_STRUCT_NEW
        {
            public short Dummy12;
            public short StartLineNo;
            public short Indentation;
            public short LineSpacing;
            public byte SortType;
            public byte ShowItems;
            public byte SwitchLanguage;
            public byte Dummy15;
            public ushort PasswordGroupDisplay;
            public ushort PasswordGroupInput;
            public short CoordinateX;
            public short CoordinateY;
            public byte BlockRangeFlag;
            public byte Dummy13;
            public byte ShowLine;
            public byte SelectLineOption;
            public long Block64Settings;
            public int ItemOrder;
            public byte[] Dummy14;

            public PRIMARY_DATA_RANGE3_STRUCT_NEW(bool dummy)
            {

                Dummy12 = 0;
                StartLineNo = 1;
                Indentation = 0;
                LineSpacing = 1;
                SortType = 0;
                ShowItems = 0;
                SwitchLanguage = 0;
                Dummy15 = 0;
                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                CoordinateX = 0;
                CoordinateY = 0;
                BlockRangeFlag = 0;
                Dummy13 = 0;
                ShowLine = 15;
                SelectLineOption = 1;
                Block64Settings = 0;
                ItemOrder = 0;

                Dummy14 = new byte[16];
                for (int i = 0; i < this.Dummy14.Length; i++)
                {
                    this.Dummy14[i] = 0;
                }
            }
        }

        /// <summary>
        /// Four bytes, all zero by default; the test argument is ignored.
        /// </summary>
        public struct COLOR_FLASH_STRUCT
        {
            public byte textColor;
            public byte backColor;
            public byte flash;
            public byte dummy;

            public COLOR_FLASH_STRUCT(bool test)
            {
                this.textColor = 0;
                this.backColor = 0;
                this.flash = 0;
                this.dummy = 0;
            }
        }

        #region "Setting Item Data Structures"
        /// <summary>
        /// Twelve bytes: a short, six bytes and two shorts. Every short falls on an even offset, so
        /// Marshal.SizeOf of an instance, which GetSize uses, gives the same 12 bytes that each
        /// Write...Struct method emits for a setting item.
        /// </summary>
        public struct SETTING_ITEM_DATA_STRUCT
        {
            public short byteNoOfStruct;
            public byte itemColumn;
            public byte settingItem;
            public byte widthOfColumn;
            public byte date;
            public byte dummy1;
            public byte dummy2;
            public short textId;
            public short dummy3;

            /// <summary>
            /// settingItem and widthOfColumn start at 1 and itemColumn at 0. The class constructor
            /// then gives each of the six items its own column.
            /// </summary>
            public SETTING_ITEM_DATA_STRUCT(bool dummy)
            {
                byteNoOfStruct = 0;
                itemColumn = 0;
                settingItem = 1;
                widthOfColumn = 1;
                date = 0;
                dummy1 = 0;
                dummy2 = 0;
                textId = 0;
                dummy3 = 0;
            }
        }
        #endregion
        #region Display Data Range Structure
        /// <summary>
        /// Twelve bytes on the stream: three shorts, the two-short dummy1Array and two layer
        /// counts. width and height set the part's bounds in UpdateComponentBoundary. The two
        /// counts tell ReadLayerData, WriteLayerData and GetSize how many layer entries follow this
        /// range.
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID;
            public short[] dummy1Array;
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;

            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                // dummy1Array must have exactly two elements. The read and write methods touch
                // indexes 0 and 1, and GetDisplayDataRangeStructSize counts a fixed 4 bytes for
                // the array.
                dummy1Array = new short[2];
                offLibraryLayerNo = 0;
                onLibraryLayerNo = 0;
            }
        }

        #endregion

        #endregion

        #region "Variables"
        // Header Range Structure//
        protected HEADER_RANGE_STRUCT headerRangeStructure;
        // Action Data Range Structure//
        protected ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        // Primary Data Range Structure1,2,3//
        protected PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;
        protected PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;
        protected PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct;

        // Setting Item Data Structure for six Kinds of setting items
        protected SETTING_ITEM_DATA_STRUCT occurredTimeStruct;
        protected SETTING_ITEM_DATA_STRUCT messageStruct;
        protected SETTING_ITEM_DATA_STRUCT repairTimeStruct;
        protected SETTING_ITEM_DATA_STRUCT confirmTimeStruct;
        protected SETTING_ITEM_DATA_STRUCT cumulativeTimeStruct;
        protected SETTING_ITEM_DATA_STRUCT occurredNoStruct;

        // Display Data range Structure//
        protected DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;

        protected PartObjectSOBase.LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

        //preserves language contained in the MESG data range
        protected string occurredTimeTitle;
        protected string messageTitle;
        protected string repairTimeTitle;
        protected string confirmTimeTitle;
        protected string cumulativeTimeTitle;
        protected string occurredNoTitle;

        /// <summary>
        /// Starts as Encoding.Default. Both ReadDetailData and WriteData replace it from the
        /// current title font before the first title, so it holds the encoding chosen by whichever
        /// of the two ran last.
        /// </summary>
        protected Encoding encoding = Encoding.Default;
        #endregion

        #region "Read and Write Methods"
        /// <summary>
        /// Reads the base part's data and then this part's detail through the virtual
        /// ReadDetailData, in the same order that WriteData writes them.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            ReadDetailData(br);
        }

        /// <summary>
        /// The order of the writes here is the file layout, and it must match ReadDetailData step
        /// by step. Adding, removing or reordering a write without the same change to the read and
        /// to GetSize shifts every later field. The action range carries whatever pointers GetSize
        /// last stored, so the pointers reflect the current layout only if GetSize ran after the
        /// last change to the part.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            this.WriteHeaderRangeStruct(ref bw);

            // The part name and the comment use the writer's plain string overload, and GetSize
            // counts both at their 4-byte aligned text length.
            bw.WriteString(this.m_sPartsName);

            bw.WriteString(this.m_sComment);

            this.WriteActionDataRangeStruct(ref bw);
            this.WritePrimaryDataRange1Struct(ref bw);
            this.WritePrimaryDataRange2Struct(ref bw);
            this.WritePrimaryDataRange3Struct(ref bw);

            this.WriteOccuredTimeStruct(ref bw);

            //Font - which depends project configuration
            int nFontIndex = ConfigurationDataBase.Default.GetFontIndex(primaryDataRange2Struct.titleFont, eEntityType.E_ALARMLOGDISPLAY);

            encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(nFontIndex));

            // Each title goes out straight after its setting item, with the same encoding and font
            // index.
            bw.WriteString(this.occurredTimeTitle, encoding, nFontIndex, false);

            this.WriteMessageStruct(ref bw);

            bw.WriteString(this.messageTitle, encoding, nFontIndex, false);

            this.WriteRecoveryTimeStruct(ref bw);

            bw.WriteString(this.repairTimeTitle, encoding, nFontIndex, false);

            this.WriteConfirmTimestruct(ref bw);

            bw.WriteString(this.confirmTimeTitle, encoding, nFontIndex, false);

            this.WriteCumulativeTimeStruct(ref bw);

            // The cumulative time title is written with the plain WriteString overload, and
            // ReadDetailData and GetSize also handle it without the font encoding. These three
            // must stay matched if any one of them changes.
            bw.WriteString(this.cumulativeTimeTitle);

            this.WriteOccuredNoStruct(ref bw);

            bw.WriteString(this.occurredNoTitle, encoding, nFontIndex, false);

            // The display range follows the last title and supplies the two layer counts that
            // WriteLayerData receives next.
            this.WriteDisplayDataRangeStruct(ref bw);

            this.WriteLayerData(ref bw, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// The two dummy1Array shorts go between partsLibraryID and the layer counts, giving 12
        /// bytes in all.
        /// </summary>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(displayDataRangeStruct.width);
            bw.WriteShort(displayDataRangeStruct.height);
            bw.WriteShort(displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[1]);
            bw.WriteByte(displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Each of the six item writers emits one setting item's fields in declaration order, 12
        /// bytes, in the same field order that the matching reader reads them.
        /// </summary>
        private void WriteOccuredNoStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(occurredNoStruct.byteNoOfStruct);
            bw.WriteByte(occurredNoStruct.itemColumn);
            bw.WriteByte(occurredNoStruct.settingItem);
            bw.WriteByte(occurredNoStruct.widthOfColumn);
            bw.WriteByte(occurredNoStruct.date);
            bw.WriteByte(occurredNoStruct.dummy1);
            bw.WriteByte(occurredNoStruct.dummy2);
            bw.WriteShort(occurredNoStruct.textId);
            bw.WriteShort(occurredNoStruct.dummy3);
        }

        /// <summary>
        /// Its title, written next by WriteData, is the only title that does not use the font
        /// encoding.
        /// </summary>
        private void WriteCumulativeTimeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(cumulativeTimeStruct.byteNoOfStruct);
            bw.WriteByte(cumulativeTimeStruct.itemColumn);
            bw.WriteByte(cumulativeTimeStruct.settingItem);
            bw.WriteByte(cumulativeTimeStruct.widthOfColumn);
            bw.WriteByte(cumulativeTimeStruct.date);
            bw.WriteByte(cumulativeTimeStruct.dummy1);
            bw.WriteByte(cumulativeTimeStruct.dummy2);
            bw.WriteShort(cumulativeTimeStruct.textId);
            bw.WriteShort(cumulativeTimeStruct.dummy3);
        }

        private void WriteConfirmTimestruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(confirmTimeStruct.byteNoOfStruct);
            bw.WriteByte(confirmTimeStruct.itemColumn);
            bw.WriteByte(confirmTimeStruct.settingItem);
            bw.WriteByte(confirmTimeStruct.widthOfColumn);
            bw.WriteByte(confirmTimeStruct.date);
            bw.WriteByte(confirmTimeStruct.dummy1);
            bw.WriteByte(confirmTimeStruct.dummy2);
            bw.WriteShort(confirmTimeStruct.textId);
            bw.WriteShort(confirmTimeStruct.dummy3);
        }

        /// <summary>
        /// Writes repairTimeStruct, the third item; repairTimeTitle follows it on the stream.
        /// </summary>
        private void WriteRecoveryTimeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(repairTimeStruct.byteNoOfStruct);
            bw.WriteByte(repairTimeStruct.itemColumn);
            bw.WriteByte(repairTimeStruct.settingItem);
            bw.WriteByte(repairTimeStruct.widthOfColumn);
            bw.WriteByte(repairTimeStruct.date);
            bw.WriteByte(repairTimeStruct.dummy1);
            bw.WriteByte(repairTimeStruct.dummy2);
            bw.WriteShort(repairTimeStruct.textId);
            bw.WriteShort(repairTimeStruct.dummy3);
        }

        private void WriteMessageStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(messageStruct.byteNoOfStruct);
            bw.WriteByte(messageStruct.itemColumn);
            bw.WriteByte(messageStruct.settingItem);
            bw.WriteByte(messageStruct.widthOfColumn);
            bw.WriteByte(messageStruct.date);
            bw.WriteByte(messageStruct.dummy1);
            bw.WriteByte(messageStruct.dummy2);
            bw.WriteShort(messageStruct.textId);
            bw.WriteShort(messageStruct.dummy3);
        }

        private void WriteOccuredTimeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(occurredTimeStruct.byteNoOfStruct);
            bw.WriteByte(occurredTimeStruct.itemColumn);
            bw.WriteByte(occurredTimeStruct.settingItem);
            bw.WriteByte(occurredTimeStruct.widthOfColumn);
            bw.WriteByte(occurredTimeStruct.date);
            bw.WriteByte(occurredTimeStruct.dummy1);
            bw.WriteByte(occurredTimeStruct.dummy2);
            bw.WriteShort(occurredTimeStruct.textId);
            bw.WriteShort(occurredTimeStruct.dummy3);
        }

        /// <summary>
        /// This method is virtual so that a derived part can write a different first range.
        /// GetPrimayDataRange1 and ReadPrimaryDataRange1Struct then have to be overridden with it
        /// to keep the size and the read in step. In this form it writes 28 bytes.
        /// </summary>
        protected virtual void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.primaryDataRange1Struct.dummy1);
            bw.WriteByte(this.primaryDataRange1Struct.dummy2);
            bw.WriteByte(this.primaryDataRange1Struct.dummy3);
            bw.WriteByte(this.primaryDataRange1Struct.layerFlg);
            bw.WriteShort(this.primaryDataRange1Struct.complexID);
            bw.WriteShort(this.primaryDataRange1Struct.lineHeightOfList);
            bw.WriteByte(this.primaryDataRange1Struct.option);
            bw.WriteByte(this.primaryDataRange1Struct.titleTextColor1);
            bw.WriteByte(this.primaryDataRange1Struct.occuredTextColor);
            bw.WriteByte(this.primaryDataRange1Struct.occuredTextBlink);
            bw.WriteByte(this.primaryDataRange1Struct.confirmedTextColor);
            bw.WriteByte(this.primaryDataRange1Struct.confirmedTextBlink);
            bw.WriteByte(this.primaryDataRange1Struct.repairTextColor);
            bw.WriteByte(this.primaryDataRange1Struct.repairTextBlink);
            bw.WriteByte(this.primaryDataRange1Struct.firstOccurredTextColor);
            bw.WriteByte(this.primaryDataRange1Struct.firstOccurredTextBlink);
            bw.WriteByte(this.primaryDataRange1Struct.plateColor1);
            bw.WriteByte(this.primaryDataRange1Struct.lineColor2);
            bw.WriteShort(this.primaryDataRange1Struct.point1X);
            bw.WriteShort(this.primaryDataRange1Struct.point1Y);
            bw.WriteShort(this.primaryDataRange1Struct.point2X);
            bw.WriteShort(this.primaryDataRange1Struct.point2Y);
        }

        /// <summary>
        /// The outline-font test uses the titleFont already stored in the struct.
        /// ReadPrimaryDataRange2Struct reads the same byte just before making the same test, so
        /// both sides take the same branch. For an outline font the stream holds m_byOTFontSize as
        /// one short. Otherwise it holds heightMagnify and then widthMagnify. Either way the range
        /// is 16 bytes, which matches the Marshal.SizeOf that GetSize uses.
        /// </summary>
        private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.primaryDataRange2Struct.displayPointX);
            bw.WriteShort(this.primaryDataRange2Struct.displayPointY);
            bw.WriteByte(this.primaryDataRange2Struct.titleTextColor2);
            bw.WriteByte(this.primaryDataRange2Struct.plateColor2);
            bw.WriteByte(this.primaryDataRange2Struct.dummy8);
            bw.WriteByte(this.primaryDataRange2Struct.fontSize);
            bw.WriteByte(this.primaryDataRange2Struct.titleFont);
            bw.WriteByte(this.primaryDataRange2Struct.fontStyle);

            //'If this is an outline font then we need to write an additional short that is used for setting the font size, 
            //'so we do not need to write the heightMagnify/widthMagnify variables.
            if (Helper.IsOutLineFont(primaryDataRange2Struct.titleFont))
            {
                // For an outline font the two magnifier fields keep their in-memory values and are
                // not written.
                bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.primaryDataRange2Struct.heightMagnify);
                bw.WriteByte(this.primaryDataRange2Struct.widthMagnify);
            }

            bw.WriteByte(this.primaryDataRange2Struct.dummy10);
            bw.WriteByte(this.primaryDataRange2Struct.alignText);
            bw.WriteByte(this.primaryDataRange2Struct.rotation);
            bw.WriteByte(this.primaryDataRange2Struct.lineSpace);
        }

        /// <summary>
        /// This method is virtual for the same reason as the first range: a derived class changing
        /// this layout must also override GetPrimaryDataRange3StructSize and
        /// ReadPrimaryDataRange3Struct. block64Settings is a 64-bit long and itemOrder a 32-bit
        /// int, and the reader takes them with ReadInt64 and ReadInt32.
        /// </summary>
        protected virtual void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.primaryDataRange3Struct.dummy12);
            bw.WriteShort(this.primaryDataRange3Struct.startLineNo);
            bw.WriteShort(this.primaryDataRange3Struct.indentation);
            bw.WriteShort(this.primaryDataRange3Struct.lineSpacing);
            bw.WriteByte(this.primaryDataRange3Struct.sortType);
            bw.WriteByte(this.primaryDataRange3Struct.showItems);
            bw.WriteByte(this.primaryDataRange3Struct.switchLanguage);
            bw.WriteByte(this.primaryDataRange3Struct.passwordGroup);
            bw.WriteShort(this.primaryDataRange3Struct.coordinateX);
            bw.WriteShort(this.primaryDataRange3Struct.coordinateY);
            bw.WriteByte(this.primaryDataRange3Struct.blockRangeFlag);
            bw.WriteByte(this.primaryDataRange3Struct.dummy13);
            bw.WriteByte(this.primaryDataRange3Struct.showLine);
            bw.WriteByte(this.primaryDataRange3Struct.selectLineOption);
            bw.WriteLong(this.primaryDataRange3Struct.block64Settings);
            bw.WriteInt(this.primaryDataRange3Struct.itemOrder);

            // Writes every byte of dummy14, so the array length, 16 from the constructor, sets how
            // many bytes follow itemOrder.
            for (int i = 0; i < primaryDataRange3Struct.dummy14.Length; i++)
            {
                bw.WriteByte(primaryDataRange3Struct.dummy14[i]);
            }

        }

        /// <summary>
        /// The two pointers are whatever GetSize last computed, or the values read from the stream
        /// if GetSize has not run since the read.
        /// </summary>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy1);
            bw.WriteInt(actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy2);
        }

        /// <summary>
        /// headerSize is written as stored and is not recomputed here.
        /// </summary>
        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStructure.headerSize);
            bw.WriteByte(headerRangeStructure.partID);
            bw.WriteShort(headerRangeStructure.partNo);
            bw.WriteShort(headerRangeStructure.currentMode);
            bw.WriteShort(headerRangeStructure.revisionNo);
        }

        /// <summary>
        /// This is the virtual entry point for the detail layout, and its steps must mirror
        /// WriteData exactly. The second primary range is read before the font index is computed
        /// because titleFont comes from it. Every title is then read with that encoding, except
        /// cumulativeTimeTitle, which uses the reader's default string handling.
        /// </summary>
        protected virtual void ReadDetailData(BinaryReaderEx br)
        {
            ReadHeaderRangeStruct(ref br);

            // The part name and the comment sit between the header and the action range, in the
            // same positions where WriteData puts them.
            m_sPartsName = br.ReadString();

            m_sComment = br.ReadString();

            this.ReadActionDataRangeStruct(ref br);
            this.ReadPrimaryDataRange1Struct(ref br);
            this.ReadPrimaryDataRange2Struct(ref br);
            this.ReadPrimaryDataRange3Struct(ref br);

            int nFontIndex = ConfigurationDataBase.Default.GetFontIndex(primaryDataRange2Struct.titleFont, eEntityType.E_ALARMLOGDISPLAY);

            encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(nFontIndex));

            this.ReadOccuredTimeStruct(ref br);

            this.occurredTimeTitle = br.ReadString(encoding);

            this.ReadMessageStruct(ref br);

            this.messageTitle = br.ReadString(encoding);

            this.ReadRecoveryTimeStruct(ref br);

            this.repairTimeTitle = br.ReadString(encoding);

            this.ReadConfirmTimestruct(ref br);

            this.confirmTimeTitle = br.ReadString(encoding);

            this.ReadCumulativeTimeStruct(ref br);

            this.cumulativeTimeTitle = br.ReadString();

            this.ReadOccuredNoStruct(ref br);

            this.occurredNoTitle = br.ReadString(encoding);

            // The two layer counts are read here and passed straight to ReadLayerData, so the
            // counts taken from the stream decide how many layer entries are read after them.
            this.ReadDisplayDataRangeStruct(ref br);

            this.ReadLayerData(ref br, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Fills dummy1Array in place, so the array built by the constructor must exist and have at
        /// least two elements.
        /// </summary>
        protected void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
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
        /// Like the other five item readers, this reads 12 bytes in the order the matching writer
        /// emits them. It overwrites every field, including the itemColumn the constructor
        /// assigned.
        /// </summary>
        protected void ReadOccuredNoStruct(ref BinaryReaderEx br)
        {
            this.occurredNoStruct.byteNoOfStruct = br.ReadShort();
            this.occurredNoStruct.itemColumn = br.ReadByte();
            this.occurredNoStruct.settingItem = br.ReadByte();
            this.occurredNoStruct.widthOfColumn = br.ReadByte();
            this.occurredNoStruct.date = br.ReadByte();
            this.occurredNoStruct.dummy1 = br.ReadByte();
            this.occurredNoStruct.dummy2 = br.ReadByte();
            this.occurredNoStruct.textId = br.ReadShort();
            this.occurredNoStruct.dummy3 = br.ReadShort();
        }

        protected void ReadCumulativeTimeStruct(ref BinaryReaderEx br)
        {
            this.cumulativeTimeStruct.byteNoOfStruct = br.ReadShort();
            this.cumulativeTimeStruct.itemColumn = br.ReadByte();
            this.cumulativeTimeStruct.settingItem = br.ReadByte();
            this.cumulativeTimeStruct.widthOfColumn = br.ReadByte();
            this.cumulativeTimeStruct.date = br.ReadByte();
            this.cumulativeTimeStruct.dummy1 = br.ReadByte();
            this.cumulativeTimeStruct.dummy2 = br.ReadByte();
            this.cumulativeTimeStruct.textId = br.ReadShort();
            this.cumulativeTimeStruct.dummy3 = br.ReadShort();
        }

        protected void ReadConfirmTimestruct(ref BinaryReaderEx br)
        {
            this.confirmTimeStruct.byteNoOfStruct = br.ReadShort();
            this.confirmTimeStruct.itemColumn = br.ReadByte();
            this.confirmTimeStruct.settingItem = br.ReadByte();
            this.confirmTimeStruct.widthOfColumn = br.ReadByte();
            this.confirmTimeStruct.date = br.ReadByte();
            this.confirmTimeStruct.dummy1 = br.ReadByte();
            this.confirmTimeStruct.dummy2 = br.ReadByte();
            this.confirmTimeStruct.textId = br.ReadShort();
            this.confirmTimeStruct.dummy3 = br.ReadShort();
        }

        protected void ReadRecoveryTimeStruct(ref BinaryReaderEx br)
        {
            this.repairTimeStruct.byteNoOfStruct = br.ReadShort();
            this.repairTimeStruct.itemColumn = br.ReadByte();
            this.repairTimeStruct.settingItem = br.ReadByte();
            this.repairTimeStruct.widthOfColumn = br.ReadByte();
            this.repairTimeStruct.date = br.ReadByte();
            this.repairTimeStruct.dummy1 = br.ReadByte();
            this.repairTimeStruct.dummy2 = br.ReadByte();
            this.repairTimeStruct.textId = br.ReadShort();
            this.repairTimeStruct.dummy3 = br.ReadShort();
        }

        protected void ReadMessageStruct(ref BinaryReaderEx br)
        {
            this.messageStruct.byteNoOfStruct = br.ReadShort();
            this.messageStruct.itemColumn = br.ReadByte();
            this.messageStruct.settingItem = br.ReadByte();
            this.messageStruct.widthOfColumn = br.ReadByte();
            this.messageStruct.date = br.ReadByte();
            this.messageStruct.dummy1 = br.ReadByte();
            this.messageStruct.dummy2 = br.ReadByte();
            this.messageStruct.textId = br.ReadShort();
            this.messageStruct.dummy3 = br.ReadShort();
        }

        protected void ReadOccuredTimeStruct(ref BinaryReaderEx br)
        {
            this.occurredTimeStruct.byteNoOfStruct = br.ReadShort();
            this.occurredTimeStruct.itemColumn = br.ReadByte();
            this.occurredTimeStruct.settingItem = br.ReadByte();
            this.occurredTimeStruct.widthOfColumn = br.ReadByte();
            this.occurredTimeStruct.date = br.ReadByte();
            this.occurredTimeStruct.dummy1 = br.ReadByte();
            this.occurredTimeStruct.dummy2 = br.ReadByte();
            this.occurredTimeStruct.textId = br.ReadShort();
            this.occurredTimeStruct.dummy3 = br.ReadShort();
        }

        /// <summary>
        /// Reads into the existing dummy14 array one byte per element, so the number of trailing
        /// bytes taken from the stream equals that array's length.
        /// </summary>
        protected virtual void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange3Struct.dummy12 = br.ReadShort();
            this.primaryDataRange3Struct.startLineNo = br.ReadShort();
            this.primaryDataRange3Struct.indentation = br.ReadShort();
            this.primaryDataRange3Struct.lineSpacing = br.ReadShort();
            this.primaryDataRange3Struct.sortType = br.ReadByte();
            this.primaryDataRange3Struct.showItems = br.ReadByte();
            this.primaryDataRange3Struct.switchLanguage = br.ReadByte();
            this.primaryDataRange3Struct.passwordGroup = br.ReadByte();
            this.primaryDataRange3Struct.coordinateX = br.ReadShort();
            this.primaryDataRange3Struct.coordinateY = br.ReadShort();
            this.primaryDataRange3Struct.blockRangeFlag = br.ReadByte();
            this.primaryDataRange3Struct.dummy13 = br.ReadByte();
            this.primaryDataRange3Struct.showLine = br.ReadByte();
            this.primaryDataRange3Struct.selectLineOption = br.ReadByte();
            this.primaryDataRange3Struct.block64Settings = br.ReadInt64();
            this.primaryDataRange3Struct.itemOrder = br.ReadInt32();

            for (int i = 0; i < primaryDataRange3Struct.dummy14.Length; i++)
            {
                this.primaryDataRange3Struct.dummy14[i] = br.ReadByte();
            }

        }

        /// <summary>
        /// The outline test runs on the titleFont read just above. For an outline font,
        /// m_byOTFontSize receives the short, and heightMagnify and widthMagnify keep their
        /// previous values, which are 1 on a new part.
        /// </summary>
        protected virtual void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {

            this.primaryDataRange2Struct.displayPointX = br.ReadShort();
            this.primaryDataRange2Struct.displayPointY = br.ReadShort();
            this.primaryDataRange2Struct.titleTextColor2 = br.ReadByte();
            this.primaryDataRange2Struct.plateColor2 = br.ReadByte();
            this.primaryDataRange2Struct.dummy8 = br.ReadByte();
            this.primaryDataRange2Struct.fontSize = br.ReadByte();
            this.primaryDataRange2Struct.titleFont = br.ReadByte();
            this.primaryDataRange2Struct.fontStyle = br.ReadByte();

            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
            {
                this.m_byOTFontSize = br.ReadShort();
            }
            else
            {
                this.primaryDataRange2Struct.heightMagnify = br.ReadByte();
                this.primaryDataRange2Struct.widthMagnify = br.ReadByte();
            }

            this.primaryDataRange2Struct.dummy10 = br.ReadByte();
            this.primaryDataRange2Struct.alignText = br.ReadByte();
            this.primaryDataRange2Struct.rotation = br.ReadByte();
            this.primaryDataRange2Struct.lineSpace = br.ReadByte();
        }

        /// <summary>
        /// Reads the 28 bytes of the first range. The layerFlg read here is what GetLayerOrder
        /// reports afterwards.
        /// </summary>
        protected virtual void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange1Struct.dummy1 = br.ReadByte();
            this.primaryDataRange1Struct.dummy2 = br.ReadByte();
            this.primaryDataRange1Struct.dummy3 = br.ReadByte();
            this.primaryDataRange1Struct.layerFlg = br.ReadByte();
            this.primaryDataRange1Struct.complexID = br.ReadShort();
            this.primaryDataRange1Struct.lineHeightOfList = br.ReadShort();
            this.primaryDataRange1Struct.option = br.ReadByte();
            this.primaryDataRange1Struct.titleTextColor1 = br.ReadByte();
            this.primaryDataRange1Struct.occuredTextColor = br.ReadByte();
            this.primaryDataRange1Struct.occuredTextBlink = br.ReadByte();
            this.primaryDataRange1Struct.confirmedTextColor = br.ReadByte();
            this.primaryDataRange1Struct.confirmedTextBlink = br.ReadByte();
            this.primaryDataRange1Struct.repairTextColor = br.ReadByte();
            this.primaryDataRange1Struct.repairTextBlink = br.ReadByte();
            this.primaryDataRange1Struct.firstOccurredTextColor = br.ReadByte();
            this.primaryDataRange1Struct.firstOccurredTextBlink = br.ReadByte();
            this.primaryDataRange1Struct.plateColor1 = br.ReadByte();
            this.primaryDataRange1Struct.lineColor2 = br.ReadByte();
            this.primaryDataRange1Struct.point1X = br.ReadShort();
            this.primaryDataRange1Struct.point1Y = br.ReadShort();
            this.primaryDataRange1Struct.point2X = br.ReadShort();
            this.primaryDataRange1Struct.point2Y = br.ReadShort();
        }

        /// <summary>
        /// The pointers read here are replaced the next time GetSize runs.
        /// </summary>
        protected void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            this.actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy1 = br.ReadInt32();
            this.actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        /// <summary>
        /// The partNo read here is what SetPartsLinkData passes on. SetCurrentMode can later
        /// overwrite currentMode.
        /// </summary>
        protected void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadShort();
            this.headerRangeStructure.revisionNo = br.ReadShort();
        }
        #endregion

        #region "Size Methods"
        /// <summary>
        /// Adds the base size to each range in write order. Structs holding only value fields are
        /// measured with Marshal.SizeOf, and ranges holding arrays are summed field by field.
        /// Besides returning the total, it stores advancedDataPtr and displayDataPtr, so calling it
        /// changes what WriteData writes afterwards.
        /// </summary>
        public override uint GetSize()
        {
            //get font index
            int nFontIndex = ConfigurationDataBase.Default.GetFontIndex(this.primaryDataRange2Struct.titleFont, eEntityType.E_ALARMLOGDISPLAY);

            //get size of item titles, convert to encoded byte arrays / file sizes will be different
            int occurredTimeSize = Helper.ConvertStringToByteArray(this.occurredTimeTitle, nFontIndex).Length;
            int messageTitleSize = Helper.ConvertStringToByteArray(this.messageTitle, nFontIndex).Length;
            int repairTimeSize = Helper.ConvertStringToByteArray(this.repairTimeTitle, nFontIndex).Length;
            int confirmTimeSize = Helper.ConvertStringToByteArray(this.confirmTimeTitle, nFontIndex).Length;
            int cumulativeTimeSize = Helper.ConvertStringToByteArray(this.cumulativeTimeTitle).Length;
            int accurredNoSize = Helper.ConvertStringToByteArray(this.occurredNoTitle, nFontIndex).Length;

            // Each pad, together with the 1 added when invariableMessageSize is summed, rounds a
            // title up to the next multiple of 4 strictly above its length, so there is always at
            // least one extra byte. For example, 5 bytes gives 5 % 4 = 1 and a pad of 2, so 5 + 2
            // + 1 = 8. Eight bytes gives 8 % 4 = 0 and a pad of 3, so 8 + 3 + 1 = 12. An empty
            // title takes 0 + 3 + 1 = 4.
            int padOccuredTime = (4 - (occurredTimeSize % 4)) - 1;
            int padMessage = (4 - (messageTitleSize % 4)) - 1;
            int padRepairTime = (4 - (repairTimeSize % 4)) - 1;
            int padConfirmTime = (4 - (confirmTimeSize % 4)) - 1;
            int padCumulativeTime = (4 - (cumulativeTimeSize % 4)) - 1;
            int padOccurredNo = (4 - (accurredNoSize % 4)) - 1;

            // This default instance is only there so that Marshal.SizeOf can measure one layer
            // entry. The total below multiplies that size by the off and on layer counts.
            // invariableMessageSize adds each of the six 12-byte items and its padded title. The
            // part name and comment enter at their 4-byte aligned text lengths.
            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            //size of structure variables
            int invariableMessageSize = (System.Runtime.InteropServices.Marshal.SizeOf(this.occurredTimeStruct) + occurredTimeSize + padOccuredTime + 1 +
                                            System.Runtime.InteropServices.Marshal.SizeOf(this.messageStruct) + messageTitleSize + padMessage + 1 +
                                            System.Runtime.InteropServices.Marshal.SizeOf(this.repairTimeStruct) + repairTimeSize + padRepairTime + 1 +
                                            System.Runtime.InteropServices.Marshal.SizeOf(this.confirmTimeStruct) + confirmTimeSize + padConfirmTime + 1 +
                                            System.Runtime.InteropServices.Marshal.SizeOf(this.cumulativeTimeStruct) + cumulativeTimeSize + padCumulativeTime + 1 +
                                            System.Runtime.InteropServices.Marshal.SizeOf(this.occurredNoStruct) + accurredNoSize + padOccurredNo + 1);

            //Size of file
            uint nSize = (uint)(base.GetSize()
                + System.Runtime.InteropServices.Marshal.SizeOf(this.headerRangeStructure)
                + Helper.Get4nAlignedTextLength(this.m_sPartsName)
                + Helper.Get4nAlignedTextLength(this.m_sComment)
                + System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRangeStructure)
                + this.GetPrimayDataRange1()
                + System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange2Struct)
                + this.GetPrimaryDataRange3StructSize()
                + invariableMessageSize
                + this.GetDisplayDataRangeStructSize()
                + (System.Runtime.InteropServices.Marshal.SizeOf(layerDataStruct) * this.displayDataRangeStruct.offLibraryLayerNo)
                + (System.Runtime.InteropServices.Marshal.SizeOf(layerDataStruct) * this.displayDataRangeStruct.onLibraryLayerNo));

            //update shared varaiables
            this.actionDataRangeStructure.advancedDataPtr = this.headerRangeStructure.headerSize + System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRangeStructure) + this.GetPrimayDataRange1() + System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange2Struct) + this.GetPrimaryDataRange3StructSize();
            // advancedDataPtr, set just above, is headerSize plus the action, first, second and
            // third ranges. With the default layout that is headerSize + 16 + 28 + 16 + 48 =
            // headerSize + 108. displayDataPtr then skips the six items and their titles. With six
            // empty titles that is 6 × (12 + 4) = 96 more, giving headerSize + 204.
            this.actionDataRangeStructure.displayDataPtr = this.actionDataRangeStructure.advancedDataPtr + invariableMessageSize;

            return nSize;
        }

        /// <summary>
        /// Summing the field sizes gives 4 + 4 + 12 + 8 = 28 for this layout, the exact count that
        /// WritePrimaryDataRange1Struct emits. An override must stay equal to whatever the
        /// overriding write emits.
        /// </summary>
        protected virtual int GetPrimayDataRange1()
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.dummy1) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.dummy2) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.dummy3) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.layerFlg) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.complexID) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.lineHeightOfList) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.option) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.titleTextColor1) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.occuredTextColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.occuredTextBlink) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.confirmedTextColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.confirmedTextBlink) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.repairTextColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.repairTextBlink) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.firstOccurredTextColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.firstOccurredTextBlink) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.plateColor1) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.lineColor2) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.point1X) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.point1Y) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.point2X) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange1Struct.point2Y);
        }

        /// <summary>
        /// The field sizes total 32, and adding dummy14.Length (16) gives 48, the number of bytes
        /// WritePrimaryDataRange3Struct emits.
        /// </summary>
        protected virtual int GetPrimaryDataRange3StructSize()
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.dummy12) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.startLineNo) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.indentation) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.lineSpacing) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.sortType) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.showItems) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.switchLanguage) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.passwordGroup) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.coordinateX) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.coordinateY) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.blockRangeFlag) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.dummy13) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.showLine) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.selectLineOption) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.block64Settings) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.primaryDataRange3Struct.itemOrder) +
                this.primaryDataRange3Struct.dummy14.Length;
        }

        /// <summary>
        /// Three shorts (6 bytes), the fixed 4 bytes for dummy1Array and two single bytes give 12,
        /// matching WriteDisplayDataRangeStruct.
        /// </summary>
        private int GetDisplayDataRangeStructSize()
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(this.displayDataRangeStruct.width) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.displayDataRangeStruct.height) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.displayDataRangeStruct.partsLibraryID) + 4 + // this 4 is the size of this.displayDataRangeStruct.dummy1Array 
                System.Runtime.InteropServices.Marshal.SizeOf(this.displayDataRangeStruct.offLibraryLayerNo) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.displayDataRangeStruct.onLibraryLayerNo);
        }
        #endregion

        #region "Method"

        public override string GetEntityType()
        {
            return "ALARMLOGDISPLAY";
        }

        /// <summary>
        /// The end point is inclusive, hence the minus one. A part at X 10 with width 100 ends at X
        /// 109. A zero width or height puts the end one pixel before the start.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            componentBoundary.EndPoint = new System.Drawing.Point(this.m_ptLeftTop.X + displayDataRangeStruct.width - 1, this.m_ptLeftTop.Y + displayDataRangeStruct.height - 1);
        }

        /// <summary>
        /// The layer value is stored in layerFlg with a plain cast to byte, and the first primary
        /// range carries it to the stream. GetLayerOrder casts it back.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            primaryDataRange1Struct.layerFlg = (byte)layer;
        }
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)primaryDataRange1Struct.layerFlg;
        }

        /// <summary>
        /// Passes 31, the header's default partID, together with the header's part number, to the
        /// base overload that takes both.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 31, this.headerRangeStructure.partNo);
        }

        /// <summary>
        /// Only the in-memory header changes. The new mode reaches the stream on the next
        /// WriteData.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            headerRangeStructure.currentMode = currentMode;
        }
        #endregion
    }
}
