using System;
using System.Collections.Generic;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ScriptCompiler;
using ScriptManager.ScriptInterfaces;
using ScriptManager.CommonClasses;
using WindLDR.Globals;

namespace WindLDR.ScriptManager.ScriptClass
{
    /// <summary>
    /// Marked serializable so a script can be written out with its project; the parameterless
    /// constructor keeps the field initialisers as defaults when one is built without arguments.
    /// </summary>
    [Serializable]
    public class Script : IScript
    {
        /// <summary>
        /// Script No
        /// </summary>
        private int scriptId = 1;

        /// <summary>
        /// Script Name
        /// </summary>
        string scriptName = string.Empty;

        /// <summary>
        /// Total Script Data
        /// </summary>
        string scriptData = string.Empty;

        /// <summary>
        /// Boolean Variable
        /// </summary>
        bool isScriptDebugEnable;

        /// <summary>
        /// Compilation Status
        /// </summary>
        string error = "OK";

        /// <summary>
        /// Flag to check whether it is used or not
        /// </summary>
        string isUsed = XMLResourceManager.Default.GetMLString("IDS_SCRIPT_NOT_USED", "Not Used");

        /// <summary>
        /// Script Data Type
        /// </summary>
        string scriptDataType = string.Empty; //whether the data is text or ladder

        /// <summary>
        /// Contains Script's mnemonic code and binary code
        /// </summary>
        IScriptCode sciptCode = new ScriptCode();

        /// <summary>
        /// Dictionary to Maintain Used Devices List
        /// </summary>
        private Dictionary<int, List<UsedDeviceInfo>> arrUsedDevicesInfo = new Dictionary<int, List<UsedDeviceInfo>>();

        /// <summary>
        /// Script Reference Count
        /// </summary>
        private int noOfTimesUsed = 0;

        /// <summary>
        /// Bytecode as Array
        /// </summary>
        private List<byte> m_ArrByteCode = new List<byte>();

        /// <summary>
        /// Flag to store addition/deltion of script 
        /// </summary>
        private bool isModified = false;

        /// <summary>
        /// Implementation of setting isModified flag for timer change.
        /// </summary>
        private bool isTimerPeriodModified = false;

        /// <summary>
        /// Read table count for each device used in Script
        /// </summary>
        private List<DEVICE_STRUCT> readTableCount = new List<DEVICE_STRUCT>();

        /// <summary>
        /// Write table count for each device used in Script
        /// </summary>
        private List<DEVICE_STRUCT> writeTableCount = new List<DEVICE_STRUCT>();
        /// <summary>
        /// Constructor
        /// </summary>
        public Script(int scriptID, string scriptName, string scriptData, string scriptDataType)
        {
            // The constructor replaces the code holder, device map and byte list with fresh empty
            // ones and clears the modified flag and use count, so a new script starts unused and
            // unchanged.
            this.scriptId = scriptID;
            this.scriptName = scriptName;
            this.scriptData = scriptData;
            this.scriptDataType = scriptDataType;
            sciptCode = new ScriptCode();
            arrUsedDevicesInfo = new Dictionary<int, List<UsedDeviceInfo>>();
            ArrByteCode = new List<byte>();
            // Going through the property rather than the field keeps the timer flag rule in one
            // place; with false it leaves that flag as it was.
            IsModified = false;
            noOfTimesUsed = 0;
        }

        /// <summary>
        /// Constructor For Deserialization
        /// </summary>
        public Script() { }

        #region IScript Members

