/*
 * Collects port numbers from an XML tag file into a dictionary supplied by the caller, keying each
 * port to itself; XmlDocument.Load throws on a missing or malformed file, and nothing here catches
 * it.
 */
using System.Collections.Generic;
using System.Xml;

namespace WindOINV3.Serialization484.Tools
{
    public class TagFileSerializer484
    {
        public void ReadExternalWNVTagFile(string filePath, Dictionary<int, int> portNumberDict)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(filePath);

            int port;
            XmlNodeList deviceNodeList = xmlDoc.GetElementsByTagName("Device");
            foreach (XmlNode node in deviceNodeList)
            {
                XmlElement deviceElement = (XmlElement)node;

                XmlNode portNumberNode = node.SelectSingleNode("PortNo");
                // A device without a numeric PortNo is skipped, and a port already present is not
                // added again.
                if (portNumberNode != null && int.TryParse(portNumberNode.InnerText, out port))
                {
                    if (!portNumberDict.ContainsKey(port))
                    {
                        portNumberDict.Add(port, port);
                    }
                }
            }
        }
    }
}
