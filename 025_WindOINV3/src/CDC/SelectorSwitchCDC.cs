namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using GartaVan.NV4Device;

    /// <summary>
    /// Selector switch CDC
    /// </summary>
    [Serializable]
    public class SelectorSwitchCDC : PartLabelCDC
    {
        #region Members

        /// <summary> Switch type of this Selector Switch. </summary>
        private eSwitchType switchType;
        /// <summary> Always update status of this Selector Switch. </summary>
        private eCheckState alwaysUpdateStatus;
        /// <summary> Notch list of this Selector Switch. </summary>
        private List<NotchStruct> notchList;
        /// <summary> Shape action associated with this Selector Switch. </summary>
        private eActor reshapeActor;
        /// <summary> Default position of this Selector Switch. </summary>
        private UInt32 defaultPosition;
        #endregion Members

        /// <summary> Switch type from which a switch has three notches. </summary>
        public const eSwitchType eSW3PST = eSwitchType.E_3NOTCH_NO_RETURN;

        /// <summary>
        /// Notch counts compared with a switch type: S3 is the first three-notch type, and each
        /// member cast to int gives its count of notches.
        /// </summary>
        public static class eSwichCount
        {
            public const eSwitchType S2 = eSwitchType.E_2NOTCH_L_RETURN;
            public const eSwitchType S3 = eSwitchType.E_3NOTCH_NO_RETURN;
        }

        /// <summary> Number of notches a switch shows. </summary>
        public enum SELECTORSWITCH_NO_OF_NOTCH
        {
            TWO = 2,
            THREE = 3
        }


        #region Properties

        /// <summary>
        /// Selects which notch behaviour the switch uses; new switches start as two-notch without
        /// return.
        /// </summary>
        public eSwitchType SwitchType
        {
            get
            {
                return this.switchType;
            }
            set
            {
                this.switchType = value;
            }
        }

        public eCheckState AlwaysUpdateStatus
        {
            get
            {
                return this.alwaysUpdateStatus;
            }

            set
            {
                this.alwaysUpdateStatus = value;
            }
        }

        public UInt32 DefaultPosition
        {
            get
            {
                return this.defaultPosition;
            }

            set
            {
                this.defaultPosition = value;
            }
        }

        /// <summary>
        /// The attribute marks every notch in this list as carrying a bit device address that
        /// device scans must visit.
        /// </summary>
        [WNVDeviceAttribute("List Struct", "BIT_RW")]
        public List<NotchStruct> NotchList
        {
            get
            {
                return this.notchList;
            }
            set
            {
                this.notchList = value;
            }
        }

        public eActor ReshapeActor
        {
            get
            {
                return this.reshapeActor;
            }

            set
            {
                this.reshapeActor = value;
            }
        }

        #endregion Properties


        #region Constructors

        public SelectorSwitchCDC( )
            : base()
        {
            this.PartName = "SelectorSwitch";
            this.EntityType = eEntityType.E_SELECTORSWITCH;
            this.switchType = eSwitchType.E_2NOTCH_NO_RETURN;
            this.alwaysUpdateStatus = eCheckState.E_CHECKED;
            // NotchStruct is a value type, so each Add below stores an independent copy and the
            // three notches can later be edited separately.
            NotchStruct notchStruct = new NotchStruct( true );
            notchStruct.DestDeviceID = 0;
            notchStruct.StrDestDevice = string.Empty;
            notchStruct.Text = string.Empty;
            notchStruct.TextColor = Color.Black;
            notchStruct.TextID = 1;
            // A new switch always starts with three default notches, each with no destination
            // device and text ID 1.
            this.notchList = new List<NotchStruct>();
            this.notchList.Add( notchStruct );
            this.notchList.Add( notchStruct );
            this.notchList.Add( notchStruct );

            this.reshapeActor = eActor.E_ACTOR_NORMAL;
            this.defaultPosition = 0;

            // Default knob color value set to Red
            KnobColor = Color.Red;
        }


        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="selectorSwitchCDC"></param>
        public SelectorSwitchCDC( SelectorSwitchCDC selectorSwitchCDC )
            : base( selectorSwitchCDC )
        {
            this.switchType = selectorSwitchCDC.SwitchType;
            this.alwaysUpdateStatus = selectorSwitchCDC.alwaysUpdateStatus;
            // Each notch is copied into a fresh list, so the clone never shares a list with its
            // source; a null source list gives an empty list.
            this.notchList = new List<NotchStruct>();
            if( selectorSwitchCDC.notchList != null )
            {
                for( int i = 0; i < selectorSwitchCDC.notchList.Count; i++ )
                {
                    this.notchList.Add( new NotchStruct( selectorSwitchCDC.NotchList[i] ) );
                }
            }

            this.reshapeActor = selectorSwitchCDC.ReshapeActor;
            this.defaultPosition = selectorSwitchCDC.DefaultPosition;

            KnobColor = selectorSwitchCDC.KnobColor;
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
            return new SelectorSwitchCDC( this );
        }

        /// <summary>
        /// Get Cross reference Information.
        /// </summary>
        /// <returns>Cross reference Information</returns>
        public override List<string> GetCrossReferenceInformation( )
        {
            List<String> sDestinationDeviceList = new List<string>();
            sDestinationDeviceList = base.GetCrossReferenceInformation();
            // One entry is added per notch, empty addresses included, so the list has the base
            // entries plus exactly NotchList.Count more.
            for( int i = 0; i < this.NotchList.Count; i++ )
            {
                sDestinationDeviceList.Add( this.NotchList[i].StrDestDevice );
            }
            return sDestinationDeviceList;
        }

        #endregion


        #region UtilityFunctions

        /// <summary>
        /// Validate Device Address
        /// </summary>
        /// <param name="validateInfo">Validate information.</param>
        public override void ValidateDeviceAddress( ValidateDeviceInformation validateInfo )
        {
            base.ValidateDeviceAddress( validateInfo );
            NotchStruct notchStruct;
            // Notches are structs, so the validated copy has to be written back by index or the
            // cleared address would be lost.
            for( int i = 0; i < this.NotchList.Count; i++ )
            {
                notchStruct = this.NotchList[i];
                notchStruct.ValidateDeviceAddress( validateInfo );
                this.NotchList[i] = notchStruct;
            }
        }
        #endregion #region UtilityFunctions

        #endregion Public Methods


        #region structarr

        /// <summary>
        /// Notchstruct for the Selector Switch.
        /// </summary>
        [Serializable]
        public struct NotchStruct
        {
            #region Members

            /// <summary> Destination device ID of this notch. </summary>
            private UInt64 destDeviceID;
            /// <summary> Destination device address of this notch. Set to empty if not used. </summary>
            private String strDestDevice;
            /// <summary> Text ID of this notch. Default is 1. </summary>
            private UInt64 textID;
            /// <summary> Literal text of this notch. </summary>
            private String text;
            /// <summary> Color of the notch text. </summary>
            private Color textColor;
            /// <summary> Flag that indicates if the text ID has been updated or not. </summary>
            private bool isTextIDUpdated;

            #endregion Members

            #region Properties

            /// <summary>
            /// Holds the destination device ID; the default constructor sets it to 0.
            /// </summary>
            public UInt64 DestDeviceID
            {
                get
                {
                    return this.destDeviceID;
                }

                set
                {
                    this.destDeviceID = value;
                }
            }

            /// <summary>
            /// Holds the bit device this notch writes to; device address validation may reset it to
            /// empty.
            /// </summary>
            [WNVDeviceAttribute("Support Device", "BIT_RW")]
            public string StrDestDevice
            {
                get
                {
                    return this.strDestDevice;
                }

                set
                {
                    this.strDestDevice = value;
                }
            }

            public System.UInt64 TextID
            {
                get
                {
                    return this.textID;
                }
                set
                {
                    this.textID = value;
                }
            }

            public String Text
            {
                get
                {
                    return this.text;
                }
                set
                {
                    this.text = value;
                }
            }

            public Color TextColor
            {
                get
                {
                    return this.textColor;
                }

                set
                {
                    this.textColor = value;
                }
            }

            public bool IsTextIDUpdated
            {
                get
                {
                    return this.isTextIDUpdated;
                }

                set
                {
                    this.isTextIDUpdated = value;
                }
            }
            
            #endregion Properties

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy">Dummy parameter</param>
            public NotchStruct( bool dummy )
            {
                this.destDeviceID = 0;
                this.strDestDevice = String.Empty;
                // Text IDs begin at 1, which is the default the switch constructor also assigns.
                this.textID = 1;
                this.text = String.Empty;
                this.textColor = Color.Black;
                this.isTextIDUpdated = false;
            }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="notchStruct">Source NotchStruct</param>
            public NotchStruct( NotchStruct notchStruct )
            {
                // MemberwiseClone copies every field, so string and Color values are shared with
                // the source, which is acceptable because neither can be changed in place.
                this = ( NotchStruct )notchStruct.MemberwiseClone();
            }

            /// <summary>
            /// Validate Device Address
            /// </summary>
            /// <param name="validateInfo">Validate information.</param>
            public void ValidateDeviceAddress( ValidateDeviceInformation validateInfo )
            {
                // The address must be readable and writable as a bit; an address that fails the
                // check is removed from this notch.
                Helper.CheckAndRemoveDeviceAddress( ref this.strDestDevice, "BIT_RW", validateInfo, false );
            }
        }
        #endregion //structarr
    }
}
