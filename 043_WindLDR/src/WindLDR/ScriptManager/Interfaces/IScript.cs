using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ScriptCompiler;
using ScriptManager.ScriptInterfaces;

namespace WindLDR.ScriptManager.Interfaces
{
    /// <summary>
    /// The use count and used text are linked in the implementation shown: setting the count
    /// rewrites the text.
    /// </summary>
    public interface IScript
    {
        /// <summary>
        /// Script Identifier
        /// </summary>
        int ScriptId { get; set; }

        /// <summary>
        /// Script Name
        /// </summary>
        string ScriptName { get; set; }

        /// <summary>
        /// Total Script Data
        /// </summary>
        string ScriptData { get; set; }

        /// <summary>
        /// To enable debugging for this script
        /// </summary>
        bool IsScriptDebugEnable { get; set; }

        /// <summary>
        /// Error Information
        /// </summary>
        string Error { get; set; }

        /// <summary>
        /// Is script used or not
        /// </summary>
        string IsUsed { get; set; }

        /// <summary>
        /// No of times used - Script ReferenceCount
        /// </summary>
        int NoOfTimesUsed { get; set; }

        /// <summary>
        /// Script Data Type - Whether Ladder(LDR) or Text(V1.0 script)
        /// </summary>
        string ScriptDataType { get; set; }

        /// <summary>
        /// Mnemonic code and binary code of the script
        /// </summary>
        IScriptCode ScriptCode { get; set; }

        /// <summary>
        /// Maintain use devices list from compiler
        /// </summary>
        Dictionary<int, List<UsedDeviceInfo>> ArrUsedDevicesInfo { get; set; }

        /// <summary>
        /// Bytecode as Array
        /// </summary>
        List<byte> ArrByteCode { get; set; }

        /// <summary>
        /// Flag to check script modification
        /// </summary>
        bool IsModified { get; set; }

        /// <summary>
        /// Flag to check script timer change modification
        /// </summary>
        bool IsTimerPeriodModified { get; set; }
        /// <summary>
        /// Clone classes
        /// </summary>        
        IScript DeepClone();

        /// <summary>
        /// Not copied by the shown DeepClone, so a clone always starts with this false.
        /// </summary>
        bool DeviceRemoved
        {
            get;
            set;
        }
    }
}
