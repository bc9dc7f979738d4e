/*
 * Holds one communication port's settings as plain strings, along with a list of SlaveInformation
 * records, and converts the whole set to and from XML text. The copy constructor copies every
 * string and clones each slave. As a result, Clone returns an instance whose slaves can be edited
 * without touching the source. Serialize runs XmlSerializer over this instance, nested slaves
 * included, and returns the text, or an empty string after printing the error to the console.
 * DeSerialize parses into a temporary instance and copies its values onto this one, taking over
 * the parsed slave list as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;
using System.Windows.Forms;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class MainPortInformation : IComSerialize
    {
        private string port;
        private string deviceNo;
        private string ipAddress;
        private string protocol;
        private string masterSlave;
        private string cableType;
        private string networkType;
        private string baudrate;
        private string stopBits;
        private string dataBits;
        private string parity;
        private string flowControl;
        /// <summary>
        /// Starts as an empty list so a new instance can be copied and serialized at once. The copy
        /// constructor enumerates the source's list, so that list must not be null when copying.
        /// </summary>
        private List<SlaveInformation> slavesinfo = new List<SlaveInformation>();

        public MainPortInformation()
        {
        }

        /// <summary>
        /// The source must be non-null. Strings are immutable, so sharing them is enough, while
        /// slaves are cloned one by one so the two instances hold separate slave objects.
        /// </summary>
        public MainPortInformation(MainPortInformation mainPortInformation)
        {
            this.port = mainPortInformation.Port;
            this.deviceNo = mainPortInformation.DeviceNo;
            this.ipAddress = mainPortInformation.IPAddress;
            this.protocol = mainPortInformation.Protocol;
            this.masterSlave = mainPortInformation.MasterSlave;
            this.cableType = mainPortInformation.CableType;
            this.networkType = mainPortInformation.NetworkType;
            this.baudrate = mainPortInformation.Baudrate;
            this.stopBits = mainPortInformation.StopBits;
            this.dataBits = mainPortInformation.DataBits;
            this.parity = mainPortInformation.Parity;
            this.flowControl = mainPortInformation.FlowControl;
            this.SlavesInfo = new List<SlaveInformation>();
            foreach (SlaveInformation slvInfo in mainPortInformation.SlavesInfo)
                this.SlavesInfo.Add((SlaveInformation)slvInfo.Clone());
        }


        public string Port
        {
            get { return port; }
            set { port = value; }
        }
        public string DeviceNo
        {
            get { return deviceNo; }
            set { deviceNo = value; }
        }
        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }
        public string Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }
        public string MasterSlave
        {
            get { return masterSlave; }
            set { masterSlave = value; }
        }
        public string CableType
        {
            get { return cableType; }
            set { cableType = value; }
        }
        public string NetworkType
        {
            get { return networkType; }
            set { networkType = value; }
        }

        public string Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }

        public string StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }
        public string DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        public string FlowControl
        {
            get { return flowControl; }
            set { flowControl = value; }
        }
        /// <summary>
        /// The setter stores the given list itself, so the caller and this instance share it
        /// afterwards.
        /// </summary>
        public List<SlaveInformation> SlavesInfo
        {
            get { return this.slavesinfo; }
            set { this.slavesinfo = value; }
        }

        #region IComSerialize Members

        public IComSerialize Clone()
        {
            return new MainPortInformation(this);
        }

        /// <summary>
        /// Exceptions from XmlSerializer on malformed or mismatched XML are not caught here and
        /// reach the caller. This instance is then left unchanged, because values are copied only
        /// after parsing succeeds.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            using (StringReader sReader = new StringReader(xmlString))
            {
                // XmlSerializer reads and writes the public read/write properties and uses each
                // property name as the element name. Renaming a property therefore stops
                // previously saved strings from filling it.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MainPortInformation));
                MainPortInformation mainPortInfo = (MainPortInformation)xmlSerializer.Deserialize(sReader);
                this.Port = mainPortInfo.Port;
                this.DeviceNo = mainPortInfo.DeviceNo;
                this.IPAddress = mainPortInfo.IPAddress;
                this.Protocol = mainPortInfo.Protocol;
                this.MasterSlave = mainPortInfo.MasterSlave;
                this.CableType = mainPortInfo.CableType;
                this.NetworkType = mainPortInfo.NetworkType;
                this.Baudrate = mainPortInfo.Baudrate;
                this.StopBits = mainPortInfo.StopBits;
                this.DataBits = mainPortInfo.DataBits;
                this.Parity = mainPortInfo.Parity;
                this.FlowControl = mainPortInfo.FlowControl;
                // The parsed list object is taken over, not copied. Any reference held to the old
                // SlavesInfo list no longer reflects this instance.
                this.SlavesInfo = mainPortInfo.SlavesInfo;
            }
        }

        public string Serialize()
        {
            string strXML = string.Empty;
            try
            {
                using (StringWriter sWriter = new StringWriter())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MainPortInformation));
                    serializer.Serialize(sWriter, this);
                    strXML = sWriter.ToString();
                    sWriter.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return strXML;
        }
        #endregion
    }
}
