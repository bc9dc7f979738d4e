/*
 * Stores one protocol's settings: its names, file path, character timer, status value, version,
 * actor and inching options. It also keeps two lists of CommandSettingCDC entries, one for normal
 * commands and one for inching commands. The copy constructor, which Clone calls, builds new lists
 * filled with new CommandSettingCDC objects made from each source entry, so adding or removing
 * entries in a copy leaves the source's lists untouched. ValidateDeviceAddress passes one
 * ValidateDeviceInformation to every normal command in order; it does not visit the inching list.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Protocol for the port
    /// </summary>
    public class ProtocolCDC : System.ICloneable
    {
        #region Member Fielda
        private string m_strProtocolName;
        private string m_strUserCommunication;
        /// <summary>
        /// The list properties hand out and accept this reference directly. A caller that modifies
        /// the returned list, or keeps using a list it assigned, therefore changes this protocol's
        /// commands.
        /// </summary>
        private List<CommandSettingCDC> normalCommandList;
       private List<CommandSettingCDC> inchingCommandList;
       private string m_strProtocolFilePath;
       private Int16 m_sCharacterTimer;
       private UInt64 m_ulStatus;
       private string m_strVersionNumber;
       private eActor m_eActor;
       private string inchingUse;
       private byte inchingInterval;
        #endregion

       /// <summary>
       /// Method to get and set Protocol Name
       /// </summary>
       public string ProtocolName
       {
           get { return m_strProtocolName; }
           set { m_strProtocolName = value; }
       }
       /// <summary>
       /// Method to get and set User Inputted Protocol name
       /// </summary>
       public string UserCommunication
       {
           get { return m_strUserCommunication; }
           set { m_strUserCommunication = value; }
       }
       /// <summary>
       /// Method to  get and set Normal command List
       /// </summary>
       public List<CommandSettingCDC> NormalCommandList
       {
           get { return normalCommandList; }
           set { normalCommandList = value; }
       }
       /// <summary>
       /// Method to get and set inching command list
       /// </summary>
       public List<CommandSettingCDC> InchingCommandList
       {
           get { return inchingCommandList; }
           set { inchingCommandList = value; }
       }
       /// <summary>
       /// Method to get and set protocol file path
       /// </summary>
       public string ProtocolFilePath
       {
           get { return m_strProtocolFilePath; }
           set { m_strProtocolFilePath = value; }
       }
       /// <summary>
       /// Method to get and set protocol timer
       /// </summary>
       public Int16 CharacterTimer
       {
           get { return m_sCharacterTimer; }
           set { m_sCharacterTimer = value; }
       }
       /// <summary>
       /// Method to get and set status
       /// </summary>
       public UInt64 Status
       {
           get {return m_ulStatus;}
           set{m_ulStatus=value;}
       }
        /// <summary>
        /// Method to get and set version number
        /// </summary>
       public string VersionNumber
       {
           get {return m_strVersionNumber;}
           set {m_strVersionNumber=value;}
       }
        /// <summary>
        /// Method to  get and set Actor
        /// </summary>
       public eActor Actor
       {
           get {return m_eActor;}
           set {m_eActor=value;}
       }

       public string InchingUse
       {
           get { return inchingUse; }
           set { inchingUse = value; }
       }
       public byte InchingInterval
       {
           get { return inchingInterval; }
           set { inchingInterval = value; }
       } 
     
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ProtocolCDC()
        {
            m_strUserCommunication = string.Empty;
            m_strProtocolName = string.Empty;     
            m_strProtocolFilePath = string.Empty;
            // A new protocol starts with character timer 20 and inching interval 10, empty strings
            // and empty command lists. The lists can be iterated without null checks unless a
            // caller later assigns null through a property.
            m_sCharacterTimer = 20;
            normalCommandList = new List<CommandSettingCDC>();
            inchingCommandList = new List<CommandSettingCDC>();
            m_ulStatus = 0;
            m_strVersionNumber = string.Empty;
            m_eActor = eActor.E_ACTOR_NONE;
           inchingUse = string.Empty;
           inchingInterval = 10;
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        public ProtocolCDC(ProtocolCDC a_ProtocolCDC)
        {
            // With a null source nothing is assigned: the strings and both lists stay null and the
            // timer and interval stay 0, unlike the values set by the parameterless constructor.
            if (a_ProtocolCDC != null)
            {
                m_strProtocolName = a_ProtocolCDC.m_strProtocolName;
                m_strUserCommunication = a_ProtocolCDC.m_strUserCommunication;
                m_strProtocolFilePath = a_ProtocolCDC.m_strProtocolFilePath;
                m_sCharacterTimer = a_ProtocolCDC.m_sCharacterTimer;
                m_ulStatus = a_ProtocolCDC.m_ulStatus;
                m_strVersionNumber = a_ProtocolCDC.m_strVersionNumber;
                m_eActor = a_ProtocolCDC.m_eActor;
               
                // Both lists are set up as lists owned by this object before anything is copied,
                // so the copy never holds the same list instance as the source.
                if (normalCommandList == null)
                {
                    normalCommandList = new List<CommandSettingCDC>();
                    
                }
                else
                {
                    normalCommandList.Clear();
                }
                if (inchingCommandList == null)
                {
                    inchingCommandList = new List<CommandSettingCDC>();
                }
                else
                {
                    inchingCommandList.Clear();

                }
               
                // Each entry is copied through the CommandSettingCDC copy constructor rather than
                // added by reference, and a null source list leaves this object's list empty
                // rather than null. Example: a source with 3 normal commands and no inching
                // commands yields a copy with 3 new normal entries and an empty inching list.
                if(a_ProtocolCDC.normalCommandList !=null)
                {
                    foreach (CommandSettingCDC m_CommandSetting in a_ProtocolCDC.normalCommandList)
                    {
                        normalCommandList.Add(new CommandSettingCDC(m_CommandSetting));
                    }
                }

                if (a_ProtocolCDC.inchingCommandList != null)
                {
                    foreach (CommandSettingCDC m_CommandSetting in a_ProtocolCDC.inchingCommandList)
                    {
                        inchingCommandList.Add(new CommandSettingCDC(m_CommandSetting));
                    }
                }

                inchingUse = a_ProtocolCDC.inchingUse;
                inchingInterval = a_ProtocolCDC.inchingInterval;
               
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clones the object using Copy Constructor
        /// </summary>
        /// <returns>New Object with same values</returns>
        public virtual object Clone()
        {
            // Returns a new ProtocolCDC built by the copy constructor; callers cast the object
            // result back to ProtocolCDC.
            return new ProtocolCDC(this);
        }
        #endregion

        /// <summary>
        /// To Validate Device Address
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Requires NormalCommandList to be non-null, and an empty list simply skips the loop.
            // Each command validates itself against the same validateInfo object, in list order.
            // The method returns nothing, so any outcome is held in validateInfo or in the
            // commands themselves.
            if (this.NormalCommandList.Count > 0)
            {
                foreach (CommandSettingCDC objCommandSettingCDC in this.NormalCommandList)
                {
                    objCommandSettingCDC.ValidateDeviceAddress(validateInfo);
                }
            }
        }
    }
}
