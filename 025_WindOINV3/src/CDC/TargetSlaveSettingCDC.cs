/*
 * Holds a group of settings: default and current IP addresses, each kept both as a number and as a
 * string, plus port number and type, link type, a CommandLineCDC and a command-line flag. It also
 * holds lists of user passwords, slave selection flags and slave information values. The copy
 * constructor, which Clone calls, copies the scalars, clones the CommandLineCDC and rebuilds all
 * three lists, so the copy holds its own list instances. The numeric and string forms of each
 * address are separate fields, and setting one through its property does not change the other.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Target Slave Setting
    /// </summary>
    public class TargetSlaveSettingCDC : System.ICloneable
    {
        #region Member Fields
        int m_iPortNo;
        private ulong m_ulDefaultIPADdress;
        private ulong m_ulIPAddress;
        private String m_strDefaultIPAddressString;
        private String m_strIPAddressString;
        private byte m_byPortType;
        List<UserPasswordCDC> m_arrUserPasswordCDC;
        private eOILinkType m_eOILinkType;
        private CommandLineCDC m_objCommandLineCDC;
        /// <summary>
        /// The field initializer sets this to false before any constructor body runs. It therefore
        /// stays false in a copy made from a null source.
        /// </summary>
        private Boolean m_bInvokedByCmdLine = false;
        /// <summary>
        /// Both slave lists are created with capacity 15, which only reserves space: they start
        /// with Count 0 and can grow past 15 entries.
        /// </summary>
        List<Boolean> m_arrSlaveSelected;
        List<Int16> m_arrSlaveInformation;

        #endregion

        #region Properties

        /// <summary>
        /// To get and set DefaultIPAddress property
        /// </summary> 
        public ulong DefaultIPADdress
        {
            get { return m_ulDefaultIPADdress; }
            set { m_ulDefaultIPADdress = value; }
        }
        /// <summary>
        /// To get and set IPAddress Property
        /// </summary> 
        public ulong IPAddress
        {
            get { return m_ulIPAddress; }
            set { m_ulIPAddress = value; }
        }
        /// <summary>
        /// To get and set Default IPAddressString Property
        /// </summary>
        public String DefaultIPAddressString
        {
            get { return m_strDefaultIPAddressString; }
            set { m_strDefaultIPAddressString = value; }
        }
        /// <summary>
        /// To get and set IPAddressString Property
        /// </summary>
        public String IPAddressString
        {
            get { return m_strIPAddressString; }
            set { m_strIPAddressString = value; }
        }
        /// <summary>
        /// To get and set PortType Property
        /// </summary>
        public byte PortType
        {
            get { return m_byPortType; }
            set { m_byPortType = value; }
        }
        /// <summary>
        /// To get and set InvokedByCmdLine Property
        /// </summary>
        public bool InvokedByCmdLine
        {
            get { return m_bInvokedByCmdLine; }
            set { m_bInvokedByCmdLine = value; }
        }
        /// <summary>
        /// To get and set PortNo Property
        /// </summary>
        public int PortNo
        {
            get { return m_iPortNo; }
            set { m_iPortNo = value; }
        }
        /// <summary>
        /// These list properties return and accept the stored list reference, so a caller that
        /// edits the returned list edits this object's state directly.
        /// </summary>
        public List<bool> ArrSlaveSelected
        {
            get { return m_arrSlaveSelected; }
            set { m_arrSlaveSelected = value; }
        }
        public List<Int16> ArrSlaveInformation
        {
            get { return m_arrSlaveInformation; }
            set { m_arrSlaveInformation = value; }
        }
        /// <summary>
        /// To get and set Password
        /// </summary>
        #region Password
        public List<UserPasswordCDC> ArrUserPasswordCDC
        {
            get { return m_arrUserPasswordCDC; }
            set { m_arrUserPasswordCDC = value; }
        }
        #endregion
        /// <summary>
        /// To get and set OILinkType Property
        /// </summary>
        public eOILinkType OILinkType
        {
            get { return m_eOILinkType; }
            set { m_eOILinkType = value; }
        }
        /// <summary>
        /// To get and set CommandLineCDC Property
        /// </summary>
        public CommandLineCDC CommandLineCDCObj
        {
            get { return m_objCommandLineCDC; }
            set { m_objCommandLineCDC = value; }
        }

        #endregion

        #region Constructor and Clonning Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TargetSlaveSettingCDC()
        {
            // A new object starts with empty address strings and zero numeric addresses, port type
            // 1, port number 2101, master link type, a new CommandLineCDC and three empty lists.
            m_strDefaultIPAddressString = "";
            m_ulDefaultIPADdress = 0;
            m_strIPAddressString = "";
            m_ulIPAddress = 0;
            m_byPortType = 1;
            m_iPortNo = 2101;
            m_eOILinkType = eOILinkType.E_MASTER;
            m_objCommandLineCDC = new CommandLineCDC();
            m_bInvokedByCmdLine = false;
            m_arrUserPasswordCDC = new List<UserPasswordCDC>();
            m_arrSlaveInformation = new List<Int16>();
            m_arrSlaveInformation.Capacity = 15;
            m_arrSlaveSelected = new List<bool>();
            m_arrSlaveSelected.Capacity = 15;
        }
        /// <summary>
        /// Create the object from existing object
        /// </summary>
        public TargetSlaveSettingCDC(TargetSlaveSettingCDC a_TargetSlaveSettingCDC)
        {
            // With a null source nothing is copied: the strings, lists and CommandLineCDC stay
            // null and the numbers stay 0.
            if (a_TargetSlaveSettingCDC != null)
            {
                m_strDefaultIPAddressString = a_TargetSlaveSettingCDC.m_strDefaultIPAddressString;
                m_ulDefaultIPADdress = a_TargetSlaveSettingCDC.m_ulDefaultIPADdress;
                m_strIPAddressString = a_TargetSlaveSettingCDC.m_strIPAddressString;
                m_ulIPAddress = a_TargetSlaveSettingCDC.m_ulIPAddress;
                m_iPortNo = a_TargetSlaveSettingCDC.m_iPortNo;
                m_eOILinkType = a_TargetSlaveSettingCDC.m_eOILinkType;

                // The CommandLineCDC is cloned so the copy does not share the source's instance; a
                // null value in the source leaves this field null.
                if (a_TargetSlaveSettingCDC.m_objCommandLineCDC != null)
                {
                    m_objCommandLineCDC = (CommandLineCDC)a_TargetSlaveSettingCDC.m_objCommandLineCDC.Clone();
                }
                m_bInvokedByCmdLine = a_TargetSlaveSettingCDC.m_bInvokedByCmdLine;
                m_byPortType = a_TargetSlaveSettingCDC.m_byPortType;

                // Ensures an empty list with the same capacity of 15 used by the default
                // constructor exists before the values are copied in.
                if (m_arrSlaveInformation == null)
                {
                    m_arrSlaveInformation = new List<Int16>();
                    m_arrSlaveInformation.Capacity = 15;
                }
                else
                {
                    m_arrSlaveInformation.Clear();
                }

                // Int16 values are copied one by one, so the copy's list holds the same values in
                // the same order but is a separate list. A null source list leaves it empty.
                // Example: a source holding 3 and 5 gives a new list with those two values and
                // Count 2.
                if (a_TargetSlaveSettingCDC.m_arrSlaveInformation != null)
                {
                    foreach (Int16 m_SlaveInformation in a_TargetSlaveSettingCDC.m_arrSlaveInformation)
                    {
                        m_arrSlaveInformation.Add(m_SlaveInformation);
                    }
                }


                if (m_arrSlaveSelected == null)
                {
                    m_arrSlaveSelected = new List<bool>();
                    m_arrSlaveSelected.Capacity = 15;
                }
                else
                {
                    m_arrSlaveSelected.Clear();
                }


                // Selection flags are copied the same way, keeping the source's order and count in
                // a list owned by the copy.
                if (a_TargetSlaveSettingCDC.m_arrSlaveSelected != null)
                {
                    foreach (Boolean m_slaveSelected in a_TargetSlaveSettingCDC.m_arrSlaveSelected)
                    {
                        m_arrSlaveSelected.Add(m_slaveSelected);
                    }
                }

                // The password list is prepared like the slave lists, but without a preset
                // capacity.
                if (m_arrUserPasswordCDC == null)
                {
                    m_arrUserPasswordCDC = new List<UserPasswordCDC>();
                }
                else
                {
                    m_arrUserPasswordCDC.Clear();
                }

                if (a_TargetSlaveSettingCDC.m_arrUserPasswordCDC != null)
                {
                    foreach (UserPasswordCDC m_userPassword in a_TargetSlaveSettingCDC.m_arrUserPasswordCDC)
                    {
                        // Each user password entry is rebuilt through the UserPasswordCDC copy
                        // constructor rather than added by reference, so the copy's list holds new
                        // objects.
                        m_arrUserPasswordCDC.Add(new UserPasswordCDC(m_userPassword));
                    }
                }

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clones the object using Copy Constructor
        /// </summary>
        /// <returns>New Object with same values</returns>
        public virtual Object Clone()
        {
            // Returns a new TargetSlaveSettingCDC from the copy constructor. The method is
            // virtual, so a derived class can return its own type.
            return new TargetSlaveSettingCDC(this);
        }
        #endregion
    }
}
