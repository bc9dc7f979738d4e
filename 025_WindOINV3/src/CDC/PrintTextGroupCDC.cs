/*
 * Holds one text group row (a check flag, an id, a display id and a name) and reports changes
 * through INotifyPropertyChanged. A bound view updates when the flag, display id or name is set to
 * a new value. Setting a value equal to the current one raises nothing, and Id never raises, so a
 * view bound to Id does not refresh.
 */
using System.ComponentModel;

namespace WindOINV3.CDC
{
    public class PrintTextGroupCDC : INotifyPropertyChanged
    {
        private bool chkTextGroup;
        private int id;
        /// <summary>
        /// Separate from id; the class never copies one into the other, so the two can differ.
        /// </summary>
        private int idForDisplay;
        private string groupName;

        /// <summary>
        ///option chk text group
        /// </summary>
        public bool ChkTextGroup
        {
            get { return chkTextGroup; }
            set
            {
                if (value != chkTextGroup)
                {
                    chkTextGroup = value;
                    NotifyPropertyChanged("ChkTextGroup");
                }
            }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        public int IdForDisplay
        {
            get { return idForDisplay; }
            set
            {
                if (value != idForDisplay )
                {
                    idForDisplay = value;
                    NotifyPropertyChanged("IdForDisplay");
                }
            }
        }

        /// <summary>
        /// GroupName
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set 
            {
                // String != compares by value, so assigning the same text again is skipped, but
                // null and string.Empty count as different and do raise the event.
                if (value != groupName)
                {
                    groupName = value;
                    NotifyPropertyChanged("GroupName");
                }
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null, so the new value is stored with no
            // notification.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Text group cdc constructor
        /// </summary>
        public PrintTextGroupCDC()
        {
            chkTextGroup = false;
            id = 0;
            idForDisplay = 0;
            groupName = string.Empty;
        }
    }
}
