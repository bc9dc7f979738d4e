/*
 * Reads and writes a data-display part's binary settings with BinaryWriterEx and BinaryReaderEx.
 * The settings form four blocks: colour and blink appearance, a display trigger condition, an
 * input trigger condition, and a font block of per-character bitmap images. Each Write method has
 * a matching Read method that must take the same fields in the same order. The appearance and font
 * blocks also have Get...Size methods that give their byte length. Which font images are present
 * depends on a display mode and five flags, so write, read and size must all be given the same
 * values. All of this state lives in protected fields that subclasses fill or override.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
using WindLDR.Globals;



namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Adds data-display state to PDContact2SOBase. m_FontOFFData, WriteDeviceData and
    /// ReadDeviceData are not declared here and are inherited. Most range methods are protected
    /// virtual, so a subclass can replace one block's layout and leave the others alone.
    /// </summary>
    public class DataDisplaySOBase : PDContact2SOBase
    {
        /// <summary>
        /// Pairs an image type with a list of image IDs. In this class it is only produced, empty,
        /// by GetDataDisplaySerialCDC.
        /// </summary>
        public struct DataDisplaySerialCDC
        {
            public eImageType ImageType;
            public List<int> ImageIDList;
        }

        #region Struct

        /// <summary>
        /// The field order matches the order used by WriteAppearanceDataRangeStruct and
        /// ReadAppearanceDataRangeStruct. The dummy bytes are kept so that the offsets of later
        /// fields stay fixed. The three DEVICE_STRUCT members are written and read by the inherited
        /// device helpers, not by this struct.
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public Int16 platePoint1X;
            public Int16 platePoint1Y;
            public Int16 platePoint2X;
            public Int16 platePoint2Y;
            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy1;
            public DEVICE_STRUCT changeColorTriggerDevice;
            public byte enableBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy2;
            public DEVICE_STRUCT blinkTriggerDevice;
            public byte enableChangeColorDevice;
            public byte speedOfScroll;
            /// <summary>
            /// The marshaler treats dummy3 as two inline bytes. The serializer touches exactly
            /// indices 0 and 1, so a null or shorter array makes those lines throw.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dummy3;
            public DEVICE_STRUCT colorDevice;

            /// <summary>
            /// The bool argument is not used. The constructor exists because the default value of a
            /// struct leaves dummy3 null and the device members at their defaults. Build instances
            /// with (true) before passing them to the read or write methods.
            /// </summary>
            public APPEARANCEDATARANGE_STRUCT(bool dummy)
            {
                this.platePoint1X = (short)0;
                this.platePoint1Y = (short)0; 
                this.platePoint2X = (short)0;
                this.platePoint2Y = (short)0;
                this.enableChangeColor =(byte)0;
                this.textColor = (byte)0;
                this.plateColor = (byte)0;
                this.dummy1 =(byte)0;
                this.changeColorTriggerDevice = new DEVICE_STRUCT(true);
                this.enableBlink = (byte)0; 
                this.blinkTextColor = (byte)0;
                this.blinkPlateColor = (byte)0;
                this.dummy2 = (byte)0;
                this.blinkTriggerDevice = new DEVICE_STRUCT(true);
                this.enableChangeColorDevice =(byte)0;
                this.speedOfScroll =(byte)0;
                this.dummy3 = new byte[2];
                this.colorDevice = new DEVICE_STRUCT(true);
            }
        }


        /// <summary>
        /// Holds one short per glyph slot ahead of the glyph images. For a table built by its
        /// constructor the layout totals 76 bytes.
        /// </summary>
        public struct WINFONTPTRTABLE_STRUCT
        {
            public int TableSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public short[] DeNumChaPtrs;//0~9
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public short[] HeNumChaPtrs;//A~F
            public short PlusChaPtr;//PLUS
            public short MinusChaPtr;//MINUS
            public short AsteriskChaPtr;//Asterisk 
            public short FloatingDotPtr;//float .
            public short FloatingColPtr;//float :
            public short FloatingSemPtr;//float ;
            public short FloatingComPtr;//float ,
            public short FloatingShaPtr;//float bSlh
            public short ErrorQueStr;//? Error 
            public short ErrorSpaStr; //Space Error
            public short ErrorPouStr; //# Error
            public short ErrorPerStr; //% Error
            public short ErrorDolStr; //$ Error
            public short ErrorMinStr; //- Error
            public short ErrorAtStr; //@ Error
            public short ErrorAstStr; //* Error
            public short ErrorExcStr; //! Error
            public short ErrorPluStr; //+ Error
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dummy;

            public WINFONTPTRTABLE_STRUCT(bool test)
            {
                // Traced from the fields: a 4-byte int, plus 10 shorts (20 bytes), plus 6 shorts
                // (12 bytes), plus 18 more shorts (36 bytes), plus 4 dummy bytes, gives 76.
                // GetSizeOfWinFontPointTable returns the same 76 for a table made here.
                this.TableSize = 76;

                this.DeNumChaPtrs = new short[10];
                for (int i = 0; i < this.DeNumChaPtrs.Length; i++)
                {
                    this.DeNumChaPtrs[i] = 0;
                }
                this.HeNumChaPtrs = new short[6];
                for (int i = 0; i < this.HeNumChaPtrs.Length; i++)
                {
                    this.HeNumChaPtrs[i] = 0;
                }
                this.PlusChaPtr = 0;
                this.MinusChaPtr = 0;
                this.AsteriskChaPtr = 0;
                this.FloatingDotPtr = 0;
                // These assignments do not follow declaration order, but they only set zeros. The
                // byte order comes from the write and read methods, not from here.
                this.ErrorQueStr = 0;
                this.FloatingColPtr = 0;
                this.FloatingSemPtr = 0;
                this.FloatingComPtr = 0;
                this.FloatingShaPtr = 0;

                this.ErrorSpaStr = 0;
                this.ErrorPouStr = 0;
                this.ErrorPerStr = 0;
                this.ErrorDolStr = 0;
                this.ErrorMinStr = 0;
                this.ErrorAtStr = 0;
                this.ErrorAstStr = 0;
                this.ErrorExcStr = 0;
                this.ErrorPluStr = 0;

                this.dummy = new byte[4];
                for (int i = 0; i < this.dummy.Length; i++)
                {
                    this.dummy[i] = Convert.ToByte('\0');
                }
            }
        }

        /// <summary>
        /// Holds a bitmap header followed by a variable-length run of image bytes. fontImgData has
        /// no MarshalAs, so size code adds Marshal.SizeOf of the header to the array length instead
        /// of measuring the whole struct.
        /// </summary>
        public struct WINFONTIMG_STRUCT
        {
            public FONT_BITMAPDATA_STRUCT fontStructData;
            public byte[] fontImgData;

            /// <summary>
            /// Starts with an empty array so that Length reads 0 and a write emits only the header.
            /// On a default-constructed value, fontImgData.Length throws NullReferenceException.
            /// </summary>
            public WINFONTIMG_STRUCT(bool test)
            {
                this.fontStructData = new FONT_BITMAPDATA_STRUCT(true);
                this.fontImgData = new byte[0];
            }
        }

        #endregion

        #region Declare

        /// <summary>
        /// Each label is looked up from the resource manager when an instance is created. C# runs
        /// these field initializers before the base constructor.
        /// </summary>
        protected string periodSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Dot");
        protected string colonSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Colon");
        protected string semicolonSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_SemiColon");
        protected string commaSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Comma");
        protected string backslashSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Forward_Slash");
        protected string questionSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Question_mark");
        /// <summary>
        /// This is a literal space and is not looked up through the resource manager.
        /// </summary>
        protected string spaceSymbol = " ";
        protected string sharpSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Hash");
        protected string percentSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Percentage");
        protected string dollarSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Doller");
        protected string minSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Minus");
        protected string atSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Address");
        protected string asteriskSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Astreristic");
        protected string exclamationSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Exclaimation");
        protected string plusSymbol = XMLResourceManager.Default.GetMLString("WNV_KB_Plus");

        /// <summary>
        /// This is a struct field, so the read methods assign its members in place and the changes
        /// persist. Copying it to a local and editing the copy would not update the object.
        /// </summary>
        protected DataDisplaySOBase.APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct;

        #region InputConditionDataStructure

        /// <summary>
        /// SizeOfTriggerCondition acts as a presence flag. When it is zero, only the 4-byte header
        /// (size and Dummy) is written or read for that range.
        /// </summary>
        protected TRIGGER_INFO displayTriggerInfo;
        protected TRIGGERDATA displayTriggerData;
        protected TRIGGER_INFO inputTriggerInfo;
        protected TRIGGERDATA inputTriggerData;
        /// <summary>
        /// These bytes are written verbatim after the trigger header. The reader replaces the list
        /// rather than appending to it.
        /// </summary>
        protected List<byte> inputBinaryCodeArray;
        protected string inputConditionText;
        /// <summary>
        /// Written exactly as stored. It is not recomputed from inputConditionText on write.
        /// </summary>
        protected short inputConditionTextSize;

        #endregion

        #region DisplayConditionDataStructure

        /// <summary>
        /// Written byte by byte after the display trigger fields. Its Count must equal
        /// displayTriggerData.TriggerDeviceOrValue.ValueArray[0] for the bytes to read back in
        /// step.
        /// </summary>
        protected List<byte> displayBinaryCodeArray;
        protected string displayConditionText;
        protected short displayConditionTextSize;
        #endregion

        /// <summary>
        /// Six letters, the same count as the HeNumChaPtrs slots.
        /// </summary>
        protected string[] hexStrs = { "A", "B", "C", "D", "E", "F" };
        /// <summary>
        /// One field is shared by both condition ranges. Reading either range overwrites it, and
        /// both writers emit it. For example, after reading a display range whose comment size is
        /// 8, the input range is also written with 8.
        /// </summary>
        protected short commentSize;
        protected List<string> lstDisplayUsedDeviceInfo;
        protected List<string> lstInputUsedDeviceInfo;
        /// <summary>
        /// These fields have the same names as parameters of the font write, read and size methods.
        /// Inside those methods the parameters hide the fields, so callers must pass the values
        /// explicitly.
        /// </summary>
        protected bool displayAst;
        protected bool isHex;
        protected bool displayPlus;
        protected bool displayMinus;
        protected bool displayFloat;
        protected System.Text.Encoding txtEncoding;
        protected string faceName;

        /// <summary>
        /// Filled by ReadWindowsFontDataRangeStruct or by subclasses. A read stores an image only
        /// when the mode and flags select it; the other image fields keep their earlier values.
        /// </summary>
        protected WINFONTPTRTABLE_STRUCT winFontPtrTable;
        protected WINFONTIMG_STRUCT[] deImageDatas;
        protected WINFONTIMG_STRUCT[] heImageDatas;
        protected WINFONTIMG_STRUCT plusImageData;
        protected WINFONTIMG_STRUCT minusImageData;
        protected WINFONTIMG_STRUCT asteriskImageData;
        protected WINFONTIMG_STRUCT floatPointDotImageData;
        protected WINFONTIMG_STRUCT floatPointColImageData;
        protected WINFONTIMG_STRUCT floatPointSemImageData;
        protected WINFONTIMG_STRUCT floatPointComImageData;
        protected WINFONTIMG_STRUCT floatPointShaImageData;
        protected WINFONTIMG_STRUCT errorQueImageData;
        protected WINFONTIMG_STRUCT errorSpaImageData;
        protected WINFONTIMG_STRUCT errorPouImageData;
        protected WINFONTIMG_STRUCT errorPerImageData;
        protected WINFONTIMG_STRUCT errorDolImageData;
        protected WINFONTIMG_STRUCT errorMinImageData;
        protected WINFONTIMG_STRUCT errorAtImageData;
        protected WINFONTIMG_STRUCT errorAstImageData;
        protected WINFONTIMG_STRUCT errorExcImageData;
        protected WINFONTIMG_STRUCT errorPluImageData;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataDisplaySOBase() : base()
        {
            // Runs after the base constructor has finished. Any setup the base does that depends
            // on these fields sees them still unset.
            this.InitDatalDisplaySO();
        }

        private void InitDatalDisplaySO()
        {
            // The bool constructor gives dummy3 its two-byte array, which
            // ReadAppearanceDataRangeStruct writes into in place.
            this.appearanceDataRangeStruct = new DataDisplaySOBase.APPEARANCEDATARANGE_STRUCT(true);
            this.displayConditionText = string.Empty;
            this.displayBinaryCodeArray = new List<byte>();
            this.displayBinaryCodeArray.Clear();
            this.displayTriggerData = new TRIGGERDATA(true);
            this.displayTriggerInfo = new TRIGGER_INFO(true);
            this.displayConditionTextSize = 0;

            this.inputConditionText = string.Empty;
            this.inputBinaryCodeArray = new List<byte>();
            this.inputBinaryCodeArray.Clear();
            this.inputTriggerData = new TRIGGERDATA(true);
            this.inputTriggerInfo = new TRIGGER_INFO(true);
            this.inputConditionTextSize = 0;

            // Default comment size that both condition ranges write until a read replaces it.
            this.commentSize = 4;
            this.lstDisplayUsedDeviceInfo = new List<string>();
            this.lstInputUsedDeviceInfo = new List<string>();
        }

        /// <summary>
        /// The order must match ReadAppearanceDataRangeStruct field by field. The bytes written are
        /// four shorts (8), four bytes (4), a device, four bytes (4), a device, four bytes (4),
        /// then a device.
        /// </summary>
        protected virtual void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(appearanceDataRangeStruct.platePoint1X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint1Y);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2Y);
            bw.WriteByte(appearanceDataRangeStruct.enableChangeColor);
            bw.WriteByte(appearanceDataRangeStruct.textColor);
            bw.WriteByte(appearanceDataRangeStruct.plateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy1);
            this.WriteDeviceData(ref bw, appearanceDataRangeStruct.changeColorTriggerDevice);
            bw.WriteByte(appearanceDataRangeStruct.enableBlink);
            bw.WriteByte(appearanceDataRangeStruct.blinkTextColor);
            bw.WriteByte(appearanceDataRangeStruct.blinkPlateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy2);
            this.WriteDeviceData(ref bw, appearanceDataRangeStruct.blinkTriggerDevice);
            bw.WriteByte(appearanceDataRangeStruct.enableChangeColorDevice);
            bw.WriteByte(appearanceDataRangeStruct.speedOfScroll);
            bw.WriteByte(appearanceDataRangeStruct.dummy3[0]);
            bw.WriteByte(appearanceDataRangeStruct.dummy3[1]);
            this.WriteDeviceData(ref bw, appearanceDataRangeStruct.colorDevice);
        }

        /// <summary>
        /// Writes a 4-byte header. If SizeOfTriggerCondition is non-zero, it then writes two ints,
        /// two bytes, a short, the binary code bytes, the text size, the comment size, the
        /// condition text and an empty comment string. With a zero size, only the 4-byte header is
        /// written.
        /// </summary>
        protected virtual void WriteDisplayCalculatingDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.displayTriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.displayTriggerInfo.Dummy);
            if (this.displayTriggerInfo.SizeOfTriggerCondition != 0)
            {
                // ReadDisplayCalculatingDataRange uses this first int as the number of binary code
                // bytes to read. For example, a value of 6 needs exactly 6 entries in
                // displayBinaryCodeArray.
                bw.WriteInt(this.displayTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(this.displayTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(this.displayTriggerData.TriggerType);
                bw.WriteByte(this.displayTriggerData.ByOption);
                bw.WriteShort(this.displayTriggerData.DataType);
                var displayBinaryCodeArrayCount = this.displayBinaryCodeArray.Count;
                for (int i = 0; i < displayBinaryCodeArrayCount; i++)
                {
                    bw.WriteByte(this.displayBinaryCodeArray[i]);
                }
                bw.WriteShort(this.displayConditionTextSize);
                bw.WriteShort(this.commentSize);
                // The text is written as stored. After a read, this is the converted text, not the
                // raw text from the source.
                bw.WriteString(this.displayConditionText);
                // An empty comment string is written in the comment position. The reader skips
                // over whatever string is there.
                bw.WriteString(string.Empty);
            }
        }

        /// <summary>
        /// Uses the same layout as the display range but separate fields. A format change must be
        /// made here, in WriteDisplayCalculatingDataRange, and in both readers.
        /// </summary>
        protected virtual void WriteInputCalculatingDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.inputTriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(this.inputTriggerInfo.Dummy);
            if (this.inputTriggerInfo.SizeOfTriggerCondition != 0)
            {
                bw.WriteInt(this.inputTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(this.inputTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(this.inputTriggerData.TriggerType);
                bw.WriteByte(this.inputTriggerData.ByOption);
                bw.WriteShort(this.inputTriggerData.DataType);
                var inputBinaryCodeArrayCount = this.inputBinaryCodeArray.Count;
                for (int i = 0; i < inputBinaryCodeArrayCount; i++)
                {
                    bw.WriteByte(this.inputBinaryCodeArray[i]);
                }
                bw.WriteShort(this.inputConditionTextSize);
                bw.WriteShort(this.commentSize);
                bw.WriteString(this.inputConditionText);
                bw.WriteString(string.Empty);
            }
        }

        /// <summary>
        /// Mirrors WriteAppearanceDataRangeStruct exactly. Reading fields in another order would
        /// shift every later value. The reader is passed by ref but is never reassigned here.
        /// </summary>
        protected virtual void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            appearanceDataRangeStruct.platePoint1X = br.ReadShort();
            appearanceDataRangeStruct.platePoint1Y = br.ReadShort();
            appearanceDataRangeStruct.platePoint2X = br.ReadShort();
            appearanceDataRangeStruct.platePoint2Y = br.ReadShort();
            appearanceDataRangeStruct.enableChangeColor = br.ReadByte();
            appearanceDataRangeStruct.textColor = br.ReadByte();
            appearanceDataRangeStruct.plateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy1 = br.ReadByte();
            appearanceDataRangeStruct.changeColorTriggerDevice = this.ReadDeviceData(br);
            appearanceDataRangeStruct.enableBlink = br.ReadByte();
            appearanceDataRangeStruct.blinkTextColor = br.ReadByte();
            appearanceDataRangeStruct.blinkPlateColor = br.ReadByte();
            appearanceDataRangeStruct.dummy2 = br.ReadByte();
            appearanceDataRangeStruct.blinkTriggerDevice = this.ReadDeviceData(br);
            appearanceDataRangeStruct.enableChangeColorDevice = br.ReadByte();
            appearanceDataRangeStruct.speedOfScroll = br.ReadByte();
            // Writes into the existing dummy3 array, so appearanceDataRangeStruct must have been built with the bool
            // constructor.
            appearanceDataRangeStruct.dummy3[0] = br.ReadByte();
            appearanceDataRangeStruct.dummy3[1] = br.ReadByte();
            appearanceDataRangeStruct.colorDevice = this.ReadDeviceData(br);
        }

        /// <summary>
        /// When the size read is zero, the trigger data, binary bytes, text and comment size keep
        /// their earlier values. Otherwise each is replaced from the stream in write order.
        /// </summary>
        protected virtual void ReadDisplayCalculatingDataRange(ref BinaryReaderEx rw)
        {
            this.displayTriggerInfo.SizeOfTriggerCondition = rw.ReadShort();
            this.displayTriggerInfo.Dummy = rw.ReadShort();
            if (this.displayTriggerInfo.SizeOfTriggerCondition != 0)
            {
                // Writes into the existing ValueArray, so displayTriggerData must already hold an
                // array with at least two slots.
                this.displayTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();//SizeOfRegister
                this.displayTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
                this.displayTriggerData.TriggerType = rw.ReadByte();
                this.displayTriggerData.ByOption = rw.ReadByte();
                this.displayTriggerData.DataType = rw.ReadShort();
                var sizeOfRegister = this.displayTriggerData.TriggerDeviceOrValue.ValueArray[0];
                // A new list replaces the old one. A zero or negative count gives an empty list
                // and reads no bytes.
                this.displayBinaryCodeArray = new List<byte>();
                for (int i = 0; i < sizeOfRegister; i++)
                {
                    var data = rw.ReadByte();
                    this.displayBinaryCodeArray.Add(data);
                }
                this.displayConditionTextSize = rw.ReadShort();
                this.commentSize = rw.ReadShort();
                this.displayConditionText = rw.ReadString();

                #region convert the script text and adjust the condition size
                // Measures the aligned length before conversion so that the size field can be
                // corrected by the change.
                var textLength = Helper.Get4nAlignedTextLength(this.displayConditionText, null);

                // A ';' is appended before conversion and the last character is removed afterward.
                // If ConvertScriptText returns something other than a string, the as cast yields
                // null and Substring throws.
                this.displayConditionText = (SerializationManagerBase.Default.ConvertScriptText(this.displayConditionText + ";", true) as string);
                this.displayConditionText = this.displayConditionText.Substring(0, this.displayConditionText.Length - 1);

                var newTextLength = Helper.Get4nAlignedTextLength(this.displayConditionText, null);

                // The size grows or shrinks by the difference in aligned text length. For example,
                // aligned lengths of 12 before and 16 after add 4 to SizeOfTriggerCondition.
                this.displayTriggerInfo.SizeOfTriggerCondition += (short)(newTextLength - textLength);
                #endregion

                // Skips the comment string. The writer always writes an empty string in this
                // position.
                rw.ReadString();
            }
        }

        /// <summary>
        /// Follows the same steps as ReadDisplayCalculatingDataRange, applied to the input fields.
        /// The two must stay in step with their writers.
        /// </summary>
        protected virtual void ReadInputCalculatingDataRange(ref BinaryReaderEx rw)
        {
            this.inputTriggerInfo.SizeOfTriggerCondition = rw.ReadShort();
            this.inputTriggerInfo.Dummy = rw.ReadShort();
            if (this.inputTriggerInfo.SizeOfTriggerCondition != 0)
            {
                // Writes into the existing ValueArray in place, so inputTriggerData needs at least
                // two slots. The first value read becomes the count of binary bytes that follows.
                this.inputTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();//SizeOfRegister
                this.inputTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
                this.inputTriggerData.TriggerType = rw.ReadByte();
                this.inputTriggerData.ByOption = rw.ReadByte();
                this.inputTriggerData.DataType = rw.ReadShort();
                int sizeOfRegister = this.inputTriggerData.TriggerDeviceOrValue.ValueArray[0];
                this.inputBinaryCodeArray = new List<byte>();
                for (int i = 0; i < sizeOfRegister; i++)
                {
                    this.inputBinaryCodeArray.Add(rw.ReadByte());
                }
                this.inputConditionTextSize = rw.ReadShort();
                this.commentSize = rw.ReadShort();
                this.inputConditionText = rw.ReadString();

                #region convert the script text and adjust the condition size
                var textLength = Helper.Get4nAlignedTextLength(this.inputConditionText, null);

                // Applies the same ';' append-and-strip around ConvertScriptText as the display
                // reader, with the same null behaviour if the cast fails.
                this.inputConditionText = (SerializationManagerBase.Default.ConvertScriptText(this.inputConditionText + ";", true) as string);
                this.inputConditionText = this.inputConditionText.Substring(0, this.inputConditionText.Length - 1);

                var newTextLength = Helper.Get4nAlignedTextLength(this.inputConditionText, null);

                // As with the display range, the condition size is corrected by the change in
                // aligned text length. inputConditionTextSize is left as read.
                this.inputTriggerInfo.SizeOfTriggerCondition += (short)(newTextLength - textLength);
                #endregion

                // Skips the comment string that follows the condition text.
                rw.ReadString();
            }
        }

        /// <summary>
        /// Adds up the marshaled size of each member in write order. Excluding the three devices
        /// this comes to 20 bytes: 8 for the shorts, 10 for single bytes, and 2 for dummy3. dummy3
        /// is counted as the literal 2, the two bytes the writer emits.
        /// </summary>
        protected virtual int GetAppearanceDataRangeStructSize()
        {
            return Marshal.SizeOf(appearanceDataRangeStruct.platePoint1X)
                + Marshal.SizeOf(appearanceDataRangeStruct.platePoint1Y)
                + Marshal.SizeOf(appearanceDataRangeStruct.platePoint2X)
                + Marshal.SizeOf(appearanceDataRangeStruct.platePoint2Y)
                + Marshal.SizeOf(appearanceDataRangeStruct.enableChangeColor)
                + Marshal.SizeOf(appearanceDataRangeStruct.textColor)
                + Marshal.SizeOf(appearanceDataRangeStruct.plateColor)
                + Marshal.SizeOf(appearanceDataRangeStruct.dummy1)
                + Marshal.SizeOf(appearanceDataRangeStruct.changeColorTriggerDevice)
                + Marshal.SizeOf(appearanceDataRangeStruct.enableBlink)
                + Marshal.SizeOf(appearanceDataRangeStruct.blinkTextColor)
                + Marshal.SizeOf(appearanceDataRangeStruct.blinkPlateColor)
                + Marshal.SizeOf(appearanceDataRangeStruct.dummy2)
                + Marshal.SizeOf(appearanceDataRangeStruct.blinkTriggerDevice)
                + Marshal.SizeOf(appearanceDataRangeStruct.enableChangeColorDevice)
                + Marshal.SizeOf(appearanceDataRangeStruct.speedOfScroll)
                + 2
                + Marshal.SizeOf(appearanceDataRangeStruct.colorDevice);
        }

        /// <summary>
        /// Returns a default value, with ImageType at its zero value and ImageIDList null, unless a
        /// subclass overrides this method.
        /// </summary>
        public virtual DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            return new DataDisplaySerialCDC();
        }

        /// <summary>
        /// Writes the pointer table, then only the glyph images that displayMode and the flags
        /// select, then the font attributes. Example: mode 0 with displayAst false, isHex true,
        /// displayMinus true and the other flags false writes the digits, the hex images, minus and
        /// the question-mark error image. With mode 2 it writes the digits, hex, plus, minus and
        /// all five float images, but no asterisk and no error images.
        /// </summary>
        protected void WriteWindowsFontDataRangeStruct(ref BinaryWriterEx bw
                                                     , bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat
                                                     , byte displayMode = 0)
        {
            // TableSize is written as stored. It is not recomputed from the lengths of the pointer
            // arrays.
            bw.WriteInt(this.winFontPtrTable.TableSize);

            for (int i = 0; i < this.winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                bw.WriteShort(this.winFontPtrTable.DeNumChaPtrs[i]);
            }

            for (int i = 0; i < this.winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                bw.WriteShort(this.winFontPtrTable.HeNumChaPtrs[i]);
            }

            bw.WriteShort(this.winFontPtrTable.PlusChaPtr);
            bw.WriteShort(this.winFontPtrTable.MinusChaPtr);
            bw.WriteShort(this.winFontPtrTable.AsteriskChaPtr);
            bw.WriteShort(this.winFontPtrTable.FloatingDotPtr);
            bw.WriteShort(this.winFontPtrTable.FloatingColPtr);
            bw.WriteShort(this.winFontPtrTable.FloatingSemPtr);
            bw.WriteShort(this.winFontPtrTable.FloatingComPtr);
            bw.WriteShort(this.winFontPtrTable.FloatingShaPtr);
            bw.WriteShort(this.winFontPtrTable.ErrorQueStr);
            bw.WriteShort(this.winFontPtrTable.ErrorSpaStr);
            bw.WriteShort(this.winFontPtrTable.ErrorPouStr);
            bw.WriteShort(this.winFontPtrTable.ErrorPerStr);
            bw.WriteShort(this.winFontPtrTable.ErrorDolStr);
            bw.WriteShort(this.winFontPtrTable.ErrorMinStr);
            bw.WriteShort(this.winFontPtrTable.ErrorAtStr);
            bw.WriteShort(this.winFontPtrTable.ErrorAstStr);
            bw.WriteShort(this.winFontPtrTable.ErrorExcStr);
            bw.WriteShort(this.winFontPtrTable.ErrorPluStr);

            for (int i = 0; i < this.winFontPtrTable.dummy.Length; i++)
            {
                bw.WriteByte(this.winFontPtrTable.dummy[i]);
            }

            // Digit images are written when the mode is non-zero, or in mode 0 when the asterisk
            // is not shown. Every element of deImageDatas is written, so the array length sets the
            // image count.
            if (displayMode != 0 || !displayAst)
            {
                for (int i = 0; i < this.deImageDatas.Length; i++)
                {
                    this.WriteWinFontImagData(ref bw, this.deImageDatas[i]);
                }
            }

            // Hex images need a non-zero mode, or isHex with no asterisk in mode 0.
            if (displayMode != 0 || (isHex && !displayAst))
            {
                for (int i = 0; i < this.heImageDatas.Length; i++)
                {
                    this.WriteWinFontImagData(ref bw, this.heImageDatas[i]);
                }
            }

            // The non-short-circuit | on bools gives the same result as ||. Plus is written
            // whenever the mode is non-zero or displayPlus is set.
            if (displayMode != 0 | displayPlus)
                this.WriteWinFontImagData(ref bw, this.plusImageData);

            if (displayMode != 0 | displayMinus)
                this.WriteWinFontImagData(ref bw, this.minusImageData);

            // The asterisk is written only in mode 1, or in mode 0 with displayAst. Any other
            // non-zero mode writes no asterisk.
            if(displayMode == 1|| (displayMode == 0 & displayAst))
                this.WriteWinFontImagData(ref bw, this.asteriskImageData);

            // Mode 0 with displayFloat writes only the dot image. Any non-zero mode writes all
            // five separator images. Mode 0 without displayFloat writes none.
            if (displayMode == 0 & displayFloat)
            {
                this.WriteWinFontImagData(ref bw, this.floatPointDotImageData);
            }
            else if (displayMode != 0)
            {
                this.WriteWinFontImagData(ref bw, this.floatPointDotImageData);
                this.WriteWinFontImagData(ref bw, this.floatPointColImageData);
                this.WriteWinFontImagData(ref bw, this.floatPointSemImageData);
                this.WriteWinFontImagData(ref bw, this.floatPointComImageData);
                this.WriteWinFontImagData(ref bw, this.floatPointShaImageData);
            }
            

            // Mode 0 writes one error image and mode 1 writes ten. Any other mode writes no error
            // image.
            if (displayMode == 0)
            {
                this.WriteWinFontImagData(ref bw, this.errorQueImageData);
            }
            else if (displayMode == 1)
            {
                this.WriteWinFontImagData(ref bw, this.errorQueImageData);
                this.WriteWinFontImagData(ref bw, this.errorSpaImageData);
                this.WriteWinFontImagData(ref bw, this.errorPouImageData);
                this.WriteWinFontImagData(ref bw, this.errorPerImageData);
                this.WriteWinFontImagData(ref bw, this.errorDolImageData);
                this.WriteWinFontImagData(ref bw, this.errorMinImageData);
                this.WriteWinFontImagData(ref bw, this.errorAtImageData);
                this.WriteWinFontImagData(ref bw, this.errorAstImageData);
                this.WriteWinFontImagData(ref bw, this.errorExcImageData);
                this.WriteWinFontImagData(ref bw, this.errorPluImageData);
            }
           
            // Font attributes take 20 bytes: three ints (12) then eight values each cast to a
            // single byte (8).
            bw.WriteInt(this.m_FontOFFData.Height);
            bw.WriteInt(this.m_FontOFFData.Width);
            bw.WriteInt(this.m_FontOFFData.Weight);
            bw.WriteByte((byte)this.m_FontOFFData.ItalicType);
            bw.WriteByte((byte)this.m_FontOFFData.PitchFamily);
            bw.WriteByte((byte)this.m_FontOFFData.CharSet);
            bw.WriteByte((byte)this.m_FontOFFData.Dummy1);
            bw.WriteByte((byte)this.m_FontOFFData.CharacterPitch);
            bw.WriteByte((byte)this.m_FontOFFData.SpaceBetnLines);
            bw.WriteByte((byte)this.m_FontOFFData.Dummy2);
            bw.WriteByte((byte)this.m_FontOFFData.Dummy3);
        }

        /// <summary>
        /// Must be called with the same displayMode and flags used when writing, or the reads stop
        /// lining up with the data. The image fields that are skipped keep their earlier values.
        /// </summary>
        protected void ReadWindowsFontDataRangeStruct(ref BinaryReaderEx br
                                                    , bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat
                                                    , byte displayMode = 0)
        {
            // Pointer slot counts come from the existing arrays, so winFontPtrTable must already
            // hold them with the lengths that were written.
            this.winFontPtrTable.TableSize = br.ReadInt32();

            for (int i = 0; i < this.winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                this.winFontPtrTable.DeNumChaPtrs[i] = br.ReadShort();
            }

            for (int i = 0; i < this.winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                this.winFontPtrTable.HeNumChaPtrs[i] = br.ReadShort();
            }

            this.winFontPtrTable.PlusChaPtr = br.ReadShort();
            this.winFontPtrTable.MinusChaPtr = br.ReadShort();
            this.winFontPtrTable.AsteriskChaPtr = br.ReadShort();
            this.winFontPtrTable.FloatingDotPtr = br.ReadShort();
            this.winFontPtrTable.FloatingColPtr = br.ReadShort();
            this.winFontPtrTable.FloatingSemPtr = br.ReadShort();
            this.winFontPtrTable.FloatingComPtr = br.ReadShort();
            this.winFontPtrTable.FloatingShaPtr = br.ReadShort();
            this.winFontPtrTable.ErrorQueStr = br.ReadShort();
            this.winFontPtrTable.ErrorSpaStr = br.ReadShort();
            this.winFontPtrTable.ErrorPouStr = br.ReadShort();
            this.winFontPtrTable.ErrorPerStr = br.ReadShort();
            this.winFontPtrTable.ErrorDolStr = br.ReadShort();
            this.winFontPtrTable.ErrorMinStr = br.ReadShort();
            this.winFontPtrTable.ErrorAtStr = br.ReadShort();
            this.winFontPtrTable.ErrorAstStr = br.ReadShort();
            this.winFontPtrTable.ErrorExcStr = br.ReadShort();
            this.winFontPtrTable.ErrorPluStr = br.ReadShort();

            for (int i = 0; i < this.winFontPtrTable.dummy.Length; i++)
            {
                this.winFontPtrTable.dummy[i] = br.ReadByte();
            }

            if (displayMode != 0 || !displayAst)
            {
                for (int i = 0; i < this.deImageDatas.Length; i++)
                {
                    // Replaces each slot in place, so deImageDatas must already exist with as many
                    // elements as were written.
                    this.deImageDatas[i] = this.ReadWinFontImagData(ref br);
                }
            }

            if (displayMode != 0 || (isHex && !displayAst))
            {
                for (int i = 0; i < this.heImageDatas.Length; i++)
                {
                    // heImageDatas must likewise already exist with the length used by the writer.
                    this.heImageDatas[i] = this.ReadWinFontImagData(ref br);
                }
            }

            if (displayMode != 0 | displayPlus)
                this.plusImageData = this.ReadWinFontImagData(ref br);

            if (displayMode != 0 | displayMinus)
                this.minusImageData = this.ReadWinFontImagData(ref br);

            // Uses the same asterisk condition as the writer: mode 1, or mode 0 with displayAst.
            if (displayMode == 1 || (displayMode == 0 & displayAst))
                this.asteriskImageData = this.ReadWinFontImagData(ref br);

            if (displayMode == 0 & displayFloat)
            {
                this.floatPointDotImageData = this.ReadWinFontImagData(ref br);
            }
            else if (displayMode != 0)
            {
                this.floatPointDotImageData = this.ReadWinFontImagData(ref br);
                this.floatPointColImageData = this.ReadWinFontImagData(ref br);
                this.floatPointSemImageData = this.ReadWinFontImagData(ref br);
                this.floatPointComImageData = this.ReadWinFontImagData(ref br);
                this.floatPointShaImageData = this.ReadWinFontImagData(ref br);
            }
                

            // Follows the writer's error-image rule: one image in mode 0, ten in mode 1, none
            // otherwise.
            if (displayMode == 0)
            {
                this.errorQueImageData = this.ReadWinFontImagData(ref br);
            }
            else if (displayMode == 1)
            {
                this.errorQueImageData = this.ReadWinFontImagData(ref br);
                this.errorSpaImageData = this.ReadWinFontImagData(ref br);
                this.errorPouImageData = this.ReadWinFontImagData(ref br);
                this.errorPerImageData = this.ReadWinFontImagData(ref br);
                this.errorDolImageData = this.ReadWinFontImagData(ref br);
                this.errorMinImageData = this.ReadWinFontImagData(ref br);
                this.errorAtImageData = this.ReadWinFontImagData(ref br);
                this.errorAstImageData = this.ReadWinFontImagData(ref br);
                this.errorExcImageData = this.ReadWinFontImagData(ref br);
                this.errorPluImageData = this.ReadWinFontImagData(ref br);
            }

            this.m_FontOFFData.Height = br.ReadInt32();
            this.m_FontOFFData.Width = br.ReadInt32();
            this.m_FontOFFData.Weight = br.ReadInt32();
            // Convert.ToChar of a byte gives the character with that code, from 0 to 255, and the
            // writer casts it back to a byte.
            this.m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
            this.m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
        }

        /// <summary>
        /// Writes a 12-byte header (4+2+2+1+1+1+1) and then fontImgData.Length bytes.
        /// BitmapDataSize is written as stored, and the reader uses it as the byte count, so it
        /// must equal the array length.
        /// </summary>
        protected void WriteWinFontImagData(ref BinaryWriterEx bw, WINFONTIMG_STRUCT bitmapStr)
        {
            bw.WriteUInt(bitmapStr.fontStructData.BitmapDataSize);
            bw.WriteShort(bitmapStr.fontStructData.BitmapSizeX);
            bw.WriteShort(bitmapStr.fontStructData.BitmapSizeY);
            bw.WriteByte(bitmapStr.fontStructData.Compression);
            bw.WriteByte(bitmapStr.fontStructData.Colors);
            bw.WriteByte(bitmapStr.fontStructData.Dummy1);
            bw.WriteByte(bitmapStr.fontStructData.Dummy2);
            for (int i = 0; i < bitmapStr.fontImgData.Length; i++)
            {
                bw.WriteByte(bitmapStr.fontImgData[i]);
            }
        }

        /// <summary>
        /// Starts from the bool constructor so that fontStructData is initialised before its fields
        /// are assigned.
        /// </summary>
        protected WINFONTIMG_STRUCT ReadWinFontImagData(ref BinaryReaderEx br)
        {
            WINFONTIMG_STRUCT bitmapStr = new WINFONTIMG_STRUCT(true);
            bitmapStr.fontStructData.BitmapDataSize = br.ReadUInt();
            bitmapStr.fontStructData.BitmapSizeX = br.ReadShort();
            bitmapStr.fontStructData.BitmapSizeY = br.ReadShort();
            bitmapStr.fontStructData.Compression = br.ReadByte();
            bitmapStr.fontStructData.Colors = br.ReadByte();
            bitmapStr.fontStructData.Dummy1 = br.ReadByte();
            bitmapStr.fontStructData.Dummy2 = br.ReadByte();

            // The array length comes from the header, so a BitmapDataSize of zero gives an empty
            // array and no further reads.
            bitmapStr.fontImgData = new byte[bitmapStr.fontStructData.BitmapDataSize];
            for (int i = 0; i < bitmapStr.fontStructData.BitmapDataSize; i++)
            {
                bitmapStr.fontImgData[i] = br.ReadByte();
            }

            return bitmapStr;
        }

        /// <summary>
        /// Uses the same selection conditions as the font write and read methods and sums each
        /// selected image's header size plus its byte length. Example: mode 0 with only displayAst
        /// set counts the pointer table, the asterisk image, the question-mark error image and the
        /// font attributes.
        /// </summary>
        protected virtual int GetWindowsFontRangeSize(bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat, byte displayMode = 0)
        {
            int size = 0;
            size += this.GetSizeOfWinFontPointTable(this.winFontPtrTable);

            if (displayMode != 0 || !displayAst)
            {
                for (int i = 0; i < this.deImageDatas.Length; i++)
                {
                    // Marshal.SizeOf measures the marshaled header struct. This matches the 12
                    // header bytes written only if that struct marshals to 12 bytes.
                    size += Marshal.SizeOf(this.deImageDatas[i].fontStructData) + this.deImageDatas[i].fontImgData.Length;
                }
            }

            if (displayMode != 0 || (isHex && !displayAst))
            {
                for (int i = 0; i < this.heImageDatas.Length; i++)
                {
                    size += Marshal.SizeOf(this.heImageDatas[i].fontStructData) + this.heImageDatas[i].fontImgData.Length;
                }
            }

            if (displayMode != 0 | displayPlus)
                size += Marshal.SizeOf(this.plusImageData.fontStructData) + this.plusImageData.fontImgData.Length;

            if (displayMode != 0 | displayMinus)
                size += Marshal.SizeOf(this.minusImageData.fontStructData) + this.minusImageData.fontImgData.Length;

            if (displayMode == 1 || (displayMode == 0 & displayAst))
                size += Marshal.SizeOf(this.asteriskImageData.fontStructData) + this.asteriskImageData.fontImgData.Length;


            if (displayMode == 0 & displayFloat)
            {
                size += Marshal.SizeOf(this.floatPointDotImageData.fontStructData) + this.floatPointDotImageData.fontImgData.Length;
            }
            else if (displayMode != 0)
            {
                size += Marshal.SizeOf(this.floatPointDotImageData.fontStructData) + this.floatPointDotImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.floatPointColImageData.fontStructData) + this.floatPointColImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.floatPointSemImageData.fontStructData) + this.floatPointSemImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.floatPointComImageData.fontStructData) + this.floatPointComImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.floatPointShaImageData.fontStructData) + this.floatPointShaImageData.fontImgData.Length;
            }

            if (displayMode == 0)
            {
                size += Marshal.SizeOf(this.errorQueImageData.fontStructData) + this.errorQueImageData.fontImgData.Length;
            }
            else if (displayMode == 1)
            {
                size += Marshal.SizeOf(this.errorQueImageData.fontStructData) + this.errorQueImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorSpaImageData.fontStructData) + this.errorSpaImageData.fontImgData.Length;                
                size += Marshal.SizeOf(this.errorPouImageData.fontStructData) + this.errorPouImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorPerImageData.fontStructData) + this.errorPerImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorDolImageData.fontStructData) + this.errorDolImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorMinImageData.fontStructData) + this.errorMinImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorAtImageData.fontStructData) + this.errorAtImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorAstImageData.fontStructData) + this.errorAstImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorExcImageData.fontStructData) + this.errorExcImageData.fontImgData.Length;
                size += Marshal.SizeOf(this.errorPluImageData.fontStructData) + this.errorPluImageData.fontImgData.Length;
            }
            
            // Uses the marshaled size of m_FontOFFData rather than the 20 bytes the writer emits.
            // The two agree only when that layout marshals to 20 bytes.
            size += Marshal.SizeOf(this.m_FontOFFData);
            return size;
        }

        /// <summary>
        /// Sums the pointer sizes from the actual array lengths and ignores the stored TableSize.
        /// For a table built by its constructor the sum is 76, the same as TableSize. The asterisk
        /// is added before plus here, but the order does not affect the total.
        /// </summary>
        protected int GetSizeOfWinFontPointTable(WINFONTPTRTABLE_STRUCT winFontPtrTable)
        {
            int size = 0;
            size += Marshal.SizeOf(winFontPtrTable.TableSize);
            for (int i = 0; i < winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                size += Marshal.SizeOf(winFontPtrTable.DeNumChaPtrs[i]);
            }
            for (int i = 0; i < winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                size += Marshal.SizeOf(winFontPtrTable.HeNumChaPtrs[i]);
            }

            size += Marshal.SizeOf(winFontPtrTable.AsteriskChaPtr);
            size += Marshal.SizeOf(winFontPtrTable.PlusChaPtr);
            size += Marshal.SizeOf(winFontPtrTable.MinusChaPtr);
            size += Marshal.SizeOf(winFontPtrTable.FloatingDotPtr);
            size += Marshal.SizeOf(winFontPtrTable.FloatingColPtr);
            size += Marshal.SizeOf(winFontPtrTable.FloatingSemPtr);
            size += Marshal.SizeOf(winFontPtrTable.FloatingComPtr);
            size += Marshal.SizeOf(winFontPtrTable.FloatingShaPtr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorQueStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorSpaStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorPouStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorPerStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorDolStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorMinStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorAtStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorAstStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorExcStr);
            size += Marshal.SizeOf(winFontPtrTable.ErrorPluStr);
            // Each dummy entry is one byte, so the array length is its size in bytes.
            size += winFontPtrTable.dummy.Length;
            return size;
        }
    }
}
