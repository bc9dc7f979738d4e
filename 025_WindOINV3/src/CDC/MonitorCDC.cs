/*
 * Holds one row of a device monitor as a bindable object. The shown columns (DisplayDeviceAddress,
 * Comment, DeviceValue, Hexadecimal, Binary, DataType, Word) set their field and then call
 * OnPropertyChanged, while the other properties set their field silently. The parameterless
 * constructor fills every string with empty text and creates the struct list; the device
 * constructor runs it first and then writes fields directly, so no change event fires while a row
 * is built. Copies go through the copy constructor, which Clone also uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TCE.ICore.Interfaces;

namespace WindOINV3.CDC
{
    /// <summary>
    /// One row of a device monitor: the device as shown and as stored, its comment, the data type
    /// it is read as, the value read in its decimal, hexadecimal and binary forms, and the device
    /// structs that the read covers. A change of a shown value is reported through PropertyChanged.
    /// </summary>
    [Serializable]
    public class MonitorCDC : ICloneable, INotifyPropertyChanged
    {
        private string displayDeviceAddress;
        private string comment;
        /// <summary>
        /// Starts at 0; IntValue raises no change event, so a view bound to it is not refreshed
        /// when it is set.
        /// </summary>
        private int intValue = 0;
        private string deviceValue;
        private string hexadecimal;
        private string binary;
        private string dataType;
        private eDataType dataTypeValue;
        private DeviceType deviceType;
        private string cdcStoreDeviceAddress;
        private IDeviceProperty deviceProperty;
        /// <summary>
        /// A new row starts with this true; neither building constructor clears it, and the copy
        /// constructor carries the source's value.
        /// </summary>
        private bool isMonitor = true;
        private List<MonitorDeviceStruct> deviceStructList;
        private bool isBitOfWord = false;
        private bool isVelledexDevice = false;
        private string word;

        /// <summary>
        /// Applies to the event's hidden delegate field, so serializing a row does not try to
        /// serialize its subscribers, such as a bound view; after deserialization the event is null
        /// and handlers must be attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string DisplayDeviceAddress
        {
            get { return displayDeviceAddress; }
            // Raises PropertyChanged on every set, even when the value is unchanged; the name
            // string must match the property name exactly for bindings to pick it up.
            set { displayDeviceAddress = value; OnPropertyChanged("DisplayDeviceAddress"); }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; OnPropertyChanged("Comment"); }
        }

        public int IntValue
        {
            get { return intValue; }
            set { intValue = value; }
        }

        public string DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; OnPropertyChanged("DeviceValue"); }
        }

        public string Hexadecimal
        {
            get { return hexadecimal; }
            set { hexadecimal = value; OnPropertyChanged("Hexadecimal"); }
        }

        public string Binary
        {
            get { return binary; }
            set { binary = value; OnPropertyChanged("Binary"); }
        }

        public string DataType
        {
            get { return dataType; }
            set { dataType = value; OnPropertyChanged("DataType"); }
        }

        /// <summary>
        /// The enum DataTypeValue and the DataType text are set separately; nothing in this class
        /// keeps them in step.
        /// </summary>
        public eDataType DataTypeValue
        {
            get { return dataTypeValue; }
            set { dataTypeValue = value; }
        }

        public DeviceType DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        public string CDCStoreDeviceAddress
        {
            get { return cdcStoreDeviceAddress; }
            set { cdcStoreDeviceAddress = value; }
        }

        public IDeviceProperty DeviceProperty
        {
            get { return deviceProperty; }
            set { deviceProperty = value; }
        }

        public bool IsMonitor
        {
            get { return isMonitor; }
            set { isMonitor = value; }
        }

        /// <summary>
        /// May be set to null; the copy constructor keeps a null list as null instead of failing.
        /// </summary>
        public List<MonitorDeviceStruct> DeviceStructList
        {
            get { return deviceStructList; }
            set { deviceStructList = value; }
        }

        public bool IsBitOfWord
        {
            get { return isBitOfWord; }
            set { isBitOfWord = value; }
        }

        public bool IsVelledexDevice
        {
            get { return isVelledexDevice; }
            set { isVelledexDevice = value; }
        }

        /// <summary>
        /// Number of words read, as the text of the Word column ("1" for a word, "2" for a double
        /// word).
        /// </summary>
        public string Word
        {
            get { return word; }
            set { word = value; OnPropertyChanged("Word"); }
        }

        public MonitorCDC()
        {
            displayDeviceAddress = string.Empty;
            comment = string.Empty;
            deviceValue = string.Empty;
            hexadecimal = string.Empty;
            binary = string.Empty;
            dataType = string.Empty;
            cdcStoreDeviceAddress = string.Empty;
            word = string.Empty;
            deviceStructList = new List<MonitorDeviceStruct>();
        }

        /// <summary>
        /// A row for a device found in the program: the Velledex flag is taken from its property.
        /// </summary>
        public MonitorCDC(string displayDeviceAddress, IDeviceProperty deviceProperty, string cdcStoreDeviceAddress, string comment, eDataType dataType)
            : this()
        {
            // Writes fields rather than properties, so no PropertyChanged is raised while the row
            // is built.
            this.displayDeviceAddress = displayDeviceAddress;
            this.deviceProperty = deviceProperty;
            this.cdcStoreDeviceAddress = cdcStoreDeviceAddress;
            this.comment = comment;
            this.dataTypeValue = dataType;
            // A null deviceProperty gives false instead of throwing.
            this.isVelledexDevice = deviceProperty != null && deviceProperty.IsVelledexDevice;
        }

        /// <summary>
        /// Copies the row; the device struct list is a new list, the device property is shared.
        /// </summary>
        public MonitorCDC(MonitorCDC a_MonitorCDC)
        {
            // Does not chain to the parameterless constructor: every field, null strings included,
            // is taken from the source as it is, and the event is not copied, so the new row has
            // no subscribers.
            displayDeviceAddress = a_MonitorCDC.displayDeviceAddress;
            comment = a_MonitorCDC.comment;
            intValue = a_MonitorCDC.intValue;
            deviceValue = a_MonitorCDC.deviceValue;
            hexadecimal = a_MonitorCDC.hexadecimal;
            binary = a_MonitorCDC.binary;
            dataType = a_MonitorCDC.dataType;
            dataTypeValue = a_MonitorCDC.dataTypeValue;
            deviceType = a_MonitorCDC.deviceType;
            cdcStoreDeviceAddress = a_MonitorCDC.cdcStoreDeviceAddress;
            deviceProperty = a_MonitorCDC.deviceProperty;
            isMonitor = a_MonitorCDC.isMonitor;
            // A new list holding the same elements, so adding or removing elements in one row's
            // list leaves the other's list unchanged.
            deviceStructList = a_MonitorCDC.deviceStructList == null ? null : new List<MonitorDeviceStruct>(a_MonitorCDC.deviceStructList);
            isBitOfWord = a_MonitorCDC.isBitOfWord;
            isVelledexDevice = a_MonitorCDC.isVelledexDevice;
            word = a_MonitorCDC.word;
        }

        public object Clone()
        {
            return new MonitorCDC(this);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local before the null test means a handler removed between
            // the test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
