/*
 * Reads this button's off and on face names with the encoding Helper.GetEncodingForFontName
 * returns. After the base read, it converts both button fonts in place when the Windows font flag
 * is set.
 */
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.Common;

namespace WindOINV4.NV4Converter.V0114.PartObjects.Buttons
{
    /// <summary>
    /// KeyButton read by the 1.14 converter; its font handling matches the word and script button
    /// readers of this version.
    /// </summary>
    public class KeyButtonSOV0114 : KeyButtonSOBaseV0112
    {
        public KeyButtonSOV0114()
        {
        }

        public override void ReadOffFaceName(BinaryReaderEx br)
        {
            m_sFontOFFTypeFaceName = br.ReadString(WindOINV3.CDC.Helper.GetEncodingForFontName());
        }

        public override void ReadOnFaceName(BinaryReaderEx br)
        {
            m_sFontONTypeFaceName = br.ReadString(WindOINV3.CDC.Helper.GetEncodingForFontName());
        }

        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            if (m_bIsWindowsFont)
            {
                // Needs the face names and font data that base.ReadData has just filled, and
                // rewrites both font records by ref. Other fonts stay as read.
                NV4ConverterHelper.ConvertButtonFontToLogfont(ref m_FontOFFData, ref m_FontONData, m_sFontOFFTypeFaceName, m_sFontONTypeFaceName);
            }
        }
    }
}
