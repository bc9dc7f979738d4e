/*
 * Holds one slave entry of a port as seven strings: an IP address, MastreSlave, the connected
 * component and its type, a printer code and manufacturer, and a name. The copy constructor,
 * Clone, Serialize and DeSerialize all move these same seven values, with XmlSerializer producing
 * and reading the XML form. MainPortInformation clones each entry through Clone when it copies a
 * port.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class SlaveInformation : IComSerialize
    {
        private string ipAddress;
        private string mastreSlave;
        private string connectedComponent;
        private string connectedComponentType;
        private string name;

        /// <summary>
        /// Declared among the fields but handled like the other values: it is copied, cloned and
        /// written to XML.
        /// </summary>
        public string ConnectedComponentType
        {
            get { return connectedComponentType; }
            set { connectedComponentType = value; }
        }
        private string printerCode;
        private string printerManufacturer;

        public SlaveInformation()
        {
        }

        /// <summary>
        /// The source must be non-null. Copying the seven immutable strings gives a fully
        /// independent instance.
        /// </summary>
        public SlaveInformation(SlaveInformation slaveInfo)
        {
            this.IPAddress = slaveInfo.IPAddress;
            this.MastreSlave = slaveInfo.MastreSlave;
            this.ConnectedComponent = slaveInfo.ConnectedComponent;
            this.PrinterCode = slaveInfo.PrinterCode;
            this.PrinterManufacturer = slaveInfo.PrinterManufacturer;
            this.ConnectedComponentType = slaveInfo.ConnectedComponentType;
            this.Name = slaveInfo.Name;
        }
        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }
        public string MastreSlave
        {
            get { return mastreSlave; }
            set { mastreSlave = value; }
        }
        public string ConnectedComponent
        {
            get { return connectedComponent; }
            set { connectedComponent = value; }
        }
        public string PrinterCode
        {
            get { return printerCode; }
            set { printerCode = value; }
        }
        public string PrinterManufacturer
        {
            get { return printerManufacturer; }
            set { printerManufacturer = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #region IComSerialize Members

        /// <summary>
        /// Returns a separate instance built by the copy constructor.
        /// </summary>
        public IComSerialize Clone()
        {
            return new SlaveInformation(this);
        }

        /// <summary>
        /// Parses into a temporary instance and copies each of the seven values. A property added
        /// to the class must also be added here and in the copy constructor, or DeSerialize and
        /// Clone will drop it. Parse errors reach the caller before anything is changed.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            using (StringReader sReader = new StringReader(xmlString))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SlaveInformation));
                SlaveInformation slvInfo = (SlaveInformation)xmlSerializer.Deserialize(sReader);

                this.IPAddress = slvInfo.IPAddress;
                this.MastreSlave = slvInfo.MastreSlave;
                this.ConnectedComponent = slvInfo.ConnectedComponent;
                this.PrinterCode = slvInfo.PrinterCode;
                this.PrinterManufacturer = slvInfo.PrinterManufacturer;
                this.ConnectedComponentType = slvInfo.ConnectedComponentType;
                this.Name = slvInfo.Name;
            }
        }

        public string Serialize()
        {
            string strXML = string.Empty;
            try
            {
                using (StringWriter sWriter = new StringWriter())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SlaveInformation));
                    serializer.Serialize(sWriter, this);
                    strXML = sWriter.ToString();
                    sWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is printed to the console and the empty string is returned.
                Console.WriteLine(ex.Message);
            }
            return strXML;
        }
        #endregion
    }
}
