/*
 * Factory contract that returns a connection for a connection type and a protocol for a PLC type.
 */
namespace WindLDR.CommonInterfaces
{
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.PLCCommunication;
    using CommonInterfaces;


    #region public interface IConnectionManager

	public interface IConnectionManager
	{
		IConnection GetConnection(CommunicationSettings.ConnectionType connectionType);
		IProtocol GetProtocol(EnumPLCTypes plcType);
	}
    #endregion
}
