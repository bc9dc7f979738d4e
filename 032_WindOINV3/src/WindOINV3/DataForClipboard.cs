/*
 * Gathers selected components, together with the security groups, browser data, scripts, trigger
 * conditions and file lists that come with them and the process, version, series and folder
 * details, into one object marked [Serializable] so it can be serialized as a whole. Each property
 * only gets or sets its backing field, with no checks, copies or defaults beyond the initial
 * values shown.
 */
using System;
using System.Collections.Generic;
using WindOINV3.TriggerConditionManager;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;


namespace WindOINV3
{
    /// <summary>
    /// Binary serialization needs the runtime type of every non-null field value to be serializable
    /// too, including the IComponent and IScript implementations stored in the lists.
    /// </summary>
    [Serializable]
    public class DataForClipboard
    {
        /// <summary>
        /// The setter stores the given list itself, so the caller and this object share one list;
        /// the field is null until it is set.
        /// </summary>
        private List<GroupPasswordCDC> allSecurityGroupsArry;
        public List<GroupPasswordCDC> AllSecurityGroupsArry
        {
            get { return allSecurityGroupsArry; }
            set { allSecurityGroupsArry = value; }
        }

        private List<IComponent> lstSelectedComponent;
        public List<IComponent> LstSelectedComponent
        {
            get { return lstSelectedComponent; }
            set { lstSelectedComponent = value; }
        }
        private MessageBrowserCDC messageBrowserCDC;
        public MessageBrowserCDC MessageBrowserCDC
        {
            get { return messageBrowserCDC; }
            set { messageBrowserCDC = value; }
        }

        /// <summary>
        /// SortedList keeps scripts ordered by their Int32 key, and adding a duplicate key throws.
        /// </summary>
        private SortedList<Int32, IScript> scriptList;
        public SortedList<Int32, IScript> ScriptList
        {
            get { return scriptList; }
            set { scriptList = value; }
        }
        private Dictionary<ulong, WindOINV3.TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap;
        public Dictionary<ulong, WindOINV3.TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData> RegTrigCondtnMap
        {
            get { return regTrigCondtnMap; }
            set { regTrigCondtnMap = value; }
        }

        /// <summary>
        /// These auto-properties stay null until they are assigned.
        /// </summary>
        public List<String> UsedProjectDeviceList
        {
            get;
            set;
        }

        public List<String> CommunicationProgramfiles
        {
            get;
            set;
        }

        private PictureBrowserCDC pictureBrowserCDC;
        public PictureBrowserCDC PictureBrowserCDC
        {
            get { return pictureBrowserCDC; }
            set { pictureBrowserCDC = value; }
        }

        /// <summary>
        /// ProcessID is zero until it is set.
        /// </summary>
        public int ProcessID
        {
            get;
            set;
        }

        private string versionNumber;
        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        /// <summary>
        /// productSeries and temporaryFolder start as empty strings, while versionNumber is null
        /// until it is set.
        /// </summary>
        private string productSeries = string.Empty;
        public string ProductSeries
        {
            get { return productSeries; }
            set { productSeries = value; }
        }

        private string temporaryFolder = string.Empty;
        public string TemporaryFolder
        {
            get { return temporaryFolder; }
            set { temporaryFolder = value; }
        }
    }
}
