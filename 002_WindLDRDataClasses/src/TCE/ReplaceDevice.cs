/*
 * Pairs an old Device with a new Device for a replacement and collects such pairs in a list. Both
 * types round-trip through XmlSerializer. Serialize prints any exception to the console and
 * rethrows it. DeSerialize reads into a temporary instance and copies its values into this one.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.TCE
{
    public class ReplaceDevice : IComSerialize
    {
       /// <summary>
       /// Both devices start as new Device objects, so the parameterless constructor gives a pair
       /// with no null members.
       /// </summary>
       Device oldDevice=new Device();
        Device newDevice=new Device();
        public ReplaceDevice()
        { }

        public ReplaceDevice(Device oldDev, Device NewDev)
        {
            oldDevice = oldDev;
            newDevice = NewDev;
        }

        public Device OldDevice
        {
            get { return oldDevice; }
            set { oldDevice = value; }
        }

        public Device NewDevice
        {
            get { return newDevice; }
            set { newDevice = value; }
        }

        #region IComSerialize Members

        void IComSerialize.DeSerialize(string xmlString)
        {
            using (var reader = new StringReader(xmlString))
            {
                var serializer = new XmlSerializer(typeof(ReplaceDevice));
                var result = (ReplaceDevice)serializer.Deserialize(reader);
                // The deserialized devices replace this pair's values, and exceptions from
                // Deserialize reach the caller.
                oldDevice = result.OldDevice;
                newDevice = result.NewDevice;
            }
        }

        string IComSerialize.Serialize()
        {
            string writer = string.Empty;
            try
            {
                using (var sw = new StringWriter())
                {
                    var serializer = new XmlSerializer(typeof(ReplaceDevice));
                    serializer.Serialize(sw, this);
                    writer = sw.ToString();
                    sw.Close();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw;
            }
            return writer;
        }

        IComSerialize IComSerialize.Clone()
        {
            ReplaceDevice replaceDevice = new ReplaceDevice();
            // The clone gets the same OldDevice and NewDevice values, and no copy method is called
            // on them.
            replaceDevice.OldDevice=this.oldDevice;
            replaceDevice.NewDevice=this.newDevice;
            return replaceDevice;
        }

        #endregion
    }

    public class ReplaceDevices : IComSerialize
    {
        #region IComSerialize Members

        void IComSerialize.DeSerialize(string xmlString)
        {
            using (var reader = new StringReader(xmlString))
            {
                var serializer = new XmlSerializer(typeof(ReplaceDevices));
                var result = (ReplaceDevices)serializer.Deserialize(reader);
                // The whole list is replaced by the deserialized one.
                offLineReplaceDevices = result.OffLineReplaceDevices;
            }
        }

        string IComSerialize.Serialize()
        {
            string writer = string.Empty;
            try
            {
                using (var sw = new StringWriter())
                {
                    var serializer = new XmlSerializer(typeof(ReplaceDevices));
                    serializer.Serialize(sw, this);
                    writer = sw.ToString();
                    sw.Close();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw;
            }
            return writer;
        }

        IComSerialize IComSerialize.Clone()
        {
            // Returns a new instance with its own empty list, so the current entries are not
            // carried into it.
            ReplaceDevices rplcdevices = new ReplaceDevices();
            return rplcdevices;
        }

        #endregion

        /// <summary>
        /// Starts empty, so a fresh collection serializes with no entries.
        /// </summary>
        private List<ReplaceDevice> offLineReplaceDevices = new List<ReplaceDevice>();

        public List<ReplaceDevice> OffLineReplaceDevices
        {
            get { return offLineReplaceDevices; }
            set { offLineReplaceDevices = value; }
        }
    }
}
