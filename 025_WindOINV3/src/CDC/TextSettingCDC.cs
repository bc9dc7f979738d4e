/*
 * Stores a set of text settings: two check-state flags, thirteen short text IDs and thirteen
 * strings, each ID paired by name with one string. Every property is a plain get/set over its
 * backing field. The parameterless constructor sets every ID to 0, both flags to E_UNCHECKED and
 * each string to a localized text fetched by key from XMLResourceManager.Default. The copy
 * constructor copies each field from another instance, and Clone wraps it. Strings are immutable
 * and the other fields are value types, so a copy shares no mutable state with its source.
 */
using System;

namespace WindOINV3.CDC
{
    public class TextSettingCDC : BaseCDC
    {
        /// <summary>
        /// Check-state flags. Both are E_UNCHECKED after the parameterless constructor and keep the
        /// enum's zero value when the copy constructor receives null.
        /// </summary>
        private eCheckState m_eUseTextBrowserForTitle;
        private eCheckState m_eUseTextBrowserForEventName;
        /// <summary>
        /// First group of six IDs, matched by name to the six strings starting at m_sTextPowerOn.
        /// No code here links an ID to its string beyond that naming, and nothing derives one from
        /// the other.
        /// </summary>
        private short m_nTextIDPowerON;
        private short m_nTextIDChangeOperationMode;
        private short m_nTextIDSwitchBaseScreen;
        private short m_nTextIDPressButtons;
        private short m_nTextIDChangeUsers;
        private short m_nTextIDWriteToAnyDevice;
        /// <summary>
        /// Strings for the first ID group, loaded from resource keys rather than from the IDs, so
        /// setting an ID does not change its string.
        /// </summary>
        private String m_sTextPowerOn;
        private String m_sChangeOperationMode;
        private String m_sSwitchBaseScreen;
        private String m_sPressButtons;
        private String m_sChangeUsers;
        private String m_sWriteToAnyDevice;
        /// <summary>
        /// Second group of seven IDs, paired by name with the seven strings starting at
        /// m_sSamplingTime.
        /// </summary>
        private short m_nTextIDSamplingTime;
        private short m_nTextIDUser;
        private short m_nTextIDScreenNo;
        private short m_nTextIDEventName;
        private short m_nTextIDPartname;
        private short m_nTextIDDevice;
        private short m_nTextIDChangedTo;
        /// <summary>
        /// Strings for the second group. m_sScreenNo is exposed through ScreenNo, the last property
        /// declared in the class.
        /// </summary>
        private String m_sSamplingTime;
        private String m_sUser;
        private String m_sScreenNo;
        private String m_sEventName;
        private String m_sPartName;
        private String m_sDevice;
        private String m_sChangedTo;

        /// <summary>
        /// Like every property in this class, this one stores and returns its field with no checks.
        /// Any value is kept as given, including null strings, negative IDs or undefined enum
        /// values.
        /// </summary>
        public eCheckState UseTextBrowserForTitle
        {
            get
            {
                return m_eUseTextBrowserForTitle;
            }
            set
            {
                m_eUseTextBrowserForTitle = value;
            }
        }

        public eCheckState UseTextBrowserForEventName
        {
            get
            {
                return m_eUseTextBrowserForEventName;
            }
            set
            {
                m_eUseTextBrowserForEventName = value;
            }
        }

        /// <summary>
        /// IDs are typed short. A caller converting from int must stay within -32768..32767, or the
        /// cast truncates in an unchecked context and throws in a checked one.
        /// </summary>
        public short TextIDPowerON
        {
            get
            {
                return m_nTextIDPowerON;
            }
            set
            {
                m_nTextIDPowerON = value;
            }
        }

        public short TextIDChangeOperationMode
        {
            get
            {
                return m_nTextIDChangeOperationMode;
            }
            set
            {
                m_nTextIDChangeOperationMode = value;
            }
        }

        public short TextIDSwitchBaseScreen
        {
            get
            {
                return m_nTextIDSwitchBaseScreen;
            }
            set
            {
                m_nTextIDSwitchBaseScreen = value;
            }
        }

        public short TextIDPressButtons
        {
            get
            {
                return m_nTextIDPressButtons;
            }
            set
            {
                m_nTextIDPressButtons = value;
            }
        }

        public short TextIDChangeUsers
        {
            get
            {
                return m_nTextIDChangeUsers;
            }
            set
            {
                m_nTextIDChangeUsers = value;
            }
        }

