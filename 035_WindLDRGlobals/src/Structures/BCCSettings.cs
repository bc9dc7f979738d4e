/*
 * Plain value holders. SimulationSettings carries a port number, a communication mode and a
 * watchdog timer, and BCCSettings carries a start position plus calculation, conversion and digit
 * choices. Both are structs, so every assignment copies all their fields.
 */
using System.Windows.Forms;

namespace WindLDR.Globals.Structures
{
    /// <summary>
    /// A default instance holds 0 in all three settings, and the setters accept any int without
    /// range checks.
    /// </summary>
    public struct SimulationSettings
    {

        #region Members

        private int portNumber;
        private int communicationMode;
        private int watchdogTimer;

        #endregion

        #region Properties
        public int PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }
        }
        public int CommunicationMode
        {
            get { return communicationMode; }
            set { this.communicationMode = value; }
        }
        public int WatchdogTimer
        {
            get { return watchdogTimer; }
            set { watchdogTimer = value; }
        }
        #endregion
    }

    public struct BCCSettings
    {
        /// <summary>
        /// The member values equal the digit counts they name, so casting Digs to int gives 1 or 2.
        /// </summary>
        public enum Digits
        {
            One = 1,
            Two = 2
        }
        public enum ConversionType
        {
            BinaryToASCII = 0,
            None = 1
        }
        public enum CalculationType
        {
            XOR = 0,
            ADD = 1,
            ADD_2Comp = 2,
            ModbusASCII = 3,
            ModbusRTU = 4
        };

        #region Members
        /// <summary>
        /// A default BCCSettings has StartPosition 0, CalcType XOR and ConvType BinaryToASCII,
        /// because those members are 0. Its Digs is also 0, which matches neither Digits member.
        /// </summary>
        int startPosition;
        CalculationType calcType;
        ConversionType convType;
        Digits digs;
        #endregion

        #region Properties
        
        public int StartPosition
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        public CalculationType CalcType
        {
            get { return calcType; }
            set { calcType = value; }
        }

        public ConversionType ConvType
        {
            get { return convType; }
            set { convType = value; }
        }

        public Digits Digs
        {
            get { return digs; }
            set { digs = value; }
        }
        #endregion
    }

}
