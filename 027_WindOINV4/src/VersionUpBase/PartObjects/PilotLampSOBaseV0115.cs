/*
 * Overrides the face-name readers so that the OFF and ON names are decoded with
 * Helper.GetEncodingForFontName(true), the same encoding PilotLampSOBaseV0112 uses to write and
 * size them.
 */
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PilotLampSOBaseV0115 : PilotLampSOBaseV0112
    {

        public PilotLampSOBaseV0115() : base() { }

        public override void ReadOffTypeFaceName(BinaryReaderEx br)
        {
            m_sFontOFFTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(true));
        }

        public override void ReadOnTypeFaceName(BinaryReaderEx br)
        {
            m_sFontONTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(true));
        }
    }
}