        public short TextIDWriteToAnyDevice
        {
            get
            {
                return m_nTextIDWriteToAnyDevice;
            }
            set
            {
                m_nTextIDWriteToAnyDevice = value;
            }
        }

        /// <summary>
        /// TextPowerOn is the one string property that keeps the Text prefix of its field. The
        /// others drop it; for example, ChangeOperationMode maps to m_sChangeOperationMode.
        /// </summary>
        public String TextPowerOn
        {
            get
            {
                return m_sTextPowerOn;
            }
            set
            {
                m_sTextPowerOn = value;
            }
        }

        public String ChangeOperationMode
        {
            get
            {
                return m_sChangeOperationMode;
            }
            set
            {
                m_sChangeOperationMode = value;
            }
        }

        public String SwitchBaseScreen
        {
            get
            {
                return m_sSwitchBaseScreen;
            }
            set
            {
                m_sSwitchBaseScreen = value;
            }
        }

        public String PressButtons
        {
            get
            {
                return m_sPressButtons;
            }
            set
            {
                m_sPressButtons = value;
            }
        }

        public String ChangeUsers
        {
            get
            {
                return m_sChangeUsers;
            }
            set
            {
                m_sChangeUsers = value;
            }
        }

        public String WriteToAnyDevice
        {
            get
            {
                return m_sWriteToAnyDevice;
            }
            set
            {
                m_sWriteToAnyDevice = value;
            }
        }

        public short TextIDSamplingTime
        {
            get
            {
                return m_nTextIDSamplingTime;
            }
            set
            {
                m_nTextIDSamplingTime = value;
            }
        }

        public short TextIDUser
        {
            get
            {
                return m_nTextIDUser;
            }
            set
            {
                m_nTextIDUser = value;
            }
        }

        public short TextIDScreenNo
        {
            get
            {
                return m_nTextIDScreenNo;
            }
            set
            {
                m_nTextIDScreenNo = value;
            }
        }

        public short TextIDEventName
        {
            get
            {
                return m_nTextIDEventName;
            }
            set
            {
                m_nTextIDEventName = value;
            }
        }

        public short TextIDPartname
        {
            get
            {
                return m_nTextIDPartname;
            }
            set
            {
                m_nTextIDPartname = value;
            }
        }
        /// <summary>
        /// Pairs with the Device string property below.
        /// </summary>
        public short TextIDDevice
        {
            get
            {
                return m_nTextIDDevice;
            }
            set
            {
                m_nTextIDDevice = value;
            }
        }

        public short TextIDChangedTo
        {
            get
            {
                return m_nTextIDChangedTo;
            }
            set
            {
                m_nTextIDChangedTo = value;
            }
        }

        public String SamplingTime
        {
            get
            {
                return m_sSamplingTime;
            }
            set
            {
                m_sSamplingTime = value;
            }
        }

        public String User
        {
            get
            {
                return m_sUser;
            }
            set
            {
                m_sUser = value;
            }
        }

        public String EventName
        {
            get
            {
                return m_sEventName;
            }
            set
            {
                m_sEventName = value;
            }
        }

        public String PartName
        {
            get
            {
                return m_sPartName;
            }
            set
            {
                m_sPartName = value;
            }
        }

        public String Device
        {
            get
            {
                return m_sDevice;
            }
            set
            {
                m_sDevice = value;
            }
        }

        public String ChangedTo
        {
            get
            {
                return m_sChangedTo;
            }
            set
            {
                m_sChangedTo = value;
            }
        }

        /// <summary>
        /// Declared after ChangedTo, but it reads m_sScreenNo, the third field of the second string
        /// group.
        /// </summary>
        public String ScreenNo
        {
            get
            {
                return m_sScreenNo;
            }
            set
            {
                m_sScreenNo = value;
            }
        }

