/*
 * Supplies the data-file protocol for XD-series PLC types to the base connection manager.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.PLCCommunication;

namespace PLCDataFileManager.Protocol
{
    public class DataFileConnectionManager : ConnectionManager
    {
        IProtocol protocol;

        public override IProtocol GetProtocol(EnumPLCTypes plcType)
        {
            switch (plcType)
            {
                case EnumPLCTypes.XD10:
                case EnumPLCTypes.XD20:
                case EnumPLCTypes.XD30:
                case EnumPLCTypes.XD60:
                    // Each XD call builds a new protocol over the inherited connection.
                    protocol = new DataFileManagerProtocol(connectionObject);
                    break;
                // Other types leave the field unchanged, returning the last protocol built, or
                // null.
                default:
                    break;
            }
            return protocol;
        }
    }
}
