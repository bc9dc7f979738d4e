/*
 * Reads Ethernet interface settings through the base reader. Then, when the 484 helper's
 * processing-interval check returns true, it overwrites ProcessingInterval with 100. The override
 * runs on every ReadData call, after the base has filled interfaceDataStruct, so the replaced
 * value is what later code sees.
 */
using WindLDR.Globals.Functions;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ConfigurationManager;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class EthernetInterfaceSO484 : EthernetInterfaceSOBase
    {
        public EthernetInterfaceSO484()
            : base()
        { }

        public override void ReadData(BinaryReaderEx binaryReader)
        {
            base.ReadData(binaryReader);
            ConvertWebServer();
        }

        private void ConvertWebServer()
        {
            if (HGHelper484.Instance.IsEthernetProcessingIntervalDefault())
            {
                this.interfaceDataStruct.ProcessingInterval = 100;
            }
        }
    }
}