        /// <summary>
        /// Builds the default settings. The strings are whatever the resource manager returns at
        /// construction and are stored in fields. Later changes in the resource manager therefore
        /// never reach an instance that already exists; callers must build a new object to pick
        /// them up.
        /// </summary>
        public TextSettingCDC()
            : base()
        {
            m_eUseTextBrowserForTitle = eCheckState.E_UNCHECKED;
            m_eUseTextBrowserForEventName = eCheckState.E_UNCHECKED;
            m_nTextIDPowerON = 0;
            m_nTextIDChangeOperationMode = 0;
            m_nTextIDSwitchBaseScreen = 0;
            m_nTextIDPressButtons = 0;
            m_nTextIDChangeUsers = 0;
            m_nTextIDWriteToAnyDevice = 0;
            // Each of the six first-group strings is fetched once by its own key. The order of
            // these calls does not matter because each one assigns a separate field.
            m_sTextPowerOn = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50");
            m_sChangeOperationMode = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50");
            m_sSwitchBaseScreen = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50");
            m_sPressButtons = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50");
            m_sChangeUsers = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50");
            m_sWriteToAnyDevice = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50");
            m_nTextIDSamplingTime = 0;
            m_nTextIDUser = 0;
            m_nTextIDScreenNo = 0;
            m_nTextIDEventName = 0;
            m_nTextIDPartname = 0;
            m_nTextIDDevice = 0;
            m_nTextIDChangedTo = 0;
            // The seven second-group strings are fetched the same way. Their IDs stay 0 until a
            // caller sets them.
            m_sSamplingTime = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50");
            m_sUser = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERNAME_50");
            m_sScreenNo = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50");
            m_sEventName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50");
            m_sPartName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50");
            m_sDevice = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50");
            m_sChangedTo = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHANGED_50");
        }

        /// <summary>
        /// Runs the base copy constructor first, then copies all 28 fields of this class one by
        /// one. A field added to the class must also be added here, or copies will fall back to C#
        /// defaults for it.
        /// </summary>
        public TextSettingCDC(TextSettingCDC a_TextSettingCDC)
            : base(a_TextSettingCDC)
        {
            // With a null argument this block is skipped, so the fields keep C# defaults rather
            // than the parameterless constructor's values: IDs 0, strings null and flags at the
            // enum's zero value. The null still reaches base(...) before this check runs.
            if (a_TextSettingCDC != null)
            {
                // String fields are copied by reference. This is safe to share because strings
                // cannot be modified in place.
                m_eUseTextBrowserForTitle = a_TextSettingCDC.m_eUseTextBrowserForTitle;
                m_eUseTextBrowserForEventName = a_TextSettingCDC.m_eUseTextBrowserForEventName;
                m_nTextIDPowerON = a_TextSettingCDC.m_nTextIDPowerON;
                m_nTextIDChangeOperationMode = a_TextSettingCDC.m_nTextIDChangeOperationMode;
                m_nTextIDSwitchBaseScreen = a_TextSettingCDC.m_nTextIDSwitchBaseScreen;
                m_nTextIDPressButtons = a_TextSettingCDC.m_nTextIDPressButtons;
                m_nTextIDChangeUsers = a_TextSettingCDC.m_nTextIDChangeUsers;
                m_nTextIDWriteToAnyDevice = a_TextSettingCDC.m_nTextIDWriteToAnyDevice;
                m_sTextPowerOn = a_TextSettingCDC.m_sTextPowerOn;
                m_sChangeOperationMode = a_TextSettingCDC.m_sChangeOperationMode;
                m_sSwitchBaseScreen = a_TextSettingCDC.m_sSwitchBaseScreen;
                m_sPressButtons = a_TextSettingCDC.m_sPressButtons;
                m_sChangeUsers = a_TextSettingCDC.m_sChangeUsers;
                m_sWriteToAnyDevice = a_TextSettingCDC.m_sWriteToAnyDevice;
                m_nTextIDSamplingTime = a_TextSettingCDC.m_nTextIDSamplingTime;
                m_nTextIDUser = a_TextSettingCDC.m_nTextIDUser;
                m_nTextIDScreenNo = a_TextSettingCDC.m_nTextIDScreenNo;
                m_nTextIDEventName = a_TextSettingCDC.m_nTextIDEventName;
                m_nTextIDPartname = a_TextSettingCDC.m_nTextIDPartname;
                m_nTextIDDevice = a_TextSettingCDC.m_nTextIDDevice;
                m_nTextIDChangedTo = a_TextSettingCDC.m_nTextIDChangedTo;
                m_sSamplingTime = a_TextSettingCDC.m_sSamplingTime;
                m_sUser = a_TextSettingCDC.m_sUser;
                m_sScreenNo = a_TextSettingCDC.m_sScreenNo;
                m_sEventName = a_TextSettingCDC.m_sEventName;
                m_sPartName = a_TextSettingCDC.m_sPartName;
                m_sDevice = a_TextSettingCDC.m_sDevice;
                m_sChangedTo = a_TextSettingCDC.m_sChangedTo;
            }
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor. The result is typed Object, so
        /// callers must cast it back to TextSettingCDC.
        /// </summary>
        public Object Clone()
        {
            return new TextSettingCDC(this);
        }
    }
}
