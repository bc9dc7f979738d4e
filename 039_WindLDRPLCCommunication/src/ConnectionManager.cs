/*
 * Builds a serial or Ethernet connection and then a protocol object chosen by PLC model, which is
 * handed that connection. GetConnection stores the connection it creates, and GetProtocol passes
 * that stored connection into the protocol constructor. GetConnection therefore has to be called
 * first; otherwise the protocol receives null or an earlier connection. Both results are kept in
 * fields between calls.
 */
namespace WindLDR.PLCCommunication
{
    using System;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.PLCCommunication;

    public class ConnectionManager : IConnectionManager
    {
        /// <summary>
        /// Protected, so derived managers can read or replace the connection that GetProtocol hands
        /// on.
        /// </summary>
        protected IConnection connectionObject;
        /// <summary>
        /// Kept between calls, so a PLC model the switch does not list returns the previously built
        /// protocol, or null if none has been built.
        /// </summary>
        private IProtocol protocol;

        /// <summary>
        /// Implemented explicitly, so this method can be called only through an IConnectionManager
        /// reference.
        /// </summary>
        IConnection IConnectionManager.GetConnection(CommunicationSettings.ConnectionType connectionType)
        {
            try
            {
                switch (connectionType)
                {
                    case CommunicationSettings.ConnectionType.Serial:
                        this.connectionObject = new SerialConnection();
                        break;

                    case CommunicationSettings.ConnectionType.Ethernet:
                        this.connectionObject = new EthernetConnection();
                        break;

                    default:
                        // Any other connection type yields null, and a later GetProtocol call
                        // would then pass null to the protocol constructor.
                        this.connectionObject = null;
                        break;
                }
                return this.connectionObject;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public virtual IProtocol GetProtocol(EnumPLCTypes plcType)
        {
            switch (plcType)
            {
                // OpenNet uses the OpenNet protocol, while the TriStar models below use
                // ValterenProtocol and are given the model value.
                case EnumPLCTypes.OpenNet:
                    this.protocol = new OpenNetProtocol(this.connectionObject);
                    break;

                case EnumPLCTypes.TriStar50M:
                case EnumPLCTypes.TriStar75M:
                case EnumPLCTypes.TriStar50R:
                case EnumPLCTypes.TriStar75R:
                case EnumPLCTypes.TriStar10R:
                case EnumPLCTypes.TriStar15R:
                case EnumPLCTypes.TriStar20R:
                case EnumPLCTypes.TriStar40R:
                case EnumPLCTypes.TriStar60R:
                // The three FC5A_C...R2 models belong to this group with the TriStar and FC4A
                // models, not to the FC5A group below.
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                    this.protocol = new ValterenProtocol(this.connectionObject, plcType);
                    break;

                // These models share FC5AProtocol without a model value, unlike the groups that
                // pass plcType on.
                case EnumPLCTypes.FC5A:
                case EnumPLCTypes.FC5A_CT20:
                case EnumPLCTypes.FC5A_CT10:
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    this.protocol = new FC5AProtocol(this.connectionObject);
                    break;

                case EnumPLCTypes.FT1A:
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                case EnumPLCTypes.FT1A_1E10R:
                case EnumPLCTypes.FT1A_E1R:
                case EnumPLCTypes.FT1A_EB11R:
                    // The model value is passed so one protocol class can serve all the listed
                    // FT1A variants.
                    this.protocol = new FT1AProtocol(this.connectionObject, plcType);
                    break;

                case EnumPLCTypes.FT1A_TOUCH:
                    // The touch model has its own protocol class even though its name shares the
                    // FT1A prefix.
                    this.protocol = new TouchProtocol(this.connectionObject);
                    break;
            }
            return this.protocol;
        }
    }
}
