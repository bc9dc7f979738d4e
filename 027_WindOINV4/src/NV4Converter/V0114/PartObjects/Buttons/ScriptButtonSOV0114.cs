/*
 * Reads a V0114 script button, decoding both font face names in the encoding that
 * CDC.Helper.GetEncodingForFontName returns. When m_bIsWindowsFont is set after the base read,
 * NV4ConverterHelper.ConvertButtonFontToLogfont rewrites both font data fields in place from those
 * names.
 */
using WindOINV3.Serialization;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.Common;
using WindOINV3.Common;
using CDC = WindOINV3.CDC;

namespace WindOINV4.NV4Converter.V0114.PartObjects.Buttons
{
    /// <summary>
    /// Button
    /// Script button
    /// 
    /// 対応バージョン
    /// 1140
    /// </summary>
    public class ScriptButtonSOV0114 : ScriptButtonSOBaseV0112
    {
        public ScriptButtonSOV0114()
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
        /// The conversion takes the face-name fields and updates m_FontOFFData and m_FontONData by
        /// ref, so it has to follow base.ReadData. With m_bIsWindowsFont false, the font data stays
        /// as read.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            if (m_bIsWindowsFont)
            {
                NV4ConverterHelper.ConvertButtonFontToLogfont(ref m_FontOFFData, ref m_FontONData, m_sFontOFFTypeFaceName, m_sFontONTypeFaceName);
            }
        }

    }// class ScriptButtonSOV0114

}
