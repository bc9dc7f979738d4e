using System;
using System.IO.Ports;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Looks for the controller on every serial port at each baud rate with the status request,
    /// and keeps the first port and baud rate that answer in the communication settings.
    /// </summary>
    public class CommunicationAutoDetection : Form
    {
        static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200 };
        bool isAutodetectionSuccessfull;

        /// <summary>
        /// The general protocol every controller answers.
        /// </summary>
        class DetectionProtocol : Protocol
        {
            public DetectionProtocol(IConnection connection) : base(connection)
            {
            }
        }

        public CommunicationAutoDetection()
        {
            Text = "Automatic Detection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 60);
            Controls.Add(new Label { Text = "Detecting the PLC...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }

        public bool IsAutodetectionSuccessfull
        {
            get { return isAutodetectionSuccessfull; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Refresh();
            isAutodetectionSuccessfull = Detect();
            Close();
        }

        /// <summary>
        /// On success the serial connection is selected with the port and baud rate found; on
        /// failure the settings are left as they were.
        /// </summary>
        public bool Detect()
        {
            CommunicationSettings settings = GlobalObjects.CommSettings;
            CommunicationSettings.ConnectionType connectionType = settings.SelectedConnectionType;
            string comPort = settings.SerialComm.COMPort;
            int baudRate = settings.SerialComm.BaudRate;
            settings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
            foreach (string portName in SerialPort.GetPortNames())
            {
                foreach (int rate in BaudRates)
                {
                    settings.SerialComm.COMPort = portName;
                    settings.SerialComm.BaudRate = rate;
                    SerialConnection connection = new SerialConnection();
                    bool isFound = new DetectionProtocol(connection).InitializeCommunication(false);
                    connection.Close();
                    if (isFound)
                    {
                        return true;
                    }
                }
            }
            settings.SelectedConnectionType = connectionType;
            settings.SerialComm.COMPort = comPort;
            settings.SerialComm.BaudRate = baudRate;
            return false;
        }
    }
}
