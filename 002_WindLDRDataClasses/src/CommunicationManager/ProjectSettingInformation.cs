/*
 * Describes a project setting: file name, component type, name and model, an extension string, and
 * a list of MainPortInformation records that each carry their own slaves. Clone deep-copies
 * through the private constructor, which clones each port and, through it, each port's slaves.
 * Serialize writes the whole tree as one XmlSerializer document. DeSerialize parses such a
 * document and copies its values onto this instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class ProjectSettingInformation : IComSerialize
    {
        private string extn;
        /// <summary>
        /// FileName, ComponentType and ComponentModel start as empty strings, while ComponentName
        /// and extension start as null.
        /// </summary>
        private string fileName = string.Empty;
        private string componentType = string.Empty;
        private string componentName;
        private string componentModel = string.Empty;
        private List<MainPortInformation> portsInfo = new List<MainPortInformation>();

        public ProjectSettingInformation()
        {
        }

        /// <summary>
        /// Private copy used by Clone; each port is deep-copied through its own Clone. extension is
        /// copied as well.
        /// </summary>
        private ProjectSettingInformation(ProjectSettingInformation projectSettingInformation)
        {
            this.ComponentName = projectSettingInformation.ComponentName;
            this.ComponentModel = projectSettingInformation.ComponentModel;
            this.ComponentType = projectSettingInformation.ComponentType;
            this.FileName = projectSettingInformation.FileName;
            this.extension = projectSettingInformation.extension;
            this.portsInfo = new List<MainPortInformation>();
            // Enumerates the source's PortInfo, which must not be null here.
            foreach (MainPortInformation portInfo in projectSettingInformation.PortInfo)
                this.portsInfo.Add((MainPortInformation)portInfo.Clone());
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        public string ComponentModel
        {
            get { return componentModel; }
            set { componentModel = value; }
        }

        /// <summary>
        /// The XML element name comes from this property name, not from the field, so renaming it
        /// changes the saved format.
        /// </summary>
        public List<MainPortInformation> PortInfo
        {
            get { return portsInfo; }
            set { portsInfo = value; }
        }


        /// <summary>
        /// As a public read/write property, extension is written by Serialize. Because DeSerialize
        /// skips it, a round trip keeps whatever value this instance already had.
        /// </summary>
        public string extension
        {
            get
            {
                return extn;
            }

            set
            {
                extn= value;
            }
        }

       

        public string ComponentName
        { get { return this.componentName; }
            set { this.componentName = value; } }

        #region IComSerialize Members

        public IComSerialize Clone()
        {
            return new ProjectSettingInformation(this);
        }

      
        /// <summary>
        /// Values go straight into the backing fields, which has the same effect as the trivial
        /// setters. Parse errors reach the caller before anything is assigned.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
  
            using (StringReader sReader = new StringReader(xmlString))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProjectSettingInformation));
                ProjectSettingInformation projectInfo = (ProjectSettingInformation)xmlSerializer.Deserialize(sReader);
                this.fileName = projectInfo.FileName;
                // extension is not restored.
                this.componentType = projectInfo.ComponentType;
                this.componentName = projectInfo.ComponentName;
                this.componentModel = projectInfo.ComponentModel;
                // The parsed port list is taken over as the same object rather than cloned.
                this.PortInfo = projectInfo.PortInfo;
            }
        }

        public string Serialize()
        {
            string strXML = string.Empty;

            try
            {
                using (StringWriter sWriter = new StringWriter())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ProjectSettingInformation));
                    serializer.Serialize(sWriter, this);
                    strXML = sWriter.ToString();
                    sWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is printed and the empty string is returned instead of XML.
                Console.WriteLine(ex.Message);
            }
            return strXML;
        }
        #endregion
    }
}
