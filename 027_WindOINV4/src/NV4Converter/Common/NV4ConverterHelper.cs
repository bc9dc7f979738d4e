/*
 * Static helpers used while converting stored project data. They measure a part record's header
 * length from a BinaryReaderEx, build the tag-file list for a project, and compare a remembered
 * source version with a given one. They also recompute font heights through GDI font enumeration.
 * SetOriginalVersion must run before IsNeedVersionUpSpecialNo, which reads the static value it
 * stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.Common
{
    public class NV4ConverterHelper
    {
        /// <summary>
        /// Process-wide and empty until SetOriginalVersion runs; while empty,
        /// IsNeedVersionUpSpecialNo returns false.
        /// </summary>
        private static string originalVersion = string.Empty;
        public const string version0190 = "1.9.0.0";

        /// <summary>
        /// Kept in a static field so the delegate handed to EnumFonts stays referenced during the
        /// native call; each font conversion reassigns it.
        /// </summary>
        public static Win32.EnumFontFamexProcDel EnumFontCallBak;

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("kernel32.dll")]
        public static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

        /// <summary>
        /// For the word and script command IDs, the length is measured by parsing the header fields
        /// rather than read from the stream; for any other ID it is the first byte. Either way the
        /// stream ends one byte past where it started.
        /// </summary>
        public static byte FixHeaderOffset(PartsLinkDataSOBase partsLinkData, ref BinaryReaderEx br)
        {
            var headerLength = 0;
            var originPosition = br.BaseStream.Position;
            switch ((ushort)partsLinkData.PartsLinkData2Struct.PartID)
            {
                case (ushort)PartsIdConstants.WORD_FILE_COMMAND:
                case (ushort)PartsIdConstants.WORD_BIT_COMMAND:
                case (ushort)PartsIdConstants.WORD_ANALOG_COMMAND:
                case (ushort)PartsIdConstants.WORD_EXT_ANALOG_COMMAND:
                    FixHeaderOffsetForWordCommand(ref br);
                    headerLength = GetHeaderLength(originPosition, ref br);
                    break;
                case (ushort)PartsIdConstants.SCRIPT_COMMAND:
                    FixHeaderOffsetForScriptCommand(ref br);
                    headerLength = GetHeaderLength(originPosition, ref br);
                    break;
                default:
                    headerLength = br.ReadByte();
                    break;
            }
            return (byte)headerLength;
        }

        /// <summary>
        /// An internal HG.tag entry comes first, then one external entry per protocol, numbered by
        /// a zero-based station counter. Two protocols give HG.tag, External Device0.tag (station
        /// 0) and External Device1.tag (station 1); an empty list gives only HG.tag.
        /// </summary>
        public static List<TCEProgramStruct> CreateTCEProgramFileInformation(List<PROTOCOL_DATA_STRUCT_HOST> protocolList)
        {
            var result = new List<TCEProgramStruct>();
            result.Add(new TCEProgramStruct()
            {
                IsExternal = false,
                TagFileName = "HG.tag",
            });
            int staionNo = 0;
            TCEProgramStruct tagProgram = default(TCEProgramStruct);
            foreach (PROTOCOL_DATA_STRUCT_HOST protocol in protocolList)
            {
                tagProgram.TagFileName = "External Device" + staionNo + ".tag";
                tagProgram.PCMakerCode = protocol.Manufacturer;
                tagProgram.MachineCode = protocol.Protocol2;
                tagProgram.IsExternal = true;
                tagProgram.StationNumber = staionNo;
                result.Add(tagProgram);
                staionNo++;
            }
            return result;
        }

        public static void SetOriginalVersion(string originalVersionNo)
        {
            originalVersion = originalVersionNo;
        }

        /// <summary>
        /// True only when an original version is stored and Helper.CompareVersion reports it as
        /// bigger than specialVersion; an equal, smaller or unset original gives false.
        /// </summary>
        public static bool IsNeedVersionUpSpecialNo(string specialVersion)
        {
            var result = WNVManagerConstants.VersionCompareResult.IsLess;
            if (!string.IsNullOrEmpty(originalVersion))
            {
                result = WindOINV3.CDC.Helper.CompareVersion(originalVersion, specialVersion);
            }
            return result == WNVManagerConstants.VersionCompareResult.IsBigger ? true : false;
        }

        /// <summary>
        /// Returns readFtData with only Height recalculated: a Font is built at the point size
        /// derived from the stored height, and its LOGFONT height is copied back. Exceptions are
        /// logged, not rethrown, and the screen DC is released in finally.
        /// </summary>
        public static FontDataStruct ConvertFontToLogfont(string faceName, FontDataStruct readFtData)
        {
            var find = true;
            var fontFace = faceName;
            var emSize = 0.0f;
            byte defaultCharacterSet = 0;
            var defaultStyleString = string.Empty;
            var result = readFtData;
            LOGFONT lFont = new LOGFONT();
            lFont.lfHeight = readFtData.Height;
            lFont.lfWidth = readFtData.Width;
            lFont.lfWeight = readFtData.Weight;
            lFont.lfItalic = (byte)readFtData.ItalicType;
            lFont.lfPitchAndFamily = (byte)readFtData.PitchFamily;
            lFont.lfCharSet = (byte)readFtData.CharSet;
            lFont.lfFaceName = fontFace;
            EnumFontCallBak = new Win32.EnumFontFamexProcDel(WindOINV3.CDC.Helper.FindExistFont);

            IntPtr hdc = Win32.GetDC(IntPtr.Zero);

            try
            {
                var callbackCode = Win32.EnumFonts(hdc, lFont.lfFaceName, EnumFontCallBak, IntPtr.Zero);
                // Code 5 keeps the requested face with the stored character set and the LOGFONT
                // style. Code 10 skips recalculation, so the input comes back unchanged. Any other
                // code falls back to the system default font's name, style and character set.
                if (callbackCode == 5)
                {
                    defaultCharacterSet = WindOINV3.CDC.Helper.GetWindowsFontCharacterSetFromString(WindOINV3.CDC.Helper.GetCharactersetString(Convert.ToInt32(readFtData.CharSet)));
                    defaultStyleString = WindOINV3.CDC.Helper.GetFontStyleName(lFont);
                }
                else if (callbackCode == 10)
                {
                    find = false;
                }
                else
                {
                    fontFace = SystemFonts.DefaultFont.Name;
                    defaultStyleString = WindOINV3.CDC.Helper.GetWindowsFontStyle(SystemFonts.DefaultFont.Style.ToString());
                    defaultCharacterSet = SystemFonts.DefaultFont.GdiCharSet;
                }
                if (find)
                {
                    var fontStyle = WindOINV3.CDC.Helper.GetFontStyle(defaultStyleString);
                    emSize = Convert.ToSingle(WNVHelperFunction.GetWindowsLogFontSizeByHeight(readFtData.Height).ToString(), CultureInfo.InvariantCulture);
                    using (var font = new Font(fontFace, emSize, fontStyle, GraphicsUnit.Point, defaultCharacterSet))
                    {
                        LOGFONT tempLogfont = new LOGFONT();
                        font.ToLogFont(tempLogfont);
                        result.Height = tempLogfont.lfHeight;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),
                                                     null);
            }
            finally
            {
                Win32.ReleaseDC(IntPtr.Zero, hdc);
            }
            return result;
        }

        /// <summary>
        /// The off-state and on-state fonts are converted independently, each with its own face
        /// name.
        /// </summary>
        public static void ConvertButtonFontToLogfont(ref FontDataStruct offFont, ref FontDataStruct onFont,
                                                      string offFaceName, string onFaceName)
        {
            offFont = ConvertFontToLogfont(offFaceName, offFont);
            onFont = ConvertFontToLogfont(onFaceName, onFont);
        }

        /// <summary>
        /// Measures the bytes the header parse consumed, then rewinds to one byte after the start,
        /// matching the single ReadByte of the default case. A start of 100 and a position of 140
        /// return 40 and leave the stream at 101.
        /// </summary>
        private static byte GetHeaderLength(long startPosition, ref BinaryReaderEx br)
        {
            var headerLength = (byte)(br.BaseStream.Position - startPosition);
            br.BaseStream.Position = startPosition + 1;
            return headerLength;
        }

        /// <summary>
        /// Only the effect on stream position matters; the values read are discarded. The second
        /// byte picks which body layout follows.
        /// </summary>
        private static void FixHeaderOffsetForWordCommand(ref BinaryReaderEx br)
        {
            br.ReadByte();
            var type = br.ReadByte();
            br.ReadShort();
            switch (type)
            {
                // Only these part IDs carry trailing data; other parts end after the first four
                // bytes.
                case (byte)PartsIdConstants.WORD_FILE_COMMAND:
                case (byte)PartsIdConstants.WORD_ANALOG_COMMAND:
                case (byte)PartsIdConstants.WORD_EXT_ANALOG_COMMAND:
                    br.ReadInt32();
                    br.ReadString();
                    br.ReadString();
                    break;
                case (byte)PartsIdConstants.WORD_BIT_COMMAND:
                    br.ReadShort();
                    br.ReadShort();
                    br.ReadString();
                    br.ReadString();
                    break;
            }
        }

        /// <summary>
        /// Fixed layout, read only to move the position: byte, byte, short, int, then two strings.
        /// </summary>
        private static void FixHeaderOffsetForScriptCommand(ref BinaryReaderEx br)
        {
            br.ReadByte();
            br.ReadByte();
            br.ReadShort();

            br.ReadInt32();
            br.ReadString();
            br.ReadString();
        }
    }
}
