/*
 * Holds one device row of a tag file: its allocation number and the key derived from it, tag,
 * comment, address parts, origin and the list of places where the device is used. Serialize writes
 * the public read-write properties with XmlSerializer, and each CrossReference in the list writes
 * itself through its own IXmlSerializable methods, while DevProp is left out. DeSerialize reads
 * such text back into this same object, and Clone gives a copy whose cross reference list can
 * change without touching the source's list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One device of a tag file. It travels between the programs as the XML that XmlSerializer
    /// writes for it.
    /// </summary>
    [Serializable]
    public class Device : IDevice, IComSerialize
    {
        /// <summary>
        /// Every string field starts empty rather than null, so a device made with the
        /// parameterless constructor, or read from XML that lacks an element, reads empty for that
        /// value.
        /// </summary>
        private string key = string.Empty;
        private string allocationNo = string.Empty;
        private string tag = string.Empty;
        private string comment = string.Empty;
        private string deviceType = string.Empty;
        private string programFileName = string.Empty;
        private string tagFileName = string.Empty;
        private string deviceAddress = string.Empty;
        private string deviceID = string.Empty;
        private string portNo = string.Empty;
        private string bit = string.Empty;
        private string originator = string.Empty;
        private List<CrossReference> crossRefList = new List<CrossReference>();

        public Device()
        {
        }

        /// <summary>
        /// A device for an allocation number; the key is the number without spaces.
        /// </summary>
        public Device(string allocationNo)
        {
            this.allocationNo = allocationNo;
            // Only spaces are removed, so "X 100" gives the key "X100"; a null allocation number
            // gives an empty key while AllocationNo stays null.
            this.key = allocationNo == null ? string.Empty : allocationNo.Replace(" ", string.Empty);
        }

        public Device(string allocationNo, string tag, string comment)
            : this(allocationNo)
        {
            this.tag = tag;
            this.comment = comment;
        }

        /// <summary>
        /// Key is stored, not computed, so setting AllocationNo later leaves Key as it was.
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string AllocationNo
        {
            get { return allocationNo; }
            set { allocationNo = value; }
        }

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public int Type { get; set; }

        public int Used { get; set; }

        public uint ColorCode { get; set; }

        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        public string ProgramFileName
        {
            get { return programFileName; }
            set { programFileName = value; }
        }

        public string TagFileName
        {
            get { return tagFileName; }
            set { tagFileName = value; }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public string DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        public string PortNo
        {
            get { return portNo; }
            set { portNo = value; }
        }

        public string Bit
        {
            get { return bit; }
            set { bit = value; }
        }

        public string Originator
        {
            get { return originator; }
            set { originator = value; }
        }

        /// <summary>
        /// DevProp is not written to XML, so Serialize never carries it.
        /// </summary>
        [XmlIgnore]
        public IDeviceProperty DevProp { get; set; }

        public List<CrossReference> CrossRefList
        {
            get { return crossRefList; }
            set { crossRefList = value; }
        }

        /// <summary>
        /// A copy with its own cross reference list; the cross references themselves are shared.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, so the copy shares DevProp and, until the next
            // line, the cross reference list itself.
            Device device = (Device)MemberwiseClone();
            device.crossRefList = new List<CrossReference>(crossRefList);
            return device;
        }

        #region IComSerialize Members

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(Device)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void DeSerialize(string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                // XmlSerializer builds a new Device, and its values are copied field by field
                // because DeSerialize fills this existing object rather than returning one.
                Device device = (Device)new XmlSerializer(typeof(Device)).Deserialize(reader);
                key = device.key;
                allocationNo = device.allocationNo;
                tag = device.tag;
                comment = device.comment;
                Type = device.Type;
                Used = device.Used;
                ColorCode = device.ColorCode;
                deviceType = device.deviceType;
                programFileName = device.programFileName;
                tagFileName = device.tagFileName;
                deviceID = device.deviceID;
                deviceAddress = device.deviceAddress;
                portNo = device.portNo;
                bit = device.bit;
                originator = device.originator;
                // The list read from XML is taken over as it is; DevProp is not touched and keeps
                // whatever this object held before.
                crossRefList = device.crossRefList;
            }
        }

        /// <summary>
        /// The interface's Clone goes through the public Clone, and the cast cannot fail because
        /// that method always returns a Device.
        /// </summary>
        IComSerialize IComSerialize.Clone()
        {
            return (IComSerialize)Clone();
        }

        #endregion
    }
}
