/*
 * SerializeEDSData turns an EDSDATA into the bytes of its DataContract XML, typed as object but
 * holding a byte[]. compareBinaryEDSData checks two such arrays for equal length and equal bytes.
 */
using System.IO;
using System.Runtime.Serialization;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// Compares two EDS descriptions by their DataContract form, so that only the members marked
    /// DataMember count.
    /// </summary>
    public static class EDSDataCompare
    {
        public static object SerializeEDSData(EDSDATA edsData)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(EDSDATA));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, edsData);
                // ToArray copies the bytes, so the result stays valid after the stream is
                // disposed.
                return stream.ToArray();
            }
        }

        public static bool compareBinaryEDSData(byte[] first, byte[] second)
        {
            // A null array on either side, even on both, counts as a difference.
            if (first == null || second == null || first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
