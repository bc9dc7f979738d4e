/*
 * Two data holders whose properties are set in their constructors and read-only from outside: one
 * pairs a parameter name with an integer index, the other places a named field by bit offset and
 * bit size with its EDS data type.
 */
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.EIP.Dialog
{
    public class EDSParamsInfo
    {
        public EDSParamsInfo(string paramsName, int paramsIndex)
        {
            ParamsName = paramsName;
            ParamsIndex = paramsIndex;
        }

        public string ParamsName { get; private set; }
        public int ParamsIndex { get; private set; }
    }

    public class EDSBinInfoData
    {
        /// <summary>
        /// All four values are stored as given, with no range, sign or null checks on offset, size
        /// or name.
        /// </summary>
        public EDSBinInfoData(int bitOffset, int bitDataSize, EnumEDSDataType dataType, string paramsName)
        {
            BitOffset = bitOffset;
            BitDataSize = bitDataSize;
            DataType = dataType;
            ParamsName = paramsName;
        }

        public int BitOffset { get; private set; }
        public int BitDataSize { get; private set; }
        public EnumEDSDataType DataType { get; private set; }
        public string ParamsName { get; private set; }
    }
}
