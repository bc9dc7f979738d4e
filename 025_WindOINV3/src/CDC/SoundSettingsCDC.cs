/*
 * Holds sound settings: a table of sound entries, each with an ID, file name, storage target,
 * trigger condition, trigger device address and repeat flag. It also holds device addresses for
 * volume level and mute, each paired with a check state. The default constructor fills the table
 * with 1024 entries, and cloning copies the entries by value into a new list.
 * ValidateDeviceAddress passes every device address through Helper.CheckAndRemoveDeviceAddress,
 * using the kind string that matches the WNVDeviceAttribute on that property, and writes the
 * result back.
 */
namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;

    using GartaVan.NV4Device;

    /// <summary>
    /// Sound settings CDC
    /// </summary>
    [Serializable]
    public class SoundSettingsCDC : BaseCDC
    {
        #region Members

        /// <summary>
        /// Sound settings list of this Sound Settings CDC.
        /// </summary>
        private List<SOUNDSETTINGS_STRUCT> soundSettingsList;
        /// <summary>
        /// Is change volume level.
        /// </summary>
        private eCheckState isChangeVolumeLevel;
        /// <summary>
        /// Device to change volume level.
        /// </summary>
        private String changeVolumeLevel;
        /// <summary>
        /// Is enable mute.
        /// </summary>
        private eCheckState isEnableMute;
        /// <summary>
        /// Device to enable mute.
        /// </summary>
        private String enableMute;
        #endregion Members


        #region Properties

        /// <summary>
        /// This attribute's kind string is the same one ValidateDeviceAddress passes for each
        /// entry's trigger address; keep the two in step if either changes.
        /// </summary>
        [WNVDeviceAttribute("List Struct", "BIT_R_RW")]
        public List<SOUNDSETTINGS_STRUCT> SoundSettingsList
        {
            get
            {
                return this.soundSettingsList;
            }
            set
            {
                this.soundSettingsList = value;
            }
        }

        public eCheckState IsChangeVolumeLevel
        {
            get
            {
                return this.isChangeVolumeLevel;
            }
            set
            {
                this.isChangeVolumeLevel = value;
            }
        }
        /// <summary>
        /// WORD_R_RW here matches the kind used for changeVolumeLevel in ValidateDeviceAddress,
        /// while the mute and trigger addresses use BIT_R_RW.
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public String ChangeVolumeLevel
        {
            get
            {
                return this.changeVolumeLevel;
            }
            set
            {
                this.changeVolumeLevel = value;
            }
        }

        public eCheckState IsEnableMute
        {
            get
            {
                return this.isEnableMute;
            }

            set
            {
                this.isEnableMute = value;
            }
        }

        [WNVDeviceAttribute("Support Device", "BIT_R_RW")]
        public String EnableMute
        {
            get
            {
                return this.enableMute;
            }

            set
            {
                this.enableMute = value;
            }
        }
        #endregion Properties


        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SoundSettingsCDC( )
            : base()
        {
            this.soundSettingsList = new List<SOUNDSETTINGS_STRUCT>();
            // The table always starts with exactly 1024 entries. IDs are one-based: i = 0 gives ID
            // 1 and i = 1023 gives ID 1024.
            for( int i = 0; i < 1024; ++i )
            {
                this.soundSettingsList.Add( new SOUNDSETTINGS_STRUCT( i + 1 ) );
            }

            this.isChangeVolumeLevel = eCheckState.E_UNCHECKED;
            // Both device addresses start empty, and their check states start unchecked.
            this.changeVolumeLevel = String.Empty;
            this.isEnableMute = eCheckState.E_UNCHECKED;
            this.enableMute = String.Empty;
        }


        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="soundSettingsCDC"></param>
        public SoundSettingsCDC( SoundSettingsCDC soundSettingsCDC )
            : base( soundSettingsCDC )
        {
            // If the source list is null, the copy's list stays null. ValidateDeviceAddress reads
            // Count, so it needs a non-null list.
            if( soundSettingsCDC.SoundSettingsList != null )
            {
                // The elements are structs, so the new list holds independent copies: replacing an
                // entry in either object's list leaves the other object's entry as it was.
                this.soundSettingsList = new List<SOUNDSETTINGS_STRUCT>( soundSettingsCDC.SoundSettingsList );
            }
            this.isChangeVolumeLevel = soundSettingsCDC.IsChangeVolumeLevel;
            this.changeVolumeLevel = soundSettingsCDC.ChangeVolumeLevel;
            this.isEnableMute = soundSettingsCDC.IsEnableMute;
            this.enableMute = soundSettingsCDC.EnableMute;
        }

        #endregion Constructors


        #region Public Methods

        #region ICloneable Members

        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public override object Clone( )
        {
            return new SoundSettingsCDC( this );
        }

        #endregion


        #region UtilityFunctions

        /// <summary>
        /// Validate Device Address
        /// </summary>
        /// <param name="validateInfo">Validate information.</param>
        public override void ValidateDeviceAddress( ValidateDeviceInformation validateInfo )
        {
            SOUNDSETTINGS_STRUCT s_SOUNDSETTINGS_STRUCT;
            string sTriggerAddress = string.Empty;
            for( int i = 0; i < this.soundSettingsList.Count; ++i )
            {
                // The list indexer returns a copy of the struct, so the entry is copied out,
                // edited and stored back at index i. Assigning to
                // soundSettingsList[i].TriggerDeviceAddress directly would not compile.
                s_SOUNDSETTINGS_STRUCT = this.soundSettingsList[i];

                sTriggerAddress = this.soundSettingsList[i].TriggerDeviceAddress;
                // The helper takes the address by ref, so it goes through a local string first;
                // whatever the helper leaves in sTriggerAddress is written into the entry.
                Helper.CheckAndRemoveDeviceAddress( ref sTriggerAddress, "BIT_R_RW", validateInfo, false );
                s_SOUNDSETTINGS_STRUCT.TriggerDeviceAddress = sTriggerAddress;

                this.soundSettingsList[i] = s_SOUNDSETTINGS_STRUCT;
            }
            // These two addresses are plain fields, so they can be passed by ref directly without
            // the copy-out step the list entries need. Each uses the same kind as its
            // WNVDeviceAttribute tag.
            Helper.CheckAndRemoveDeviceAddress( ref changeVolumeLevel, "WORD_R_RW", validateInfo, false );
            Helper.CheckAndRemoveDeviceAddress( ref enableMute, "BIT_R_RW", validateInfo, false );
        }
        #endregion

        #endregion Public Methods


        #region Structure

        /// <summary>
        /// Entries are value types, so every read from the list is a copy and every change must be
        /// written back through the indexer.
        /// </summary>
        [Serializable]
        public struct SOUNDSETTINGS_STRUCT
        {
            #region Members

            private int id;
            private String fileName;
            private SaveTo saveTo;
            private TriggerCondition triggerCondition;
            private String triggerDeviceAddress;
            private eCheckState repeat;

            #endregion Members

            #region Properties

            public int ID
            {
                get { return this.id; }
                set { this.id = value; }
            }

            public String FileName
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }

            public SaveTo SaveTo
            {
                get { return this.saveTo; }
                set { this.saveTo = value; }
            }

            public TriggerCondition TriggerCondition
            {
                get { return this.triggerCondition; }
                set { this.triggerCondition = value; }
            }

            [WNVDeviceAttribute("Support Device", "BIT_R_RW")]
            public String TriggerDeviceAddress
            {
                get { return this.triggerDeviceAddress; }
                set { this.triggerDeviceAddress = value; }
            }

            public eCheckState Repeat
            {
                get { return this.repeat; }
                set { this.repeat = value; }
            }

            #endregion Properties

            #region Constructor

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="id"></param>
            public SOUNDSETTINGS_STRUCT( int id )
            {
                // A fresh entry has only its ID set: file name and trigger address are empty,
                // storage is InternalMemory, trigger condition is None and repeat is unchecked.
                this.id = id;
                this.fileName = String.Empty;
                this.saveTo = SaveTo.InternalMemory;
                this.triggerCondition = TriggerCondition.None;
                this.triggerDeviceAddress = String.Empty;
                this.repeat = eCheckState.E_UNCHECKED;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="a_SOUNDSETTINGS_STRUCT"></param>
            public SOUNDSETTINGS_STRUCT( SOUNDSETTINGS_STRUCT a_SOUNDSETTINGS_STRUCT )
            {
                // MemberwiseClone boxes this struct and copies its fields. Assigning the unboxed
                // result to this gives the same field-by-field copy as a plain struct assignment.
                this = ( SOUNDSETTINGS_STRUCT )a_SOUNDSETTINGS_STRUCT.MemberwiseClone();
            }

            #endregion Constructor
        }

        #endregion Structure
    }
}
