using System;
using System.Collections.Generic;

namespace TCE.ICore.Data
{
    /// <summary>
    /// The uses of one symbol, as written to and read from a cross reference (XRF) file.
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        public string symbolName = string.Empty;
        public int usedCount;
        public List<CrossReferenceData> lstCrossReferenceData = new List<CrossReferenceData>();

        public string DeviceID { get; set; }
    }
}
