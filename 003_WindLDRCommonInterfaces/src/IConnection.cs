/*
 * Contract for a PLC communication link. It opens either from its current settings or from
 * explicit serial port parameters, reads into a caller's buffer passed by ref, writes a buffer,
 * and closes. Read, ReadBySize and Write each take a data length and return an int. RTS is set and
 * reset for a communication ID, and settings change by a type name and an object value. There are
 * further open paths for pass-through and USB, and calls for HGxG initialisation and HG device
 * replies.
 */
namespace WindLDR.CommonInterfaces
{
    using CommonInterfaces;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.PLCCommunication;
    public interface IConnection
    {
        #region Methods

        ConnectionStatus GetConnectionStatus { get; }
        CommunicationSettings.ConnectionType ConnectionType { get; }

        bool Open(bool showMessage);

        bool Open(string comPortName, System.UInt16 dataBits, System.UInt16 parity, int baudRate, System.UInt16 stopBits, uint timeOut);

        bool Close();
        bool IsPortOpen { get; }
        int ReadBySize(ref byte[] dataReceive, int dataLength);


        int Read(ref byte[] dataReceive, int dataLength);

        int Write(byte[] dataTransmit, int dataLength);

        void ChangeConnectionSetting(string settingType, object settingValue);

        bool SetRTS(int commID);
        
        bool ResetRTS(int commID);

        void ClearConnectionErrors();
        bool OpenConnectionForPassThru(bool showMessage);
        bool OpenConnectionForUSBPLC(bool showMessage);
        bool InitializeCommunicationWithHGxG();
        int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead);
        bool IsConnectionBroken();

        #endregion
    }
}
