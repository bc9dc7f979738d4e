/*
 * Provides the shared base for serialized screen part objects, giving subclasses the helpers they
 * need to write and read a part's binary form through BinaryWriterEx and BinaryReaderEx. Paired
 * converters map check state, current mode and line size between enum values and stored numbers.
 * Layer data and a fixed filler block are written and read in mirrored order, so each writer and
 * its reader must change together. Placement methods turn a part's alignment and a rectangle into
 * text start points and extents. Reflection helpers move DEVICE_STRUCT fields of a data object
 * into and out of a name-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.CommonInterface;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV4.TagManager;
using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Both constructors register script delegates on the symbol table of
    /// SerializationManager.Default and create a fresh TriggerConditionManagerSO. Every instance
    /// therefore re-registers on that shared table when it is built.
    /// </summary>
    public class PartObjectSO : SerializationObject, WindOINV3.Common.CommonInterface.ISetTextPoint
    {
        #region CommonConstants
        protected const int TRIGGERTYPE_MULTICOMMNAD = 64;  // command for scripting
        #endregion

        #region CommonStructs

        /// <summary>
        /// Holds a display group and an input group as two ints; both are zero after the bool
        /// constructor.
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
            /// Sets both groups to zero whatever argument is passed.
            /// </summary>
            public LIBSCREENGROUPDATA_STRUCT(bool dummy)
            {
                displayGroup = 0;
                inputGroup = 0;
            }

            /// <summary>
            /// Replaces this instance with a field-by-field copy of the given value, made by
            /// MemberwiseClone on the boxed struct.
            /// </summary>
            public LIBSCREENGROUPDATA_STRUCT(LIBSCREENGROUPDATA_STRUCT libraryScreenGroupData)
            {
                this = (LIBSCREENGROUPDATA_STRUCT)libraryScreenGroupData.MemberwiseClone();
            }
        }

        /// <summary>
        /// Under interop marshaling the layout is four single-byte fields followed by a 4-byte
        /// unsigned address.
        /// </summary>
        public struct DEVICEINFO_COMMAND_STRUCT
        {
            [MarshalAs(UnmanagedType.U1)]
            public byte m_byDeviceID;
            [MarshalAs(UnmanagedType.U1)]
            public byte m_byPortNo;
            [MarshalAs(UnmanagedType.U1)]
            public byte m_byBit;
            [MarshalAs(UnmanagedType.U1)]
            public byte m_byDummy;
            [MarshalAs(UnmanagedType.U4)]
            public uint m_uiAddress;

            /// <summary>
            /// Copies every field of the given value into this instance through MemberwiseClone on
            /// the boxed struct.
            /// </summary>
            public DEVICEINFO_COMMAND_STRUCT(DEVICEINFO_COMMAND_STRUCT a_DeviceInfoCommandStruct)
            {
                this = (DEVICEINFO_COMMAND_STRUCT)a_DeviceInfoCommandStruct.MemberwiseClone();
            }
        }

        #endregion


        public string m_sPartsName;
        protected string m_sPartsNameForPartsData2 = string.Empty;
        public string m_sComment = string.Empty;
        /// <summary>
        /// ReadLayerData appends to these lists and WriteLayerData indexes into them. The counts
        /// the caller passes to WriteLayerData must not exceed the number of entries held here.
        /// </summary>
        protected List<LAYERDATA_STRUCT> m_arrOnLayerData = new List<LAYERDATA_STRUCT>();
        protected List<LAYERDATA_STRUCT> m_arrOffLayerData = new List<LAYERDATA_STRUCT>();

        protected Point m_ptLeftTop;
        public Point LeftTop
        {
            get
            {
                return m_ptLeftTop;
            }
            set
            {
                m_ptLeftTop = value;
            }
        }

        private Bitmap m_pTextBitmapWnd;

        protected bool m_bIsWindowsFont;
        /// <summary>
        /// The OFF/ON font pairs hold the text settings for the part's two states. m_FontOFFData
        /// and m_FontONData are filled from a PartLabelCDC by SetWindowsFontDataForONOFFText and
        /// copied back by GetWindowsFontDataForONOFFText.
        /// </summary>
        protected FONT_BITMAPDATA_STRUCT m_FontBitmapDataOFF;
        protected FONT_BITMAPDATA_STRUCT m_FontBitmapDataON;
        protected FONT_DATA_STRUCT m_FontOFFData;
        protected FONT_DATA_STRUCT m_FontONData;
        protected uint m_uiBitmapDataSizeOFF;
        protected uint m_uiBitmapDataSizeON;


        /// <summary>
        /// Static, so a single value is shared by every part object rather than held per instance.
        /// </summary>
        public static ScreenPropertyComponent screenComponent;

        public TriggerConditionManagerSO objTriggerConditionManagerSO;


        #region API Declarations
        /// <summary>
        /// Native call with cdecl convention; the message goes out as an ANSI string. The size,
        /// bitmap size, width and height are passed by reference, so the native side can write
        /// results back into the caller's variables.
        /// </summary>
        [DllImport("Bitmap Creation.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MyDllMethod(IntPtr byteArray, ref int size, [MarshalAs(UnmanagedType.LPStr)] string message, uint a_uiCharacterPitch, uint a_uiSpaceBetweenLines, int a_iCodePage, ref uint a_BitmapDataSize, ref int a_iWidth, ref int a_iHeight, int a_eHorizontalAllignment, bool a_bDrawVertical, LOGFONT a_logFont);

        /// <summary>
        /// Win32 MulDiv multiplies the first two arguments and divides by the third, using a 64-bit
        /// intermediate and rounding the result.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

        /// <summary>
        /// Win32 GetDeviceCaps returns a device capability, selected by index, for the given device
        /// context handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        #endregion

        /// <summary>
        /// The parameterless constructor sets this to 16. The component constructor does not touch
        /// it, so there it keeps the default value 0.
        /// </summary>
        public short m_byOTFontSize;

        /// <summary>
        /// Unlike the component constructor, this one leaves the four font structs at their default
        /// struct values instead of calling their bool constructors.
        /// </summary>
        public PartObjectSO()
        {
            m_uiBitmapDataSizeOFF = 0;
            m_uiBitmapDataSizeON = 0;

            //Register script delegates
            WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);
            objTriggerConditionManagerSO = new TriggerConditionManagerSO();
            m_byOTFontSize = 16;
            this.isPartLibrary = false;
        }

        /// <summary>
        /// Passes the component to the base class and initializes all four font structs through
        /// their bool constructors. It does not set m_byOTFontSize.
        /// </summary>
        public PartObjectSO(IComponent component)
            : base(component)
        {
            m_uiBitmapDataSizeOFF = 0;
            m_uiBitmapDataSizeON = 0;
            m_FontBitmapDataOFF = new FONT_BITMAPDATA_STRUCT(true);
            m_FontBitmapDataON = new FONT_BITMAPDATA_STRUCT(true);
            m_FontOFFData = new FONT_DATA_STRUCT(true);
            m_FontONData = new FONT_DATA_STRUCT(true);

            //Register script delegates
            WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);
            objTriggerConditionManagerSO = new TriggerConditionManagerSO();
            this.isPartLibrary = false;
        }

        /// <summary>
        /// Stores a check state as a byte: checked becomes 1, while unchecked and any other enum
        /// value become 0.
        /// </summary>
        protected byte GetCheckState(eCheckState a_eCheckState)
        {
            byte byCheckState;

            switch (a_eCheckState)
            {
                case eCheckState.E_UNCHECKED:
                    byCheckState = 0;
                    break;
                case eCheckState.E_CHECKED:
                    byCheckState = 1;
                    break;
                default:
                    byCheckState = 0;
                    break;
            }

            return byCheckState;
        }

        /// <summary>
        /// Only a stored 1 reads back as checked. For example, 2 becomes unchecked, so re-saving
        /// normalizes any stored value other than 0 or 1 to 0.
        /// </summary>
        protected eCheckState GetCheckState(byte a_byCheckState)
        {
            eCheckState eCheckState;

            switch (a_byCheckState)
            {
                case 0:
                    eCheckState = eCheckState.E_UNCHECKED;
                    break;
                case 1:
                    eCheckState = eCheckState.E_CHECKED;
                    break;
                default:
                    eCheckState = eCheckState.E_UNCHECKED;
                    break;
            }

            return eCheckState;
        }

        /// <summary>
        /// 체크 상태값을 설정한다....
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        protected eCheckState GetCheckState(bool isChecked)
        {
            eCheckState eCheckState;

            // True maps to checked and false to unchecked, the same states the byte overloads use.
            if (isChecked)
                eCheckState = eCheckState.E_CHECKED;
            else
                eCheckState = eCheckState.E_UNCHECKED;

            return eCheckState;
        }

        /// <summary>
        /// Only 0x0001 means advanced; every other stored value, including invalid ones, becomes basic.
        /// </summary>
        protected eCurrentMode GetCurrentMode(short a_uiCurrentMode)
        {
            eCurrentMode eCurrentMode;

            if (a_uiCurrentMode == 0x0001)
                eCurrentMode = eCurrentMode.E_ADVANCED_MODE;
            else
                eCurrentMode = eCurrentMode.E_BASIC_MODE;

            return eCurrentMode;
        }

        /// <summary>
        /// Inverse of the short overload: advanced mode is written as 0x0001, and basic mode or any
        /// unlisted enum value is written as 0x0000.
        /// </summary>
        protected short GetCurrentMode(eCurrentMode a_eCurrentMode)
        {
            short nCurrentMode;

            switch (a_eCurrentMode)
            {
                case eCurrentMode.E_BASIC_MODE:
                    nCurrentMode = 0x0000;
                    break;
                case eCurrentMode.E_ADVANCED_MODE:
                    nCurrentMode = 0x0001;
                    break;
                default:
                    nCurrentMode = 0x0000;
                    break;
            }

            return nCurrentMode;
        }


        protected Int32 GetMaxLengthOfToken(string a_sData, char a_sDelimiter, System.Text.Encoding textEncoding)
        {
            string[] arrDataText;
            string sMaxText = string.Empty;
            int maxLength = 0;

            // A char always converts to a one-character string, so the method returns 0 only when
            // a_sData is null or empty.
            if (!string.IsNullOrEmpty(a_sData) && !string.IsNullOrEmpty(a_sDelimiter.ToString()))
            {
                // Round-trips the text through the target encoding: its UTF-8 bytes are converted
                // and decoded again. Characters that the target encoding cannot represent are
                // replaced before the text is split.
                byte[] byteStringActLib = Encoding.UTF8.GetBytes(a_sData);
                arrDataText = textEncoding.GetString(Encoding.Convert(Encoding.UTF8, textEncoding, byteStringActLib)).Split(a_sDelimiter);

                // Picks the token with the most characters. Because the comparison is strict, the
                // first of several equally long tokens wins.
                foreach (string sText in arrDataText)
                {
                    if (string.IsNullOrEmpty(sMaxText) || sMaxText.Length < sText.Length)
                        sMaxText = sText;
                }

                // When there is more than one token and the chosen one ends in CR or LF, one byte
                // is dropped. For example, "Line1\r\nAB" split on '\n' gives "Line1\r" and "AB";
                // "Line1\r" is chosen and yields 6 − 1 = 5 bytes in a single-byte encoding. The
                // token is chosen by character count, and only then measured in bytes.
                if ((arrDataText.Count() > 1) && sMaxText.Length > 0 && (sMaxText[sMaxText.Length - 1] == '\n' || sMaxText[sMaxText.Length - 1] == '\r'))
                    maxLength = textEncoding.GetByteCount(sMaxText) - 1;
                else
                    maxLength = textEncoding.GetByteCount(sMaxText);
            }

            return maxLength;
        }


        /// <summary>
        /// Counts the pieces String.Split produces, empty ones included. For example, "A,B," split
        /// on ',' gives 3, and null or empty data gives 0.
        /// </summary>
        protected Int32 GetMaxElementsOfToken(string a_sData, char a_sDelimiter)
        {
            if (string.IsNullOrEmpty(a_sData) || string.IsNullOrEmpty(a_sDelimiter.ToString()))
                return 0;

            return a_sData.Split(a_sDelimiter).Count();
        }


        /// <summary>
        /// Copies the device ID, port, bit and address into a READ_DEVICE_INFO. Both the full
        /// device and this copy are then handed to ReadTableSO.AddDevice, with false fixed as the
        /// fifth argument.
        /// </summary>
        protected void AddDeviceToReadTable(DEVICE_STRUCT a_DeviceInfo, ReadTableSO a_ReadTableSO, bool a_bReadOrWriteDevice, uint a_uiDeviceCnt = 1, bool ignoreIncreaseBitDevice = false)
        {
            READ_DEVICE_INFO DeviceInfo = new READ_DEVICE_INFO();
            DeviceInfo.m_byDeviceID = a_DeviceInfo.DeviceID;
            DeviceInfo.m_byPortNo = a_DeviceInfo.PortNo;
            DeviceInfo.m_byBit = a_DeviceInfo.Bit;
            DeviceInfo.m_uiAddress = a_DeviceInfo.Address;
            
            a_ReadTableSO.AddDevice(a_DeviceInfo, DeviceInfo, a_bReadOrWriteDevice, a_uiDeviceCnt, false, ignoreIncreaseBitDevice);
        }


        /// <summary>
        /// Same field copy as AddDeviceToReadTable, but it registers the device through
        /// AddWriteDevice, and no read/write flag or bit option is passed.
        /// </summary>
        protected void AddDeviceToWriteTable(DEVICE_STRUCT a_DeviceInfo, ReadTableSO a_ReadTableSO, uint a_uiDeviceCnt = 1)
        {
            READ_DEVICE_INFO DeviceInfo = new READ_DEVICE_INFO();
            DeviceInfo.m_byDeviceID = a_DeviceInfo.DeviceID;
            DeviceInfo.m_byPortNo = a_DeviceInfo.PortNo;
            DeviceInfo.m_byBit = a_DeviceInfo.Bit;
            DeviceInfo.m_uiAddress = a_DeviceInfo.Address;

            a_ReadTableSO.AddWriteDevice(a_DeviceInfo, DeviceInfo, a_uiDeviceCnt);
        }

        protected string ConvertConditionForReusingScreen(string conditionText, bool isForReuse = false)
        {
            // The static flag is cleared first, so after conversion it reflects only the devices
            // removed by this call.
            WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved = false;
                // A ';' is appended before conversion and the final character is cut off
                // afterwards. For example, "M0010" goes in as "M0010;" and comes back without its
                // last character, so the converted text is expected to keep that terminator at the
                // end.
                string convertedConditionText = conditionText + ";";
                convertedConditionText = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(convertedConditionText, isForReuse,
                    SerializationManager.Default.MaxLKRAddress, 
                    SerializationManager.Default.MaxLKAddress, SerializationManager.Default.ABTagIDDict);
                conditionText = convertedConditionText.Substring(0, convertedConditionText.Length - 1);

                //PD390448: At the end of the iteration set the DeviceRemoved varaible.
                if (isForReuse)
                    SerializationManager.Default.DeviceRemoved |= WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved;
            return conditionText;
        }

        /// <summary>
        /// windows font 속성 값을 스타일 형식으로 변경
        /// </summary>
        /// <param name="a_logFont"></param>
        /// <returns></returns>
        private string GetFontStyleName(LOGFONT a_logFont)
        {
            string sStyleName = string.Empty;

            // Weights 600 and 700 count as bold, and any non-zero lfItalic counts as italic. A
            // non-italic weight outside 0, 300, 400, 600 and 700 (for example 800) returns an
            // empty string.
            if (a_logFont.lfItalic != 0 && (a_logFont.lfWeight == 700 || a_logFont.lfWeight == 600))
                sStyleName = "Bold Italic";
            else if (a_logFont.lfItalic != 0)
                sStyleName = "Italic";
            else if (a_logFont.lfWeight == 700 || a_logFont.lfWeight == 600)
                sStyleName = "Bold";
            else if (a_logFont.lfWeight == 400 || a_logFont.lfWeight == 300 || a_logFont.lfWeight == 0)
                sStyleName = "Regular";

            return sStyleName;
        }

        protected void WriteDeviceData(ref BinaryWriterEx bw, DEVICE_STRUCT deviceStruct)
        {
            // Delegates to the shared SerializationManager, so device encoding stays the same for
            // every part type. ReadDeviceData must read back exactly what this writes.
            SerializationManager.Default.WriteDeviceData(bw, deviceStruct);
        }

        protected DEVICE_STRUCT ReadDeviceData(BinaryReaderEx br)
        {
            return SerializationManager.Default.ReadDeviceData(br);
        }

        protected int GetDisplaySecurityGroupID(byte passwordGroup)
        {
            // The low nibble of the password byte is the display group. For example, 0x3A gives
            // 10.
            return (passwordGroup & 0x0F);
        }

        protected int GetInputSecurityGroupID(byte passwordGroup)
        {
            // The high nibble is the input group. For example, 0x3A shifted right by 4 gives 3; a
            // byte always yields 0–15.
            return (passwordGroup >> 4);
        }

        /// <summary>
        /// OFF/ON Layer 데이터 저장
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="offLibraryLayerNo"></param>
        /// <param name="onLibraryLayerNo"></param>
        protected void WriteLayerData(ref BinaryWriterEx bw, byte offLibraryLayerNo, byte onLibraryLayerNo)
        {
            // Writes every OFF layer, then every ON layer, four bytes each in the order
            // foreground, background, filler, pattern. For example, counts 2 and 1 write 12 bytes.
            // The counts come from the caller rather than from the list sizes, so a list shorter
            // than its count makes the indexer throw ArgumentOutOfRangeException.
            int nOffLibraryLayerNo = Convert.ToInt32(offLibraryLayerNo);

            for (int i = 0; i < nOffLibraryLayerNo; i++)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);

            }


            int nOnLibraryLayerNo = Convert.ToInt32(onLibraryLayerNo);

            for (int i = 0; i < nOnLibraryLayerNo; i++)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);

            }
        }

        /// <summary>
        /// OFF/ON Layer 데이터 불러옴
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="offLibraryLayerNo"></param>
        /// <param name="onLibraryLayerNo"></param>
        protected void ReadLayerData(ref BinaryReaderEx rw, byte offLibraryLayerNo, byte onLibraryLayerNo)
        {
            // Reads in the same order WriteLayerData writes: OFF layers first, then ON, each as
            // foreground, background, filler, pattern. Entries are appended without clearing, so
            // layers already in the lists remain in front of the new ones.
            for (int i = 0; i < offLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();
                layerData.m_byFgColor = rw.ReadByte();
                layerData.m_byBgColor = rw.ReadByte();
                layerData.m_byDummy = rw.ReadByte();
                layerData.m_byPattern = rw.ReadByte();
                m_arrOffLayerData.Add(layerData);

            }

            for (int i = 0; i < onLibraryLayerNo; i++)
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
        /// Only 1, 2, 3 and 5 dots have codes. Any other enum value is stored as 0x01.
        /// </summary>
        protected byte GetLineSize(eLineSize a_eLineSize)
        {
            byte byLineSize = 0;

            switch (a_eLineSize)
            {
                case eLineSize.E_1DOT:
                    byLineSize = 0x01;
                    break;
                case eLineSize.E_2DOT:
                    byLineSize = 0x02;
                    break;
                case eLineSize.E_3DOT:
                    byLineSize = 0x03;
                    break;
                case eLineSize.E_5DOT:
                    byLineSize = 0x05;
                    break;
                default:
                    byLineSize = 0x01;
                    break;
            }

            return byLineSize;
        }

        /// <summary>
        /// A stored byte other than 1, 2, 3 or 5, such as 4 or 0, reads back as a 1-dot line.
        /// </summary>
        protected eLineSize GetLineSize(byte a_byLineSize)
        {
            eLineSize eLineSize = eLineSize.E_1DOT;

            switch (a_byLineSize)
            {
                case 0x01:
                    eLineSize = eLineSize.E_1DOT;
                    break;
                case 0x02:
                    eLineSize = eLineSize.E_2DOT;
                    break;
                case 0x03:
                    eLineSize = eLineSize.E_3DOT;
                    break;
                case 0x05:
                    eLineSize = eLineSize.E_5DOT;
                    break;
                default:
                    eLineSize = eLineSize.E_1DOT;
                    break;
            }

            return eLineSize;
        }


        /// <summary>
        /// Copies the LOGFONT size, weight, italic, pitch/family and charset, plus character pitch
        /// and line spacing, from the label's OFF and ON fonts into the font data structs.
        /// Byte-sized values are held as char here; the face name is not copied.
        /// </summary>
        protected void SetWindowsFontDataForONOFFText(PartLabelCDC partLabelCDC)
        {
            m_FontOFFData.Height = partLabelCDC.WinFontOFFCDC.WinLogFont.lfHeight;
            m_FontOFFData.Width = partLabelCDC.WinFontOFFCDC.WinLogFont.lfWidth;
            m_FontOFFData.Weight = partLabelCDC.WinFontOFFCDC.WinLogFont.lfWeight;
            m_FontOFFData.ItalicType = (char)partLabelCDC.WinFontOFFCDC.WinLogFont.lfItalic;
            m_FontOFFData.PitchFamily = (char)partLabelCDC.WinFontOFFCDC.WinLogFont.lfPitchAndFamily;
            m_FontOFFData.CharSet = (char)partLabelCDC.WinFontOFFCDC.WinLogFont.lfCharSet;
            m_FontOFFData.CharacterPitch = (char)partLabelCDC.WinFontOFFCDC.CharacterPitch;
            m_FontOFFData.SpaceBetnLines = (char)partLabelCDC.WinFontOFFCDC.SpaceBetweenLines;

            m_FontONData.Height = partLabelCDC.WinFontONCDC.WinLogFont.lfHeight;
            m_FontONData.Width = partLabelCDC.WinFontONCDC.WinLogFont.lfWidth;
            m_FontONData.Weight = partLabelCDC.WinFontONCDC.WinLogFont.lfWeight;
            m_FontONData.ItalicType = (char)partLabelCDC.WinFontONCDC.WinLogFont.lfItalic;
            m_FontONData.PitchFamily = (char)partLabelCDC.WinFontONCDC.WinLogFont.lfPitchAndFamily;
            m_FontONData.CharSet = (char)partLabelCDC.WinFontONCDC.WinLogFont.lfCharSet;
            m_FontONData.CharacterPitch = (char)partLabelCDC.WinFontONCDC.CharacterPitch;
            m_FontONData.SpaceBetnLines = (char)partLabelCDC.WinFontONCDC.SpaceBetweenLines;
        }

        /// <summary>
        /// Reverses SetWindowsFontDataForONOFFText for both fonts, taking the face names as
        /// separate arguments. It also fills derived fields: a style name from the LOGFONT, a code
        /// page looked up from the charset, and a size string computed from the height. The (Byte)
        /// casts keep only the low 8 bits of each char.
        /// </summary>
        protected void GetWindowsFontDataForONOFFText(PartLabelCDC partLabelCDC, string fontOFFFaceName, string fontONFaceName)
        {
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfHeight = m_FontOFFData.Height;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfWidth = m_FontOFFData.Width;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfWeight = m_FontOFFData.Weight;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfItalic = (Byte)m_FontOFFData.ItalicType;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfPitchAndFamily = (Byte)m_FontOFFData.PitchFamily;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfCharSet = (Byte)m_FontOFFData.CharSet;
            partLabelCDC.WinFontOFFCDC.CharacterPitch = m_FontOFFData.CharacterPitch;
            partLabelCDC.WinFontOFFCDC.SpaceBetweenLines = m_FontOFFData.SpaceBetnLines;
            partLabelCDC.WinFontOFFCDC.WinLogFont.lfFaceName = fontOFFFaceName;
            partLabelCDC.WinFontOFFCDC.StyleName = WindOINV3.CDC.Helper.GetFontStyleName(partLabelCDC.WinFontOFFCDC.WinLogFont);
            partLabelCDC.WinFontOFFCDC.FaceName = fontOFFFaceName;
            partLabelCDC.WinFontOFFCDC.CodePage = (int)WindOINV3.CDC.Helper.GetWindowsFontCharacterSetFromString(WindOINV3.CDC.Helper.GetCharactersetString(m_FontOFFData.CharSet));
            partLabelCDC.WinFontOFFCDC.Size = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(m_FontOFFData.Height).ToString();

            partLabelCDC.WinFontONCDC.WinLogFont.lfHeight = m_FontONData.Height;
            partLabelCDC.WinFontONCDC.WinLogFont.lfWidth = m_FontONData.Width;
            partLabelCDC.WinFontONCDC.WinLogFont.lfWeight = m_FontONData.Weight;
            partLabelCDC.WinFontONCDC.WinLogFont.lfItalic = (Byte)m_FontONData.ItalicType;
            partLabelCDC.WinFontONCDC.WinLogFont.lfPitchAndFamily = (Byte)m_FontONData.PitchFamily;
            partLabelCDC.WinFontONCDC.WinLogFont.lfCharSet = (Byte)m_FontONData.CharSet;
            partLabelCDC.WinFontONCDC.CharacterPitch = m_FontONData.CharacterPitch;
            partLabelCDC.WinFontONCDC.SpaceBetweenLines = m_FontONData.SpaceBetnLines;
            partLabelCDC.WinFontONCDC.WinLogFont.lfFaceName = fontONFaceName;
            partLabelCDC.WinFontONCDC.StyleName = WindOINV3.CDC.Helper.GetFontStyleName(partLabelCDC.WinFontONCDC.WinLogFont);
            partLabelCDC.WinFontONCDC.FaceName = fontONFaceName;
            partLabelCDC.WinFontONCDC.CodePage = (int)WindOINV3.CDC.Helper.GetWindowsFontCharacterSetFromString(WindOINV3.CDC.Helper.GetCharactersetString(m_FontONData.CharSet));
            partLabelCDC.WinFontONCDC.Size = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(m_FontONData.Height).ToString();
        }

        /// <summary>
        /// Writes a fixed block: bytes 16 and 255, three zero shorts and two empty strings.
        /// GetDummyDataForMulti reads the same sequence back, so any change here must be mirrored
        /// there or every later field shifts.
        /// </summary>
        protected void SetDummyDataForMulti(ref BinaryWriterEx bw)
        {
            // Library 9363과 동일한 Dummy 값을 넣어주고 사용하지 않는다. 추후 추가되면 사용
            bw.WriteByte(16);
            bw.WriteByte(255);

            bw.WriteShort(0);
            bw.WriteShort(0);
            bw.WriteShort(0);

            bw.WriteString(string.Empty);
            bw.WriteString(string.Empty);

        }

        /// <summary>
        /// Consumes and discards the block written by SetDummyDataForMulti, item by item in the
        /// same order, to keep the reader aligned.
        /// </summary>
        protected void GetDummyDataForMulti(ref BinaryReaderEx br)
        {
            // Library 9363과 동일한 Dummy 값을 넣어주고 사용하지 않는다. 추후 추가되면 사용
            br.ReadByte();
            br.ReadByte();

            br.ReadShort();
            br.ReadShort();
            br.ReadShort();

            br.ReadString();
            br.ReadString();

        }

        /// <summary>
        /// First sets the anchor X through SetDisplayObjectXTextPoint, then the inclusive span
        /// x1..x2 the text occupies. For example, left alignment with Left=10 and width 20 gives
        /// x1=11 and x2=30. Alignments with no case leave x1 and x2 unchanged.
        /// </summary>
        public void SetXDisplayObjectAllTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textWidth, ref short textPointX, ref short x1Point, ref short x2Point)
        {
            SetDisplayObjectXTextPoint(partObject, rectActBox, textWidth, ref textPointX);

            switch (partObject.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    x1Point = (short)(rectActBox.Left + 1);
                    x2Point = (short)(rectActBox.Left + 1 + (textWidth - 1));
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    // With Left=10, Right=50 and width 20, x1=(60−19)/2=20 and x2=(60+20)/2=40;
                    // integer division drops the half.
                    x1Point = (short)((rectActBox.Left + rectActBox.Right - (textWidth - 1)) / 2);
                    x2Point = (short)((rectActBox.Left + rectActBox.Right + textWidth) / 2);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    x1Point = (short)(rectActBox.Right - 1 - (textWidth - 1));
                    x2Point = (short)(rectActBox.Right - 1);
                    break;
                case eTextAlign.RIGHT_MIDDLE:
                case eTextAlign.RightLower:
                    x1Point = (short)(rectActBox.Right - textWidth);
                    x2Point = (short)(rectActBox.Right - 1);
                    break;
                case eTextAlign.TextMiddle:
                    x1Point = (short)((rectActBox.Left + rectActBox.Right - textWidth) / 2);
                    x2Point = (short)((rectActBox.Left + rectActBox.Right + textWidth) / 2);
                    break;
            }

        }

        /// <summary>
        /// Vertical counterpart of SetXDisplayObjectAllTextPoint. For example, TextDown with
        /// Bottom=100 and height 16 gives y1=84 and y2=99. Unlisted alignments leave y1 and y2
        /// unchanged.
        /// </summary>
        public void SetYDisplayObjectAllTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textHeight, ref short textPointY, ref short y1Point, ref short y2Point)
        {
            SetDisplayObjectYTextPoint(partObject, rectActBox, textHeight, ref textPointY);

            switch (partObject.TextAlignVertical)
            {
                case eTextAlign.TextUp:
                    y1Point = (short)(rectActBox.Top + 1);
                    y2Point = (short)(rectActBox.Top + 1 + (textHeight - 1));
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    y1Point = (short)((rectActBox.Top + rectActBox.Bottom - (textHeight - 1)) / 2);
                    y2Point = (short)((rectActBox.Top + rectActBox.Bottom + textHeight) / 2);
                    break;
                case eTextAlign.TextDown:
                    y1Point = (short)(rectActBox.Bottom - 1 - (textHeight - 1));
                    y2Point = (short)(rectActBox.Bottom - 1);
                    break;
                case eTextAlign.MiddleCenter:
                    y1Point = (short)((rectActBox.Top + rectActBox.Bottom - textHeight) / 2);
                    y2Point = (short)((rectActBox.Top + rectActBox.Bottom + textHeight) / 2);
                    break;
            }

        }


        /// <summary>
        /// E_ALIGN_CENTER yields the box midpoint, while TextMiddle yields the left edge of
        /// centered text. For example, with Left=0, Right=100 and width 30, center gives 50,
        /// TextMiddle gives 35, and RIGHT_MIDDLE gives 70. Other alignments leave textPointX
        /// unchanged.
        /// </summary>
        public void SetDisplayObjectXTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textWidth, ref short textPointX)
        {
            switch (partObject.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    textPointX = (short)(rectActBox.Left + 1);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    textPointX = (short)((rectActBox.Left + rectActBox.Right) / 2);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    textPointX = (short)(rectActBox.Right - 1);
                    break;
                case eTextAlign.TextMiddle:
                    textPointX = (short)((rectActBox.Left + rectActBox.Right - textWidth) / 2);
                    break;
                case eTextAlign.RIGHT_MIDDLE:
                case eTextAlign.RightLower:
                    textPointX = (short)(rectActBox.Right - textWidth);
                    break;
            }
        }

        /// <summary>
        /// Same scheme as the X version: E_ALIGN_CENTER gives the midpoint, and MiddleCenter gives
        /// the top edge of vertically centered text. TextUp and TextDown sit one pixel inside the
        /// box.
        /// </summary>
        public void SetDisplayObjectYTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textHeight, ref short textPointY)
        {
            switch (partObject.TextAlignVertical)
            {
                case eTextAlign.TextUp:
                    textPointY = (short)(rectActBox.Top + 1);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    textPointY = (short)((rectActBox.Top + rectActBox.Bottom) / 2);
                    break;
                case eTextAlign.TextDown:
                    textPointY = (short)(rectActBox.Bottom - 1);
                    break;
                case eTextAlign.MiddleCenter:
                    textPointY = (short)((rectActBox.Top + rectActBox.Bottom - textHeight) / 2);
                    break;
            }
        }

        /// <summary>
        /// Buttons use a 2-pixel inset instead of 1. For example, point1X=10 and point2X=90 give 12
        /// for left, 88 for right and 50 for center. There are no right-middle cases, so those
        /// alignments leave xPoint unchanged.
        /// </summary>
        public void SetButtonXTextPoint(PartLabelCDC partObject, ButtonTextRange rectActBox, int textWidth, ref short xPoint)
        {
            switch (partObject.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    xPoint = (short)(rectActBox.point1X + 2);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    xPoint = (short)((rectActBox.point1X + rectActBox.point2X) / 2);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    xPoint = (short)(rectActBox.point2X - 2);
                    break;
                case eTextAlign.TextMiddle:
                    xPoint = (short)((rectActBox.point1X + rectActBox.point2X - textWidth) / 2);
                    break;
            }
        }

        /// <summary>
        /// Vertical counterpart with the same 2-pixel inset. MiddleCenter subtracts the text height
        /// so the result is the top of the centered text.
        /// </summary>
        public void SetButtonYTextPoint(PartLabelCDC partObject, ButtonTextRange rectActBox, int textHeight, ref short yPoint)
        {
            switch (partObject.TextAlignVertical)
            {
                case eTextAlign.TextUp:
                    yPoint = (short)(rectActBox.point1Y + 2);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    yPoint = (short)((rectActBox.point1Y + rectActBox.point2Y) / 2);
                    break;
                case eTextAlign.TextDown:
                    yPoint = (short)(rectActBox.point2Y - 2);
                    break;
                case eTextAlign.MiddleCenter:
                    yPoint = (short)((rectActBox.point1Y + rectActBox.point2Y - textHeight) / 2);
                    break;
            }
        }

        /// <summary>
        /// 124189: For including Boot Device in Parts library property.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="soData"></param>
        /// <param name="data"></param>
        public void SetKeepDeviceForPartLibrary<T>(T soData, Dictionary<String, DEVICE_STRUCT> data)
        {
            // Calls the ref overload with an empty suffix. Because soData is a by-value parameter
            // here, a struct T is updated only in a local copy, while a class instance is updated
            // in place.
            this.SetKeepDeviceForPartLibrary(ref soData, data, "");
        }

        /// <summary>
        /// 124189: For including Boot Device in Parts library property.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="soData"></param>
        /// <param name="data"></param>
        /// <param name="uniqueName"></param>
        public void SetKeepDeviceForPartLibrary<T>(ref T soData, Dictionary<String, DEVICE_STRUCT> data,string uniqueName = "")
        {
            // Boxing lets FieldInfo.SetValue modify a struct. The box is unboxed back into soData
            // at the end.
            object objData = (object)soData;
            foreach (var keyVal in data)
            {
                // Skips keys no longer than the suffix. With an empty suffix, only an empty key is
                // skipped.
                if (keyVal.Key.Length <= uniqueName.Length)
                    continue;
                // Keeps only keys that end with the suffix. For example, with uniqueName "_2", key
                // "m_Device_2" maps to field "m_Device".
                if (!keyVal.Key.Substring(keyVal.Key.Length - uniqueName.Length).Equals(uniqueName))
                    continue;
                string key = string.IsNullOrEmpty(uniqueName)? keyVal.Key : keyVal.Key.Substring(0, keyVal.Key.Length - uniqueName.Length);
                // Searches public and non-public instance fields by exact name. A key with no
                // matching field is ignored.
                var fieldInfo = typeof(T).GetField(key, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (fieldInfo != null)
                {
                    fieldInfo.SetValue(objData, keyVal.Value);
                }
            }
            soData = (T)objData;
        }

        /// <summary>
        /// 124189: For including Boot Device in Parts library property.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="soData"></param>
        /// <param name="data"></param>
        /// <param name="uniqueName"></param>
        public void GetKeepDeviceForPartLibrary<T>(T soData, ref Dictionary<string, DEVICE_STRUCT> data, string uniqueName = "")
        {
            // Creates the dictionary when none is given, so the caller receives the new one
            // through the ref parameter.
            if (data == null)
                data = new Dictionary<string, DEVICE_STRUCT>();
            // Takes only fields whose declared type is exactly DEVICE_STRUCT, public or not.
            FieldInfo[] deviceFields = typeof(T).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).ToList()
                                        .Where(f => f.FieldType == typeof(DEVICE_STRUCT)).ToList().ToArray();
            foreach (var deviceField in deviceFields)
            {
                DEVICE_STRUCT deviceInfo = (DEVICE_STRUCT)deviceField.GetValue(soData);
                // Appends the suffix, mirroring the stripping done in SetKeepDeviceForPartLibrary,
                // so the two methods round-trip a field.
                string name = string.IsNullOrEmpty(uniqueName) ? deviceField.Name : deviceField.Name + uniqueName;
                // Dictionary.Add throws ArgumentException on a duplicate name. For example,
                // collecting the same type twice with the same suffix into one dictionary fails.
                data.Add(name, deviceInfo);
            }
        }

    }
}
