using System;
using System.Globalization;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// The maintenance link to a controller with a built-in operator panel (FT1J, FT2J), made
    /// before its monitor starts: the panel's own maintenance commands over Ethernet (AB mode, AD
    /// series, LA settings whose password flag asks for the user check, LB user check), and LH,
    /// the request to start monitoring, which answers with the monitor port.
    /// </summary>
    internal class FTxJMaintenanceComm : EthernetDeviceAPI
    {
        private const byte PortTypeEthernet = 3;
        private CommunicationCDC communicationCDC;
        private bool isOpened;

        /// <summary>
        /// Connects to the maintenance port of the controller at ipHostName.
        /// </summary>
        public bool Open(string ipHostName, int maintenancePortNo)
        {
            communicationCDC = new CommunicationCDC();
            communicationCDC.m_byPortType = PortTypeEthernet;
            communicationCDC.m_sCurrentIPAddress = ipHostName;
            communicationCDC.CurrentMaintenancePortNumber = maintenancePortNo;
            string errorMessage = string.Empty;
            isOpened = m_PortManager.OpenPort(communicationCDC, ref errorMessage);
            if (isOpened)
            {
                Initialize(new DeviceCDC());
                SetProtocol(eProtocolType.HG);
            }
            return isOpened;
        }

        public bool IsOpened()
        {
            return isOpened;
        }

        public void Close()
        {
            m_PortManager.ClosePort(communicationCDC);
            isOpened = false;
        }

        /// <summary>
        /// AB: the mode the controller is in.
        /// </summary>
        public bool RequestABCommand(out byte mode)
        {
            bool result = DAPI_AB(1);
            mode = m_pDeviceCDC.m_byMode;
            return result;
        }

        /// <summary>
        /// AD: the series ID of the controller.
        /// </summary>
        public bool RequestADCommand(out byte seriesID)
        {
            bool result = DAPI_AD();
            seriesID = (byte)m_pDeviceCDC.m_unSeriesID;
            return result;
        }

        /// <summary>
        /// The series ID the controller of the project answers AD with.
        /// </summary>
        public static byte GetSeriesIDFromCurrentPLCType(EnumPLCTypes plcType)
        {
            return (byte)(GlobalFunctions.IsFT1J(plcType) ? eOIType.E_FT1J_4F : eOIType.E_FT2J_7U);
        }

        /// <summary>
        /// LA: 1 when the controller asks for the user name and password first, else 0.
        /// </summary>
        public bool ReadOpenSecDiagParameter(out int openSecDiag)
        {
            bool result = DAPI_LA();
            openSecDiag = result && m_pDeviceCDC.IsOpenEnterPasswordDialog ? 1 : 0;
            return result;
        }

        /// <summary>
        /// LB: the controller checks the user name and password.
        /// </summary>
        public bool ConfirmPassword(string userName, string password)
        {
            return DAPI_LB(userName, password, false);
        }

        /// <summary>
        /// LH: asks the controller to start monitoring; its answer (four hex digits) is the port
        /// the monitor connects to.
        /// </summary>
        public bool RequestToStartMonitor(ref int monitorPortNo)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulWaitTime = 0;
            FlushWriteBuffer();
            m_WriteBuffer.Add(0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('H'));
            string checkSum = string.Format("{0:X2}", CalculateDTECheckSum(m_WriteBuffer, true));
            m_WriteBuffer.Add(Convert.ToByte(checkSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(checkSum[1]));
            m_WriteBuffer.Add(0x0D);

            if (!TransactDTETypeSTXPkt(m_iRetryCount, 4, m_ulMonTimeTxtion1, true, m_ulWaitTime) || m_ReadBuffer.Count != 4)
            {
                return false;
            }
            int portNo;
            if (!int.TryParse(Encoding.ASCII.GetString(m_ReadBuffer.ToArray()), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out portNo))
            {
                return false;
            }
            monitorPortNo = portNo;
            return true;
        }
    }
}
