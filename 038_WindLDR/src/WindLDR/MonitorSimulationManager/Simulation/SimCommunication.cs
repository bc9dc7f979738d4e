/*
 * Base for the simulated user-communication instructions such as SimReceive. It pairs the
 * instruction Parameter, passed on to InstructionImpl, with the port's UserCommunicationParam, and
 * holds the status codes and masks that derived instructions write into the status register. The
 * ReceivedDataType values are the high-nibble tags of receive-format entries.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimCommunication : InstructionImpl
    {
        internal enum ReceivedDataType { RXD_CONSTANT = 0x10, RXD_BCC = 0x20, RXD_SKIP = 0x30, RXD_DR = 0x80 };

        internal ushort USER_COM_ERR_1 = 0x0001;
        internal ushort USER_COM_ERR_3 = 0x0003;
        internal ushort USER_COM_ERR_4 = 0x0004;
        internal ushort USER_COM_ERR_5 = 0x0005;
        internal ushort USER_COM_ERR_7 = 0x0007;
        internal ushort USER_COM_ERR_8 = 0x0008;
        internal ushort USER_COM_ERR_9 = 0x0009;
        internal ushort USER_COM_ERR_10 = 0x000A;
        internal ushort USER_COM_ERR_11 = 0x000B;
        internal ushort USER_COM_ERR_15 = 0x000F;
        internal ushort USER_COM_ERR_RXD_CANCEL = 0x0080;
        /// <summary>
        /// Masks the low two bits of a BCC entry's second byte, giving a BCC length from 0 to 3.
        /// </summary>
        internal ushort BCC_LENGTH_MASK = 0x3;

        public SimCommunication()
        {
        }

        public SimCommunication(Parameter parameter, UserCommunicationParam userCommParam)
            : base(parameter)
        {
            this.userCommParam = userCommParam;
        }

        internal UserCommunicationParam UserCommParam
        { get { return userCommParam; } }

        private UserCommunicationParam userCommParam;
    }
}
