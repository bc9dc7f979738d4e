/*
 * HostMonitorData keeps 256 connect flags, all true at start. SetChangingStatus applies a new list
 * of the same length and records whether it differs, keeping the previous list so that
 * RecoverIsConnectList can restore it. MonitorValue pairs a device integer with an invalid flag,
 * which start as 0 and false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;


namespace WindOINV3.DeviceCommunication
{
    public class HostMonitorData
    {
        private bool isChanged;

        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        /// <summary>
        /// The capacity given here does not matter, because the constructor replaces this list with
        /// 256 true entries.
        /// </summary>
        private List<bool> isConnectList = new List<bool>(256);

        public List<bool> IsConnectList
        {
            get { return isConnectList; }
            set { isConnectList = value; }
        }
        
        private List<bool> isConnectListForSave;
        
        public HostMonitorData()
        {
            isChanged = false;
            InitIsConnectList();
        }

        public void InitIsConnectList()
        {
            // Clearing empties the old list object before it is replaced, so a reference taken
            // earlier through IsConnectList becomes an empty list rather than a stale one.
            isConnectList.Clear();
            
            isConnectList = Enumerable.Repeat(true, 256).ToList();
        }

        public void SetChangingStatus(List<bool> isConnectListCopy)
        {
            // A null list or one whose count is not 256 is ignored entirely: isChanged and the
            // saved copy stay as they were.
            if (isConnectListCopy == null ||
                isConnectListCopy.Count != 256)
            {
                return;
            }

            isChanged = false;

            // The current list is saved even when nothing changes. For example, a copy with only
            // index 5 false against all-true flags saves the all-true list, applies the copy and
            // sets isChanged.
            isConnectListForSave = new List<bool>(isConnectList);

            if (!isConnectListCopy.SequenceEqual(isConnectList))
            {
                isConnectList = new List<bool>(isConnectListCopy);

                isChanged = true;
            }
        }

        /// <summary>
        /// This needs an earlier accepted SetChangingStatus call; while isConnectListForSave is
        /// still null, the List constructor throws ArgumentNullException.
        /// </summary>
        public void RecoverIsConnectList()
        {
            isConnectList = new List<bool>(isConnectListForSave);
        }
    }

    public class MonitorValue
    {
        private int deviceValue;
        private bool isInvalid;

        public int DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; }
        }

        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        public MonitorValue()
        {
            deviceValue = 0;
            IsInvalid = false;
        }
    }
}
