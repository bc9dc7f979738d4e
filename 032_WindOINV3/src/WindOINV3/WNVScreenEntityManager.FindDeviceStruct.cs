using System.Collections.Generic;
using System.Reflection;
using TCE.ICore.Interfaces;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region struct
        /// <summary>
        /// Struct used for keep the devices found during a device search, and the screen entities which use them.
        /// FindDeviceAddressList and FindDeviceList run in the same order; the int keys of FoundDeviceDict index into both.
        /// </summary>
        public struct FIND_DEVICE_STRUCT
        {
            #region Members
            public List<string> FindDeviceAddressList;
            public List<IDevice> FindDeviceList;
            public Dictionary<int, Dictionary<object, List<PropertyInfo>>> FoundDeviceDict;
            public List<ulong> FoundInputTriggerConditionIdList;
            public List<ulong> FoundVisibleTriggerConditionIdList;
            public bool IsBitDeviceReplace;
            /// <summary>
            /// The search stops at the first device found.
            /// </summary>
            public bool FindExitMode;
            /// <summary>
            /// Every device met is added to the lists, instead of only the devices already listed.
            /// </summary>
            public bool GetAllDeviceMode;
            #endregion

            /// <summary>
            /// Collects every device met; with findExitMode the search stops at the first one.
            /// </summary>
            public FIND_DEVICE_STRUCT(bool findExitMode)
                : this(new List<string>(), new List<IDevice>(), true)
            {
                FindExitMode = findExitMode;
            }

            /// <summary>
            /// Finds the devices listed in findDeviceAddressList and findDeviceList, or every device met when getAllDeviceMode is set.
            /// </summary>
            public FIND_DEVICE_STRUCT(List<string> findDeviceAddressList, List<IDevice> findDeviceList, bool getAllDeviceMode = false)
            {
                FindDeviceAddressList = findDeviceAddressList;
                FindDeviceList = findDeviceList;
                FoundDeviceDict = new Dictionary<int, Dictionary<object, List<PropertyInfo>>>();
                FoundInputTriggerConditionIdList = new List<ulong>();
                FoundVisibleTriggerConditionIdList = new List<ulong>();
                IsBitDeviceReplace = false;
                FindExitMode = false;
                GetAllDeviceMode = getAllDeviceMode;
            }
        }
        #endregion
    }
}
