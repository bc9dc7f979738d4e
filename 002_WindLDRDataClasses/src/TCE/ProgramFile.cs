/*
 * Holds the settings of one host program file as plain strings: file name, tag file, driver, PLC
 * type, host PLC, configuration file, section and display text. It has two separate XML forms. The
 * ISerialize members write and read five named elements through XMLNode and only print errors to
 * the console. The IComSerialize members round-trip the whole object with XmlSerializer and let
 * errors reach the caller. Its two clone paths copy different sets of fields.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.DataClasses.CommunicationManager;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.TCE
{
    /// <summary>
    /// This class holds the Host Program File for each of the Host Program as well as the TagName file. 
    /// This class should have Program Files Path, TagFile Path and the Configuraiton File from TCE Core.
    /// </summary>
    public class ProgramFile : ISerialize, IComSerialize
    {
        string name;
        string tagFileName;
        string driverName;
        string plcType;
        string  hostPLCName;
        string configFile;
        string section;
        string displaytext;
        
        #region Constructors

        /// <summary>
        /// Only the name is set, and every other field stays null.
        /// </summary>
        public ProgramFile(string FileName)
        {
            this.name = FileName;
        }

        public ProgramFile()
        {
          
        }

        /// <summary>
        /// Copies the name, tag file, driver, host PLC, config file and section. PLC type and
        /// display text stay null in the copy, which Clone returns.
        /// </summary>
        public ProgramFile(ProgramFile programFile)
        {
            this.name = programFile.Name;
            this.tagFileName = programFile.TagFileName;
            this.driverName = programFile.DriverName;
            this.hostPLCName = programFile.hostPLCName;
            this.configFile = programFile.ConfigFile;
            this.section = programFile.Section;

        }

        #endregion

        #region Properties

        /// <summary>
        /// Program File Name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Section
        {
            get { return section; }
            set { section = value; }
        }

        /// <summary>
        /// Tag Name File Name
        /// </summary>
        public string TagFileName
        {
            get { return tagFileName; }
            set { tagFileName = value; }
        }

        /// <summary>
        /// TCE Driver Name
        /// </summary>
        public string DriverName
        {
            get { return driverName; }
            set { driverName = value; }
        }

        /// <summary>
        /// Host Program PLC Type.
        /// </summary>
        public string PLCType
        {
            get { return plcType; }
            set { plcType = value; }
        }

        /// <summary>
        /// TCE Driver Configuration File.
        /// </summary>
        public string ConfigFile
        {
            get { return configFile; }
            set { configFile = value; }
        }

        public string HostPLCName
        {
            get { return hostPLCName; }
            set { hostPLCName = value; }
        }

        public String DisplayText
        {
            get { return displaytext; }
            set { displaytext = value; }
        }

        #endregion

        #region ISerialize Members

        public String Serialize()
        {
           return CreateXMLStructure().Serialize();
        }

        /// <summary>
        /// Parse failures are printed to the console and swallowed, and this instance keeps its
        /// values.
        /// </summary>
        public void DeSerialize(String xmlString)
        {
            try
            {
                XMLNode xmlNode = new XMLNode();
                xmlNode.DeSerialize(xmlString);
                DeSerialize(xmlNode);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                // The assignments run in this order. An exception stops the remaining ones, while
                // earlier values stay set.
                Name = xmlNode.FindElement("Name").ElementValue.ToString();
                hostPLCName = xmlNode.FindElement("HostPLCName").ElementValue.ToString();
                tagFileName = xmlNode.FindElement("TagFileName").ElementValue.ToString();
                Section = xmlNode.FindElement("Section").ElementValue.ToString();
                DisplayText = xmlNode.FindElement("DisplayText").ElementValue.ToString();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// This method creates XMLStructure and return the XMLNode. This will be used to serialize the derived class.
        /// </summary>
        /// <returns>XMLNode</returns>
        public XMLNode CreateXMLStructure()
        {
            XMLNode xmlNode = new XMLNode();
            // Name serves as both the node name and its key.
            xmlNode.Name = Name;
            xmlNode.Key = Name;
            try 
            {
                // Only these five values are written. Driver, PLC type and config file are not, so
                // the XMLNode DeSerialize cannot restore them.
                xmlNode.AddElement("Name", this.Name);
                xmlNode.AddElement("HostPLCName", this.hostPLCName);
                xmlNode.AddElement("TagFileName", this.tagFileName);
                xmlNode.AddElement("Section", this.Section);
                xmlNode.AddElement("DisplayText", this.DisplayText);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return xmlNode;
        }

        #endregion

        public object Clone()
        {
            return new ProgramFile(this);    
        }
        #region IComSerialize Members

        void IComSerialize.DeSerialize(String xmlString)
        {
            using (var reader = new System.IO.StringReader(xmlString))
            {                
                // XmlSerializer builds a separate ProgramFile through the public parameterless
                // constructor and the public properties. Only five of its values are copied into
                // this instance, and exceptions reach the caller.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ProgramFile));
                var result = (ProgramFile)serializer.Deserialize(reader);
                Name = result.Name;
                hostPLCName = result.hostPLCName;
                tagFileName = result.tagFileName;
                Section = result.Section;
                DisplayText = result.DisplayText;
            }
        }

        String IComSerialize.Serialize()
        {
            string serializedXML;
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                // XmlSerializer writes every public read/write property, so all eight values
                // appear in this form.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ProgramFile));
                serializer.Serialize(writer, this);

                serializedXML = writer.ToString(); 

                writer.Close();
            }
            return serializedXML;
        }

        IComSerialize IComSerialize.Clone()
        {
            // Unlike Clone, this copy sets all eight properties.
            ProgramFile programFile = new ProgramFile();
            programFile.Name = this.Name;
            programFile.HostPLCName = this.HostPLCName;
            programFile.ConfigFile = this.ConfigFile;
            programFile.Section = this.Section;
            programFile.TagFileName = this.TagFileName;
            programFile.PLCType = this.PLCType;
            programFile.DriverName = this.DriverName;
            programFile.DisplayText = this.DisplayText;
            return programFile;
        }

        #endregion

    }

}
