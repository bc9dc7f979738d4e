/*
 * Reads a V0114 word button: both font face names are decoded with the encoding from
 * CDC.Helper.GetEncodingForFontName. After the base read, Windows fonts get their off and on font
 * data rebuilt from those names.
 */
using WindOINV3.Serialization;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.Common;
using WindOINV3.Common;
using CDC = WindOINV3.CDC;

namespace WindOINV4.NV4Converter.V0114.PartObjects.Buttons
{
    public class WordButtonSOV0114 : WordButtonSOBaseV0112
    {
        public WordButtonSOV0114()
        {
        }

        public override void ReadOffFaceName(BinaryReaderEx br)
        {
            //FontOff フォント名
            m_sFontOFFTypeFaceName = br.ReadString(CDC.Helper.GetEncodingForFontName());
        }

        public override void ReadOnFaceName(BinaryReaderEx br)
        {
            //FontOn フォント名
            m_sFontONTypeFaceName = br.ReadString(CDC.Helper.GetEncodingForFontName());
        }

        /// <summary>
        /// m_FontOFFData and m_FontONData are passed by ref, so the helper replaces them on this
        /// object. The off-then-on order matches the face-name arguments.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            if (m_bIsWindowsFont)
            {
                NV4ConverterHelper.ConvertButtonFontToLogfont(ref m_FontOFFData, ref m_FontONData, m_sFontOFFTypeFaceName, m_sFontONTypeFaceName);
            }
        }

    }// class WordButtonSOV0114
}
