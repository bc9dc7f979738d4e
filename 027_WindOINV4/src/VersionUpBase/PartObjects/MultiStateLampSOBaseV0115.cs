/*
 * Reads each Windows-font face name with GetEncodingForFontName(true), so reading uses the same
 * flag as the face-name writer it inherits.
 */
using WindLDR.Globals.Functions;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiStateLampSOBaseV0115 : MultiStateLampSOBaseV0112
    {
        protected override void ReadWindowsFontName(BinaryReaderEx br)
        {
            string strFaceName = br.ReadString(Helper.GetEncodingForFontName(true)); //OI-46468
            lstFaceName.Add(strFaceName);
        }

        public MultiStateLampSOBaseV0115()
            : base()
        {
        }
    }
}
