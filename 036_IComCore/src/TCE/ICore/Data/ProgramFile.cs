using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Common.Defines;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A program (a controller, an operator panel or a host) of the tag editor with its tag file,
    /// cross reference file and the section of the configuration file that lists its devices.
    /// </summary>
    [Serializable]
    public class ProgramFile : IComSerialize
    {
        /// <summary>
        /// PC maker and machine codes of the drivers whose devices are not plain addresses.
        /// </summary>
        private const int MAKER_ALLEN_BRADLEY = 17;
        private const int MACHINE_AB_NATIVE_TAG = 6;
        private const int MACHINE_AB_MICRO800 = 7;
        private const int MAKER_VELLEDEX = 27;
        private const int MACHINE_VELLEDEX_ROC = 0;
        private const int MAKER_DRAVEVIO = 30;
        private const int MACHINE_DRAVEVIO_TOTAL_FLOW_1 = 1;
        private const int MACHINE_DRAVEVIO_TOTAL_FLOW_2 = 2;

        private List<TagFile> associatedTagFiles = new List<TagFile>();

        public ProgramFile()
        {
        }

        public ProgramFile(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// The name before the last rename.
        /// </summary>
        public string OldFileName { get; set; }

        public string TagFileName { get; set; }

        public string XRefFileName { get; set; }

        public string CSVFileName { get; set; }

        public string HostPLCName { get; set; }

        /// <summary>
        /// The section of the configuration file, e.g. "PLCDEVICE".
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// The key of the configuration file in Config.xml.
        /// </summary>
        public string SIFNodeID { get; set; }

        public string ConfigFile { get; set; }

        /// <summary>
        /// 1 for an operator panel program, 2 for a ladder program.
        /// </summary>
        public int Type { get; set; }

        public string ValueText { get; set; }

        public DeviceAddressFormat DeviceFormat { get; set; }

        public bool DeviceFormatEnabled { get; set; }

        public bool IsKeepColonFormat { get; set; }

        public int PCMakerCode { get; set; }

        public int MachineCode { get; set; }

        public List<TagFile> AssociatedTagFiles
        {
            get { return associatedTagFiles; }
            set { associatedTagFiles = value; }
        }

        /// <summary>
        /// Allen-Bradley Logix native tags.
        /// </summary>
        public bool IsABNativeTag()
        {
            return PCMakerCode == MAKER_ALLEN_BRADLEY && MachineCode == MACHINE_AB_NATIVE_TAG;
        }

        /// <summary>
        /// Allen-Bradley Micro800 controller tags.
        /// </summary>
        public bool IsABMicro800ControllerTag()
        {
            return PCMakerCode == MAKER_ALLEN_BRADLEY && MachineCode == MACHINE_AB_MICRO800;
        }

        public bool IsVelledexProtocol()
        {
            return PCMakerCode == MAKER_VELLEDEX && MachineCode == MACHINE_VELLEDEX_ROC;
        }

        public bool IsDRAVEVIOProtocol()
        {
            return PCMakerCode == MAKER_DRAVEVIO && (MachineCode == MACHINE_DRAVEVIO_TOTAL_FLOW_1 || MachineCode == MACHINE_DRAVEVIO_TOTAL_FLOW_2);
        }

        #region IComSerialize Members

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(ProgramFile)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void DeSerialize(string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                ProgramFile programFile = (ProgramFile)new XmlSerializer(typeof(ProgramFile)).Deserialize(reader);
                CopyFrom(programFile);
            }
        }

        public IComSerialize Clone()
        {
            ProgramFile programFile = new ProgramFile();
            programFile.CopyFrom(this);
            return programFile;
        }

        #endregion

        private void CopyFrom(ProgramFile programFile)
        {
            Name = programFile.Name;
            OldFileName = programFile.OldFileName;
            TagFileName = programFile.TagFileName;
            XRefFileName = programFile.XRefFileName;
            CSVFileName = programFile.CSVFileName;
            HostPLCName = programFile.HostPLCName;
            Section = programFile.Section;
            SIFNodeID = programFile.SIFNodeID;
            ConfigFile = programFile.ConfigFile;
            Type = programFile.Type;
            ValueText = programFile.ValueText;
            DeviceFormat = programFile.DeviceFormat;
            DeviceFormatEnabled = programFile.DeviceFormatEnabled;
            IsKeepColonFormat = programFile.IsKeepColonFormat;
            PCMakerCode = programFile.PCMakerCode;
            MachineCode = programFile.MachineCode;
            AssociatedTagFiles = new List<TagFile>(programFile.AssociatedTagFiles);
        }
    }
}
