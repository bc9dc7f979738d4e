/*
 * Serializes a data-display part to and from a binary stream in three kinds of block: an
 * appearance block with the plate rectangle, normal and blink colours and three trigger devices; a
 * display and an input arithmetic-condition block, each compiled to byte code through the script
 * handler; and a Windows-font block of pre-rendered character bitmaps with a table of their sizes.
 * Set methods fill the fields from CDC objects, Write methods emit them, Read methods parse them
 * back in the same order, Get methods turn them back into CDC values, and the size methods count
 * the bytes the Write methods produce. Which glyphs the font block holds depends on a display mode
 * and several flags, so the Set, Read, Write and size paths must test the same conditions in the
 * same order or the stream falls out of step. Compilation leaves its results in the static
 * ScriptCompiler.CCode, which is read right after each Compile call.
 */
namespace WindOINV3.Serialization.PartObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using ScriptManager.ScriptInterfaces;
    using WindLDR.Globals;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.ScriptManager;
    using WindLDR.ScriptManager.ConfigurationManager;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.Interfaces;
    using WindLDR.ScriptManager.ScriptClass;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.ProjectDB;
    using WindOINV4.TagManager;
    using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
    using eDataType = WindOINV3.CDC.eDataType;
    using ScriptCompiler = WindLDR.ScriptManager.ScriptCompiler;

    /// <summary>
    /// Serializer class for DataDisplay OI. This will serialize & 
    /// deserialize DataDisplayCDC object.
    /// </summary>
    public class DataDisplaySO : PDContact2SO
    {
        #region Structure
        /// <summary>
        /// Structure for PartDataRangeDataDisplay 
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            /// <summary>
            /// The corners come from the left, top, right and bottom edges of the part's box (see
            /// SetPlatePoints). Fields are written in declaration order by
            /// WriteAppearanceDataRangeStruct and read back in that order, so a field added here
            /// must be added to the reader, the writer and GetAppearanceDataRangeStructSize
            /// together.
            /// </summary>
            public short platePoint1X;//> Coordinates of the plate drawn including the plate border
            public short platePoint1Y;
            public short platePoint2X;
            public short platePoint2Y;
            /// <summary>
            /// enableChangeColor and enableBlink hold 1 when the matching option is checked and 0
            /// otherwise; GetAppearanceDataRangeStruct treats only the exact value 1 as checked, so
            /// any other nonzero byte reads back as unchecked.
            /// </summary>
            public byte enableChangeColor;//> Character color and plate
            /// <summary>
            /// The colour bytes are one-byte codes produced by QueryOIDataFromRGB and turned back
            /// into RGB by QueryRGBFromByteColorVal.
            /// </summary>
            public byte textColor;
            public byte plateColor;
            public byte dummy1;
            public DEVICE_STRUCT changeColorTriggerDevice;//> TComponentDevice
            public byte enableBlink;//> Character color and plate
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy2;
            public DEVICE_STRUCT blinkTriggerDevice;//> TComponentDevice
            /// <summary>
            /// Only bit 1 is used: set means the colour comes from colorDevice, clear means the
            /// specified colour is used.
            /// </summary>
            public byte enableChangeColorDevice;
            /// <summary>
            /// speedOfScroll and waitOfScroll are not touched by SetAppearanceDataRangeStruct, so
            /// they keep the constructor defaults of 0 and 2 unless a read or a derived class sets
            /// them.
            /// </summary>
            public byte speedOfScroll;
            public byte waitOfScroll;
            public byte dummy3;
            public DEVICE_STRUCT colorDevice;//> TComponentDevice

            /// <summary>
            /// The bool parameter only selects this constructor. Every byte starts at 0 except
            /// waitOfScroll, which starts at 2, and each device field gets a fresh
            /// DEVICE_STRUCT(true).
            /// </summary>
            public APPEARANCEDATARANGE_STRUCT(bool dummy)
            {
                platePoint1X = (0);
                platePoint1Y = (0);
                platePoint2X = (0);
                platePoint2Y = (0);
                enableChangeColor = Convert.ToByte(0);
                textColor = Convert.ToByte(0);
                plateColor = Convert.ToByte(0);
                dummy1 = Convert.ToByte(0);
                changeColorTriggerDevice = new DEVICE_STRUCT(true);
                enableBlink = Convert.ToByte(0);
                blinkTextColor = Convert.ToByte(0);
                blinkPlateColor = Convert.ToByte(0);
                dummy2 = Convert.ToByte(0);
                blinkTriggerDevice = new DEVICE_STRUCT(true);
                enableChangeColorDevice = Convert.ToByte(0);
                speedOfScroll = Convert.ToByte(0);
                waitOfScroll = Convert.ToByte(2);
                dummy3 = Convert.ToByte(0);
                colorDevice = new DEVICE_STRUCT(true);
            }
            /// <summary>
            /// Boxes the source, takes a memberwise copy of the box and unboxes it into this, so
            /// every field of the source is copied.
            /// </summary>
            public APPEARANCEDATARANGE_STRUCT(APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct )
            {
                this = (APPEARANCEDATARANGE_STRUCT)appearanceDataRangeStruct.MemberwiseClone();
            }
        }

      /// <summary>
      /// One glyph: the bitmap header followed by its raw image bytes. WriteWinFontImagData writes
      /// fontImgData.Length bytes while ReadWinFontImagData reads BitmapDataSize bytes, so the two
      /// must stay equal for a written glyph to read back.
      /// </summary>
      public struct WINFONTIMG_STRUCT
      {
         public FONT_BITMAPDATA_STRUCT fontStructData;
         public byte[] fontImgData;
         /// <summary>
         /// Starts with an empty image array so Length is 0 and the size sums work; a default
         /// instance made without this constructor has a null fontImgData.
         /// </summary>
         public WINFONTIMG_STRUCT(bool test)
         {
            fontStructData = new FONT_BITMAPDATA_STRUCT(true);
            fontImgData = new byte[0];
         }
      }
      /// <summary>
      /// Table of glyph sizes for the Windows-font block, written before the glyphs. Each entry
      /// holds one glyph's marshalled header size plus its bitmap byte count, divided by 4 with
      /// integer division. Because this struct holds arrays, copying it copies only the array
      /// references, so a copy and the original share DeNumChaPtrs, HeNumChaPtrs and dummy while
      /// their scalar entries are separate.
      /// </summary>
      public struct WINFONTPTRTABLE_STRUCT
      {
         /// <summary>
         /// The 76 bytes are 4 for this int, 20 for ten decimal entries, 12 for six hex entries, 16
         /// for the eight symbol entries, 20 for the ten error entries and 4 dummy bytes;
         /// GetSizeOfWinFontPointTable reaches the same total.
         /// </summary>
         public int TableSize;//> 76
         //> Table of tables for numbers of 0, 1, ..., 9
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
         public short[] DeNumChaPtrs;
         //> Table of tables for numbers of A, B, ..., F
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
         public short[] HeNumChaPtrs;
         /// <summary>
         /// The reader and writer keep this declared order for the scalar entries;
         /// GetSizeOfWinFontPointTable sums them in a different order, which gives the same total
         /// because it only adds sizes.
         /// </summary>
         public short PlusChaPtr;
         public short MinusChaPtr;
         public short AsteriskChaPtr;
         public short FloatingDotPtr;
         public short FloatingColPtr;
         public short FloatingSemPtr;
         public short FloatingComPtr;
         public short FloatingShaPtr;

         /// <summary>
         /// In display mode 0 only one of these entries is set, picked by GetErrorChaPoint from the
         /// chosen error character; in mode 1 all ten are set.
         /// </summary>
         public short ErrorQueStr;
         public short ErrorSpaStr;
         public short ErrorPouStr;
         public short ErrorPerStr;
         public short ErrorDolStr;
         public short ErrorMinStr;
         public short ErrorAtStr;
         public short ErrorAstStr;
         public short ErrorExcStr;
         public short ErrorPluStr;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
         public byte[] dummy;
         /// <summary>
         /// Must be used instead of the parameterless constructor, which would leave the three
         /// arrays null and make the read, write and size loops throw on Length.
         /// </summary>
         public WINFONTPTRTABLE_STRUCT(bool test)
         {
            TableSize = 76;
            DeNumChaPtrs = new short[10];
            for (int i = 0; i < DeNumChaPtrs.Length; i++)
            {
               DeNumChaPtrs[i] = 0;
            }
            HeNumChaPtrs = new short[6];
            for (int i = 0; i < HeNumChaPtrs.Length; i++)
            {
               HeNumChaPtrs[i] = 0;
            }
            PlusChaPtr = 0;
            MinusChaPtr = 0;
            AsteriskChaPtr = 0;
            FloatingDotPtr = 0;
            ErrorQueStr = 0;
            FloatingColPtr = 0;
            FloatingSemPtr = 0;
            FloatingComPtr = 0;
            FloatingShaPtr = 0;
            ErrorSpaStr = 0;
            ErrorPouStr = 0;
            ErrorPerStr = 0;
            ErrorDolStr = 0;
            ErrorMinStr = 0;
            ErrorAtStr = 0;
            ErrorAstStr = 0;
            ErrorExcStr = 0;
            ErrorPluStr = 0;
            dummy = new byte[4];
            for (int i = 0; i < dummy.Length; i++)
            {
               dummy[i] = Convert.ToByte('\0');
            }
            

         }

      }
        #endregion
        #region Constants
        /// <summary>
        /// The five floating-point separator characters as single bytes, the same characters
        /// GetFloatingSymbolTxt returns as strings.
        /// </summary>
        protected const byte D_PERIOD_SYMBOL = (byte)'.';
        protected const byte D_COLON_SYMBOL = (byte)':';
        protected const byte D_SEMICOLON_SYMBOL = (byte)';';
        protected const byte D_COMMA_SYMBOL = (byte)',';
        protected const byte D_BACKSLASH_SYMBOL = (byte)'/';
        #endregion
        #region Members
        /// <summary>
        /// Working state shared by the Set, Write, Read and Get methods; each Write method emits
        /// whatever the last Set or Read call left in these fields.
        /// </summary>
        protected APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct;
        /// <summary>
        /// Each condition keeps a TRIGGER_INFO header, whose m_nSizeOfTriggerCondition decides
        /// whether a body follows in the stream, and a TRIGGERDATA record describing the compiled
        /// byte code.
        /// </summary>
        protected TRIGGER_INFO displayTriggerInfo;
        protected TRIGGERDATA displayTriggerData;
        protected TRIGGER_INFO inputTriggerInfo;
        protected TRIGGERDATA inputTriggerData;
        /// <summary>
        /// Compiled byte code of the input condition, zero-padded to a multiple of 4; it starts
        /// null but both constructors replace it with an empty list.
        /// </summary>
        List<byte> inputBinaryCodeArray = null;
        /// <summary>
        /// Condition text in CDC address form; its size field holds the length rounded up to the
        /// next multiple of 4 strictly above it, set by SetInputArithmeticCalculatingDataRange.
        /// </summary>
        protected string inputConditionText = string.Empty;
        short inputConditionTextSize = 0;

        protected List<byte> displayBinaryCodeArray;
        protected string displayConditionText;
        protected short displayConditionTextSize;
        /// <summary>
        /// Size of the comment field counted in the trigger object size. The Write methods always
        /// write an empty comment, yet both Read methods overwrite this with the value read, and
        /// the display and input sides share it.
        /// </summary>
        short commentSize = 4;
        /// <summary>
        /// Device names from the last stored display and input compilations, fed to the read table
        /// by SetDisplayDeviceDataForReadTable and SetInputDeviceDataForReadTable.
        /// </summary>
        List<string> lstDisplayUsedDeviceInfo;
        List<string> lstInputUsedDeviceInfo;
        protected WINFONTPTRTABLE_STRUCT winFontPtrTable;
      /// <summary>
      /// Glyphs for the digits 0 to 9 and the letters A to F. Elements start as default values with
      /// a null fontImgData, so SetWindowsFontDatas or ReadWindowsFontDataRangeStruct must fill
      /// them before the size or write methods reach them under the same flags.
      /// </summary>
      protected WINFONTIMG_STRUCT[] deImageDatas;
      protected WINFONTIMG_STRUCT[] heImageDatas;
      /// <summary>
      /// One glyph per symbol. In mode 0 the dot slot and the question slot hold whichever floating
      /// symbol and error character were chosen; any nonzero mode fills every floating slot with
      /// its own character, and mode 1 does the same for every error slot.
      /// </summary>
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
        protected FONT_DATA_STRUCT winFontUploadData;
        /// <summary>
        /// Width and height of each glyph bitmap, appended in the order glyphs are rendered or
        /// read; ReadWindowsFontDataRangeStruct clears this field first, and SetWindowsFontDatas
        /// clears the list it is given.
        /// </summary>
        protected List<Size> bmpSizeList = new List<Size>();
        protected string faceName;
        protected Encoding txtEncoding = Encoding.Default;
        /// <summary>
        /// Flags for the optional glyphs; ReadWindowsFontDataRangeStruct,
        /// WriteWindowsFontDataRangeStruct and GetWindowsFontRangeSize take parameters of the same
        /// names, which shadow these fields inside those methods.
        /// </summary>
        protected bool displayAst;
        protected bool displayPlus;
        protected bool displayMinus;
        protected bool displayFloat;
        protected bool isHex;
        #endregion
        #region Constructors
        /// <summary>
        /// Both constructors end in the same initialisation, so a new object starts with empty
        /// condition texts and code lists, zero text sizes, a comment size of 4 and a zeroed glyph
        /// table.
        /// </summary>
        public DataDisplaySO()
        {
            InitDatalDisplaySO();
        }
        private void InitDatalDisplaySO()
        {
            appearanceDataRangeStruct = new APPEARANCEDATARANGE_STRUCT(true);
            displayConditionText = string.Empty;
            displayBinaryCodeArray = new List<byte>();
            displayBinaryCodeArray.Clear();
            displayTriggerData = new TRIGGERDATA(true);
            displayTriggerInfo = new TRIGGER_INFO(true);
            displayConditionTextSize = 0;
            inputConditionText = string.Empty;
            inputBinaryCodeArray = new List<byte>();
            inputBinaryCodeArray.Clear();
            inputTriggerData = new TRIGGERDATA(true);
            inputTriggerInfo = new TRIGGER_INFO(true);
            inputConditionTextSize = 0;
            commentSize = 4;
            lstDisplayUsedDeviceInfo = new List<string>();
            lstInputUsedDeviceInfo = new List<string>();
            winFontPtrTable = new WINFONTPTRTABLE_STRUCT(true);
            // Ten decimal-digit and six hex-letter slots, matching the lengths of DeNumChaPtrs and
            // HeNumChaPtrs, which the loops elsewhere rely on.
            deImageDatas = new WINFONTIMG_STRUCT[10];
            heImageDatas = new WINFONTIMG_STRUCT[6];
            plusImageData = new WINFONTIMG_STRUCT(true);
            minusImageData = new WINFONTIMG_STRUCT(true);
            asteriskImageData = new WINFONTIMG_STRUCT(true);
            floatPointDotImageData = new WINFONTIMG_STRUCT(true);
            floatPointColImageData = new WINFONTIMG_STRUCT(true);
            floatPointSemImageData = new WINFONTIMG_STRUCT(true);
            floatPointComImageData = new WINFONTIMG_STRUCT(true);
            floatPointShaImageData = new WINFONTIMG_STRUCT(true);
            errorQueImageData = new WINFONTIMG_STRUCT(true);
            errorSpaImageData = new WINFONTIMG_STRUCT(true);
            errorPouImageData = new WINFONTIMG_STRUCT(true);
            errorPerImageData = new WINFONTIMG_STRUCT(true);
            errorDolImageData = new WINFONTIMG_STRUCT(true);
            errorMinImageData = new WINFONTIMG_STRUCT(true);
            errorAtImageData = new WINFONTIMG_STRUCT(true);
            errorAstImageData = new WINFONTIMG_STRUCT(true);
            errorExcImageData = new WINFONTIMG_STRUCT(true);
            errorPluImageData = new WINFONTIMG_STRUCT(true);
            winFontUploadData = new FONT_DATA_STRUCT(true);
            faceName = string.Empty;
            txtEncoding = Encoding.Default;
            displayAst = false;
            displayPlus = false;
            displayMinus = false;
            displayFloat = false;
            isHex = false;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public DataDisplaySO(IComponent component)
            : base(component)
        {
            InitDatalDisplaySO();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Copies the rectangle edges into the four refs with a short cast, which keeps only the
        /// low 16 bits of values outside -32768 to 32767. Example: a box at (10, 20) sized 100 by
        /// 40 gives 10, 20, 110 and 60.
        /// </summary>
        protected void SetPlatePoints(ref short point1X, ref short point1Y, ref short point2X, ref short point2Y, Rectangle l_rectActBox)
        {
            point1X = (short)l_rectActBox.Left;
            point1Y = (short)l_rectActBox.Top;
            point2X = (short)l_rectActBox.Right;
            point2Y = (short)l_rectActBox.Bottom;
        }
        /// <summary>
        /// Writes one bit from a check state, with reverseCheck inverting the meaning: checked sets
        /// the bit unless reversed, unchecked clears it unless reversed. Any state other than
        /// checked or unchecked leaves byteToWrite unchanged.
        /// </summary>
        protected void SetCheckState(eCheckState eCheckState, int bit, ref byte byteToWrite, bool reverseCheck)
        {
            if (eCheckState == eCheckState.E_CHECKED)
            {
                if (reverseCheck)
                {
                    BitOperations.SetBitAtPosition(ref byteToWrite, bit, false);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref byteToWrite, bit, true);
                }
            }
            else if (eCheckState == eCheckState.E_UNCHECKED)
            {
                if (reverseCheck)
                {
                    BitOperations.SetBitAtPosition(ref byteToWrite, bit, true);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref byteToWrite, bit, false);
                }
            }
        }
        /// <summary>
        /// Inverse of SetCheckState for a bit already read: returns checked when checkedState
        /// differs from reverseCheck, so (true, false) and (false, true) give checked and the other
        /// two pairs give unchecked.
        /// </summary>
        protected eCheckState GetCheckState(bool checkedState, bool reverseCheck)
        {
            eCheckState eCheckState = eCheckState.E_UNCHECKED;
            if (checkedState == true)
            {
                if (reverseCheck)
                {
                    eCheckState = eCheckState.E_UNCHECKED;
                }
                else
                {
                   eCheckState = eCheckState.E_CHECKED;
                }
            }
            else
            {
                if (reverseCheck)
                {
                    eCheckState = eCheckState.E_CHECKED;
                }
                else
                {
                   eCheckState = eCheckState.E_UNCHECKED;
                }
            }
            return eCheckState;
        }
        /// <summary>
        /// Gets SizeF.
        /// </summary>
        protected SizeF GetFont(byte fontSize)
        {
            // Character cell size for a font-size code: codes 1, 2 and 8 give 8 by 16, and every
            // other code, including 0, gives 0 by 0.
            SizeF SizeChar = SizeF.Empty;
            switch (fontSize)
            {
                case 1:
                case 2:
                case 8:
                    {
                        SizeChar.Width = 8.0f;
                        SizeChar.Height = 16.0f;
                    }
                    break;
                default:
                    {
                        SizeChar.Width = 0.0f;
                        SizeChar.Height = 0.0f;
                    }
                    break;
            }
            return SizeChar;
        }
        /// <summary>
        /// This function will set data to serialize from DataDisplayCDC data
        /// </summary>
        protected void SetAppearanceDataRangeStruct(Rectangle rectActBox, PartCommonDataCDC partCommonDataCDC)
        {
            // The plate corners come from the caller's rectangle, not from partCommonDataCDC.
            SetPlatePoints(ref appearanceDataRangeStruct.platePoint1X,
                                    ref appearanceDataRangeStruct.platePoint1Y,
                                    ref appearanceDataRangeStruct.platePoint2X,
                                    ref appearanceDataRangeStruct.platePoint2Y, rectActBox);

            // Fills the change-colour half: the flag, the normal text and plate colours converted
            // to one-byte codes, and the trigger device parsed into a DEVICE_STRUCT by the
            // serialization manager.
            appearanceDataRangeStruct.enableChangeColor = partCommonDataCDC.CheckChangeColor == eCheckState.E_CHECKED ? (byte)1 : (byte)0;
            byte byteRetVal = 0;
            byteRetVal = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(partCommonDataCDC.TextColor2);
            appearanceDataRangeStruct.textColor = byteRetVal;
            byteRetVal = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(partCommonDataCDC.PlateColor1);
            appearanceDataRangeStruct.plateColor = byteRetVal;

            SerializationManager.Default.GetDeviceInfo(partCommonDataCDC.Device1, ref appearanceDataRangeStruct.changeColorTriggerDevice);
            appearanceDataRangeStruct.enableBlink = partCommonDataCDC.CheckBlink == eCheckState.E_CHECKED ? (byte)1 : (byte)0;
            byteRetVal = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(partCommonDataCDC.TextColor3);
            appearanceDataRangeStruct.blinkTextColor = byteRetVal;
            byteRetVal = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(partCommonDataCDC.PlateColor2);
            appearanceDataRangeStruct.blinkPlateColor = byteRetVal;

            SerializationManager.Default.GetDeviceInfo(partCommonDataCDC.Device3, ref appearanceDataRangeStruct.blinkTriggerDevice);
            // Reset before setting bit 1 so a bit left by an earlier call does not survive when
            // the option is now unchecked.
            appearanceDataRangeStruct.enableChangeColorDevice = Convert.ToByte(0);
            if (partCommonDataCDC.CheckSpecifyColorByDevice == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref appearanceDataRangeStruct.enableChangeColorDevice, 1, true);
            }

            // colorDevice is filled only for message-switching displays; for other entity types it
            // keeps its earlier value, either the constructor default or the last one read.
            if (partCommonDataCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
            {
                SerializationManager.Default.GetDeviceInfo(partCommonDataCDC.Device2, ref appearanceDataRangeStruct.colorDevice);
            }

        }
        /// <summary>
        /// Reads the fields in exactly the order WriteAppearanceDataRangeStruct writes them,
        /// keeping the dummy bytes so they are written back unchanged. Being virtual, a derived
        /// serializer can replace this layout.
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
            appearanceDataRangeStruct.waitOfScroll = br.ReadByte();
            appearanceDataRangeStruct.dummy3 = br.ReadByte();
            appearanceDataRangeStruct.colorDevice = this.ReadDeviceData(br);
        }
      /// <summary>
      /// Reads the Windows-font block: the fixed pointer table, then only the glyphs present for
      /// this mode and these flags, then the 20-byte font record into m_FontOFFData. The stream has
      /// no marker of which glyphs follow, so the flags must equal those used when writing, and the
      /// tests mirror the writer and GetWindowsFontRangeSize line for line. Example: mode 0 with
      /// displayPlus true and every other flag false reads ten digits, the plus glyph and one error
      /// glyph, twelve in all.
      /// </summary>
      protected void ReadWindowsFontDataRangeStruct(ref BinaryReaderEx br, bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat, byte displayMode = 0)
        {
            // The loops use the fixed array lengths, so the table is consumed as 76 bytes whatever
            // TableSize holds.
            winFontPtrTable.TableSize = br.ReadInt32();
            for (int i = 0; i < winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                winFontPtrTable.DeNumChaPtrs[i] = br.ReadShort();
            }
            for (int i = 0; i < winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                winFontPtrTable.HeNumChaPtrs[i] = br.ReadShort();
            }
            winFontPtrTable.PlusChaPtr = br.ReadShort();
            winFontPtrTable.MinusChaPtr = br.ReadShort();
            winFontPtrTable.AsteriskChaPtr = br.ReadShort();
            winFontPtrTable.FloatingDotPtr = br.ReadShort();
            winFontPtrTable.FloatingColPtr = br.ReadShort();
            winFontPtrTable.FloatingSemPtr = br.ReadShort();
            winFontPtrTable.FloatingComPtr = br.ReadShort();
            winFontPtrTable.FloatingShaPtr = br.ReadShort();
            winFontPtrTable.ErrorQueStr = br.ReadShort();
            winFontPtrTable.ErrorSpaStr = br.ReadShort();
            winFontPtrTable.ErrorPouStr = br.ReadShort();
            winFontPtrTable.ErrorPerStr = br.ReadShort();
            winFontPtrTable.ErrorDolStr = br.ReadShort();
            winFontPtrTable.ErrorMinStr = br.ReadShort();
            winFontPtrTable.ErrorAtStr = br.ReadShort();
            winFontPtrTable.ErrorAstStr = br.ReadShort();
            winFontPtrTable.ErrorExcStr = br.ReadShort();
            winFontPtrTable.ErrorPluStr = br.ReadShort();
            for (int i = 0; i < winFontPtrTable.dummy.Length; i++)
            {
                winFontPtrTable.dummy[i] = br.ReadByte();
            }

         // Each glyph read appends its width and height, so the list ends up in stream order.
         bmpSizeList.Clear();
         // Decimal digits are present in every nonzero mode, and in mode 0 unless displayAst is
         // set, mirroring the eCheckDisplayForPasswd test in SetWindowsFontDatas.
         if (displayMode != 0 || !displayAst)
         {
            for (int i = 0; i < deImageDatas.Length; i++)
            {
               deImageDatas[i] = ReadWinFontImagData(ref br, bmpSizeList);
            }
         }
         // In mode 0 the hex letters need both isHex and no asterisk display.
         if (displayMode != 0 || (isHex && !displayAst))
         {
            for (int i = 0; i < heImageDatas.Length; i++)
            {
               heImageDatas[i] = ReadWinFontImagData(ref br, bmpSizeList);
            }
         }
         // The non-short-circuit | gives the same result as || here because both sides are plain
         // bools.
         if (displayMode != 0 | displayPlus)
         {
            plusImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         if (displayMode != 0 | displayMinus)
         {
            minusImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         // The asterisk glyph is present only in mode 1, or in mode 0 when displayAst is set;
         // modes above 1 have none.
         if (displayMode == 1 || (displayMode == 0 && displayAst))
         {
            asteriskImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         // Mode 0 stores at most one floating-point glyph, always in the dot slot whatever symbol
         // it shows; any nonzero mode stores all five separators in the order dot, colon,
         // semicolon, comma, slash.
         if (displayMode == 0 & displayFloat)
         {
            floatPointDotImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         else if (displayMode != 0)
         {
            floatPointDotImageData = ReadWinFontImagData(ref br, bmpSizeList);
            floatPointColImageData = ReadWinFontImagData(ref br, bmpSizeList);
            floatPointSemImageData = ReadWinFontImagData(ref br, bmpSizeList);
            floatPointComImageData = ReadWinFontImagData(ref br, bmpSizeList);
            floatPointShaImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         // Mode 0 always has one error glyph, mode 1 has all ten and any other mode has none.
         // Example: mode 1 reads 10 + 6 + 1 + 1 + 1 + 5 + 10 = 34 glyphs, and mode 2 reads 10 + 6
         // + 1 + 1 + 5 = 23.
         if (displayMode == 0)
         {
            errorQueImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         else if (displayMode == 1)
         {
            errorQueImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorSpaImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorPouImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorPerImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorDolImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorMinImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorAtImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorAstImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorExcImageData = ReadWinFontImagData(ref br, bmpSizeList);
            errorPluImageData = ReadWinFontImagData(ref br, bmpSizeList);
         }
         // The font record is three 32-bit ints followed by eight single bytes, each widened to a
         // char.
         m_FontOFFData.Height = br.ReadInt32();
         m_FontOFFData.Width = br.ReadInt32();
         m_FontOFFData.Weight = br.ReadInt32();
         m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
         m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
         m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
         m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
         m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
         m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
         m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
         m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
      }
        /// <summary>
        /// Writes the 16 fixed bytes and the three device records in the order
        /// ReadAppearanceDataRangeStruct expects, dummy bytes included.
        /// </summary>
        protected void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(appearanceDataRangeStruct.platePoint1X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint1Y);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2X);
            bw.WriteShort(appearanceDataRangeStruct.platePoint2Y);
            bw.WriteByte(appearanceDataRangeStruct.enableChangeColor);
            bw.WriteByte(appearanceDataRangeStruct.textColor);
            bw.WriteByte(appearanceDataRangeStruct.plateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy1);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.changeColorTriggerDevice);
            bw.WriteByte(appearanceDataRangeStruct.enableBlink);
            bw.WriteByte(appearanceDataRangeStruct.blinkTextColor);
            bw.WriteByte(appearanceDataRangeStruct.blinkPlateColor);
            bw.WriteByte(appearanceDataRangeStruct.dummy2);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.blinkTriggerDevice);
            bw.WriteByte(appearanceDataRangeStruct.enableChangeColorDevice);
            bw.WriteByte(appearanceDataRangeStruct.speedOfScroll);
            bw.WriteByte(appearanceDataRangeStruct.waitOfScroll);
            bw.WriteByte(appearanceDataRangeStruct.dummy3);
            WriteDeviceData(ref bw, appearanceDataRangeStruct.colorDevice);
        }
      /// <summary>
      /// Writes the pointer table, the glyphs and the font record under the same tests
      /// ReadWindowsFontDataRangeStruct uses. Glyphs come from the fields, so SetWindowsFontDatas
      /// or a read must have filled every slot these flags select, and the pointer table, written
      /// as stored, should have been built under the same mode and flags.
      /// </summary>
      protected void WriteWindowsFontDataRangeStruct(ref BinaryWriterEx bw, bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat, byte displayMode = 0)
        {
            bw.WriteInt(winFontPtrTable.TableSize);
            for (int i = 0; i < winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                bw.WriteShort(winFontPtrTable.DeNumChaPtrs[i]);
            }
            for (int i = 0; i < winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                bw.WriteShort(winFontPtrTable.HeNumChaPtrs[i]);
            }
            bw.WriteShort(winFontPtrTable.PlusChaPtr);
            bw.WriteShort(winFontPtrTable.MinusChaPtr);
            bw.WriteShort(winFontPtrTable.AsteriskChaPtr);
            bw.WriteShort(winFontPtrTable.FloatingDotPtr);
            bw.WriteShort(winFontPtrTable.FloatingColPtr);
            bw.WriteShort(winFontPtrTable.FloatingSemPtr);
            bw.WriteShort(winFontPtrTable.FloatingComPtr);
            bw.WriteShort(winFontPtrTable.FloatingShaPtr);
            bw.WriteShort(winFontPtrTable.ErrorQueStr);
            bw.WriteShort(winFontPtrTable.ErrorSpaStr);
            bw.WriteShort(winFontPtrTable.ErrorPouStr);
            bw.WriteShort(winFontPtrTable.ErrorPerStr);
            bw.WriteShort(winFontPtrTable.ErrorDolStr);
            bw.WriteShort(winFontPtrTable.ErrorMinStr);
            bw.WriteShort(winFontPtrTable.ErrorAtStr);
            bw.WriteShort(winFontPtrTable.ErrorAstStr);
            bw.WriteShort(winFontPtrTable.ErrorExcStr);
            bw.WriteShort(winFontPtrTable.ErrorPluStr);
            for (int i = 0; i < winFontPtrTable.dummy.Length; i++)
            {
                bw.WriteByte(winFontPtrTable.dummy[i]);
            }

         // Same presence rule as the reader: digits unless mode 0 with the asterisk display.
         if (displayMode != 0 || !displayAst)
         {
            for (int i = 0; i < deImageDatas.Length; i++)
            {
               WriteWinFontImagData(ref bw, deImageDatas[i]);
            }
         }
         if (displayMode != 0 || (isHex && !displayAst))
         {
            for (int i = 0; i < heImageDatas.Length; i++)
            {
               WriteWinFontImagData(ref bw, heImageDatas[i]);
            }
         }
         if (displayMode != 0 | displayPlus)
         {
            WriteWinFontImagData(ref bw, plusImageData);
         }
         if (displayMode != 0 | displayMinus)
         {
            WriteWinFontImagData(ref bw, minusImageData);
         }
         if (displayMode == 1 || (displayMode == 0 && displayAst))
         {
            WriteWinFontImagData(ref bw, asteriskImageData);
         }
         // The & on bools evaluates both sides and gives the same result as &&.
         if (displayMode == 0 & displayFloat)
         {
            WriteWinFontImagData(ref bw, floatPointDotImageData);
         }
         else if (displayMode != 0)
         {
            WriteWinFontImagData(ref bw, floatPointDotImageData);
            WriteWinFontImagData(ref bw, floatPointColImageData);
            WriteWinFontImagData(ref bw, floatPointSemImageData);
            WriteWinFontImagData(ref bw, floatPointComImageData);
            WriteWinFontImagData(ref bw, floatPointShaImageData);
         }
         if (displayMode == 0)
         {
            WriteWinFontImagData(ref bw, errorQueImageData);
         }
         else if (displayMode == 1)
         {
            WriteWinFontImagData(ref bw, errorQueImageData);
            WriteWinFontImagData(ref bw, errorSpaImageData);
            WriteWinFontImagData(ref bw, errorPouImageData);
            WriteWinFontImagData(ref bw, errorPerImageData);
            WriteWinFontImagData(ref bw, errorDolImageData);
            WriteWinFontImagData(ref bw, errorMinImageData);
            WriteWinFontImagData(ref bw, errorAtImageData);
            WriteWinFontImagData(ref bw, errorAstImageData);
            WriteWinFontImagData(ref bw, errorExcImageData);
            WriteWinFontImagData(ref bw, errorPluImageData);
         }

         // Each char is cast back to a byte, so only its low 8 bits are written, matching the
         // single byte the reader widened.
         bw.WriteInt(m_FontOFFData.Height);
         bw.WriteInt(m_FontOFFData.Width);
         bw.WriteInt(m_FontOFFData.Weight);
         bw.WriteByte((byte)m_FontOFFData.ItalicType);
         bw.WriteByte((byte)m_FontOFFData.PitchFamily);
         bw.WriteByte((byte)m_FontOFFData.CharSet);
         bw.WriteByte((byte)m_FontOFFData.Dummy1);
         bw.WriteByte((byte)m_FontOFFData.CharacterPitch);
         bw.WriteByte((byte)m_FontOFFData.SpaceBetnLines);
         bw.WriteByte((byte)m_FontOFFData.Dummy2);
         bw.WriteByte((byte)m_FontOFFData.Dummy3);
        }
        /// <summary>
        /// Returns 16 bytes of shorts and bytes plus three marshalled DEVICE_STRUCT sizes, summed
        /// field by field in write order.
        /// </summary>
        protected int GetAppearanceDataRangeStructSize()
        {
            int CommonDataRangeSize = 0;
            CommonDataRangeSize += Marshal.SizeOf<short>(appearanceDataRangeStruct.platePoint1X);
            CommonDataRangeSize += Marshal.SizeOf<short>(appearanceDataRangeStruct.platePoint1Y);
            CommonDataRangeSize += Marshal.SizeOf<short>(appearanceDataRangeStruct.platePoint2X);
            CommonDataRangeSize += Marshal.SizeOf<short>(appearanceDataRangeStruct.platePoint2Y);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.enableChangeColor);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.textColor);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.plateColor);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.dummy1);
            CommonDataRangeSize += Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(appearanceDataRangeStruct.changeColorTriggerDevice);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.enableBlink);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.blinkTextColor);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.blinkPlateColor);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.dummy2);
            CommonDataRangeSize += Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(appearanceDataRangeStruct.blinkTriggerDevice);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.enableChangeColorDevice);
            CommonDataRangeSize += Marshal.SizeOf<byte>(appearanceDataRangeStruct.speedOfScroll);
            // waitOfScroll and dummy3, one byte each.
            CommonDataRangeSize += (sizeof(byte) + sizeof(byte));
            CommonDataRangeSize += Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(appearanceDataRangeStruct.colorDevice);
            return CommonDataRangeSize;
        }
        /// <summary>
        /// Sums the marshalled size of each entry; with the arrays sized 10, 6 and 4 the result is
        /// 76, the same as the constructor's constant. SetWindowsFontDatas stores this result in
        /// TableSize.
        /// </summary>
        protected int GetSizeOfWinFontPointTable(WINFONTPTRTABLE_STRUCT winFontPtrTable)
        {
            int TableSize = 0;
            TableSize += Marshal.SizeOf<int>(winFontPtrTable.TableSize);
            for (int i = 0; i < winFontPtrTable.DeNumChaPtrs.Length; i++)
            {
                TableSize += Marshal.SizeOf<short>(winFontPtrTable.DeNumChaPtrs[i]);
            }
            for (int i = 0; i < winFontPtrTable.HeNumChaPtrs.Length; i++)
            {
                TableSize += Marshal.SizeOf<short>(winFontPtrTable.HeNumChaPtrs[i]);
            }
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.AsteriskChaPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.PlusChaPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.MinusChaPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.FloatingDotPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.FloatingColPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.FloatingSemPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.FloatingComPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.FloatingShaPtr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorQueStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorSpaStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorPouStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorPerStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorDolStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorMinStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorAtStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorAstStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorExcStr);
            TableSize += Marshal.SizeOf<short>(winFontPtrTable.ErrorPluStr);
            // Each dummy byte counts one, so the array length is added directly.
            TableSize += (winFontPtrTable.dummy.Length);
            return TableSize;
        }
      /// <summary>
      /// Counts the bytes WriteWindowsFontDataRangeStruct produces: the pointer table, then for
      /// each glyph present under the same tests its marshalled header plus fontImgData.Length (the
      /// count the writer uses, not BitmapDataSize), then the font record. Example: mode 0 with
      /// only digits and the error glyph adds 76, eleven headers, eleven image lengths and the font
      /// record.
      /// </summary>
      protected int GetWindowsFontRangeSize(bool displayAst, bool isHex, bool displayPlus, bool displayMinus, bool displayFloat, byte displayMode = 0)
        {
            int Size = 0;
            Size += GetSizeOfWinFontPointTable(winFontPtrTable);
            if (displayMode != 0 || !displayAst)
            {
               for (int i = 0; i < deImageDatas.Length; i++)
               {
                  Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(deImageDatas[i].fontStructData);
                  Size += deImageDatas[i].fontImgData.Length;
               }
            }
            if (displayMode != 0 || (isHex && !displayAst))
            {
               for (int i = 0; i < heImageDatas.Length; i++)
               {
                  Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(heImageDatas[i].fontStructData);
                  Size += heImageDatas[i].fontImgData.Length;
               }
            }
            if (displayMode != 0 | displayPlus)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(plusImageData.fontStructData);
               Size += plusImageData.fontImgData.Length;
            }
            if (displayMode != 0 | displayMinus)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(minusImageData.fontStructData);
               Size += minusImageData.fontImgData.Length;
            }
            if (displayMode == 1 || (displayMode == 0 && displayAst))
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(asteriskImageData.fontStructData);
               Size += asteriskImageData.fontImgData.Length;
            }
            if (displayMode == 0 & displayFloat)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointDotImageData.fontStructData);
               Size += floatPointDotImageData.fontImgData.Length;
            }
            else if (displayMode != 0)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointDotImageData.fontStructData);
               Size += floatPointDotImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointColImageData.fontStructData);
               Size += floatPointColImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointSemImageData.fontStructData);
               Size += floatPointSemImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointComImageData.fontStructData);
               Size += floatPointComImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointShaImageData.fontStructData);
               Size += floatPointShaImageData.fontImgData.Length;
            }
            if (displayMode == 0)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorQueImageData.fontStructData);
               Size += errorQueImageData.fontImgData.Length;
            }
            else if (displayMode == 1)
            {
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorQueImageData.fontStructData);
               Size += errorQueImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorSpaImageData.fontStructData);
               Size += errorSpaImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPouImageData.fontStructData);
               Size += errorPouImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPerImageData.fontStructData);
               Size += errorPerImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorDolImageData.fontStructData);
               Size += errorDolImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorMinImageData.fontStructData);
               Size += errorMinImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorAtImageData.fontStructData);
               Size += errorAtImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorAstImageData.fontStructData);
               Size += errorAstImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorExcImageData.fontStructData);
               Size += errorExcImageData.fontImgData.Length;
               Size += Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPluImageData.fontStructData);
               Size += errorPluImageData.fontImgData.Length;
            }
            // Counted as the marshalled size of FONT_DATA_STRUCT while the writer emits 20 bytes
            // field by field, so the two agree only when that struct marshals to 20 bytes.
            Size += Marshal.SizeOf<FONT_DATA_STRUCT>(m_FontOFFData);
            return Size;
        }
        /// <summary>
        /// This function will set the DataDisplayCDC data from the serialized data
        /// </summary>
        protected void GetAppearanceDataRangeStruct(ref PartCommonDataCDC partCommonDataCDC)
        {
            // Reverses SetAppearanceDataRangeStruct: flags become check states, colour codes
            // become RGB and devices become CDC address strings, with "BIT_R_RW" passed for the
            // two trigger devices and "WORD_R_RW" for colorDevice. Plate points, scroll bytes and
            // dummy bytes are not copied into the CDC.
            partCommonDataCDC.CheckChangeColor = appearanceDataRangeStruct.enableChangeColor == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            partCommonDataCDC.TextColor2 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(appearanceDataRangeStruct.textColor);
            partCommonDataCDC.PlateColor1 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(appearanceDataRangeStruct.plateColor);
            partCommonDataCDC.Device1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(appearanceDataRangeStruct.changeColorTriggerDevice, "BIT_R_RW");

            partCommonDataCDC.CheckBlink = appearanceDataRangeStruct.enableBlink == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            partCommonDataCDC.TextColor3 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(appearanceDataRangeStruct.blinkTextColor);
            partCommonDataCDC.PlateColor2 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(appearanceDataRangeStruct.blinkPlateColor);
            partCommonDataCDC.Device3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(appearanceDataRangeStruct.blinkTriggerDevice, "BIT_R_RW");
            // Both check states come from bit 1, so exactly one of CheckSpecifyColor and
            // CheckSpecifyColorByDevice ends up checked.
            partCommonDataCDC.CheckSpecifyColor = !BitOperations.GetBitAtPosition(appearanceDataRangeStruct.enableChangeColorDevice, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            partCommonDataCDC.CheckSpecifyColorByDevice = BitOperations.GetBitAtPosition(appearanceDataRangeStruct.enableChangeColorDevice, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // colorDevice is converted for every entity type, though SetAppearanceDataRangeStruct
            // fills it only for message-switching displays.
            partCommonDataCDC.Device2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(appearanceDataRangeStruct.colorDevice, "WORD_R_RW");
        }
        /// <summary>
        /// Adds each device named by the last stored display compilation to the read table, passing
        /// deviceCount through unchanged. One DEVICE_STRUCT is reused, each GetDeviceInfo call
        /// overwriting it before AddDeviceToReadTable sees it; with an empty list nothing is added.
        /// </summary>
        protected void SetDisplayDeviceDataForReadTable(uint deviceCount, ref ReadTableSO readTableSO)
        {
            DEVICE_STRUCT dev = new DEVICE_STRUCT(true);

            for (int i = 0; i < lstDisplayUsedDeviceInfo.Count; i++)
            {
                SerializationManager.Default.GetDeviceInfo(lstDisplayUsedDeviceInfo[i], ref dev);
                AddDeviceToReadTable(dev, readTableSO, true, deviceCount);
            }
        }
        /// <summary>
        /// Same as the display variant, for the device names collected by
        /// SetInputArithmeticCalculatingDataRange.
        /// </summary>
        protected void SetInputDeviceDataForReadTable(uint deviceCount, ref ReadTableSO readTableSO)
        {
            DEVICE_STRUCT dev = new DEVICE_STRUCT(true);

            for (int i = 0; i < lstInputUsedDeviceInfo.Count; i++)
            {
                SerializationManager.Default.GetDeviceInfo(lstInputUsedDeviceInfo[i], ref dev);
                AddDeviceToReadTable(dev, readTableSO, true, deviceCount);
            }
        }
        /// <summary>
        /// Returns the display calculation condition text and collects the devices it uses.
        /// </summary>
        protected string GetDisplayArithmeticCalculatingDataRange(eDataType dataType, ref List<string> displayList, bool isPartLib)
        {
            string displayArithmeticString = string.Empty;
            // A zero trigger size means no condition body was read, and the method returns an
            // empty string without compiling.
            if (displayTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                // Conditions from a reused screen or a converted project pass through
                // ConvertConditionForReusingScreen first, and the converted text replaces
                // displayConditionText.
                if (GlobalFunctions.IsReuseScreen ||
                    GlobalFunctions.IsConvertingOldProject)
                {
                    displayConditionText = objTriggerConditionManagerSO.ConvertConditionForReusingScreen(displayConditionText, true);
                }
                IScript myScript;
                ConfigManager cfgManager;
                IScriptCode scriptCode;
                // IntializeCompilation turns the text into display address form and back, and its
                // result replaces displayConditionText, so later writes see the round-tripped
                // text.
                displayConditionText = IntializeCompilation(dataType, displayConditionText,
                    out myScript, out cfgManager, out scriptCode);
                var error = string.Empty;
                // Compiles as a WNV script in serializer mode; the error text is not used, and
                // only the numeric result decides what follows.
                int returnResult = ScriptHandler.Instance.Compile(
                           myScript.ScriptData,
                           cfgManager.GetDataType(myScript.ScriptDataType,
                           ScriptLauncher.WNV),
                           ScriptLauncher.WNV,
                           ref scriptCode,
                           false,
                           out error,
                           null,
                           CalledFunction.eSerializer);
                // When the result is 0 and isPartLib is set, the text is emptied and an empty
                // string is returned; a result of 1 replaces displayList with the device names in
                // ScriptCompiler.CCode; any other result leaves displayList untouched and returns
                // the text.
                if ( returnResult.Equals(0) & isPartLib)//> While loadin library part display then clear the contacts
                {
                    displayConditionText = string.Empty;
                }
                else if (returnResult.Equals(1))
                {
                    // CCode is shared static state, so these names belong to the Compile call just
                    // above and must be taken before any other compilation runs.
                    displayList.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; i++)
                    {
                        displayList.Add(ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[i].m_sDeviceName);
                    }
                }

                displayArithmeticString = displayConditionText;
            }
            return displayArithmeticString;
        }
        /// <summary>
        /// This function will set data to serialize from DataDisplayCDC data
        /// </summary>
        protected void SetDisplayArithmeticCalculatingDataRange(eCheckState displayArithmeticChecked, eDataType dataType, string displayArithmeticString)
        {
            // When checked, compiles the text and, on a result of 1 or during old-project
            // conversion, stores the device names, padded byte code, trigger record and padded
            // text size; any other result keeps all earlier condition state. Unchecked sets the
            // trigger size to 0, so the writer emits only the 4-byte header.
            if (eCheckState.E_CHECKED == displayArithmeticChecked)
            {
                IScript myScript;
                ConfigManager cfgManager;
                IScriptCode scriptCode;
                // The converted text IntializeCompilation returns is discarded here, so
                // displayConditionText later takes displayArithmeticString exactly as passed in.
                this.IntializeCompilation(dataType, displayArithmeticString,
                    out myScript, out cfgManager, out scriptCode);
                var error = string.Empty;
                int returnResult = ScriptHandler.Instance.Compile(
                           myScript.ScriptData,
                           cfgManager.GetDataType(myScript.ScriptDataType,
                           ScriptLauncher.WNV),
                           ScriptLauncher.WNV,
                           ref scriptCode,
                           false,
                           out error,
                           null,
                           CalledFunction.eSerializer);
                // During old-project conversion the results are stored whatever Compile returned,
                // taking whatever CCode holds.
                if ( GlobalFunctions.IsConvertingOldProject || returnResult.Equals(1))
                {
                    lstDisplayUsedDeviceInfo.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; i++)
                    {
                        lstDisplayUsedDeviceInfo.Add(ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[i].m_sDeviceName);
                    }
                    displayBinaryCodeArray.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.ArrByteCode.Count; i++)
                    {
                        displayBinaryCodeArray.Add(ScriptCompiler.CCode.ArrByteCode[i]);
                    }
                    // Pads the byte code with zeros to a multiple of 4. Example: 10 bytes give 4 -
                    // 2 = 2 zeros, 12 in all; 12 bytes give 4, which is skipped; an empty list
                    // stays empty.
                    int localVar = (4 - (displayBinaryCodeArray.Count % 4));
                    if (localVar != 4)
                    {
                        for (int i = 0; i < localVar; i++)
                        {
                            displayBinaryCodeArray.Add(0);
                        }
                    }
                    // ValueArray[0] records the padded code length, which
                    // ReadDisplayCalculatingDataRange uses as the count of code bytes to read
                    // back.
                    displayTriggerData.TriggerDeviceOrValue.ValueArray[0] = displayBinaryCodeArray.Count;
                    displayTriggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                    displayTriggerData.TriggerType = (byte)(eDeviceOpType.DOT_ELEMENT);
                    displayTriggerData.ByOption = (byte)(eDeviceValueType.DVT_CONSTANT);
                    displayTriggerData.DataType = objTriggerConditionManagerSO.GetDataType(dataType);
                    // Rounds the text length up to the next multiple of 4 strictly above it,
                    // always adding 1 to 4. Example: length 9 gives 3 - 1 + 1 = 3, total 12;
                    // length 8 gives 3 - 0 + 1 = 4, total 12 as well.
                    displayConditionTextSize = (short)displayArithmeticString.Length;
                    localVar = 0;
                    localVar = (3 - (displayConditionTextSize % 4));
                    localVar = localVar + 1;
                    displayConditionTextSize = (short)(displayConditionTextSize + localVar);
                    // Computed after both paddings because it depends on the final code count and
                    // text size.
                    displayTriggerInfo.m_nSizeOfTriggerCondition = GetDisplayTriggerObjectSize(displayArithmeticChecked);
                    displayConditionText = displayArithmeticString;
                }
            }
            else
            {
                // Only the trigger size is reset; the code, text and device list keep their
                // previous contents.
                displayTriggerInfo.m_nSizeOfTriggerCondition = 0;
            }
        }

        /// <summary>
        /// Builds the script the compiler sees: the condition gets a trailing semicolon, is
        /// converted from CDC to display address form using the maximum LKR and LK addresses, and
        /// is prefixed with "RETURN = ". The returned text is that display form with its last
        /// character removed, converted back to CDC form. The out values hand the new script, the
        /// configuration manager and the script code object to the caller's Compile call.
        /// </summary>
        private string IntializeCompilation ( eDataType dataType, string displayArithmeticString, 
            out IScript newScript, out ConfigManager cfgManager, out IScriptCode scriptCode )
        {
            newScript = new Script ( );
            var textForScript = "RETURN = ";

            displayArithmeticString = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(displayArithmeticString + ";", false, SerializationManager.Default.MaxLKRAddress, SerializationManager.Default.MaxLKAddress);

            textForScript = ( textForScript + displayArithmeticString );
            // Runs after textForScript was built, so the script keeps the final character while
            // the returned text drops it.
            displayArithmeticString = displayArithmeticString.Substring ( 0, ( displayArithmeticString.Length - 1 ) );
            newScript.ScriptDataType = this.GetScriptDataType ( dataType );
            newScript.ScriptData = textForScript;

            cfgManager = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance;
            scriptCode = newScript.ScriptCode;


            // Registers the WNV script delegates against the current symbol table on every call,
            // before the caller compiles.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);
            return NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(displayArithmeticString);
        }

        /// <summary>
        /// This function will return the size of the display trigger object.
        /// </summary>
        protected short GetDisplayTriggerObjectSize(eCheckState displayAritmeticChecked)
        {
            // Byte count of a trigger body: code bytes, padded text size and comment size with
            // their two short length fields, plus the TRIGGERDATA fields (two ints, two bytes and
            // a short, 12 bytes). Example with 12 code bytes, text size 12 and commentSize 4: 12 +
            // 2 + 2 + 12 + 4 + 12 = 44. Unchecked gives 0, and the short casts keep only the low
            // 16 bits of totals above 32767.
            short retVal = 0;
            if (displayAritmeticChecked == eCheckState.E_CHECKED)
            {
                retVal = (short)(displayBinaryCodeArray.Count + Marshal.SizeOf<short>(displayConditionTextSize) + Marshal.SizeOf<short>(commentSize) + displayConditionTextSize + commentSize);
                retVal += (short)(Marshal.SizeOf<int>(displayTriggerData.TriggerDeviceOrValue.ValueArray[0]));
                retVal += (short)(Marshal.SizeOf<int>(displayTriggerData.TriggerDeviceOrValue.ValueArray[1]));
                retVal += (short)(Marshal.SizeOf<byte>(displayTriggerData.TriggerType));
                retVal += (short)(Marshal.SizeOf<byte>(displayTriggerData.ByOption));
                retVal += (short)(Marshal.SizeOf<short>(displayTriggerData.DataType));
            }

            return retVal;
        }
        /// <summary>
        /// Returns the input calculation condition text and collects the devices it uses.
        /// </summary>
        protected string GetInputArithmeticCalculatingDataRange(eDataType dataType, ref List<string> inputList, bool isPartLib)
        {
            // Same flow as GetDisplayArithmeticCalculatingDataRange, applied to the input
            // condition fields and inputList.
            string inputArithmeticString = string.Empty;
            if (inputTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                if (GlobalFunctions.IsReuseScreen ||
                    GlobalFunctions.IsConvertingOldProject)
                {
                    inputConditionText = objTriggerConditionManagerSO.ConvertConditionForReusingScreen(inputConditionText, true);
                }
                IScript myScript;
                ConfigManager cfgManager;
                IScriptCode scriptCode;
                inputConditionText = IntializeCompilation(dataType, inputConditionText,
                    out myScript, out cfgManager, out scriptCode);
                var error = string.Empty;
                int returnResult = ScriptHandler.Instance.Compile(
                           myScript.ScriptData,
                           cfgManager.GetDataType(myScript.ScriptDataType,
                           ScriptLauncher.WNV),
                           ScriptLauncher.WNV,
                           ref scriptCode,
                           false,
                           out error,
                           null,
                           CalledFunction.eSerializer);
                // Same outcomes as the display variant: 0 with isPartLib empties the text, 1
                // refills inputList, and anything else leaves the list alone.
                if (returnResult.Equals(0) & isPartLib)//> While loadin library part display then clear the contacts
                {
                    inputConditionText = string.Empty;
                }
                else if (returnResult.Equals(1))
                {
                    inputList.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; i++)
                    {
                        inputList.Add(ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[i].m_sDeviceName);
                    }
                }
                inputArithmeticString = inputConditionText;
            }
            return inputArithmeticString;
        }
        /// <summary>
        /// This function will set data to serialize from DataDisplayCDC data
        /// </summary>
        protected void SetInputArithmeticCalculatingDataRange(eCheckState inputArithmeticChecked, eDataType dataType, string inputArithmeticString)
        {
            // Same flow as SetDisplayArithmeticCalculatingDataRange on the input fields; the
            // converted text IntializeCompilation returns is again discarded.
            if (eCheckState.E_CHECKED == inputArithmeticChecked)
            {
                IScript myScript;
                ConfigManager cfgManager;
                IScriptCode scriptCode;
                this.IntializeCompilation(dataType, inputArithmeticString,
                    out myScript, out cfgManager, out scriptCode);
                var error = string.Empty;
                int returnResult = ScriptHandler.Instance.Compile(
                           myScript.ScriptData,
                           cfgManager.GetDataType(myScript.ScriptDataType,
                           ScriptLauncher.WNV),
                           ScriptLauncher.WNV,
                           ref scriptCode,
                           false,
                           out error,
                           null,
                           CalledFunction.eSerializer);
                // During old-project conversion the results are stored whatever the compile
                // result.
                if (GlobalFunctions.IsConvertingOldProject || returnResult.Equals(1))
                {
                    lstInputUsedDeviceInfo.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; i++)
                    {
                        lstInputUsedDeviceInfo.Add(ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[i].m_sDeviceName);
                    }
                    inputBinaryCodeArray.Clear();
                    for (int i = 0; i < ScriptCompiler.CCode.ArrByteCode.Count; i++)
                    {
                        inputBinaryCodeArray.Add(ScriptCompiler.CCode.ArrByteCode[i]);
                    }
                    // Zero-pads the input code to a multiple of 4; for example 5 bytes gain 3.
                    int localVar = (4 - (inputBinaryCodeArray.Count % 4));
                    if (localVar != 4)
                    {
                        for (int i = 0; i < localVar; i++)
                        {
                            inputBinaryCodeArray.Add(0);
                        }
                    }
                    inputTriggerData.TriggerDeviceOrValue.ValueArray[0] = inputBinaryCodeArray.Count;
                    inputTriggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                    inputTriggerData.TriggerType = (byte)(eDeviceOpType.DOT_ELEMENT);
                    inputTriggerData.ByOption = (byte)(eDeviceValueType.DVT_CONSTANT);
                    inputTriggerData.DataType = objTriggerConditionManagerSO.GetDataType(dataType);
                    // Example: a 3-character text gives 3 - 3 + 1 = 1 byte of padding, size 4.
                    inputConditionTextSize = (short)inputArithmeticString.Length;
                    localVar = 0;
                    localVar = (3 - (inputConditionTextSize % 4));
                    localVar = localVar + 1;
                    inputConditionTextSize = (short)(inputConditionTextSize + localVar);
                    inputTriggerInfo.m_nSizeOfTriggerCondition = GetInputTriggerObjectSize(inputArithmeticChecked);
                    inputConditionText = inputArithmeticString;
                }
            }
            else
            {
                // Unchecked leaves only the 4-byte header to be written.
                inputTriggerInfo.m_nSizeOfTriggerCondition = 0;
            }
        }
        /// <summary>
        /// This function will return the size of the input trigger object.
        /// </summary>
        protected short GetInputTriggerObjectSize(eCheckState inputAritmeticChecked)
        {
            // Same count as GetDisplayTriggerObjectSize over the input fields, using the
            // commentSize the display side shares.
            short retVal = 0;
            if (inputAritmeticChecked == eCheckState.E_CHECKED)
            {
                retVal = (short)(inputBinaryCodeArray.Count + Marshal.SizeOf<short>(inputConditionTextSize) + Marshal.SizeOf<short>(commentSize) + inputConditionTextSize + commentSize);
                retVal += (short)(Marshal.SizeOf<int>(inputTriggerData.TriggerDeviceOrValue.ValueArray[0]));
                retVal += (short)(Marshal.SizeOf<int>(inputTriggerData.TriggerDeviceOrValue.ValueArray[1]));
                retVal += (short)(Marshal.SizeOf<byte>(inputTriggerData.TriggerType));
                retVal += (short)(Marshal.SizeOf<byte>(inputTriggerData.ByOption));
                retVal += (short)(Marshal.SizeOf<short>(inputTriggerData.DataType));
            }

            return retVal;
        }
        /// <summary>
        /// Maps the data type to a localized type name through the XML resource manager, falling
        /// back to the English name given; types not listed give an empty string. The result
        /// becomes ScriptDataType and is turned into a compiler type by ConfigManager.GetDataType.
        /// </summary>
        private string GetScriptDataType(eDataType a_eDataType)
        {
            var refXMLMgr = XMLResourceManager.Default;
            string strDataType = string.Empty;
            switch (a_eDataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_Word", "Word");
                    }
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_Integer", "Integer");
                    }
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_Double", "Double");
                    }
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_Long", "Long");
                    }
                    break;
                case eDataType.E_DT_FLOAT32:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_Float", "Float");
                    }
                    break;
                case eDataType.E_DT_BCD4:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_BCD4", "BCD4");
                    }
                    break;
                case eDataType.E_DT_BCD8:
                    {
                        strDataType = refXMLMgr.GetMLString("IDS_BCD8", "BCD8");
                    }
                    break;
            }
            return strDataType;
        }
        /// <summary>
        /// Reads a condition block: a 2-byte size, a membrane-switch byte and a dummy byte, then
        /// the body only when the size is nonzero. The body is two ints, two bytes, a short, the
        /// code bytes, two shorts, the condition text and a comment string that is read and
        /// dropped. The size only gates the body; it is not compared with the bytes read.
        /// </summary>
        protected void ReadDisplayCalculatingDataRange(ref BinaryReaderEx rw)
        {
            displayTriggerInfo.m_nSizeOfTriggerCondition = rw.ReadShort();
            displayTriggerInfo.m_MembraneSwitch = rw.ReadByte();
            displayTriggerInfo.m_nDummy = rw.ReadByte();
            if (displayTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                displayTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
                displayTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
                displayTriggerData.TriggerType = rw.ReadByte();
                displayTriggerData.ByOption = rw.ReadByte();
                displayTriggerData.DataType = rw.ReadShort();
                // The first int gives the code byte count, and a negative value reads no bytes. A
                // new list is made each time, so earlier code is not kept.
                int tempBinarycodeSize = displayTriggerData.TriggerDeviceOrValue.ValueArray[0];
                displayBinaryCodeArray = new List<byte>();
                for (int i = 0; i < tempBinarycodeSize; i++)
                {
                    byte b = rw.ReadByte();
                    displayBinaryCodeArray.Add(b);
                }
                displayConditionTextSize = rw.ReadShort();
                commentSize = rw.ReadShort();
                // ReadString takes no length, so the text size read above does not limit it.
                displayConditionText = rw.ReadString();
                rw.ReadString();
            }
        }

        /// <summary>
        /// Emits what ReadDisplayCalculatingDataRange reads, in the same order; the body follows
        /// only when the trigger size is nonzero, and the comment is always an empty string.
        /// </summary>
        protected void WriteDisplayCalculatingDataRange(ref BinaryWriterEx bw)
        {
           // Writes the separate MembraneSwitch and Dummy bytes that
           // ReadDisplayCalculatingDataRange reads. Both paths take up 2 bytes.
           bw.WriteShort((short)displayTriggerInfo.m_nSizeOfTriggerCondition);
           bw.WriteByte((byte)displayTriggerInfo.m_MembraneSwitch);
           bw.WriteByte((byte)displayTriggerInfo.m_nDummy);
            if (displayTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                bw.WriteInt(displayTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(displayTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(displayTriggerData.TriggerType);
                bw.WriteByte(displayTriggerData.ByOption);
                bw.WriteShort(displayTriggerData.DataType);
                // Writes the code bytes as stored; ValueArray[0] must equal this count for the
                // reader to stay aligned, which SetDisplayArithmeticCalculatingDataRange and the
                // reader both keep true.
                for (int i = 0, iMax = displayBinaryCodeArray.Count; i < iMax; i++)
                {
                    bw.WriteByte(displayBinaryCodeArray[i]);
                }
                bw.WriteShort(displayConditionTextSize);
                bw.WriteShort(commentSize);
               bw.WriteString(displayConditionText);
               bw.WriteString(string.Empty);
            }
        }
        /// <summary>
        /// Input twin of ReadDisplayCalculatingDataRange; it also overwrites the shared
        /// commentSize.
        /// </summary>
        protected void ReadInputCalculatingDataRange(ref BinaryReaderEx rw)
        {
            inputTriggerInfo.m_nSizeOfTriggerCondition = rw.ReadShort();
            inputTriggerInfo.m_MembraneSwitch = rw.ReadByte();
            inputTriggerInfo.m_nDummy = rw.ReadByte();
            if (inputTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                inputTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
                inputTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
                inputTriggerData.TriggerType = rw.ReadByte();
                inputTriggerData.ByOption = rw.ReadByte();
                inputTriggerData.DataType = rw.ReadShort();
                int tempBinarycodeSize = inputTriggerData.TriggerDeviceOrValue.ValueArray[0];
                inputBinaryCodeArray = new List<byte>();
                for (int i = 0; i < tempBinarycodeSize; i++)
                {
                    byte b = rw.ReadByte();
                    inputBinaryCodeArray.Add(b);
                }
                inputConditionTextSize = rw.ReadShort();
                commentSize = rw.ReadShort();
                inputConditionText = rw.ReadString();
                rw.ReadString();
            }
        }
        /// <summary>
        /// Input twin of WriteDisplayCalculatingDataRange, writing what
        /// ReadInputCalculatingDataRange reads.
        /// </summary>
        protected void WriteInputCalculatingDataRange(ref BinaryWriterEx bw)
        {
           // Writes the MembraneSwitch and Dummy bytes in the 2-byte space that the reader
           // reads as those two bytes.
           bw.WriteShort((short)inputTriggerInfo.m_nSizeOfTriggerCondition);
           bw.WriteByte((byte)inputTriggerInfo.m_MembraneSwitch);
           bw.WriteByte((byte)inputTriggerInfo.m_nDummy);
            if (inputTriggerInfo.m_nSizeOfTriggerCondition != 0)
            {
                bw.WriteInt(inputTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                bw.WriteInt(inputTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                bw.WriteByte(inputTriggerData.TriggerType);
                bw.WriteByte(inputTriggerData.ByOption);
                bw.WriteShort(inputTriggerData.DataType);
                for (int i = 0, iMax = inputBinaryCodeArray.Count; i < iMax; i++)
                {
                    bw.WriteByte(inputBinaryCodeArray[i]);
                }
                bw.WriteShort(inputConditionTextSize);
                bw.WriteShort(commentSize);
               bw.WriteString(inputConditionText);
               bw.WriteString(string.Empty);
            }
        }
        /// <summary>
        /// Maps an error-character byte to its eErrorSign. The quote, ampersand, apostrophe,
        /// parenthesis and comma cases break without assigning, so they keep the initial E_QUESTION
        /// just as unknown bytes do. Example: '#' gives Pound, '&amp;' gives E_QUESTION.
        /// </summary>
        protected eErrorSign GetErrorSign(byte eErrorSignChar)
        {
            eErrorSign eDataRangeSymbol = eErrorSign.E_QUESTION;
            switch (eErrorSignChar)
            {
                case (byte)' ':
                    eDataRangeSymbol = eErrorSign.E_SPACE;
                    break;
                case (byte)'#':
                    eDataRangeSymbol = eErrorSign.Pound;
                    break;
                case (byte)'%':
                    eDataRangeSymbol = eErrorSign.E_PERCENT;
                    break;
                case (byte)'$':
                    eDataRangeSymbol = eErrorSign.E_DOLLAR;
                    break;
                case (byte)'-':
                    eDataRangeSymbol = eErrorSign.E_MINUS;
                    break;
                case (byte)'@':
                    eDataRangeSymbol = eErrorSign.E_AT;
                    break;
                case (byte)'*':
                    eDataRangeSymbol = eErrorSign.Asterisk;
                    break;
                case (byte)'!':
                    eDataRangeSymbol = eErrorSign.Exclamation;
                    break;
                case (byte)'+':
                    eDataRangeSymbol = eErrorSign.E_PLUS;
                    break;
                case (byte)'"':
                case (byte)'&':
                case (byte)'\'':
                case (byte)'(':
                case (byte)')':
                case (byte)',':
                    //>These characters are not handled.
                    break;
                default:
                    eDataRangeSymbol = eErrorSign.E_QUESTION;
                    break;
            }
            return eDataRangeSymbol;
        }
        /// <summary>
        /// Inverse of GetErrorSign for the ten signs, with '?' for any other value. Example: Pound
        /// gives '#', and GetErrorSign of that returns Pound again.
        /// </summary>
        protected byte GetErrorCharacterValuefromSymbol(eErrorSign eErrorSign)
        {
            byte errorCharacterValue = (byte)'?';
            switch (eErrorSign)
            {
                case eErrorSign.E_QUESTION:
                    errorCharacterValue = (byte)'?';
                    break;
                case eErrorSign.E_SPACE:
                    errorCharacterValue = (byte)' ';
                    break;
                case eErrorSign.Pound:
                    errorCharacterValue = (byte)'#';
                    break;
                case eErrorSign.E_PERCENT:
                    errorCharacterValue = (byte)'%';
                    break;
                case eErrorSign.E_DOLLAR:
                    errorCharacterValue = (byte)'$';
                    break;
                case eErrorSign.E_MINUS:
                    errorCharacterValue = (byte)'-';
                    break;
                case eErrorSign.E_AT:
                    errorCharacterValue = (byte)'@';
                    break;
                case eErrorSign.Asterisk:
                    errorCharacterValue = (byte)'*';
                    break;
                case eErrorSign.Exclamation:
                    errorCharacterValue = (byte)'!';
                    break;
                case eErrorSign.E_PLUS:
                    errorCharacterValue = (byte)'+';
                    break;
                default:
                    break;
            }
            return errorCharacterValue;
        }
      /// <summary>
      /// Renders one glyph and returns its image bytes with their size and dimensions in the
      /// header, appending the dimensions to bmpSizeList. Compression, Colors and the dummy bytes
      /// keep the constructor defaults.
      /// </summary>
      protected WINFONTIMG_STRUCT SetWindowsFontImageData(PartLabelCDC partCDC, string text, List<Size> bmpSizeList)
        {
         WINFONTIMG_STRUCT winFontData = new WINFONTIMG_STRUCT(true);

         // The text is rendered through a TextCDC built from the part, whose Windows font comes
         // from the part's WinFontOFFCDC and whose text is the single character asked for.
         TextCDC tempCDC = new TextCDC(partCDC);
         tempCDC.WinFontCDC = new WindowsFontCDC(partCDC.WinFontOFFCDC);
            tempCDC.Text = text;

         // For numeric input and numeric display parts whose font index equals the one Helper
         // returns, tempCDC renders with font index 8 instead; the change is made on tempCDC.
         if (partCDC.EntityType == eEntityType.E_NUMERICINPUT || partCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
         {
            if (partCDC.FontIndex == Helper.GetWinFtIndexOfNumInputNumDisplay())
            {
               tempCDC.FontIndex = 8;
            }
         }
         BitmapDataCreator bmpData = new BitmapDataCreator(tempCDC);
         winFontData.fontImgData = bmpData.GenerateBitmapDataArray(IsPartLibrary);
         winFontData.fontStructData.BitmapDataSize = bmpData.BitmapDataSize;
         winFontData.fontStructData.BitmapSizeX = bmpData.BitmapSizeX;
         winFontData.fontStructData.BitmapSizeY = bmpData.BitmapSizeY;
         // Sizes are appended in render order, so bmpSizeList follows the order the glyphs are
         // written.
         bmpSizeList.Add(new Size((int)bmpData.BitmapSizeX, (int)bmpData.BitmapSizeY));
         return winFontData;
        }
        /// <summary>
        /// Builds the Windows-font block from the part: for each glyph selected by the reader's
        /// presence rules it renders the character, stores it in its slot and puts its size in
        /// 4-byte units into the pointer table. In mode 0 presence comes from the part's settings
        /// (eCheckDisplayForPasswd, hex display, plus and minus signs, floating points), so callers
        /// of the reader and writer must pass matching flags. Entries for glyphs not rendered keep
        /// earlier values. Example: header size H and 100 bitmap bytes store (H + 100) / 4.
        /// </summary>
        protected void SetWindowsFontDatas(PartCommonDataCDC partCommCDC, List<Size> bmpSizeList, string floatingSymbol, string errorChar, byte displayMode = 0)
        {
            //>Writing/Reading the Windows font datas in DataDisplay
            faceName = Helper.GetEnglishFontName(partCommCDC.WinFontOFFCDC.FaceName);
            // Computed from the fixed array lengths, which gives 76.
            winFontPtrTable.TableSize = GetSizeOfWinFontPointTable(winFontPtrTable);
            short tempSize = 0;
            // Cleared so the sizes line up with the glyphs rendered by this call.
            bmpSizeList.Clear();
         if (displayMode != 0 || partCommCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd != eCheckState.E_CHECKED)
         {
            for (int i = 0; i < deImageDatas.Length; i++)
            {
               deImageDatas[i] = SetWindowsFontImageData(partCommCDC, i.ToString(), bmpSizeList);
               // The entry is (marshalled header + bitmap bytes) / 4, truncated by integer
               // division and cast to short.
               tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(deImageDatas[i].fontStructData) + deImageDatas[i].fontStructData.BitmapDataSize) / 4);
               winFontPtrTable.DeNumChaPtrs[i] = tempSize;
            }
         }
         if (displayMode != 0 || (partCommCDC.DisplayType == eDisplayType.E_HEX_DISPLAY && partCommCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd != eCheckState.E_CHECKED))
         {
            // Upper-case letters, in the same order as HeNumChaPtrs.
            string[] hex = { "A", "B", "C", "D", "E", "F" };
            for (int i = 0; i < heImageDatas.Length; i++)
            {
               heImageDatas[i] = SetWindowsFontImageData(partCommCDC, hex[i], bmpSizeList);
               tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(heImageDatas[i].fontStructData) + heImageDatas[i].fontStructData.BitmapDataSize) / 4);
               winFontPtrTable.HeNumChaPtrs[i] = tempSize;
            }
         }
         // The as casts assume the runtime type matches EntityType; a numeric-input entity that is
         // not a NumericalInputCDC, or a numeric display that is not a NumericDisplayCDC, would
         // give null and throw on the property access. Other entity types get no plus glyph in
         // mode 0.
         if (displayMode != 0 || ((partCommCDC.EntityType == eEntityType.E_NUMERICINPUT && (partCommCDC as NumericalInputCDC).DisplayPlusSign == eCheckState.E_CHECKED) || (partCommCDC.EntityType == eEntityType.E_NUMERICALDISPLAY && (partCommCDC as NumericDisplayCDC).DisplayPositiveSign == eCheckState.E_CHECKED)))
         {
            plusImageData = SetWindowsFontImageData(partCommCDC, "+", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(plusImageData.fontStructData) + plusImageData.fontStructData.BitmapDataSize) / 4);
            winFontPtrTable.PlusChaPtr = tempSize;
         }
         if (displayMode != 0 || ((partCommCDC.EntityType == eEntityType.E_NUMERICINPUT && (partCommCDC as NumericalInputCDC).DisplayMinusSign == eCheckState.E_CHECKED) || (partCommCDC.EntityType == eEntityType.E_NUMERICALDISPLAY && (partCommCDC as NumericDisplayCDC).DisplayNegativeSign == eCheckState.E_CHECKED)))
         {
            minusImageData = SetWindowsFontImageData(partCommCDC, '-'.ToString(), bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(minusImageData.fontStructData) + minusImageData.fontStructData.BitmapDataSize) / 4);
            winFontPtrTable.MinusChaPtr = tempSize;
         }
         // In mode 0 only numeric input parts with eCheckDisplayForPasswd checked get the
         // asterisk; mode 1 always gets it and modes above 1 never do.
         if (displayMode == 1 || (displayMode == 0 && partCommCDC.EntityType == eEntityType.E_NUMERICINPUT && partCommCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd == eCheckState.E_CHECKED))
         {
            asteriskImageData = SetWindowsFontImageData(partCommCDC, "*", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(asteriskImageData.fontStructData) + asteriskImageData.fontStructData.BitmapDataSize) / 4);
            winFontPtrTable.AsteriskChaPtr = tempSize;
         }
         // Mode 0 renders just the caller's floatingSymbol into the dot slot, and
         // GetFloatSymbolPoint records its size in the entry for that symbol; a string not among
         // the five changes no entry.
         if (displayMode == 0)
         {
            if ((partCommCDC.EntityType == eEntityType.E_NUMERICINPUT && (partCommCDC as NumericalInputCDC).FloatingPoints == eCheckState.E_CHECKED) || (partCommCDC.EntityType == eEntityType.E_NUMERICALDISPLAY && (partCommCDC as NumericDisplayCDC).FloatingPoints == eCheckState.E_CHECKED))
            {
               floatPointDotImageData = SetWindowsFontImageData(partCommCDC, floatingSymbol, bmpSizeList);
               tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointDotImageData.fontStructData) + floatPointDotImageData.fontStructData.BitmapDataSize) / 4);
               // Assigned back because GetFloatSymbolPoint changes and returns a copy; the scalar
               // entries would otherwise be lost.
               winFontPtrTable = GetFloatSymbolPoint(floatingSymbol, winFontPtrTable, tempSize);
            }
         }
         else
         {
            // Every nonzero mode renders all five separators.
            winFontPtrTable = SetWindowsFontFloatDatas(partCommCDC, winFontPtrTable, bmpSizeList);
         }
         if (displayMode == 0)
         {
            errorQueImageData = SetWindowsFontImageData(partCommCDC, errorChar, bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorQueImageData.fontStructData) + errorQueImageData.fontStructData.BitmapDataSize) / 4);
            // errorChar is rendered into errorQueImageData whatever it is, while its size goes to
            // the entry GetErrorChaPoint picks for that character.
            winFontPtrTable = GetErrorChaPoint(errorChar, winFontPtrTable,
                                               tempSize);
         }
         else if (displayMode == 1)
         {
            // Mode 1 renders all ten error characters; modes above 1 add no error glyphs, matching
            // the reader and writer.
            winFontPtrTable = SetWindowsFontErrorDatas(partCommCDC, winFontPtrTable, bmpSizeList);
        }
        }
        /// <summary>
        /// Renders the five separators in the order dot, colon, semicolon, comma, slash, appending
        /// each size to bmpSizeList, and returns a copy of the table with their five entries set;
        /// the caller must assign the result back to keep them.
        /// </summary>
        protected WINFONTPTRTABLE_STRUCT SetWindowsFontFloatDatas(PartCommonDataCDC partCommCDC, WINFONTPTRTABLE_STRUCT winfontStr, List<Size> bmpSizeList)
        {
            short tempSize;
            WINFONTPTRTABLE_STRUCT tempStruct = winfontStr;

            floatPointDotImageData = SetWindowsFontImageData(partCommCDC, ".", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointDotImageData.fontStructData) + floatPointDotImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetFloatSymbolPoint(".", tempStruct, tempSize);

            floatPointColImageData = SetWindowsFontImageData(partCommCDC, ":", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointColImageData.fontStructData) + floatPointColImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetFloatSymbolPoint(":", tempStruct, tempSize);

            floatPointSemImageData = SetWindowsFontImageData(partCommCDC, ";", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointSemImageData.fontStructData) + floatPointSemImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetFloatSymbolPoint(";", tempStruct, tempSize);

            floatPointComImageData = SetWindowsFontImageData(partCommCDC, ",", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointComImageData.fontStructData) + floatPointComImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetFloatSymbolPoint(",", tempStruct, tempSize);

            floatPointShaImageData = SetWindowsFontImageData(partCommCDC, '/'.ToString(), bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(floatPointShaImageData.fontStructData) + floatPointShaImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetFloatSymbolPoint('/'.ToString(), tempStruct, tempSize);
            return tempStruct;
        }
        /// <summary>
        /// Renders the ten error characters in the order the writer emits them, appending each size
        /// to bmpSizeList, and returns the table copy with all ten error entries set.
        /// </summary>
        protected WINFONTPTRTABLE_STRUCT SetWindowsFontErrorDatas(PartCommonDataCDC partCommCDC, WINFONTPTRTABLE_STRUCT winfontStr, List<Size> bmpSizeList)
        {
            short tempSize;
            WINFONTPTRTABLE_STRUCT tempStruct = winfontStr;

            errorQueImageData = SetWindowsFontImageData(partCommCDC, "?", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorQueImageData.fontStructData) + errorQueImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("?", tempStruct, tempSize);

            errorSpaImageData = SetWindowsFontImageData(partCommCDC, ' '.ToString(), bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorSpaImageData.fontStructData) + errorSpaImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint(' '.ToString(), tempStruct, tempSize);

            errorPouImageData = SetWindowsFontImageData(partCommCDC, "#", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPouImageData.fontStructData) + errorPouImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("#", tempStruct, tempSize);

            errorPerImageData = SetWindowsFontImageData(partCommCDC, "%", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPerImageData.fontStructData) + errorPerImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("%", tempStruct, tempSize);

            errorDolImageData = SetWindowsFontImageData(partCommCDC, '$'.ToString(), bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorDolImageData.fontStructData) + errorDolImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint('$'.ToString(), tempStruct, tempSize);

            errorMinImageData = SetWindowsFontImageData(partCommCDC, '-'.ToString(), bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorMinImageData.fontStructData) + errorMinImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint('-'.ToString(), tempStruct, tempSize);

            errorAtImageData = SetWindowsFontImageData(partCommCDC, "@", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorAtImageData.fontStructData) + errorAtImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("@", tempStruct, tempSize);

            errorAstImageData = SetWindowsFontImageData(partCommCDC, "*", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorAstImageData.fontStructData) + errorAstImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("*", tempStruct, tempSize);

            errorExcImageData = SetWindowsFontImageData(partCommCDC, "!", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorExcImageData.fontStructData) + errorExcImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("!", tempStruct, tempSize);

            errorPluImageData = SetWindowsFontImageData(partCommCDC, "+", bmpSizeList);
            tempSize = (short)((Marshal.SizeOf<FONT_BITMAPDATA_STRUCT>(errorPluImageData.fontStructData) + errorPluImageData.fontStructData.BitmapDataSize) / 4);
            tempStruct = GetErrorChaPoint("+", tempStruct, tempSize);
            return tempStruct;
        }
      /// <summary>
      /// Writes a 12-byte header (a uint, two shorts and four bytes) and then every byte of
      /// fontImgData; the reader takes the image length from BitmapDataSize, so the two must match
      /// for the stream to stay aligned.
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
            for (int j = 0; j < bitmapStr.fontImgData.Length; j++)
            {
                bw.WriteByte(bitmapStr.fontImgData[j]);
            }
        }
      /// <summary>
      /// Reads one glyph header and exactly BitmapDataSize image bytes, then appends the glyph's
      /// width and height to bmpSizeList. A size of zero gives an empty image array.
      /// </summary>
      protected WINFONTIMG_STRUCT ReadWinFontImagData(ref BinaryReaderEx br, List<Size> bmpSizeList)
      {
         WINFONTIMG_STRUCT bitmapStr = new WINFONTIMG_STRUCT(true);
            bitmapStr.fontStructData.BitmapDataSize = br.ReadUInt();
            bitmapStr.fontStructData.BitmapSizeX = br.ReadShort();
            bitmapStr.fontStructData.BitmapSizeY = br.ReadShort();
            bitmapStr.fontStructData.Compression = br.ReadByte();
            bitmapStr.fontStructData.Colors = br.ReadByte();
            bitmapStr.fontStructData.Dummy1 = br.ReadByte();
            bitmapStr.fontStructData.Dummy2 = br.ReadByte();
            List<byte> imgData = new List<byte>();
            for (uint j = 0; j < bitmapStr.fontStructData.BitmapDataSize; j++)
            {
                imgData.Add(br.ReadByte());
            }
            bitmapStr.fontImgData = imgData.ToArray();
            // The header shorts are widened to int, so negative values stay negative in the Size.
            bmpSizeList.Add(new Size((int)bitmapStr.fontStructData.BitmapSizeX, (int)bitmapStr.fontStructData.BitmapSizeY));
            return bitmapStr;
        }
        /// <summary>
        /// Returns the separator string for a floating symbol, or an empty string for any value not
        /// listed; these are the strings GetFloatSymbolPoint matches.
        /// </summary>
        protected string GetFloatingSymbolTxt(eFloatingSymbol floatSymbol)
        {
            string floatStr = string.Empty;
            switch (floatSymbol)
            {
                case eFloatingSymbol.DOT:
                    floatStr = ".";
                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    floatStr = ":";
                    break;
                case eFloatingSymbol.SemiColon:
                    floatStr = ";";
                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    floatStr = ",";
                    break;
                case eFloatingSymbol.BackSlash:
                    floatStr = '/'.ToString();
                    break;
            }
            return floatStr;
        }
        /// <summary>
        /// Stores tempSize in the entry for the given separator string and returns the modified
        /// copy; any other string returns the table unchanged.
        /// </summary>
        protected WINFONTPTRTABLE_STRUCT GetFloatSymbolPoint(string floatSymbol, WINFONTPTRTABLE_STRUCT winfontStr, short tempSize)
        {
            WINFONTPTRTABLE_STRUCT tempStruct = winfontStr;
            switch (floatSymbol)
            {
                case ".":
                    tempStruct.FloatingDotPtr = tempSize;
                    break;
                case ":":
                    tempStruct.FloatingColPtr = tempSize;
                    break;
                case ";":
                    tempStruct.FloatingSemPtr = tempSize;
                    break;
                case ",":
                    tempStruct.FloatingComPtr = tempSize;
                    break;
                case "/":
                    tempStruct.FloatingShaPtr = tempSize;
                    break;
            }
            return tempStruct;
        }
        /// <summary>
        /// Returns the one-character string for an error sign, or an empty string for unlisted
        /// values; these are the keys GetErrorChaPoint matches.
        /// </summary>
        protected string GetErrorChaTxt(eErrorSign errorSign)
        {
            string errorChar = string.Empty;
            switch (errorSign)
            {
                case eErrorSign.E_QUESTION:
                    errorChar = "?";
                    break;
                case eErrorSign.E_SPACE:
                    errorChar = ' '.ToString();
                    break;
                case eErrorSign.Pound:
                    errorChar = "#";
                    break;
                case eErrorSign.E_PERCENT:
                    errorChar = "%";
                    break;
                case eErrorSign.E_DOLLAR:
                    errorChar = '$'.ToString();
                    break;
                case eErrorSign.E_MINUS:
                    errorChar = '-'.ToString();
                    break;
                case eErrorSign.E_AT:
                    errorChar = "@";
                    break;
                case eErrorSign.Asterisk:
                    errorChar = "*";
                    break;
                case eErrorSign.Exclamation:
                    errorChar = "!";
                    break;
                case eErrorSign.E_PLUS:
                    errorChar = "+";
                    break;
            }
            return errorChar;
        }
        /// <summary>
        /// Stores tempSize in the error entry for the given character and returns the modified
        /// copy; any other string changes nothing.
        /// </summary>
        protected WINFONTPTRTABLE_STRUCT GetErrorChaPoint(string errorSign, WINFONTPTRTABLE_STRUCT winfontStr, short tempSize)
        {
            WINFONTPTRTABLE_STRUCT tempStruct = winfontStr;
            switch (errorSign)
            {
                case "?":
                    tempStruct.ErrorQueStr = tempSize;
                    break;
                case " ":
                    tempStruct.ErrorSpaStr = tempSize;
                    break;
                case "#":
                    tempStruct.ErrorPouStr = tempSize;
                    break;
                case "%":
                    tempStruct.ErrorPerStr = tempSize;
                    break;
                case "$":
                    tempStruct.ErrorDolStr = tempSize;
                    break;
                case "-":
                    tempStruct.ErrorMinStr = tempSize;
                    break;
                case "@":
                    tempStruct.ErrorAtStr = tempSize;
                    break;
                case "*":
                    tempStruct.ErrorAstStr = tempSize;
                    break;
                case "!":
                    tempStruct.ErrorExcStr = tempSize;
                    break;
                case "+":
                    tempStruct.ErrorPluStr = tempSize;
                    break;
            }
            return tempStruct;
        }
        /// <summary>
        /// Returns a backup of the input condition.
        /// </summary>
        public TRIGGERDATA_LIBBACKUP GetOptionInputConditionFromBackup()
        {
            // Snapshot of the input condition for later restoring: the text, its padded size, a
            // copy of the code list and copies of both trigger records made with their copy
            // constructors. The comment fields are set to empty because no comment is kept.
            TRIGGERDATA_LIBBACKUP triggerDataForBackup = new TRIGGERDATA_LIBBACKUP();
            triggerDataForBackup.conditionCommentSize = 0;
            triggerDataForBackup.conditionComment = string.Empty;
            triggerDataForBackup.conditionText = inputConditionText;
            triggerDataForBackup.conditionTextSize = inputConditionTextSize;
            // With a null code array, binaryCodeList keeps the value TRIGGERDATA_LIBBACKUP gives
            // it on construction.
            if (inputBinaryCodeArray != null)
                triggerDataForBackup.binaryCodeList = new List<byte>(inputBinaryCodeArray);
            triggerDataForBackup.triggerData = new TRIGGERDATA(inputTriggerData);
            triggerDataForBackup.triggerInfo = new TRIGGER_INFO(inputTriggerInfo);
            return triggerDataForBackup;
        }

        /// <summary>
        /// Restores the input condition from a backup.
        /// </summary>
        public void SetOptionInputConditionToBackup(ITriggerData triggerData)
        {
            // The cast throws InvalidCastException for any ITriggerData that is not a
            // TRIGGERDATA_LIBBACKUP. lstInputUsedDeviceInfo is not restored, so it still lists the
            // devices of the last stored compilation.
            TRIGGERDATA_LIBBACKUP triggerDataTemp = (TRIGGERDATA_LIBBACKUP)triggerData;
            this.inputConditionText = triggerDataTemp.conditionText;
            this.inputConditionTextSize = triggerDataTemp.conditionTextSize;
            // A backup without a code list keeps the current code array rather than clearing it.
            if (triggerDataTemp.binaryCodeList != null)
                inputBinaryCodeArray = new List<byte>(triggerDataTemp.binaryCodeList);
            this.inputTriggerData = new TRIGGERDATA(triggerDataTemp.triggerData);
            this.inputTriggerInfo = new TRIGGER_INFO(triggerDataTemp.triggerInfo);
        }
        /// <summary>
        /// Returns a backup of the display condition.
        /// </summary>
        public TRIGGERDATA_LIBBACKUP GetOptionDisplayConditionFromBackup()
        {
            // Display counterpart of GetOptionInputConditionFromBackup, copying the display text,
            // size, code list and trigger records.
            TRIGGERDATA_LIBBACKUP triggerDataForBackup = new TRIGGERDATA_LIBBACKUP();
            triggerDataForBackup.conditionCommentSize = 0;
            triggerDataForBackup.conditionComment = string.Empty;
            triggerDataForBackup.conditionText = displayConditionText;
            triggerDataForBackup.conditionTextSize = displayConditionTextSize;
            if (displayBinaryCodeArray != null)
                triggerDataForBackup.binaryCodeList = new List<byte>(displayBinaryCodeArray);
            triggerDataForBackup.triggerData = new TRIGGERDATA(displayTriggerData);
            triggerDataForBackup.triggerInfo = new TRIGGER_INFO(displayTriggerInfo);
            return triggerDataForBackup;
        }

        /// <summary>
        /// Restores the display condition from a backup.
        /// </summary>
        public void SetOptionDisplayConditionToBackup(ITriggerData triggerData)
        {
            // Display counterpart of SetOptionInputConditionToBackup, with the same cast
            // requirement and lstDisplayUsedDeviceInfo left as it was.
            TRIGGERDATA_LIBBACKUP triggerDataTemp = (TRIGGERDATA_LIBBACKUP)triggerData;
            this.displayConditionText = triggerDataTemp.conditionText;
            this.displayConditionTextSize = triggerDataTemp.conditionTextSize;
            if (triggerDataTemp.binaryCodeList != null)
                displayBinaryCodeArray = new List<byte>(triggerDataTemp.binaryCodeList);
            this.displayTriggerData = new TRIGGERDATA(triggerDataTemp.triggerData);
            this.displayTriggerInfo = new TRIGGER_INFO(triggerDataTemp.triggerInfo);
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares every list and array with this object,
        /// including the code lists, device lists, glyph arrays and pointer-table arrays; a change
        /// through one is seen by the other until a method replaces that list or array.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
