using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;
using System.Linq;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Core data container class representing display multimedia settings
    /// </summary>
    public class MultimediaSettingsCDC : BaseCDC
    {
        #region Constructors

        /// <summary>
        /// Constructor to specify maximum number of video file path that can be stores in FilePathList
        /// </summary>
        public MultimediaSettingsCDC(int maxFilePathNumber)
        {
            // This is only the initial capacity, not an upper limit; the list grows past it. A
            // negative value throws ArgumentOutOfRangeException.
            this.filePathList = new List<string>(maxFilePathNumber);
            this.useEventRecording = eCheckState.E_UNCHECKED;
            this.recTarget = RecordingTarget.VideoAndAudio;
            // Both recording times default to 15 before and 15 after the trigger.
            this.recTimeBefore = 15;
            this.recTimeAfter = 15;
            this.vInput = VideoInput.NTSC;         
            this.dialogLaunchFrom = DialogLaunchFrom.RIBBON_WORKSPACE;
            this.recordInputChannel = RecordingChannel.Channel1;   
            // An empty name means no trigger device is set.
            this.triggerDeviceName = string.Empty;         
        }

        /// <summary>
        /// Copy constructor to make deep copy from specified MultimediaSettingsCDC instance
        /// </summary>
        public MultimediaSettingsCDC(MultimediaSettingsCDC multimediaSettingsCDC)
            : base(multimediaSettingsCDC)
        {
            // The copy gets its own list, so adding or removing paths on either object does not
            // affect the other. A null source list becomes an empty list here, not null. The
            // capacity given to the other constructor is not carried over.
            this.filePathList = new List<string>();
            
            if(multimediaSettingsCDC.FilePathList != null)
            {
                foreach(string filePath in multimediaSettingsCDC.FilePathList)
                {
                    this.filePathList.Add(filePath);
                }
            }
            // The fields are copied directly. They are enums, shorts and a string, so the two
            // objects share no mutable state through them.
            this.useEventRecording = multimediaSettingsCDC.useEventRecording;
            this.recTarget = multimediaSettingsCDC.recTarget;
            this.triggerDeviceName = multimediaSettingsCDC.triggerDeviceName;
            this.recTimeBefore = multimediaSettingsCDC.recTimeBefore;
            this.recTimeAfter = multimediaSettingsCDC.recTimeAfter;
            this.vInput = multimediaSettingsCDC.vInput;
            this.dialogLaunchFrom = multimediaSettingsCDC.dialogLaunchFrom;
            this.recordInputChannel = multimediaSettingsCDC.recordInputChannel;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates a new MultimediaSettingsCDC object, which is an exact copy of this MultimediaSettingsCDC object.
        /// </summary>
        /// <returns>Return MultimediaCDC object that is deep cloned object of this MultimediaCDC object.</returns>
        public override object Clone()
        {
            // The copy constructor also copies the BaseCDC part through base(...).
            return new MultimediaSettingsCDC(this);
        }

        /// <summary>
        /// Return string that refers to cross-reference information
        /// (information of the device being reference by this object)
        /// </summary>
        /// <returns>List of referenced device names</returns>
        public List<string> GetCrossReferenceInformation()
        {
            // Always exactly one element, even when TriggerDeviceName is empty or null. Callers
            // must filter such entries themselves.
            return new List<string>()
            {
                TriggerDeviceName
            };
        }

        /// <summary>
        /// Check the validation of device's address. If device's address is not in valid device's address range,
        /// the address will be changed to empty string.
        /// </summary>
        /// <param name="validateInfo">Device's address's validator object.</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {         
            // The field is passed by ref so the helper can clear it in place. "BIT_R_RW" must stay
            // the same as the type in the WNVDevice attribute on TriggerDeviceName.
            Helper.CheckAndRemoveDeviceAddress(ref this.triggerDeviceName, "BIT_R_RW", validateInfo, false);            
        }

        #endregion

        #region Properties

        private List<string> filePathList;
        /// <summary>
        /// The information of the file path used as a destination of recorded video to be saved in HMI.
        /// </summary>
        public List<string> FilePathList
        {
            get
            {
                return this.filePathList;
            }
            set
            {
                this.filePathList = value;
            }

        }

        private eCheckState useEventRecording;
        public eCheckState UseEventRecording
        {
            get
            {
                return this.useEventRecording;
            }
            set
            {
                this.useEventRecording = value;
            }
        }

        private RecordingTarget recTarget;
        public RecordingTarget RecTarget
        {
            get
            {
                return this.recTarget;
            }
            set
            {
                this.recTarget = value;
            }

        }

        private short recTimeBefore;
        public short RecTimeBefore
        {
            get
            {
                return this.recTimeBefore;
            }
            set
            {
                this.recTimeBefore = value;
            }

        }

        private short recTimeAfter;
        public short RectTimeAfter
        {
            get
            {
                return this.recTimeAfter;
            }
            set
            {
                this.recTimeAfter = value;
            }

        }

        private VideoInput vInput;
        public VideoInput VInput
        {
            get
            {
                return this.vInput;
            }
            set
            {
                this.vInput = value;
            }

        }

        private string triggerDeviceName;
        /// <summary>
        /// The device type here must match the one checked in ValidateDeviceAddress.
        /// </summary>
        [WNVDevice("Support Device", "BIT_R_RW")]
        public string TriggerDeviceName
        {
            get
            {
                return this.triggerDeviceName;
            }
            set
            {
                this.triggerDeviceName = value;
            }
        }

        private DialogLaunchFrom dialogLaunchFrom;
        public DialogLaunchFrom DialogLaunchFrom
        {
            get
            {
                return this.dialogLaunchFrom;
            }
            set
            {
                this.dialogLaunchFrom = value;
            }
        }

        private RecordingChannel recordInputChannel;
        public RecordingChannel RecordInputChannel
        {
            get
            {
                return this.recordInputChannel;
            }
            set
            {
                this.recordInputChannel = value;
            }
        }
        #endregion
    }
}
