/*
 * Reads the NMF file and folder names through the base reader, then appends ".NMF" to the file
 * path when the extra B2F conversion is needed.
 */
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484
{
	public class NMFDataFileSO484 : NMFDataFileSOBase
	{
        public NMFDataFileSO484()
		{

		}    

        protected override void ReadNMFFileNameAndFolderName(BinaryReaderEx br)
        {
            base.ReadNMFFileNameAndFolderName(br);
            if(HGHelper484.Instance.IsExtraConvertNeededForB2F())
                filePathNMF +=".NMF";
        }
	}
}