        /// <summary>
        /// Deep Clone Implementation For Scripts
        /// </summary>
        /// <returns>Returns A Cloned Object For Script</returns>
        public IScript DeepClone()
        {
            // The clone is built through the parameterless constructor, so any field not copied
            // below keeps its default value.
            IScript cloneObj = new Script();
            cloneObj.ScriptId = this.scriptId;
            cloneObj.ScriptName = this.scriptName;
            cloneObj.ScriptDataType = this.scriptDataType;
            // The same code object is shared, not copied, so a change to its mnemonic or binary
            // code shows in both the script and the clone.
            cloneObj.ScriptCode = this.sciptCode;
            cloneObj.IsUsed = this.isUsed;
            cloneObj.IsModified = this.isModified;
            // Modified, used text and error are copied straight from the fields and are set again
            // below when the use count is assigned.
            cloneObj.Error = this.error;
            cloneObj.ScriptData = this.scriptData;
            // Setting the count also rewrites the used text from the count, so the clone's used
            // text follows its count and not the copied text.
            cloneObj.NoOfTimesUsed = this.noOfTimesUsed;
            foreach (var deviceDetails in this.arrUsedDevicesInfo)
            {
                // Each device entry gets a new object filled by CopyFrom, so editing a clone's
                // device list or entries leaves this script's lists alone.
                List<UsedDeviceInfo> eachScriptDevices = new List<UsedDeviceInfo>();
                foreach (UsedDeviceInfo udiFromScript in deviceDetails.Value)
                {
                    UsedDeviceInfo udiFromClone = new UsedDeviceInfo();
                    eachScriptDevices.Add(udiFromClone.CopyFrom(udiFromScript));
                }
                cloneObj.ArrUsedDevicesInfo.Add(deviceDetails.Key, eachScriptDevices);
            }

            // Bytes are value types, so copying them one by one gives the clone its own
            // independent byte list.
            foreach (byte byData in this.m_ArrByteCode)
            {
                cloneObj.ArrByteCode.Add(byData);
            }

            // The table entries are added by value into the clone's own lists; the loop variable
            // names are swapped relative to the lists they walk.
            foreach (var readDevice in this.writeTableCount)
            {
                ((Script)cloneObj).WriteTableCount.Add(readDevice);
            }

            foreach (var writeDevice in this.readTableCount)
            {
                ((Script)cloneObj).ReadTableCount.Add(writeDevice);
            }
            return cloneObj;
        }


        public int ScriptId
        {
            get { return scriptId; }
            set { scriptId = value; }
        }

        public string ScriptName
        {
            get { return scriptName; }
            set { scriptName = value; }
        }

        public string ScriptData
        {
            get { return scriptData; }
            set { scriptData = value; }
        }

        public string ScriptDataType
        {
            get { return scriptDataType; }
            set { scriptDataType = value; }
                
        }

        public bool IsScriptDebugEnable
        {
            get { return isScriptDebugEnable; }
            set { isScriptDebugEnable = value; }
        }

        public bool DeviceRemoved { get; set; }

        public string Error
        {
            get { return error; }
            set { error = value; }
        }

        public string IsUsed
        {
            get { return isUsed; }
            set { isUsed = value; }
        }

        public int NoOfTimesUsed
        {
            get
            {
                return noOfTimesUsed;
            }
            set
            {
                // A negative count is not stored, so the count never goes below zero, yet the used
                // text still turns to the not used string.
                if (value >= 0)
                    noOfTimesUsed = value;

                // Zero or less gives the localised not used text; any positive count is shown as
                // its number, e.g. 3 gives "3".
                if (value <= 0)
                    IsUsed = XMLResourceManager.Default.GetMLString("IDS_SCRIPT_NOT_USED", "Not Used");
                else
                    IsUsed = value.ToString();
            }
        }

        public IScriptCode ScriptCode
        {
            get { return sciptCode; }
            set { sciptCode = value; }
        }

        public List<byte> ArrByteCode
        {
            get { return this.m_ArrByteCode; }
            set { this.m_ArrByteCode = value; }
        }

        /// <summary>
        /// Property To Store Script Modification Details
        /// </summary>
        public bool IsModified
        {
            get { return isModified; }
            // The timer flag only ever gets set here: true marks it, false keeps its current
            // value, so only its own setter can clear it.
            set { isModified = value; isTimerPeriodModified |= isModified; }
        }

        public bool IsTimerPeriodModified
        {
            get { return isTimerPeriodModified; }
            set { isTimerPeriodModified = value; }
        }

        /// <summary>
        /// The getter hands out the live dictionary, so callers changing it change this script
        /// directly.
        /// </summary>
        public Dictionary<int, List<UsedDeviceInfo>> ArrUsedDevicesInfo
        {
            get
            {
                return arrUsedDevicesInfo;
            }
            set
            {
                arrUsedDevicesInfo = value;
            }
        }

        /// <summary>
        /// Implementation for read device count
        /// </summary>
        public List<DEVICE_STRUCT> ReadTableCount
        {
            get
            {
                return this.readTableCount;
            }
            set
            {
                this.readTableCount = value;
            }
        }

        /// <summary>
        /// Implementation for write device count
        /// </summary>
        public List<DEVICE_STRUCT> WriteTableCount
        {
            get
            {
                return this.writeTableCount;
            }
            set
            {
                this.writeTableCount = value;
            }
        }

        #endregion
    }
}
