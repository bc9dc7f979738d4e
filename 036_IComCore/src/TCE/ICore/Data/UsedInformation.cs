using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A flow computer register in use: application, array and register number and its data
    /// type, under the ID the panel addresses it by.
    /// </summary>
    [Serializable]
    public class UsedInformation
    {
        public int ID { get; set; }

        public int AppNumber { get; set; }

        public int ArrayNumber { get; set; }

        public int RegisterNumber { get; set; }

        public string DataType { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// The device text "application.array.register:data type", e.g. "11.0.3:Word".
        /// </summary>
        public string GetDeviceName()
        {
            return string.Format("{0}.{1}.{2}:{3}", AppNumber, ArrayNumber, RegisterNumber, DataType);
        }
    }
}
