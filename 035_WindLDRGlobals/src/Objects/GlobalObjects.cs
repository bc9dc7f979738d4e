/*
 * Holds application-wide state in static fields behind plain get/set properties: communication
 * settings, the telephony manager with its modem line and call, display and operand-format flags,
 * force status, colors, file encoding, the main form's name and the open project's tag table.
 * Setters store values without checks, so every reader sees the last value written, and all values
 * live as long as the process.
 */
using System.Drawing;
using System.Text;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.TAPI2Wrapper;

namespace WindLDR.Globals.Objects
{
    public class GlobalObjects
    {
        /// <summary>
        /// These four references stay null until assigned through their properties, so code that
        /// reads them before setup sees null.
        /// </summary>
        private static CommunicationSettings communicationSettings;
        private static Tapi tapiManager;
        private static TapiLine modemLine;
        private static TapiCall modemCall;

        /// <summary>
        /// Defaults: everything is drawn and operand values show in decimal until changed.
        /// </summary>
        private static bool drawAll = true;
        private static bool isOperandValuesInDec = true;
        /// <summary>
        /// Both flags start false, and forceStatus holds the null character until a status is
        /// stored.
        /// </summary>
        private static bool isModbusHexChecked = false;
        private static bool isForceSupported = false;
        private static char forceStatus = '\0';

        /// <summary>
        /// Left uninitialized, so both colors read as Color.Empty until assigned.
        /// </summary>
        private static Color backgroundColor;
        private static Color textColor;

        /// <summary>
        /// UTF-8 unless replaced through FileEncoding.
        /// </summary>
        private static Encoding fileEncoding = Encoding.UTF8;

        /// <summary>
        /// Starts empty rather than null, so string calls on MainFormName work before it is set.
        /// </summary>
        private static string mainFormName = string.Empty;

		public static CommunicationSettings CommSettings
        {
            get { return communicationSettings; }
            set { communicationSettings = value; }
        }

        public static bool DrawAll
        {
            get { return drawAll; }
            set { drawAll = value; }
        }

        public static bool IsOperandValuesInDec
        {
            get { return isOperandValuesInDec; }
            set { isOperandValuesInDec = value; }
        }

        public static bool IsModbusHexChecked
        {
            get { return isModbusHexChecked; }
            set { isModbusHexChecked = value; }
        }

        public static Tapi TapiManager
        {
            get { return tapiManager; }
            set { tapiManager = value; }
        }

        public static TapiLine ModemLine
        {
            get { return modemLine; }
            set { modemLine = value; }
        }

        public static TapiCall ModemCall
        {
            get { return modemCall; }
            set { modemCall = value; }
        }
        
        public static char ForceStatus
        {
            get { return forceStatus; }
            set { forceStatus = value; }
        }

        public static bool IsForceSupported
        {
            get { return isForceSupported; }
            set { isForceSupported = value; }
        }

        public static Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public static Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public static Encoding FileEncoding
        {
            get { return fileEncoding; }
            set { fileEncoding = value; }
        }

        public static string MainFormName
        {
            get { return mainFormName; }
            set { mainFormName = value; }
        }

        /// <summary>
        /// The 6x two-phase high-speed counter mode of the special purpose items.
        /// </summary>
        public static bool TwoPhaseHSCx6Mode { get; set; }

        /// <summary>
        /// The tag table of the open project.
        /// </summary>
        public static WindLDR.CommonInterfaces.TagManager.ISymbolTable SymbolTable { get; set; }
    }
}
