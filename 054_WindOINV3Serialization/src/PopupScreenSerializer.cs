/*
 * Serializes a popup screen to and from a binary stream as a fixed header, the title string, then
 * draw, parts, script, dummy, parts-link and read-table sections in that order. SaveScreen first
 * runs SetHeaderInfo. It copies screenComponent properties into popupRangeStruct and chains the
 * section offsets, each one the previous offset plus that section's size, before Write emits the
 * bytes. LoadScreen runs Read, which fills popupRangeStruct and the title from the stream and
 * gives each section reader its offset from the header. GetHeaderInfo then copies the header back
 * onto screenComponent. The stored font byte chooses the title encoding and a display font, and
 * how it is coded depends on whether the current OI type enables outline fonts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using WindOINV4.WNVHelp;
using WindLDR.Globals.Enums;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Header and terminator values stay in fields between a Read and a later Write, so values
    /// loaded from a file are written back unless SetHeaderInfo overwrites them.
    /// </summary>
    public class PopupScreenSerializer : ScreenSerializer
    {
        #region Private Members
        /// <summary>
        /// Mirrors the header on disk. Its field order in WriteHeaderRangeStruct and
        /// ReadHeaderRangeStruct must match, and its Marshal.SizeOf is where GetDrawDataPtr places
        /// the title.
        /// </summary>
        PopupHeaderRangeStuct popupRangeStruct = new PopupHeaderRangeStuct(false);

        /// <summary>
        /// The title's encoded byte length shifts every later section offset, so screenTitle and
        /// titleEncoding must be set before the offsets are computed.
        /// </summary>
        String screenTitle;
        Encoding titleEncoding;

        /// <summary>
        /// Terminators written after the draw, parts-link and read-table data. Read replaces each
        /// with the value found in the file, so a loaded screen writes back the terminators it was
        /// read with.
        /// </summary>
        uint uiDrawDataTerminate = 0xFFFFFFFF;
        uint uiPartsLinkDataTerminate = 0x00000000;
        uint uiReadTableTerminate = 0x00000000;

        /// <summary>
        /// Block written after the script table; GetPartsLinkDataPtr adds its Marshal.Sizeof to
        /// find the next section.
        /// </summary>
        DummyData2Struct dummyDataStruct = new DummyData2Struct(false);

        uint uiScriptTableTerminate = 0xFFFFFFFF;
        #endregion

        #region Constructor
        public PopupScreenSerializer(WindOINV3.Common.IScreen screen)
            : base(screen, false)
        {
        }
        #endregion

        #region Write
        /// <summary>
        /// Sections are emitted in the same order in which SetHeaderInfo chains their offsets, so
        /// the pointers in the header only match the bytes when SetHeaderInfo ran first on the same
        /// data, as SaveScreen does.
        /// </summary>
        public override void Write(System.IO.Stream filestream)
        {
            BinaryWriterEx bw = new BinaryWriterEx(filestream);

            WriteHeaderRangeStruct(ref bw);

            // The title uses titleEncoding and the font index recovered from byFontType through
            // RevertFontType.
            bw.WriteString(screenTitle, titleEncoding, RevertFontType(popupRangeStruct.byFontType), false);

            WriteDrawData(ref bw);
            WritePartsData(ref bw);
            WriteScriptData(ref bw);
            WriteDummyStruct2(ref bw);
            WritePartsLinkData(ref bw);
            // The read table goes through the raw stream, and a new writer on that same stream
            // then appends its terminator.
            WriteReadTableData(ref filestream);
        }

        /// <summary>
        /// Fields are written in a fixed order with fixed widths; ReadHeaderRangeStruct must
        /// consume the same widths in the same order, or every later field shifts.
        /// </summary>
        protected virtual void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(popupRangeStruct.byScreenID);
            bw.WriteByte(popupRangeStruct.byBackColorOfScreen);
            bw.WriteShort(popupRangeStruct.nScreenNo);
            bw.WriteShort(popupRangeStruct.nScreenWidth);
            bw.WriteShort(popupRangeStruct.nScreenHeight);
            bw.WriteUShort(popupRangeStruct.passwordDisplay);
            // The padding bytes come from dummyArray, so their count is that array's length.
            for (int i = 0; i < popupRangeStruct.dummyArray.Length; i++)
            {
                bw.WriteByte(popupRangeStruct.dummyArray[i]);
            }

            bw.WriteByte(popupRangeStruct.byScreenAttribute);
            bw.WriteShort(popupRangeStruct.nFocusMove);
            // These offsets come from SetHeaderInfo and are written before the sections
            // themselves, so they stay right only if no section size changes between SetHeaderInfo
            // and Write.
            bw.WriteUInt(popupRangeStruct.uiDrawDataPtr);
            bw.WriteUInt(popupRangeStruct.uiDummy2);
            bw.WriteUInt(popupRangeStruct.uiDummy3);
            bw.WriteUInt(popupRangeStruct.uiPartsDataPtr);
            bw.WriteUInt(popupRangeStruct.uiScriptDataPtr);
            bw.WriteUInt(popupRangeStruct.uiDummyData2Ptr);
            bw.WriteUInt(popupRangeStruct.uiPartsLinkDataPtr);
            bw.WriteUInt(popupRangeStruct.uiScreenType);
            bw.WriteUInt(popupRangeStruct.uiReadTablePtr);
            bw.WriteByte(popupRangeStruct.byFontType);
            bw.WriteByte(popupRangeStruct.bySwitchLanguage);
            bw.WriteShort(popupRangeStruct.nTextID);
            bw.WriteByte(popupRangeStruct.byBlink);
            bw.WriteByte(popupRangeStruct.byTransmission);
            bw.WriteByte(popupRangeStruct.byTransparent);
            bw.WriteByte(popupRangeStruct.byBackLightColor);
        }

        protected override void WriteDrawData(ref BinaryWriterEx bw)
        {
            base.WriteDrawData(ref bw);

            // GetPartsDataPtr counts this extra four-byte terminator when placing the parts data.
            bw.WriteUInt(uiDrawDataTerminate);
        }

        protected override void WritePartsData(ref BinaryWriterEx bw)
        {
            base.WritePartsData(ref bw);
        }

        protected override void WriteScriptData(ref BinaryWriterEx bw)
        {
            // The dummy section's offset is set GetScriptTableSize bytes after the script offset,
            // so the bytes written here must have that length.
            WriteScriptTableSO(ref bw);
        }

        /// <summary>
        /// A short followed by a ushort; ReadDummyStruct2 reads them back in the same order.
        /// </summary>
        protected void WriteDummyStruct2(ref BinaryWriterEx bw)
        {
            bw.WriteShort(dummyDataStruct.nDummy);
            bw.WriteUShort(dummyDataStruct.nTerminate);
        }

        protected override void WritePartsLinkData(ref BinaryWriterEx bw)
        {
            base.WritePartsLinkData(ref bw);

            // GetReadTablePtr adds sizeof(uint) for this terminator.
            bw.WriteUInt(uiPartsLinkDataTerminate);
        }

        protected override void WriteReadTableData(ref System.IO.Stream fileStream)
        {
            WriteReadTableSO(ref fileStream);
            BinaryWriterEx bw = new BinaryWriterEx(fileStream);
            bw.WriteUInt(uiReadTableTerminate);
        }
        #endregion

        #region Read
        /// <summary>
        /// The header is read first because its font byte chooses the title encoding and its
        /// offsets are passed to the section readers.
        /// </summary>
        public override void Read(System.IO.Stream filestream)
        {
            BinaryReaderEx br = new BinaryReaderEx(filestream);

            ReadHeaderRangeStruct(ref br);

            int index = RevertFontType(popupRangeStruct.byFontType);
            // A negative index is clamped to 0 before choosing the encoding. For example, a stored
            // byte of 0 without outline fonts reverts to -1 and is used as 0.
            index = index >= 0 ? index : 0;

            titleEncoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(index));

            screenTitle = br.ReadString(titleEncoding);

            // Parts-link data is read before parts data here, and each base reader gets its own
            // offset from the header. The parts-link reader also gets the read-table offset.
            ReadDrawData(ref br);
            ReadPartsLinkData(ref br);
            ReadPartsData(ref br);

            ReadScriptData(ref br);
            ReadDummyStruct2(ref br);
            ReadReadTableData(ref br);
        }

        /// <summary>
        /// Mirror of WriteHeaderRangeStruct, reading the same fields in the same order.
        /// </summary>
        protected virtual void ReadHeaderRangeStruct(ref BinaryReaderEx rw)
        {
            popupRangeStruct.byScreenID = rw.ReadByte();
            popupRangeStruct.byBackColorOfScreen = rw.ReadByte();
            popupRangeStruct.nScreenNo = rw.ReadUShort();
            popupRangeStruct.nScreenWidth = rw.ReadShort();
            popupRangeStruct.nScreenHeight = rw.ReadShort();
            popupRangeStruct.passwordDisplay = rw.ReadUShort();

            // The padding bytes are read and discarded, so dummyArray keeps its constructed
            // contents and a later Write emits those instead of the file's bytes.
            for (int i = 0; i < popupRangeStruct.dummyArray.Length; i++)
            {
                rw.ReadByte();
            }

            popupRangeStruct.byScreenAttribute = rw.ReadByte();
            popupRangeStruct.nFocusMove = rw.ReadShort();
            popupRangeStruct.uiDrawDataPtr = rw.ReadUInt();
            popupRangeStruct.uiDummy2 = rw.ReadUInt();
            popupRangeStruct.uiDummy3 = rw.ReadUInt();
            popupRangeStruct.uiPartsDataPtr = rw.ReadUInt();
            popupRangeStruct.uiScriptDataPtr = rw.ReadUInt();
            popupRangeStruct.uiDummyData2Ptr = rw.ReadUInt();
            popupRangeStruct.uiPartsLinkDataPtr = rw.ReadUInt();
            popupRangeStruct.uiScreenType = rw.ReadUInt();
            popupRangeStruct.uiReadTablePtr = rw.ReadUInt();
            popupRangeStruct.byFontType = rw.ReadByte();
            popupRangeStruct.bySwitchLanguage = rw.ReadByte();
            popupRangeStruct.nTextID = rw.ReadShort();
            popupRangeStruct.byBlink = rw.ReadByte();
            popupRangeStruct.byTransmission = rw.ReadByte();
            popupRangeStruct.byTransparent = rw.ReadByte();
            popupRangeStruct.byBackLightColor = rw.ReadByte();
        }

        protected void ReadDrawData(ref BinaryReaderEx rw)
        {
            // The base reader gets the stored draw-data offset, and the four-byte terminator that
            // WriteDrawData appended is then consumed and kept for the next Write.
            base.ReadDrawData(popupRangeStruct.uiDrawDataPtr, ref rw);

            //read Drawdata terminate
            uiDrawDataTerminate = rw.ReadUInt();
        }

        protected void ReadPartsData(ref BinaryReaderEx rw)
        {
            base.ReadPartsData(popupRangeStruct.uiPartsDataPtr, ref rw);
        }

        protected override void ReadScriptData(ref BinaryReaderEx rw)
        {
            ReadScriptTableSO(ref rw);
        }

        protected virtual void ReadDummyStruct2(ref BinaryReaderEx rw)
        {
            dummyDataStruct.nDummy = rw.ReadShort();
            dummyDataStruct.nTerminate = rw.ReadUShort();
        }

        protected void ReadPartsLinkData(ref BinaryReaderEx rw)
        {
            // The read-table offset is passed along with the parts-link offset, and the terminator
            // that follows the parts-link data is then consumed.
            base.ReadPartsLinkData(popupRangeStruct.uiPartsLinkDataPtr, popupRangeStruct.uiReadTablePtr, ref rw);

            uiPartsLinkDataTerminate = rw.ReadUInt();
        }

        protected override void ReadReadTableData(ref BinaryReaderEx rw)
        {
            // Reads the table, then the uint terminator that WriteReadTableData appends after it.
            ReadReadTableSO(ref rw);

            uiReadTableTerminate = rw.ReadUInt();
        }
        #endregion


        #region ISerializer Members

        /// <summary>
        /// SetHeaderInfo and SetPartsLinkData run outside the try, so their exceptions reach the
        /// caller. Exceptions while opening or writing are logged, and the method then returns
        /// false. With no stream it writes to screenComponent.FilePath, truncating an existing file
        /// or creating a new one, and closes that file afterwards. A stream passed in is written to
        /// but left open.
        /// </summary>
        public override bool SaveScreen(Stream fileStream = null)
        {
            bool result = false;

            SetHeaderInfo();
            // Must follow SetHeaderInfo, because it takes the parts offset that SetHeaderInfo has
            // just computed.
            SetPartsLinkData(popupRangeStruct.uiPartsDataPtr);

            try
            {
                if (fileStream == null)
                {
                    if (File.Exists(this.screenComponent.FilePath))
                    {
                        fileStream = new FileStream(this.screenComponent.FilePath, FileMode.Truncate);

                    }
                    else
                    {
                        fileStream = new FileStream(this.screenComponent.FilePath, FileMode.OpenOrCreate);
                    }

                    fileStream.Flush();
                    try
                    {
                        Write(fileStream);
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }
                else
                {
                    Write(fileStream);
                }

                result = true;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return result;

        }



        /// <summary>
        /// Reads only when the file at FilePath exists; otherwise result keeps whatever value the
        /// caller passed. It uses screenComponent.O2FFileStream when that is set, else opens the
        /// file read-only, and the finally block closes whichever stream was used. On success
        /// GetHeaderInfo updates screenComponent and result becomes true. An exception is logged
        /// and sets result to false. screenComponent is returned in every case.
        /// </summary>
        public override ScreenPropertyComponent LoadScreen(ref bool result)
        {

            try
            {
                Stream fileStream = null;
                if (File.Exists(screenComponent.FilePath))
                {
                    if (screenComponent.O2FFileStream != null)
                    {
                        fileStream = screenComponent.O2FFileStream;
                    }
                    else
                    {
                        fileStream = new FileStream(this.screenComponent.FilePath, FileMode.Open, FileAccess.Read);
                    }

                    try
                    {
                        Read(fileStream);

                        GetHeaderInfo();
                        result = true;
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                result = false;
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return screenComponent;
        }
        #endregion

        /// <summary>
        /// Only exact multiples of 10 from 10 to 90 match, so any other stored value, for example 0
        /// or 15, leaves TransparancyPercent unchanged.
        /// </summary>
        private void setTransparancyIndex(int transparancyValue)
        {
            switch (transparancyValue)
            {
                case 10:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P10;
                    break;
                case 20:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P20;
                    break;
                case 30:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P30;
                    break;
                case 40:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P40;
                    break;
                case 50:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P50;
                    break;
                case 60:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P60;
                    break;
                case 70:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P70;
                    break;
                case 80:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P80;
                    break;
                case 90:
                    screenComponent.TransparancyPercent = eTransperancyPercent.P90;
                    break;
            }
        }

        /// <summary>
        /// Any enum value other than P10 to P90 gives 0, and a 0 read back later leaves the
        /// property untouched in setTransparancyIndex.
        /// </summary>
        private int getTransparancy()
        {
            int returnValue = 0;
            switch (screenComponent.TransparancyPercent)
            {
                case eTransperancyPercent.P10:
                    returnValue = 10;
                    break;
                case eTransperancyPercent.P20:
                    returnValue = 20;
                    break;
                case eTransperancyPercent.P30:
                    returnValue = 30;
                    break;
                case eTransperancyPercent.P40:
                    returnValue = 40;
                    break;
                case eTransperancyPercent.P50:
                    returnValue = 50;
                    break;
                case eTransperancyPercent.P60:
                    returnValue = 60;
                    break;
                case eTransperancyPercent.P70:
                    returnValue = 70;
                    break;
                case eTransperancyPercent.P80:
                    returnValue = 80;
                    break;
                case eTransperancyPercent.P90:
                    returnValue = 90;
                    break;
            }
            return returnValue;
        }




        /// <summary>
        /// Copies screen properties into popupRangeStruct, then computes the section offsets. Order
        /// matters: screenTitle and titleEncoding must be set before GetDrawDataPtr measures the
        /// title, and each pointer getter reads the pointer set just before it.
        /// </summary>
        private void SetHeaderInfo()
        {
            this.popupRangeStruct.byBackColorOfScreen = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(this.screenComponent.BackColor);
            this.popupRangeStruct.nScreenNo = (ushort)this.screenComponent.Number;
            this.screenTitle = this.screenComponent.Title;
            // A negative FontIndex chooses the encoding for index 0, but ReverseFontType below
            // receives FontIndex unchanged.
            int fontIndex = this.screenComponent.FontIndex >= 0 ? this.screenComponent.FontIndex : 0;
            this.titleEncoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontIndex));
            this.popupRangeStruct.nScreenWidth = (short)this.screenComponent.Width;
            this.popupRangeStruct.nScreenHeight = (short)this.screenComponent.Height;
            this.popupRangeStruct.passwordDisplay = (ushort)Helper.GetSecurityGroup(this.screenComponent.DisplaySecurity, (ushort)0);
            this.popupRangeStruct.byTransmission = (byte)getTransparancy();
            // Bits 0 to 5 of the attribute byte carry the popup flags, with bit 3 cleared. Bits 6
            // and 7 keep whatever the struct already held, such as the value read from a file.
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 0, this.screenComponent.TitleBarState);
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 1, this.screenComponent.CloseButtonState);
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 2, this.screenComponent.MoveButtonState);
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 3, false);//always false for popup
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 4, this.screenComponent.CloseOnChangingBaseScreen);
            BitOperations.SetBitAtPosition(ref this.popupRangeStruct.byScreenAttribute, 5, this.screenComponent.FadeInEffect);
            this.popupRangeStruct.bySwitchLanguage = (byte)(this.screenComponent.UseTextManager ? 0x01 : 0x00);
            this.popupRangeStruct.nFocusMove = (short)this.screenComponent.FocusOrder;

            // Only Dot, Shade and Transparent map to 0, 1 and 2; any other effect leaves
            // byTransparent at its previous value.
            if (screenComponent.ScreenEffects == eScreenEffects.Dot)
            {
                popupRangeStruct.byTransparent = 0;
            }
            else if (screenComponent.ScreenEffects == eScreenEffects.Shade)
            {
                popupRangeStruct.byTransparent = 1;
            }
            else if (screenComponent.ScreenEffects == eScreenEffects.Transparent)
            {
                popupRangeStruct.byTransparent = 2;
            }

            // Each getter adds a section size to the pointer set on the line before it, so these
            // assignments must stay in this order.
            this.popupRangeStruct.uiDrawDataPtr = GetDrawDataPtr();
            this.popupRangeStruct.uiPartsDataPtr = GetPartsDataPtr();
            this.popupRangeStruct.uiScriptDataPtr = GetScriptDataPtr();
            this.popupRangeStruct.uiDummyData2Ptr = GetDummyData2Ptr();
            this.popupRangeStruct.uiPartsLinkDataPtr = GetPartsLinkDataPtr();

            // Write and Read recover the font index from this byte through RevertFontType.
            this.popupRangeStruct.byFontType = ReverseFontType(this.screenComponent.FontIndex);

            this.popupRangeStruct.nTextID = (short)this.screenComponent.TextID;

            this.popupRangeStruct.uiReadTablePtr = GetReadTablePtr();
        }

        /// <summary>
        /// Copies the header read by Read back onto screenComponent. Bit 3 of the attribute byte is
        /// never read back, and an effects byte other than 0, 1 or 2 leaves ScreenEffects as it
        /// was. The font index here is not clamped, so a stored 0 without outline fonts gives
        /// FontIndex -1, and GetFont receives that value. The screen is marked saved at the end.
        /// </summary>
        private void GetHeaderInfo()
        {
            this.screenComponent.BackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(popupRangeStruct.byBackColorOfScreen);
            this.screenComponent.Number = popupRangeStruct.nScreenNo;
            this.screenComponent.Title = this.screenTitle;

            this.screenComponent.Width = popupRangeStruct.nScreenWidth;
            this.screenComponent.Height = popupRangeStruct.nScreenHeight;

            this.screenComponent.DisplaySecurity = Helper.GetSecurityGroup(this.popupRangeStruct.passwordDisplay, (ushort)0xFFFF);
            // Any non-zero byte enables the text manager, while SetHeaderInfo only writes 0 or 1.
            this.screenComponent.UseTextManager = this.popupRangeStruct.bySwitchLanguage != 0;
            this.screenComponent.TitleBarState = BitOperations.GetBitAtPosition((ushort)this.popupRangeStruct.byScreenAttribute, 0);
            this.screenComponent.CloseButtonState = BitOperations.GetBitAtPosition((ushort)this.popupRangeStruct.byScreenAttribute, 1);
            this.screenComponent.MoveButtonState = BitOperations.GetBitAtPosition((ushort)this.popupRangeStruct.byScreenAttribute, 2);
            this.screenComponent.CloseOnChangingBaseScreen = BitOperations.GetBitAtPosition((ushort)this.popupRangeStruct.byScreenAttribute, 4);
            this.screenComponent.FadeInEffect = BitOperations.GetBitAtPosition((ushort)this.popupRangeStruct.byScreenAttribute, 5);
            this.screenComponent.FocusOrder = (eFocusOrder)this.popupRangeStruct.nFocusMove;

            if (popupRangeStruct.byTransparent == 0)
                screenComponent.ScreenEffects = eScreenEffects.Dot;
            else if (popupRangeStruct.byTransparent == 1)
                screenComponent.ScreenEffects = eScreenEffects.Shade;
            else if (popupRangeStruct.byTransparent == 2)
                screenComponent.ScreenEffects = eScreenEffects.Transparent;

            setTransparancyIndex(popupRangeStruct.byTransmission);


            this.screenComponent.FontIndex = this.RevertFontType(popupRangeStruct.byFontType);
            this.screenComponent.Font = GetFont(this.screenComponent.FontIndex);

            this.screenComponent.TextID = popupRangeStruct.nTextID;

            this.screenComponent.IsScreenSaved = true;
        }

        /// <summary>
        /// Indices 0 to 7 pick a face name at size 10, with 0, 5, 6 and 7 all using Courier New;
        /// index 8 returns null without creating a font.
        /// </summary>
        public Font GetFont(int fontIndex)
        {
            Font font = null;
            string fontName = string.Empty;
            switch (fontIndex)
            {
                case 0:
                    fontName = "Courier New";
                    break;
                case 1:
                    fontName = "MS Gothic";
                    break;
                case 2:
                    fontName = "NSimSun";
                    break;
                case 3:
                    fontName = "MingLiU";
                    break;
                case 4:
                    fontName = "GulimChe";
                    break;
                case 5:
                    fontName = "Courier New";
                    break;
                case 6:
                    fontName = "Courier New";
                    break;
                case 7:
                    fontName = "Courier New";
                    break;
                case 8:
                     //default
                    return null;

            }

            font = new Font(fontName, 10);
            return font;
        }









        public uint GetDrawDataPtr()
        {
            // Draw data starts after the marshalled header, the encoded title, the padding that
            // Helper.CalculateBytesToPadd gives for the title's length, and one more byte. The
            // title is encoded twice, once for its length and once for the padding.
            return (uint)(Marshal.SizeOf(popupRangeStruct) + this.titleEncoding.GetBytes(this.screenTitle).Length + Helper.CalculateBytesToPadd(this.titleEncoding.GetBytes(this.screenTitle).Length) + 1);
        }
        public uint GetPartsDataPtr()
        {
            // Skips the draw data and the four-byte terminator appended by WriteDrawData.
            return this.popupRangeStruct.uiDrawDataPtr + this.GetDrawdataSize() + sizeof(uint);
        }
        public uint GetScriptDataPtr()
        {
            // No terminator is added here; the parts data size alone separates the two offsets.
            return this.popupRangeStruct.uiPartsDataPtr + this.GetPartsDataSize();
        }
        public uint GetDummyData2Ptr()
        {
            return this.popupRangeStruct.uiScriptDataPtr + this.GetScriptTableSize();
        }
        public uint GetPartsLinkDataPtr()
        {
            // WriteDummyStruct2 writes a short and a ushort, four bytes, while this adds the
            // marshalled size of dummyDataStruct.
            return this.popupRangeStruct.uiDummyData2Ptr + (uint)Marshal.SizeOf(this.dummyDataStruct);
        }
        public uint GetReadTablePtr()
        {
            // Skips the parts-link data and its uint terminator.
            return this.popupRangeStruct.uiPartsLinkDataPtr + this.GetPartsLinkDataSize() + sizeof(uint);
        }


        /// <summary>
        /// Swaps indices 0 and 1 to codes 2 and 1, and stores any other index as index plus 1, so
        /// index 3 becomes 4. With outline fonts enabled, 0x30 is added, giving 0x32 for index 0
        /// and 0x34 for index 3.
        /// </summary>
        private byte ReverseFontType(int index)
        {
            byte value;
            // The result depends on the OI type current at call time, so a byte written under one
            // outline setting decodes differently under the other.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                value = 0x30;
                switch (index)
                {
                    case 0:
                        value += 0x02;
                        break;
                    case 1:
                        value += 0x01;
                        break;
                    default:
                        value += (byte)(index + 1);
                        break;
                }
            }
            else
            {
                switch (index)
                {
                    case 0:
                        value = 0x02;
                        break;
                    case 1:
                        value = 0x01;
                        break;
                    default:
                        value = (byte)(index + 1);
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Reverses ReverseFontType: code 1 gives index 1, code 2 gives index 0, and any other code
        /// c gives c minus 1. With outline fonts, 0x34 first becomes 0x04 and then index 3. Without
        /// them, a stored 0 gives -1.
        /// </summary>
        private int RevertFontType(byte value)
        {
            int index;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                value -= 0x30;
                switch (value)
                {
                    case 0x01: index = 1; break;
                    case 0x02: index = 0; break;
                    default: index = value - 1; break;
                }
            }
            else
            {
                switch (value)
                {
                    case 0x01: index = 1; break;
                    case 0x02: index = 0; break;
                    default: index = value - 1; break;
                }
            }
            return index;
        }
    }
}
