using System.Collections.Generic;
using WindLDR.ScriptManager.ScriptCompiler;

namespace ScriptManager.CDC
{
    /// <summary>
    /// The debugging state of one script: its text, its compiled steps, its breakpoints and the
    /// devices it uses.
    /// </summary>
    public class ScriptDebugInfoCDC
    {
        public int ScriptID { get; set; }

        public string ScriptName { get; set; }

        public string ScriptData { get; set; }

        public string ScriptDataType { get; set; }

        public bool IsModified { get; set; }

        public bool IsDebugEnabled { get; set; }

        /// <summary>
        /// The start byte of the step at which the running script stopped.
        /// </summary>
        public int DebugSatrtPoint { get; set; }

        public List<ScriptDebugCodeCDC> ScriptDebugCodeCDCList { get; set; } = new List<ScriptDebugCodeCDC>();

        public List<BreakPointInfoCDC> BreakPointInfoCDCList { get; set; } = new List<BreakPointInfoCDC>();

        public List<UsedDeviceInfo> UsedDevicesInfoList { get; set; } = new List<UsedDeviceInfo>();

        /// <summary>
        /// A copy whose lists can be replaced (as the break point file writer does) without
        /// touching this one.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
