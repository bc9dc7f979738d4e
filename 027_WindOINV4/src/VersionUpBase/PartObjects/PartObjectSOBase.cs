/*
 * Holds the state shared by screen part objects and moves it to and from a binary stream through
 * BinaryWriterEx and BinaryReaderEx. Each part carries an input trigger and a visible trigger,
 * written and read by mirrored method pairs whose byte order must stay identical. The size methods
 * return a trigger's byte count and also refresh the stored comment size, convert the condition
 * text and recompute the text size. The write methods emit exactly those fields, so a size method
 * runs before its write when the written sizes must match the current strings. Layer colour
 * tables, a fixed filler block and the pair of parts link records in PartsLinkDataSOBase follow
 * the same write/read symmetry. Helpers also strip unlisted device symbols from condition text and
 * turn packed password group numbers into bit masks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;

using WindLDR.Globals;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Base for part objects that carry trigger records, layer colour tables and font data;
    /// subclasses call the protected read and write helpers at the places their own formats
    /// require.
    /// </summary>
    public class PartObjectSOBase : PartSerializationObjectBase
    {
        #region Public Members
        public string m_sPartsName;
        #endregion

        #region Protected Members
        protected string m_sPartsNameForPartsData2;
        public string m_sComment;          // Comment
        /// <summary>
        /// Both layer lists start empty and are filled only by ReadLayerData, which appends to
        /// them.
        /// </summary>
        protected List<LAYERDATA_STRUCT> m_arrOnLayerData;       // Data of ON LayerNo.1-255
        protected List<LAYERDATA_STRUCT> m_arrOffLayerData;      // Data of OFF LayerNo.0-255

        protected TRIGGER_INFO m_TriggerInfo;
        protected TRIGGER_INFO m_VisibleTriggerInfo;

        protected Point m_ptLeftTop;

        /// <summary>
        /// Input trigger; its TriggerType selects the form of the leading field and the body layout
        /// used by the read, write and size methods for this trigger.
        /// </summary>
        internal TRIGGERDATA m_TriggerData;
        /// <summary>
        /// Visible trigger, handled by the parallel Visible methods, each with its own text,
        /// comment, sizes and code list.
        /// </summary>
        protected TRIGGERDATA m_VisibleTriggerData;
        protected Bitmap m_pTextBitmapWnd;
        protected bool m_bIsWindowsFont;
        protected FontBitmapDataStruct m_FontBitmapDataOFF;   // Bitmap Data Byte OFF
        protected FontBitmapDataStruct m_FontBitmapDataON;    // Bitmap Data Byte ON

        protected FontDataStruct m_FontOFFData;  // For OT
        protected FontDataStruct m_FontONData;   // For OT

        protected UInt32 m_uiBitmapDataSizeOFF;  // For OT
        protected UInt32 m_uiBitmapDataSizeON;   // For OT

        // Gamen Zen Sogo
        protected string m_sTriggerConditionText;
        protected string m_sTriggerConditionComment;
        /// <summary>
        /// Padded byte sizes written ahead of the text and comment; the size methods recompute them
        /// and the read methods load them from the stream.
        /// </summary>
        protected short m_nTriggerConditionTextSize;
        protected short m_nTriggerConditionCommentSize;
        /// <summary>
        /// Compiled condition bytes for condition trigger types; set by ReadTriggerData rather than
        /// by the constructor, and written in full by WriteTriggerData.
        /// </summary>
        protected List<byte> m_byBinaryCodeList;

        // Gamen Hyoji Jyoken
        protected string m_sVisibleTriggerConditionText;
        protected string m_sVisibleTriggerConditionComment;
        protected short m_nVisibleTriggerConditionTextSize;
        protected short m_nVisibleTriggerConditionCommentSize;
        protected List<byte> m_byVisibleBinaryCodeList;

        protected TriggerConditionSerialCDCStruct triggerConditionSerialCDC;
        public TriggerConditionSerialCDCStruct TriggerConditionSerialCDC
        {
            get
            {
                return triggerConditionSerialCDC;
            }
        }

        // Versionup 32-bit int: Option and Reverse display
        private bool isConvertInputTriggerConditionFirstTime;
        /// <summary>
        /// Each flag stays true until the first ConvertScriptText call for that trigger's text, so
        /// only that first call is passed true.
        /// </summary>
        private bool isConvertVisibleTriggerConditionFirstTime;

        protected short m_byOTFontSize;
        #endregion

        /// <summary>
        /// Starts every string empty and every size at zero, so a part written without reading or
        /// sizing writes empty strings and zero sizes.
        /// </summary>
        public PartObjectSOBase()
        {
            m_sTriggerConditionComment = string.Empty;
            m_sTriggerConditionText = string.Empty;
            m_nTriggerConditionTextSize = 0;
            m_nTriggerConditionCommentSize = 0;
            m_uiBitmapDataSizeOFF = 0;
            m_uiBitmapDataSizeON = 0;
            m_sVisibleTriggerConditionText = string.Empty;
            m_sVisibleTriggerConditionComment = string.Empty;
            m_nVisibleTriggerConditionTextSize = 0;
            m_nVisibleTriggerConditionCommentSize = 0;

            m_sPartsNameForPartsData2 = string.Empty;
            m_sComment = string.Empty;

            m_TriggerInfo.SizeOfTriggerCondition = 0;
            m_TriggerInfo.Dummy = 0;
            m_VisibleTriggerInfo.SizeOfTriggerCondition = 0;
            m_VisibleTriggerInfo.Dummy = 0;

            m_TriggerData = new TRIGGERDATA(false);
            m_VisibleTriggerData = new TRIGGERDATA(false);

            m_arrOnLayerData = new List<LAYERDATA_STRUCT>();
            m_arrOffLayerData = new List<LAYERDATA_STRUCT>();

            triggerConditionSerialCDC = new TriggerConditionSerialCDCStruct();

            // Both conversion flags start true so the first size calculation for each trigger
            // converts with the first-time setting.
            isConvertInputTriggerConditionFirstTime = true;
            isConvertVisibleTriggerConditionFirstTime = true;

            // Load Old parts alarm display
            m_byOTFontSize = 16;
        }

        /// <summary>
        /// Writes the input trigger record: a leading field, then the type byte, option byte and
        /// data-type short, then a body chosen by the type. Type 255 takes the else branch and
        /// writes only the value pair and the header, which is all ReadTriggerData consumes for
        /// that type.
        /// </summary>
        public virtual void WriteTriggerData(ref BinaryWriterEx bw)
        {
            if (m_TriggerData.TriggerType != 255)
            {
                // 32-bit int
                switch (m_TriggerData.TriggerType)
                {
                    // Device-based trigger types store a device in the leading field.
                    case 0:
                    case 1:
                    case 4:
                    case 5: // Step sequence condition
                        {
                            WriteDeviceData(ref bw, m_TriggerData.TriggerDeviceOrValue.DeviceStruct);
                        }
                        break;

                    // All other types store two ints there; for condition types ValueArray[0] is
                    // the byte length of the binary code written below.
                    default:
                        {
                            // Set value of m_nValueArray
                            bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[0]);
                            bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[1]);
                        }
                        break;
                }

                // The header follows the leading field in both branches, so the reader finds type,
                // option and data type at the same offset either way.
                bw.WriteByte(m_TriggerData.TriggerType);
                bw.WriteByte(m_TriggerData.ByOption);
                bw.WriteShort(m_TriggerData.DataType);

                // Condition types carry the compiled code, both sizes, then the text and the
                // comment. The reader takes ValueArray[0] bytes for the code, so that value must
                // equal m_byBinaryCodeList.Count or every later field is misread.
                if (m_TriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION || m_TriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION)
                {
                    for (int j = 0, ListCount = m_byBinaryCodeList.Count; j < ListCount; j++)
                    {
                        bw.WriteByte(m_byBinaryCodeList[j]);
                    }
                    // The sizes come before the strings, and the reader takes them in the same
                    // order.
                    bw.WriteShort(m_nTriggerConditionTextSize);
                    bw.WriteShort(m_nTriggerConditionCommentSize);
                    bw.WriteString(m_sTriggerConditionText);
                    bw.WriteString(m_sTriggerConditionComment);
                }
                else
                {
                    // Other types write a body only when option bit 0 is set, and then both sizes
                    // but only the comment string. Example: ByOption 3 has bit 0 set, ByOption 2
                    // does not.
                    if ((m_TriggerData.ByOption & 1) == 1)
                    {
                        bw.WriteShort(m_nTriggerConditionTextSize);
                        bw.WriteShort(m_nTriggerConditionCommentSize);
                        bw.WriteString(m_sTriggerConditionComment);
                    }
                }
            }
            else
            {
                // Type 255 gets the value pair and the header only, the 12 bytes the reader
                // consumes before it stops.
                bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(m_TriggerData.TriggerType);
                bw.WriteByte(m_TriggerData.ByOption);
                bw.WriteShort(m_TriggerData.DataType);
            }
        }

        /// <summary>
        /// Same layout as WriteTriggerData but over the visible trigger fields; it has to stay in
        /// step with ReadVisibleTriggerData.
        /// </summary>
        protected virtual void WriteVisibleTriggerData(ref BinaryWriterEx bw)
        {
            if (m_VisibleTriggerData.TriggerType != 255)
            {

                switch (m_VisibleTriggerData.TriggerType)
                {
                    case 0:
                    case 1:
                    case 4:
                    case 5: // Step sequence device
                        {
                            WriteDeviceData(ref bw, m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct);
                        }
                        break;
                    default:
                        {
                            // Set value of m_nValueArray
                            bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                            bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                        }
                        break;
                }

                bw.WriteByte(m_VisibleTriggerData.TriggerType);
                bw.WriteByte(m_VisibleTriggerData.ByOption);
                bw.WriteShort(m_VisibleTriggerData.DataType);

                if (m_VisibleTriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION || m_VisibleTriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION)
                {
                    for (int j = 0, ListCount = m_byVisibleBinaryCodeList.Count; j < ListCount; j++)
                    {
                        bw.WriteByte(m_byVisibleBinaryCodeList[j]);
                    }
                    bw.WriteShort(m_nVisibleTriggerConditionTextSize);
                    bw.WriteShort(m_nVisibleTriggerConditionCommentSize);
                    bw.WriteString(m_sVisibleTriggerConditionText);
                    bw.WriteString(m_sVisibleTriggerConditionComment);
                }
                else
                {
                    if ((m_VisibleTriggerData.ByOption & 1) == 1)
                    {
                        bw.WriteShort(m_nVisibleTriggerConditionTextSize);
                        bw.WriteShort(m_nVisibleTriggerConditionCommentSize);
                        bw.WriteString(m_sVisibleTriggerConditionComment);
                    }
                }

            }
            else
            {
                bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(m_VisibleTriggerData.TriggerType);
                bw.WriteByte(m_VisibleTriggerData.ByOption);
                bw.WriteShort(m_VisibleTriggerData.DataType);
            }
        }

        /// <summary>
        /// Device data for both triggers is written by the shared SerializationManagerBase.Default,
        /// the counterpart of ReadDeviceData.
        /// </summary>
        protected virtual void WriteDeviceData(ref BinaryWriterEx bw, DEVICE_STRUCT deviceStruct)
        {
            SerializationManagerBase.Default.WriteDeviceData(bw, deviceStruct);
        }

        /// <summary>
        /// Writes the first offLibraryLayerNo OFF entries, then the first onLibraryLayerNo ON
        /// entries, four bytes each in foreground, background, dummy, pattern order. Each list must
        /// hold at least its count of entries or the indexer throws; entries beyond the count are
        /// not written. Example: counts 3 and 2 give 20 bytes.
        /// </summary>
        protected virtual void WriteLayerData(ref BinaryWriterEx bw, byte offLibraryLayerNo, byte onLibraryLayerNo)
        {
            {
                // The count comes from the parameter, not from the list length.
                int maxDataCount = Convert.ToInt32(offLibraryLayerNo);
                for (int i = 0; i < maxDataCount; i++)
                {
                    bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                    bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                    bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                    bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
                }
            }

            {
                int maxDataCount = Convert.ToInt32(onLibraryLayerNo);
                for (int i = 0; i < maxDataCount; i++)
                {
                    bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                    bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                    bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                    bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
                }
            }
        }

        /// <summary>
        /// Writes a fixed filler block of two bytes, three zero shorts and two empty strings;
        /// GetDummyDataForMulti consumes exactly this sequence, so a change here must be matched
        /// there.
        /// </summary>
        protected void SetDummyDataForMulti(ref BinaryWriterEx bw)
        {
            bw.WriteByte(16);
            bw.WriteByte(255);
            bw.WriteShort(0);
            bw.WriteShort(0); // 32-bit int
            bw.WriteShort(0); // 32-bit int
            bw.WriteString(string.Empty);
            bw.WriteString(string.Empty);
        }

        /// <summary>
        /// Parses the leading field twice: first as device data, then, after rewinding to the saved
        /// position, as two ints. Both views of the same bytes are stored, and the trigger type
        /// read afterwards decides which one the writer uses. The int reads leave the stream just
        /// past the 8 value bytes, however far ReadDeviceData moved it.
        /// </summary>
        public virtual void ReadTriggerData(ref BinaryReaderEx rw)
        {
            // Save postion : For body execution
            long saveBaseStreamPosition = rw.BaseStream.Position;
            m_TriggerData.TriggerDeviceOrValue.DeviceStruct = ReadDeviceData(rw);

            // Reset position : For value execution
            rw.BaseStream.Position = saveBaseStreamPosition;
            m_TriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
            m_TriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();

            // Type 255 marks "no trigger". Only the fixed 12-byte header is present then, and the
            // writer emits just that header for it.
            m_TriggerData.TriggerType = rw.ReadByte();
            // Records the type in the struct exposed by TriggerConditionSerialCDC, so callers can
            // see the input trigger type after reading.
            triggerConditionSerialCDC.InputTriggerType = m_TriggerData.TriggerType;
            m_TriggerData.ByOption = rw.ReadByte();
            m_TriggerData.DataType = rw.ReadShort();


            if (m_TriggerData.TriggerType != 255)
            {
                if (m_TriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION || m_TriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION)
                {
                    // For condition types ValueArray[0] is the byte length of the binary code, not
                    // a value.
                    m_byBinaryCodeList = new List<byte>(rw.ReadBytes(m_TriggerData.TriggerDeviceOrValue.ValueArray[0]));
                    m_nTriggerConditionTextSize = rw.ReadShort();
                    m_nTriggerConditionCommentSize = rw.ReadShort();
                    m_sTriggerConditionText = rw.ReadString();
                    m_sTriggerConditionComment = rw.ReadString();
                }
                else
                {
                    // Mirrors the writer's option-bit case: two sizes and the comment with no
                    // condition text, so m_sTriggerConditionText keeps its previous value.
                    if ((m_TriggerData.ByOption & 1) == 1)
                    {
                        m_nTriggerConditionTextSize = rw.ReadShort();
                        m_nTriggerConditionCommentSize = rw.ReadShort();
                        m_sTriggerConditionComment = rw.ReadString();
                    }
                }
            }
        }

        /// <summary>
        /// Same parsing as ReadTriggerData for the visible trigger, recording its type in
        /// VisibleTriggerType; for type 255 only the 12 header bytes are consumed.
        /// </summary>
        protected virtual void ReadVisibleTriggerData(ref BinaryReaderEx rw)
        {
            // Save postion : For body execution
            long saveBaseStreamPosition = rw.BaseStream.Position;
            m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct = ReadDeviceData(rw);


            // Reset position : For value execution
            rw.BaseStream.Position = saveBaseStreamPosition;
            m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
            m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();


            m_VisibleTriggerData.TriggerType = rw.ReadByte();
            triggerConditionSerialCDC.VisibleTriggerType = m_VisibleTriggerData.TriggerType;
            m_VisibleTriggerData.ByOption = rw.ReadByte();
            m_VisibleTriggerData.DataType = rw.ReadShort();


            if (m_VisibleTriggerData.TriggerType != 255)
            {
                if (m_VisibleTriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION || m_VisibleTriggerData.TriggerType == WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION)
                {
                    // Same rule as for the input trigger: ValueArray[0] gives the length of the
                    // code.
                    m_byVisibleBinaryCodeList = new List<byte>(rw.ReadBytes(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0]));
                    m_nVisibleTriggerConditionTextSize = rw.ReadShort();
                    m_nVisibleTriggerConditionCommentSize = rw.ReadShort();
                    m_sVisibleTriggerConditionText = rw.ReadString();
                    m_sVisibleTriggerConditionComment = rw.ReadString();
                }
                else
                {
                    if ((m_VisibleTriggerData.ByOption & 1) == 1)
                    {
                        m_nVisibleTriggerConditionTextSize = rw.ReadShort();
                        m_nVisibleTriggerConditionCommentSize = rw.ReadShort();
                        m_sVisibleTriggerConditionComment = rw.ReadString();
                    }
                }
            }
        }

        /// <summary>
        /// Every device read goes through the shared SerializationManagerBase.Default instance,
        /// with its second argument fixed to true.
        /// </summary>
        protected DEVICE_STRUCT ReadDeviceData(BinaryReaderEx br)
        {
            return SerializationManagerBase.Default.ReadDeviceData(br, true);
        }

        /// <summary>
        /// Appends offLibraryLayerNo four-byte entries to the OFF list, then onLibraryLayerNo
        /// entries to the ON list, in the order WriteLayerData emits them. The lists are not
        /// cleared, so reading twice into one object leaves the earlier entries in front.
        /// </summary>
        protected virtual void ReadLayerData(ref BinaryReaderEx rw, byte offLibraryLayerNo, byte onLibraryLayerNo)
        {
            for (int i = 0; i < (int)offLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();

                layerData.m_byFgColor = rw.ReadByte();
                layerData.m_byBgColor = rw.ReadByte();
                layerData.m_byDummy = rw.ReadByte();
                layerData.m_byPattern = rw.ReadByte();
                m_arrOffLayerData.Add(layerData);
            }

            for (int i = 0; i < (int)onLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();

                layerData.m_byFgColor = rw.ReadByte();
                layerData.m_byBgColor = rw.ReadByte();
                layerData.m_byDummy = rw.ReadByte();
                layerData.m_byPattern = rw.ReadByte();
                m_arrOnLayerData.Add(layerData);
            }
        }

        /// <summary>
        /// Reads and discards the block written by SetDummyDataForMulti, field for field, only to
        /// move the stream past it.
        /// </summary>
        protected void GetDummyDataForMulti(ref BinaryReaderEx br)
        {
            br.ReadByte();
            br.ReadByte();
            br.ReadShort(); // 32-bit in
            br.ReadShort(); // 32-bit in
            br.ReadShort(); // 32-bit in
            br.ReadString();
            br.ReadString();
        }



        /// <summary>
        /// Returns the byte count WriteTriggerData emits for the input trigger. It also rewrites
        /// the comment size, the condition text and the text size that the writer later emits, so
        /// calling it twice converts the text a second time.
        /// </summary>
        public int GetTriggerObjectSize()
        {
            int trigerObjectSize = 0;
            m_nTriggerConditionCommentSize = Convert.ToInt16(Helper.GetByteCount(m_sTriggerConditionComment));

            int shortDummy = 0;
            // Pads the comment byte count to the next multiple of 4, always adding 1 to 4 bytes: 5
            // gives 5 + 3 = 8, 8 gives 8 + 4 = 12, 0 gives 4.
            shortDummy = (3 - (m_nTriggerConditionCommentSize % 4));
            shortDummy = shortDummy + 1;
            m_nTriggerConditionCommentSize = Convert.ToInt16(m_nTriggerConditionCommentSize + shortDummy);

            if (WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION == m_TriggerData.TriggerType || WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION == m_TriggerData.TriggerType)
            {
                // The text is passed with a trailing ';', and the last character of the result is
                // cut off in the next step. After the first call the flag is false, so later calls
                // convert the already converted text with false.
                m_sTriggerConditionText = SerializationManagerBase.Default.ConvertScriptText(m_sTriggerConditionText + ";", isConvertInputTriggerConditionFirstTime);
                isConvertInputTriggerConditionFirstTime = false;
                m_sTriggerConditionText = m_sTriggerConditionText.Substring(0, m_sTriggerConditionText.Length - 1);

                // The text size is taken from Helper.Get4nAlignedTextLength of the converted text,
                // not from its character count.
                m_nTriggerConditionTextSize = (short)(Helper.Get4nAlignedTextLength(m_sTriggerConditionText));
                // Body size is the code length plus two 2-byte size fields plus the padded text
                // and comment. Example: ValueArray[0] 10, text size 8 and comment size 8 give 10 +
                // 2 + 2 + 8 + 8 = 30, then 42 once the header is added.
                trigerObjectSize = m_TriggerData.TriggerDeviceOrValue.ValueArray[0] + (Marshal.SizeOf(m_nTriggerConditionTextSize) +
                                            Marshal.SizeOf(m_nTriggerConditionCommentSize) + m_nTriggerConditionTextSize + m_nTriggerConditionCommentSize);
            }
            else
            {
                // The option-bit case counts the two size fields and the padded comment only,
                // matching the writer, which emits no text here. Example: a 5-byte comment pads to
                // 8, so 2 + 2 + 8 + 12 = 24 in total.
                if ((m_TriggerData.ByOption & 1) == 1)
                {
                    trigerObjectSize = (Marshal.SizeOf(m_nTriggerConditionTextSize) +
                                        Marshal.SizeOf(m_nTriggerConditionCommentSize) + m_nTriggerConditionCommentSize);
                }
            }

            // 32-bit int (4 + 4 + 1 + 1 + 2)
            trigerObjectSize += 12;

            // A type that is neither a condition type nor has option bit 0 set returns just the 12
            // header bytes.
            return trigerObjectSize;
        }

        /// <summary>
        /// Same calculation for the visible trigger. It uses its own first-time flag, so converting
        /// one trigger's text leaves the other's flag unchanged.
        /// </summary>
        protected int GetVisibleTriggerObjectSize()
        {
            int trigerObjectSize = 0;
            m_nVisibleTriggerConditionCommentSize = Convert.ToInt16(Helper.GetByteCount(m_sVisibleTriggerConditionComment));

            int shortDummy = 0;
            shortDummy = (3 - (m_nVisibleTriggerConditionCommentSize % 4));
            shortDummy = shortDummy + 1;
            m_nVisibleTriggerConditionCommentSize = Convert.ToInt16(m_nVisibleTriggerConditionCommentSize + shortDummy);

            if (WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_SATISFY_CONDITION == m_VisibleTriggerData.TriggerType || WindOINV3.Common.Enums.TriggerTypeConstants.TRIGGER_TYPE_WHILE_SATISFY_CONDITION == m_VisibleTriggerData.TriggerType)
            {
                m_sVisibleTriggerConditionText = SerializationManagerBase.Default.ConvertScriptText(m_sVisibleTriggerConditionText + ";", isConvertVisibleTriggerConditionFirstTime);
                isConvertVisibleTriggerConditionFirstTime = false;
                m_sVisibleTriggerConditionText = m_sVisibleTriggerConditionText.Substring(0, m_sVisibleTriggerConditionText.Length - 1);

                m_nVisibleTriggerConditionTextSize = (short)(Helper.Get4nAlignedTextLength(m_sVisibleTriggerConditionText));
                trigerObjectSize = (m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0] + Marshal.SizeOf(m_nVisibleTriggerConditionTextSize) +
                                            Marshal.SizeOf(m_nVisibleTriggerConditionCommentSize) + m_nVisibleTriggerConditionTextSize + m_nVisibleTriggerConditionCommentSize);
            }
            else
            {

                if ((m_VisibleTriggerData.ByOption & 1) == 1)
                {
                    trigerObjectSize = (Marshal.SizeOf(m_nVisibleTriggerConditionTextSize) +
                                        Marshal.SizeOf(m_nVisibleTriggerConditionCommentSize) + m_nVisibleTriggerConditionCommentSize);
                }
            }

            // 32-bit int (4 + 4 + 1 + 1 + 2)
            trigerObjectSize += 12;

            return trigerObjectSize;
        }

        /// <summary>
        /// For device trigger types, replaces the device with a new DEVICE_STRUCT(true) when the
        /// manager's IsHostDevice accepts its ID. For types 2 and 6 it filters the condition text
        /// through the private overload.
        /// </summary>
        public virtual void DeleteExternalDeviceForTriggerConditions()
        {
            switch (m_TriggerData.TriggerType)
            {
                case 0:
                case 1:
                case 4:
                case 5:
                    if (SerializationManagerBase.Default.IsHostDevice(m_TriggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID))
                        m_TriggerData.TriggerDeviceOrValue.DeviceStruct = new DEVICE_STRUCT(true);
                    break;
                case 2:
                case 6: //step sequence
                    {
                        string newConditionText = DeleteExternalDeviceForTriggerConditions(m_sTriggerConditionText);
                        // The text size is recomputed only when filtering changed the text, so an
                        // unchanged condition keeps the size it had.
                        if (!string.Equals(newConditionText, m_sTriggerConditionText))
                        {
                            m_sTriggerConditionText = newConditionText;
                            m_nTriggerConditionTextSize = (short)Helper.Get4nAlignedTextLength(newConditionText);
                        }
                    }
                    break;
                // Type 3 and every unlisted type are left as they are.
                case 3:
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies condition text, keeping characters outside brackets and rebuilding each outermost
        /// [ ] group. A group keeps its content only if it has no ':' and its first space-separated
        /// word is a Symbol in InternalDevicePropertyList; otherwise it becomes an empty [] pair.
        /// Example: with X listed and Y not, 'a [X 1] b [Y 2] c [X:3]' becomes 'a [X 1] b [] c []'.
        /// </summary>
        private string DeleteExternalDeviceForTriggerConditions(string condition)
        {
            string symbolStr;
            string symbolText;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            System.Text.StringBuilder symbol = new System.Text.StringBuilder();
            // nBracket is the nesting depth. Nested brackets become plain characters inside the
            // outer group's symbol text, so only the outermost pair decides what is kept.
            int nBracket = 0;
            bool startBracket = false;
            for (int i = 0; i < condition.Length; i++)
            {
                if (condition[i] == '[')
                {
                    nBracket++;
                    if (nBracket == 1)
                    {
                        startBracket = true;
                        symbol.Clear();
                    }
                    else
                        symbol.Append(condition[i]);
                }
                else if (condition[i] == ']')
                {
                    nBracket--;
                    // Closing the outermost bracket emits the group: '[' and ']' are always
                    // written, and the content only when it passes the checks below.
                    if (nBracket == 0)
                    {
                        startBracket = false;
                        symbolText = symbol.ToString();
                        builder.Append('[');
                        if (!symbolText.Contains(":"))
                        {
                            // Only the first space-separated word takes part in the lookup, and
                            // string.Equals compares it ordinally and case-sensitively.
                            symbolStr = symbolText.Split(new char[] { ' ' })[0].Trim();
                            if (SerializationManagerBase.Default.InternalDevicePropertyList.Any(item => string.Equals(item.Symbol, symbolStr)))
                            {
                                builder.Append(symbolText);
                            }
                        }
                        builder.Append(']');
                    }
                    else
                    {
                        symbol.Append(condition[i]);
                    }
                }
                else
                {
                    // Characters inside an open group go to the symbol buffer and are written only
                    // when its closing ']' arrives, so content after an unclosed '[' does not
                    // reach the result.
                    if (startBracket)
                        symbol.Append(condition[i]);
                    else
                        builder.Append(condition[i]);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Pair of integer group numbers, one for display and one for input.
        /// </summary>
        public struct LIBSCREENGROUPDATA_STRUCT
        {
            private int displayGroup;
            public int DisplayGroup
            {
                get { return displayGroup; }
                set { displayGroup = value; }
            }

            private int inputGroup;
            public int InputGroup
            {
                get { return inputGroup; }
                set { inputGroup = value; }
            }

            /// <summary>
            /// The bool argument is ignored; this constructor lets callers create the struct with
            /// both fields explicitly set to 0.
            /// </summary>
            public LIBSCREENGROUPDATA_STRUCT(bool dummy)
            {
                displayGroup = 0;
                inputGroup = 0;
            }
        }

        /// <summary>
        /// Trigger types recorded by ReadTriggerData and ReadVisibleTriggerData. The
        /// TriggerConditionSerialCDC property returns this struct by value, so changes made to the
        /// returned copy do not reach this object.
        /// </summary>
        public struct TriggerConditionSerialCDCStruct
        {
            public byte InputTriggerType;
            public byte VisibleTriggerType;
        }

        /// <summary>
        /// Takes the part's top-left corner from the display point of the first link record; the
        /// second record is not used here.
        /// </summary>
        public override void SetData(PartsLinkDataSOBase partsLinkData)
        {
            m_ptLeftTop.X = (int)partsLinkData.PartsLinkData1Struct.DisplayPointX;
            m_ptLeftTop.Y = (int)partsLinkData.PartsLinkData1Struct.DisplayPointY;
        }

        // Only For versionup
        public void GetDisplayAndInputPasswordGroupID(byte passwordGroup, ref ushort pwGroupDisplay, ref ushort pwGroupInput)
        {
            // The low nibble is the display group number, 0 to 15. Zero sets the mask to
            // ushort.MaxValue; otherwise the ref value is not reset here and the number is passed
            // to SetBitAtPosition as the position. Example: 0x21 gives display group 1, and 0x30
            // gives display MaxValue.
            int displayPW = 0;
            displayPW = passwordGroup & 0x0F; // d3d2d1d0;
            if (displayPW == 0)
                pwGroupDisplay = ushort.MaxValue;
            else
                BitOperations.SetBitAtPosition(ref pwGroupDisplay, displayPW, true);


            // The high nibble is the input group number, 0 to 15, treated the same way. Example:
            // 0x21 gives input group 2, and 0x30 gives input group 3.
            int inputPW = 0;
            inputPW = passwordGroup >> 4;
            if (inputPW == 0)
                pwGroupInput = ushort.MaxValue;
            else
                BitOperations.SetBitAtPosition(ref pwGroupInput, inputPW, true);
        }

        /// <summary>
        /// Uses the whole byte as one group number: 0 sets ushort.MaxValue, and any other value is
        /// passed to SetBitAtPosition as the position.
        /// </summary>
        public void GetDisplayOrInputPasswordGroupID(byte passwordGroup, ref ushort pwGroup)
        {
            if (passwordGroup == 0)
                pwGroup = ushort.MaxValue;
            else
                BitOperations.SetBitAtPosition(ref pwGroup, passwordGroup, true);

        }
    }

    /// <summary>
    /// Base for serializable part objects; SetData does nothing here and is overridden by
    /// PartObjectSOBase.
    /// </summary>
    public class PartSerializationObjectBase : ShapeDataSerializerBase
    {
        public PartSerializationObjectBase()
        {
        }

        public virtual void SetData(PartsLinkDataSOBase partsLinkData)
        {
        }

        /// <summary>
        /// Maps a font style code to a style name: 1 is Italic, 2 Bold, 3 Bold Italic, and every
        /// other value, including 0 and 4, is Regular.
        /// </summary>
        public static string GetFontStyleName(byte fontStyleByte)
        {
            string fontStyleString = string.Empty;
            switch (fontStyleByte)
            {
                case 1:
                    fontStyleString = "Italic";
                    break;
                case 2:
                    fontStyleString = "Bold";
                    break;
                case 3:
                    fontStyleString = "Bold Italic";
                    break;
                default:
                    fontStyleString = "Regular";
                    break;
            }

            return fontStyleString;
        }
    }
    /// <summary>
    /// A part's pair of link records, written and read as two consecutive 12-byte records in the
    /// same field order.
    /// </summary>
    public class PartsLinkDataSOBase
    {
        #region Publics
        /// <summary>
        /// Link type of a parts link record: the first record of a part points at its body, the
        /// second at its part data.
        /// </summary>
        public enum PARTS_LINK_TYPE
        {
            TYPE_BODY = 0x10,
            TYPE_PART_DATA = 0x30,
        }

        /// <summary>
        /// Kind of data a multi-function button's link record points at, added to its link type.
        /// </summary>
        public enum PARTS_LINK_TYPE_PART_DATA
        {
            TYPE_BUTTON_PART = 0,
            TYPE_ACTION_DATA = 0,
        }

        /// <summary>
        /// Field order matches Write and Read: two bytes, three shorts and a uint, 12 bytes on the
        /// stream.
        /// </summary>
        public struct PARTSLINKDATA_STRUCT
        {
            public byte LinkType;
            public byte PartID;
            public short PartNo;
            public short DisplayPointX;
            public short DisplayPointY;
            // 32-bit int
            public uint PartDataPointer;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// The first record, from which SetData takes the display point.
        /// </summary>
        private PARTSLINKDATA_STRUCT partsLinkData1Struct;
        public PARTSLINKDATA_STRUCT PartsLinkData1Struct
        {
            get { return partsLinkData1Struct; }
            set { partsLinkData1Struct = value; }
        }
        private PARTSLINKDATA_STRUCT partsLinkData2Struct;
        public PARTSLINKDATA_STRUCT PartsLinkData2Struct
        {
            get { return partsLinkData2Struct; }
            set { partsLinkData2Struct = value; }
        }
        #endregion

        public PartsLinkDataSOBase()
        {
            this.partsLinkData1Struct = new PARTSLINKDATA_STRUCT();
            this.partsLinkData2Struct = new PARTSLINKDATA_STRUCT();
        }

        /// <summary>
        /// Writes record one and then record two, field by field, 12 bytes each; Read must use the
        /// same order.
        /// </summary>
        public virtual void Write(BinaryWriterEx bw)
        {
            bw.WriteByte(partsLinkData1Struct.LinkType);
            bw.WriteByte(partsLinkData1Struct.PartID);
            bw.WriteShort(partsLinkData1Struct.PartNo);
            bw.WriteShort(partsLinkData1Struct.DisplayPointX);
            bw.WriteShort(partsLinkData1Struct.DisplayPointY);
            bw.WriteUInt(partsLinkData1Struct.PartDataPointer);

            bw.WriteByte(partsLinkData2Struct.LinkType);
            bw.WriteByte(partsLinkData2Struct.PartID);
            bw.WriteShort(partsLinkData2Struct.PartNo);
            bw.WriteShort(partsLinkData2Struct.DisplayPointX);
            bw.WriteShort(partsLinkData2Struct.DisplayPointY);
            bw.WriteUInt(partsLinkData2Struct.PartDataPointer);
        }

        /// <summary>
        /// Overwrites every field of both records, in the order Write emits them.
        /// </summary>
        public virtual void Read(BinaryReaderEx br)
        {
            partsLinkData1Struct.LinkType = br.ReadByte();
            partsLinkData1Struct.PartID = br.ReadByte();
            partsLinkData1Struct.PartNo = br.ReadShort();
            partsLinkData1Struct.DisplayPointX = br.ReadShort();
            partsLinkData1Struct.DisplayPointY = br.ReadShort();
            partsLinkData1Struct.PartDataPointer = br.ReadUInt();

            partsLinkData2Struct.LinkType = br.ReadByte();
            partsLinkData2Struct.PartID = br.ReadByte();
            partsLinkData2Struct.PartNo = br.ReadShort();
            partsLinkData2Struct.DisplayPointX = br.ReadShort();
            partsLinkData2Struct.DisplayPointY = br.ReadShort();
            partsLinkData2Struct.PartDataPointer = br.ReadUInt();
        }

        /// <summary>
        /// Size comes from the default sequential struct layout: offsets 0, 1, 2, 4, 6, and 8 for
        /// the uint give 12 bytes per record and 24 for both, equal to what Write emits.
        /// </summary>
        public int GetSize()
        {
            return Marshal.SizeOf(partsLinkData1Struct) + Marshal.SizeOf(partsLinkData2Struct);
        }
    }
}
