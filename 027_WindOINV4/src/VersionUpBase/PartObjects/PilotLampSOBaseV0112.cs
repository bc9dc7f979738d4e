/*
 * Overrides PilotLampSOBaseV180's font hooks so that the OFF and ON face names are written and
 * measured with Helper.GetEncodingForFontName(true). Each size method adds up a fixed-size bitmap
 * header, the bitmap bytes, a fixed-size font header and the padded name length.
 * SetWindowsTextPointer puts the padded OFF text in front of that OFF font size.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PilotLampSOBaseV0112 : PilotLampSOBaseV180
    {

        public PilotLampSOBaseV0112() : base() { }

        protected override void SetOFFFaceName(WindOINV3.Common.HelperClasses.BinaryWriterEx bw)
        {
            bw.WriteString(m_sFontOFFTypeFaceName, Helper.GetEncodingForFontName(true), 8, false);
        }

        protected override void SetONFaceName(WindOINV3.Common.HelperClasses.BinaryWriterEx bw)
        {
            bw.WriteString(m_sFontONTypeFaceName, Helper.GetEncodingForFontName(true), 8, false);
        }


        protected override short WindowsOFFSize()
        {
            int _SizeOfWindowsFontNameOFF = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontOFFTypeFaceName);
            // Rounds the name's byte count up to the next multiple of 4 and always adds at least
            // one byte: 5 bytes become 5 + 3 = 8, while 8 bytes become 8 + 4 = 12.
            int _MultipleNameSizeOFF = _SizeOfWindowsFontNameOFF + (4 - (_SizeOfWindowsFontNameOFF % 4));
            return (short)(Marshal.SizeOf(new FontBitmapDataStruct()) + m_uiBitmapDataSizeOFF + Marshal.SizeOf(new FontDataStruct()) + _MultipleNameSizeOFF);
        }

        protected override short WindowsONSize()
        {
            FontDataStruct _FontONStruct = new FontDataStruct();
            FontBitmapDataStruct _FontONBitmapStruct = new FontBitmapDataStruct();

            int _SizeOfWindowsFontNameON = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontONTypeFaceName);
            int _MultipleNameSizeON = _SizeOfWindowsFontNameON + (4 - (_SizeOfWindowsFontNameON % 4));

            return (short)(Marshal.SizeOf(_FontONBitmapStruct) + m_uiBitmapDataSizeON + Marshal.SizeOf(_FontONStruct) + _MultipleNameSizeON);
        }

        protected override short SetWindowsTextPointer()
        {
            int _StringTerminationSize = 1;
            // This padding makes text, padding and the one-byte terminator fill a multiple of 4: 5
            // text bytes give 2 (5 + 2 + 1 = 8), 4 give 3 and 7 give 0.
            int _AlignmentCountOFF = 3 - (m_OFFEncoding.GetByteCount(m_sOffTextData) % 4);

            int _SizeOfWindowsFontNameOFF = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontOFFTypeFaceName);
            int _MultipleNameSizeOFF = _SizeOfWindowsFontNameOFF + (4 - (_SizeOfWindowsFontNameOFF % 4));

            // Only the OFF font is counted here, and its bitmap length comes from
            // m_FontBitmapDataOFF instead of the m_uiBitmapDataSizeOFF used by WindowsOFFSize.
            int _WindowsFontSizeOFF = Marshal.SizeOf(m_FontBitmapDataOFF) + (int)m_FontBitmapDataOFF.BitmapDataSize + Marshal.SizeOf(m_FontOFFData) + _MultipleNameSizeOFF;

            return (short)(_AlignmentCountOFF + m_OFFEncoding.GetByteCount(m_sOffTextData) + _WindowsFontSizeOFF + _StringTerminationSize);
        }
    }
}
