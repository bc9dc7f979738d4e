/*
 * Holds one alarm log channel entry as plain mutable state. It has an entry number kept as a
 * string, a source device name with a separate display string, an alarm level, store, enable, NoNc
 * and lock states, a text ID with its text, and a reference screen number. Three of the four enum
 * states have a matching display string, each stored as an independent field with no conversion
 * between them. Setters accept any value without checks, and the constructor gives every member a
 * non-null starting value.
 */
namespace WindOINV3.CDC
{
    public class PrintAlarmLogChannelCDC
    {
        /// <summary>
        /// Number is a string, not an int, so it is kept verbatim and no numeric range or ordering
        /// is applied to it.
        /// </summary>
        private string number;
        private string sourceDeviceName;
        /// <summary>
        /// The field and its public property both keep the spelling Dispaly. Renaming the property
        /// changes the public surface that every caller uses.
        /// </summary>
        private string sourceDeviceNameDispaly;
        private eStoreStatus storeStatus;
        /// <summary>
        /// The alarm level is an int with no bounds check. The constructor starts it at 1, not 0,
        /// so a fresh entry already reports level 1.
        /// </summary>
        private int alarmLevel;
        private string storeStatusDisplay;
        /// <summary>
        /// enableStatus is the only state here without a display string partner, unlike
        /// storeStatus, noNcStatus and lockState.
        /// </summary>
        private eEnableStatus enableStatus;
        private eNoNcStatus noNcStatus;
        private string noNcStatusDisplay;
        private eLockState lockState;
        private string lockStateDisplay;
        /// <summary>
        /// textID and text are separate fields, and setting one neither looks up nor clears the
        /// other. As a short, textID holds only -32768 to 32767.
        /// </summary>
        private short textID;
        private string text;
        /// <summary>
        /// Also a short, so values above 32767 cannot be stored. A caller converting from int must
        /// range-check first: an explicit cast wraps in an unchecked context and throws
        /// OverflowException in a checked one.
        /// </summary>
        private short referenceScreenNo;

        public string Number
        {
            get
            {
                return number;
            }

            set
            {
                number = value;
            }
        }

        public string SourceDeviceName
        {
            get
            {
                return sourceDeviceName;
            }

            set
            {
                sourceDeviceName = value;
            }
        }

        public string SourceDeviceNameDispaly
        {
            get
            {
                return sourceDeviceNameDispaly;
            }
            set
            {
                sourceDeviceNameDispaly = value;
            }
        }

        /// <summary>
        /// Declared ahead of StoreStatus although the field order differs. Member order has no
        /// effect on behaviour here.
        /// </summary>
        public int AlarmLevel
        {
            get
            {
                return alarmLevel;
            }

            set
            {
                alarmLevel = value;
            }
        }

        public eStoreStatus StoreStatus
        {
            get
            {
                return storeStatus;
            }

            set
            {
                storeStatus = value;
            }
        }

        public string StoreStatusDisplay
        {
            get
            {
                return storeStatusDisplay;
            }

            set
            {
                storeStatusDisplay = value;
            }
        }

        public eEnableStatus EnableStatus
        {
            get
            {
                return enableStatus;
            }

            set
            {
                enableStatus = value;
            }
        }

        public eNoNcStatus NoNcStatus
        {
            get
            {
                return noNcStatus;
            }

            set
            {
                noNcStatus = value;
            }
        }

        public string NoNcStatusDisplay
        {
            get
            {
                return noNcStatusDisplay;
            }

            set
            {
                noNcStatusDisplay = value;
            }
        }

        public eLockState LockState
        {
            get
            {
                return lockState;
            }

            set
            {
                lockState = value;
            }
        }

        public string LockStateDisplay
        {
            get
            {
                return lockStateDisplay;
            }

            set
            {
                lockStateDisplay = value;
            }
        }

        public short TextID
        {
            get
            {
                return textID;
            }

            set
            {
                textID = value;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }

        public short ReferenceScreenNo
        {
            get
            {
                return referenceScreenNo;
            }

            set
            {
                referenceScreenNo = value;
            }
        }

        /// <summary>
        /// Enum states start at their E_INVALID_ members and all strings at string.Empty. textID
        /// and referenceScreenNo start at 0, while alarmLevel starts at 1.
        /// </summary>
        public PrintAlarmLogChannelCDC()
        {
            number                                              = string.Empty;
            sourceDeviceName                                    = string.Empty;
            sourceDeviceNameDispaly                             = string.Empty;
            storeStatus                                         = eStoreStatus.E_INVALID_STORESTATUS;
            alarmLevel                                          = 1;
            storeStatusDisplay                                  = string.Empty;
            enableStatus                                        = eEnableStatus.E_INVALID_ENABLESTATUS;
            noNcStatus                                          = eNoNcStatus.E_INVALID_NONCSTATUS;
            noNcStatusDisplay                                   = string.Empty;
            lockState                                           = eLockState.E_INVALID_LOCKSTATE;
            lockStateDisplay                                    = string.Empty;
            textID                                              = 0;
            text                                                = string.Empty;
            referenceScreenNo                                   = 0;
        }
    }
}
