/*
 * MQTTDataBase supplies helpers that turn strings into zero-padded UTF-8 fields whose widths are
 * multiples of 4 bytes, and turn them back. MQTTPayloadData writes a 10-byte header carrying the
 * item count, appends each MQTTPayloadItem's own record, then prefixes the whole with its size in
 * 4-byte words. Reading walks the same layout in the same order and rebuilds the item list. Each
 * MQTTPayloadItem record holds its tree numbers, format, data type and name. Value items add
 * either a fixed value parsed from FixedValueOrDevice or a device reference encoded by
 * MQTTManager. The binary-data properties only hold the output of the last GenerateBinaryCodes
 * call, so generation must run before they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    /// <summary>
    /// Base for the MQTT data classes; it adds only the string-to-field conversions and the 4-byte
    /// alignment rule that the records in these classes share.
    /// </summary>
    public abstract class MQTTDataBase : NV4Device.DataTableBase
    {
        protected MQTTDataBase()
        {
        }

        /// <summary>
        /// Encodes value as UTF-8 and appends zero bytes up to exactly maxLength, so the field has
        /// a fixed width; for example "ab" with maxLength 4 gives 61 62 00 00. When the encoding
        /// already fills maxLength, no terminator is added. When it is longer, an Exception
        /// reporting the negative shortfall is thrown. A null value makes Encoding.UTF8.GetBytes
        /// throw ArgumentNullException.
        /// </summary>
        protected byte[] GetToBytesFromString(string value, int maxLength)
        {
            // Convert from string to byte[]
            byte[] chars = Encoding.UTF8.GetBytes(value);

            int size = maxLength - chars.Length;
            if (size < 0)
            {
                throw new Exception($"Error {nameof(GetToBytesFromString)} -- size {size}");
            }

            List<byte> data = new List<byte>();
            data.AddRange(chars);
            data.AddRange(Enumerable.Repeat<byte>(0, size));

            return data.ToArray();
        }

        /// <summary>
        /// Decodes the whole array as UTF-8 and strips only trailing NUL padding, so NULs inside
        /// the text stay; an empty array returns an empty string without decoding.
        /// </summary>
        protected string GetToStringFromBytes(byte[] byteArray)
        {
            string result = string.Empty;
            if (byteArray.Length != 0)
            {
                result = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
                result = result.TrimEnd('\0');
            }
            return result;
        }

        // [size of BasicString:2] [reserve:2] [xxx:size of BasicString*4]
        protected byte[] GetToBytesFromBasicString(string value, int maxLength)
        {
            List<byte> result = new List<byte>();

            // The size field counts 4-byte words for the whole record, header included: maxLength
            // 8 gives (8+4)/4 = 3 words, 12 bytes in all. Integer division drops any remainder, so
            // the size matches the written bytes only when maxLength is a multiple of 4, which
            // GetToBasicStringFromBytes depends on.
            result.AddRange(BitConverter.GetBytes((ushort)((maxLength + 4) / 4)));
            result.AddRange(Enumerable.Repeat<byte>(0, 2));
            result.AddRange(GetToBytesFromString(value, maxLength));

            return result.ToArray();
        }

        /// <summary>
        /// Reads a record written by GetToBytesFromBasicString: the word count times 4 is the full
        /// record length, so the text part is that length minus the 4 header bytes (3 words give 8
        /// text bytes). A size of 0 gives a negative count, which BinaryReader.ReadBytes rejects
        /// with ArgumentOutOfRangeException.
        /// </summary>
        protected string GetToBasicStringFromBytes(System.IO.BinaryReader reader)
        {
            int sizeOfBasicString = reader.ReadUInt16() * 4;
            reader.ReadBytes(2);

            byte[] result = reader.ReadBytes(sizeOfBasicString - 4);
            return GetToStringFromBytes(result);
        }

        /// <summary>
        /// Gives the field width for a string: for "abc", 3+1 = 4 stays 4; for "abcd", 5 becomes 8;
        /// an empty string gives 4. The width is therefore at least 4 and always leaves at least
        /// one NUL, so GetToBytesFromString never throws for a width taken from here.
        /// </summary>
        public static int GetAlignmentAdjustmentSize(string str)
        {
            // The sum of the NULL bytes of the terminator plus one is converted to a multiple of 4bytes.

            int sizeWithTerminator = Encoding.UTF8.GetBytes(str).Length + 1;
            int result = sizeWithTerminator;
            if (sizeWithTerminator%4 != 0) 
            {
                result = sizeWithTerminator + (4 - (sizeWithTerminator%4));
            }
            return result;
        }
    }

    /// <summary>
    /// Holds the item list of one payload and its serialized form. The list is flat: the tree shape
    /// exists only in each item's Identifier, Parent, FirstChild and NextSibling numbers, which are
    /// written and read as stored, without checks.
    /// </summary>
    public class MQTTPayloadData : MQTTDataBase, ICloneable
    {
        /// <summary>
        /// Groups the enums that describe a Timestamp item's settings; Unit and
        /// UseCommonTimeZoneSettings are matched by their integer text in the comma-separated value
        /// of MQTTPayloadItem.FixedValueOrDevice.
        /// </summary>
        public class Timestamp
        {
            public enum Format
            {
                UNIXTime = 0,
                YYYYMMDDThhmmssZ = 1,
                YYYY_MM_DDThh_mm_ssZ = 2,
                UTC_YYYYMMDDThhmmssZ = 17,
                UTC_YYYY_MM_DDThh_mm_ssZ = 18
            }

            public enum UseCommonTimeZoneSettings
            {
                NotSelected = 0,
                Selected = 1
            }

            public enum Unit
            {
                SEC = 0,
                MSEC = 1
            }
        }

        /// <summary>
        /// Output of the last GenerateBinaryCodes call, exposed through MQTTPayloadDataBinaryData;
        /// it is not refreshed when items change.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();

        /// <summary>
        /// Clear leaves the new payload with one default root item; ClearItems creates PayloadItems
        /// here, which keeps the list from being null.
        /// </summary>
        public MQTTPayloadData()
        {
            binaryData = new List<byte>();

            Clear();
        }

        /// <summary>
        /// Builds the payload record: the common header, then each item regenerated and appended in
        /// list order, then a 2-byte prefix holding the total size in 4-byte words. Item records
        /// are multiples of 4 bytes, so a payload holding only the default root is 10 + 28 + 2 = 40
        /// bytes, and its prefix is 10.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            GenerateBinaryCommonCodes(binaryData);

            foreach (var item in PayloadItems)
            {
                item.GenerateBinaryCodes();
                binaryData.AddRange(item.MQTTPayloadItemBinaryData);
            }

            // The +2 counts the prefix being inserted at index 0, and the (ushort) cast keeps only
            // 16 bits.
            binaryData.InsertRange(0, BitConverter.GetBytes((ushort)((binaryData.Count + 2) / 4)));
        }

        /// <summary>
        /// Writes the 10 header bytes: six zero bytes, the item count as a ushort, and two zero
        /// bytes; ReadFromBinaryCommonCodes consumes the same 10 bytes after the size prefix.
        /// </summary>
        public void GenerateBinaryCommonCodes(List<byte> binary1)
        {
            binary1.Add((byte)0);
            binary1.AddRange(Enumerable.Repeat<byte>(0, 5));
            binary1.AddRange(BitConverter.GetBytes((ushort)GetItemListCount()));
            binary1.AddRange(Enumerable.Repeat<byte>(0, 2));
        }

        /// <summary>
        /// Rebuilds PayloadItems from a payload record: the header read empties the list, then
        /// exactly the stated number of items is read and appended in order. The size prefix is not
        /// used to skip ahead, so each item must consume exactly the bytes it was written with, or
        /// every later read drifts.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            int numberOfPayloadItems = 0;
            ReadFromBinaryCommonCodes(reader, ref numberOfPayloadItems);

            for (int i = 0; i < numberOfPayloadItems; ++i)
            {
                MQTTPayloadItem item = new MQTTPayloadItem();

                item.ReadFromBinaryCodes(reader);

                PayloadItems.Add(item);
            }
        }

        /// <summary>
        /// Clear adds a default root item and ClearItems then removes it, so the list is empty
        /// before the stream's items are added. The size prefix and the leading header bytes are
        /// read only to advance the stream; the item count is returned through
        /// numberOfPayloadItems.
        /// </summary>
        public void ReadFromBinaryCommonCodes(System.IO.BinaryReader reader, ref int numberOfPayloadItems)
        {
            Clear();
            ClearItems();

            _ = reader.ReadUInt16();

            _ = reader.ReadByte();
            _ = reader.ReadBytes(5);
            numberOfPayloadItems = reader.ReadUInt16();
            _ = reader.ReadBytes(2);
        }

        /// <summary>
        /// Returns the payload to the state of a new one: the list emptied and one default root
        /// item added through AddItems.
        /// </summary>
        public void Clear()
        {
            ClearItems();
            AddItems();
        }

        /// <summary>
        /// Each removed item is also reset with its own Clear, so any other reference to those item
        /// objects sees cleared values; a null list is replaced by an empty one instead.
        /// </summary>
        public void ClearItems()
        {
            if (PayloadItems != null)
            {
                foreach (var item in PayloadItems)
                    item.Clear();

                PayloadItems.Clear();
            }
            else
            {
                PayloadItems = new List<MQTTPayloadItem>();
            }
        }

        /// <summary>
        /// Virtual, so a derived payload can choose its starting items; this version adds only the
        /// default root.
        /// </summary>
        public virtual void AddItems()
        {
            MQTTPayloadItem item = new MQTTPayloadItem();
            SetDefaultValueForItem(item);
            PayloadItems.Add(item);
        }

        /// <summary>
        /// Root defaults are Identifier 1, with Parent, FirstChild and NextSibling all 0, Object
        /// format and the name "(root)". Its DataType None differs from the Word default that
        /// MQTTPayloadItem.Clear sets.
        /// </summary>
        public void SetDefaultValueForItem(MQTTPayloadItem root)
        {
            root.DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed;
            root.DataType = MQTTPayloadItem.PayloadDataType.None;
            root.FirstChild = 0;
            root.FixedValueOrDevice = string.Empty;
            root.Format = MQTTPayloadItem.PayloadFormat.Object;
            root.Identifier = 1;
            root.Name = "(root)";
            root.NextSibling = 0;
            root.Parent = 0;
            root.ByteSizeOfString = 0;
        }

        /// <summary>
        /// Deep copy: each item is cloned so edits in a dialog copy do not reach the original. The
        /// binaryData list gets its own copy.
        /// </summary>
        public object Clone()
        {
            MQTTPayloadData instance = (MQTTPayloadData)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            instance.PayloadItems = new List<MQTTPayloadItem>();
            for (int i = 0; i < PayloadItems.Count; i++)
            {
                instance.PayloadItems.Add((MQTTPayloadItem)(PayloadItems[i].Clone()));
            }
            return instance;
        }

        /// <summary>
        /// Supplies the item count for the header, which casts it to ushort, so counts above 65535
        /// wrap.
        /// </summary>
        public int GetItemListCount()
        {
            return PayloadItems.Count;
        }
        // Properties

        public List<byte> MQTTPayloadDataBinaryData { get { return this.binaryData; } }

        public List<MQTTPayloadItem> PayloadItems { get; set; }
    }

    /// <summary>
    /// One node of a payload tree and its binary record. For Value items, FixedValueOrDevice
    /// carries literal text parsed according to DataType, or a device reference, depending on
    /// DataFormat. Object and Array items write only their name after the common fields.
    /// </summary>
    public class MQTTPayloadItem : MQTTDataBase, ICloneable
    {
        public enum PayloadFormat
        {
            Object = 0,
            Array = 1,
            Value = 2
        }

        /// <summary>
        /// These are the values used in memory; the byte written to the stream is remapped by
        /// GetDataType and mapped back by SetDataType.
        /// </summary>
        public enum PayloadDataType
        {
            None = 0x00,
            Word = 0x01,
            Integer = 0x02,
            Double = 0x03,
            Long = 0x04,
            Float = 0x05,
            String = 0x06,
            Boolean = 0x07,
            Timestamp = 0x08,
            WordArray = 0x09,
            IntegerArray = 0x0A,
            DoubleArray = 0x0B,
            LongArray = 0x0C,
            FloatArray = 0x0D,
            BooleanArray = 0x0E
        }

        public enum PayloadDataFormat
        {
            Fixed = 0,
            Device = 1
        }

        /// <summary>
        /// sizeOfFixedValue is the value length in bytes taken from the last record read and is
        /// used for String values. size is the value length in bytes computed by the last generate,
        /// 0 when no value is written.
        /// </summary>
        protected int sizeOfFixedValue;
        protected int size;
        protected List<byte> binaryData = new List<byte>();

        public MQTTPayloadItem()
        {
            binaryData = new List<byte>();

            Clear();
        }

        /// <summary>
        /// Writes the item record: four ushort tree numbers, two reserved zero bytes, one byte each
        /// for format, remapped data type and data format, then the name and value part. A 2-byte
        /// size prefix in 4-byte words, counting itself, is inserted last. The default root named
        /// "(root)" comes to 2 + 13 + 13 = 28 bytes, so its prefix is 7.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            binaryData.AddRange(BitConverter.GetBytes(Identifier));
            binaryData.AddRange(BitConverter.GetBytes(FirstChild));
            binaryData.AddRange(BitConverter.GetBytes(NextSibling));
            binaryData.AddRange(BitConverter.GetBytes(Parent));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            binaryData.Add((byte)Format);
            binaryData.Add(GetDataType(DataType));
            binaryData.Add((byte)DataFormat);

            GenerateBinarySpecificCodes(binaryData);

            binaryData.InsertRange(0, BitConverter.GetBytes((ushort)((binaryData.Count + 2) / 4)));
        }

        /// <summary>
        /// Writes the name and value part in this order: a byte with the name's aligned width in
        /// words, ByteSizeOfString as stored, a ushort with the value width in words, the
        /// NUL-padded name, and the value for Value items. The value width is known only after the
        /// value is written, so it is inserted afterward at index, the position recorded just
        /// before the name. The name byte keeps only the low 8 bits, so names whose aligned width
        /// exceeds 255 words (1020 bytes) do not round-trip.
        /// </summary>
        public virtual void GenerateBinarySpecificCodes(List<byte> binary2)
        {
            size = 0;

            binary2.Add((byte)(GetAlignmentAdjustmentSize(Name) / 4));
            binary2.AddRange(BitConverter.GetBytes(ByteSizeOfString));

            int index = binary2.Count;
            binary2.AddRange(GetToBytesFromString(Name, GetAlignmentAdjustmentSize(Name)));

            if (Format == PayloadFormat.Value)
            {
                if (DataFormat == PayloadDataFormat.Fixed)
                {
                    // Convert.ToBoolean below accepts only "True" or "False" in any letter case
                    // and throws FormatException for other text; the value byte is 1 or 0, padded
                    // with three zeros to 4 bytes.
                    if (DataType == PayloadDataType.Boolean)
                    {
                        // Using bit length of [bool]
                        binary2.Add(Convert.ToByte(Convert.ToBoolean(FixedValueOrDevice)));
                        binary2.AddRange(Enumerable.Repeat<byte>(0, 3));
                        size = 4;
                    }
                    else if (DataType == PayloadDataType.String)
                    {
                        // The string uses the same aligned, NUL-terminated width as the name, so
                        // "abcd" takes 8 bytes and a value width of 2 words.
                        binary2.AddRange(GetToBytesFromString(FixedValueOrDevice, GetAlignmentAdjustmentSize(FixedValueOrDevice)));
                        size = GetAlignmentAdjustmentSize(FixedValueOrDevice);
                    }
                    else if (DataType == PayloadDataType.Float)
                    {
                        // float.Parse here and ToString in the reader follow the current culture,
                        // so the decimal separator depends on the machine's culture settings.
                        binary2.AddRange(BitConverter.GetBytes(float.Parse(FixedValueOrDevice)));
                        size = sizeof(float);
                    }
                    else if (DataType == PayloadDataType.Word || DataType == PayloadDataType.Double)
                    {
                        // Word and Double are both stored as a 32-bit unsigned integer parsed from
                        // the text; negative or non-integer text makes uint.Parse throw.
                        binary2.AddRange(BitConverter.GetBytes(uint.Parse(FixedValueOrDevice)));
                        size = sizeof(uint);
                    }
                    else if (DataType == PayloadDataType.Timestamp)
                    {
                        // The text holds four comma-separated fields: a signed byte, a byte, the
                        // Unit number and the UseCommonTimeZoneSettings number; fewer than four
                        // fields throws IndexOutOfRangeException. For example, "-9,2,1,0" gives F7
                        // 02 02 00: -9 as its two's-complement byte, then 2, then flag 0x02 for
                        // MSEC without 0x01, then the pad byte.
                        var temporaryList = FixedValueOrDevice.Split(',');

                        binary2.Add((byte)sbyte.Parse(temporaryList[0]));
                        binary2.Add(byte.Parse(temporaryList[1]));

                        byte produceDateSetting = 0x00;
                        // Only the exact text "1" sets either flag; any other text, including "
                        // 1", leaves the bit clear.
                        if (temporaryList[2] == ((int)MQTTPayloadData.Timestamp.Unit.MSEC).ToString())
                        {
                            produceDateSetting |= 0x02;
                        }
                        if (temporaryList[3] == ((int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.Selected).ToString())
                        {
                            produceDateSetting |= 0x01;
                        }
                        binary2.Add(produceDateSetting);

                        binary2.AddRange(Enumerable.Repeat<byte>(0, 1));
                        size = sizeof(uint);
                    }
                    else
                    {
                        // Every other type, including None, Long and the array types, is written
                        // as a 32-bit signed integer parsed from the text.
                        binary2.AddRange(BitConverter.GetBytes(int.Parse(FixedValueOrDevice)));
                        size = sizeof(int);
                    }
                }
                else
                {
                    // Device references are encoded by MQTTManager, in the bit form for Boolean
                    // and BooleanArray and in the word form otherwise. ReadFromBinarySpecificCodes
                    // reads back exactly 8 bytes here, so the encoded form must be 8 bytes long
                    // for later fields to stay in place.
                    byte[] totalArrayDevSize = new byte[8];
                    if (DataType == PayloadDataType.Boolean || DataType == PayloadDataType.BooleanArray)
                    {
                        totalArrayDevSize = MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(FixedValueOrDevice);
                    }
                    else
                    {
                        totalArrayDevSize = MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(FixedValueOrDevice);
                    }

                    binary2.AddRange(totalArrayDevSize);
                    size = totalArrayDevSize.Length;
                }
            }

            // Both branches write size / 4: 0 for Object and Array items, otherwise the value
            // width in words; a 4-byte Float, for example, gives 1.
            if (size == 0)
            {
                // Array or Object
                binary2.InsertRange(index, BitConverter.GetBytes((ushort)(0)));
            }
            else
            {
                // Value
                binary2.InsertRange(index, BitConverter.GetBytes((ushort)(size / 4)));
            }
        }

        /// <summary>
        /// Mirrors GenerateBinaryCodes field by field. The size prefix is read only to advance the
        /// stream, and Format and DataFormat are cast from their bytes without a range check.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            _ = reader.ReadUInt16();

            Identifier = reader.ReadUInt16();
            FirstChild = reader.ReadUInt16();
            NextSibling = reader.ReadUInt16();
            Parent = reader.ReadUInt16();

            _ = reader.ReadBytes(2);

            Format = (PayloadFormat)reader.ReadByte();
            DataType = SetDataType(reader.ReadByte());
            DataFormat = (PayloadDataFormat)reader.ReadByte();

            ReadFromBinarySpecificCodes(reader);
        }

        /// <summary>
        /// Reads the part written by GenerateBinarySpecificCodes in the same order. The name is
        /// read at its aligned width and stripped of NUL padding. Value items are turned back into
        /// text in FixedValueOrDevice, and Boolean values take strings looked up through
        /// MQTTManager.
        /// </summary>
        public virtual void ReadFromBinarySpecificCodes(System.IO.BinaryReader reader)
        {
            // Aligned Data Binary
            int byteSize = reader.ReadByte() * 4;

            ByteSizeOfString = reader.ReadUInt16();

            sizeOfFixedValue = reader.ReadUInt16() * 4;

            Name = GetToStringFromBytes(reader.ReadBytes(byteSize));

            if (Format == PayloadFormat.Value)
            {
                if (DataFormat == PayloadDataFormat.Fixed)
                {
                    if (DataType == PayloadDataType.Boolean)
                    {
                        // ReadBoolean treats any nonzero byte as true.
                        if (reader.ReadBoolean() == true)
                        {
                            FixedValueOrDevice = MQTTManager.Instance.FuncGetMLString("TRUE_0");
                        }
                        else
                        {
                            FixedValueOrDevice = MQTTManager.Instance.FuncGetMLString("FALSE_0");
                        }

                        _ = reader.ReadBytes(3);
                    }
                    else if (DataType == PayloadDataType.String)
                    {
                        // Only String uses the value width from the header; the other types read a
                        // fixed number of bytes.
                        FixedValueOrDevice = GetToStringFromBytes(reader.ReadBytes(sizeOfFixedValue));
                    }
                    else if (DataType == PayloadDataType.Float)
                    {
                        FixedValueOrDevice = reader.ReadSingle().ToString();
                    }
                    else if (DataType == PayloadDataType.Word || DataType == PayloadDataType.Double)
                    {
                        FixedValueOrDevice = reader.ReadUInt32().ToString();
                    }
                    else if (DataType == PayloadDataType.Timestamp)
                    {
                        // Rebuilds the four comma-separated fields, so F7 02 02 00 reads back as
                        // "-9,2,1,0".
                        FixedValueOrDevice = reader.ReadSByte().ToString();
                        FixedValueOrDevice += "," + reader.ReadByte().ToString();

                        byte produceDateSetting = reader.ReadByte();
                        if ((produceDateSetting & 0x02) == 0)
                        {
                            FixedValueOrDevice += "," + ((int)MQTTPayloadData.Timestamp.Unit.SEC).ToString();
                        }
                        else
                        {
                            FixedValueOrDevice += "," + ((int)MQTTPayloadData.Timestamp.Unit.MSEC).ToString();
                        }

                        if ((produceDateSetting & 0x01) == 0)
                        {
                            FixedValueOrDevice += "," + ((int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.NotSelected).ToString();
                        }
                        else
                        {
                            FixedValueOrDevice += "," + ((int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.Selected).ToString();
                        }
                        _ = reader.ReadBytes(1);
                    }
                    else
                    {
                        FixedValueOrDevice = reader.ReadInt32().ToString();
                    }
                }
                else
                {
                    // Reads exactly the 8 bytes that the device fields take in the record.
                    if (DataType == PayloadDataType.Boolean || DataType == PayloadDataType.BooleanArray)
                    {
                        FixedValueOrDevice = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(reader.ReadBytes(8));
                    }
                    else
                    {
                        FixedValueOrDevice = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
                    }
                }
            }
        }

        /// <summary>
        /// Defaults for a new item are all tree numbers 0, Object format, Word type, Fixed data
        /// format and empty text.
        /// </summary>
        public void Clear()
        {
            Identifier = 0;
            FirstChild = 0;
            NextSibling = 0;
            Parent = 0;
            Format = PayloadFormat.Object;
            DataType = PayloadDataType.Word;
            DataFormat = PayloadDataFormat.Fixed;
            ByteSizeOfString = 0;
            Name = string.Empty;
            FixedValueOrDevice = string.Empty;
        }

        /// <summary>
        /// MemberwiseClone suffices for the properties declared here, which are value types or
        /// strings. Only binaryData needs its own list, so that generating on the copy leaves the
        /// original's bytes alone.
        /// </summary>
        public virtual object Clone()
        {
            MQTTPayloadItem instance = (MQTTPayloadItem)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            return instance;
        }

        /// <summary>
        /// Maps a data type to its byte in the stream: Word to Timestamp (1 to 8) stay as they are;
        /// WordArray to FloatArray (9 to 13) add 8, becoming 17 to 21; BooleanArray (14) adds 9,
        /// becoming 23; None gives 0. IntegerArray 0x0A, for example, is written as 0x12.
        /// </summary>
        private byte GetDataType(PayloadDataType dataType)
        {
            var returnValue = (byte)0x00;

            if (PayloadDataType.Word <= dataType && dataType <= PayloadDataType.Timestamp)
            {
                returnValue = (byte)dataType;
            }
            else if (PayloadDataType.WordArray <= dataType && dataType < PayloadDataType.BooleanArray)
            {
                returnValue = (byte)(dataType + 8);
            }
            else if (dataType == PayloadDataType.BooleanArray)
            {
                returnValue = (byte)(dataType + 9);
            }

            return returnValue;
        }

        /// <summary>
        /// Inverse of GetDataType: 1 to 8 stay, 17 to 21 subtract 8, and 23 subtracts 9. Any other
        /// byte, including 0 and 22, becomes None, so every enum value round-trips.
        /// </summary>
        private PayloadDataType SetDataType(byte dataType)
        {
            var returnValue = PayloadDataType.None;

            if ((byte)PayloadDataType.Word <= dataType && dataType <= (byte)PayloadDataType.Timestamp)
            {
                returnValue = (PayloadDataType)dataType;
            }
            else if ((byte)PayloadDataType.WordArray + 8 <= dataType && dataType < (byte)PayloadDataType.BooleanArray + 8)
            {
                returnValue = (PayloadDataType)(dataType - 8);
            }
            else if (dataType == (byte)PayloadDataType.BooleanArray + 9)
            {
                returnValue = (PayloadDataType)(dataType - 9);
            }

            return returnValue;
        }

        // Properties
        public List<byte> MQTTPayloadItemBinaryData { get { return this.binaryData; } }

        public ushort Identifier { get; set; }

        public ushort FirstChild { get; set; }

        public ushort NextSibling { get; set; }

        public ushort Parent { get; set; }

        public PayloadFormat Format { get; set; }

        public PayloadDataType DataType { get; set; }

        public PayloadDataFormat DataFormat { get; set; }

        /// <summary>
        /// Written and read as stored; nothing in these classes computes it.
        /// </summary>
        public ushort ByteSizeOfString { get; set; }

        public string Name { get; set; }

        [NV4Device.WNVDevice("Support Value or Device for MQTT")]
        public string FixedValueOrDevice { get; set; }
    }
 }
