using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
	/// <summary>
	/// Used to contain the Data Configured by User for the Object "VideoDisplay".
	/// </summary>
	[Serializable]
    public class VideoDisplayCDC : PartCommonDataCDC
    {
        #region Properties

        /// <summary>
        /// getter and setter for PlayMode
        /// </summary>
        public PlayMode PlayMode
        {
            get { return playMode; }

            set { playMode = value; }
        }

        /// <summary>
        /// getter and setter for DisplayInput
        /// </summary>
        public DisplayInput DisplayInput
        {
            get { return displayInput; }

            set { displayInput = value; }
        }

        /// <summary>
        /// getter and setter for DefaultID
        /// </summary>
        public short DefaultID
        {
            get { return defaultID; }

            set { defaultID = value; }
        }

        /// <summary>
        /// getter and setter for FullScreen
        /// </summary>
        public eCheckState FullScreen
        {
            get { return eFullScreen; }

            set { eFullScreen = value; }
        }

        /// <summary>
        /// getter and setter for NoAudio
        /// </summary>
        public eCheckState NoAudio
        {
            get { return eNoAudio; }

            set { eNoAudio = value; }
        }

        /// <summary>
        /// getter and setter for Repeat
        /// </summary>
        public eCheckState Repeat
        {
            get { return eRepeat; }

            set { eRepeat = value; }
        }

        /// <summary>
        /// getter and setter for Autoplay
        /// </summary>
        public eCheckState Autoplay
        {
            get { return eAutoplay; }

            set { eAutoplay = value; }
        }

        /// <summary>
        /// list of selected movie numbers
        /// </summary>
        public List<int> MovieData
        {
            // The setter stores the caller's list, including null. The copy constructor treats a
            // null list as empty.
            get { return movieData; }
            set { movieData = value; }
        }

        /// <summary>
        /// getter and setter for selected channel id
        /// </summary>
        public int SelectedChannel
        {
            get { return selectedChannel; }
            set { selectedChannel = value; }
        }

        /// <summary>
        /// getter and setter for FullScreenAsDefault
        /// </summary>
        public eCheckState FullScreenAsDefault
        {
            get { return eFullScreenAsDefault; }
            set { eFullScreenAsDefault = value; }
        }

        /// <summary>
        /// Gets or sets whether to Turn Full Screen by the Specified Device.
        /// </summary>
        public eCheckState FullScreenDeviceCheck
        {
            get { return eFullScreenDeviceCheck; }
            set { eFullScreenDeviceCheck = value; }
        }

        /// <summary>
        /// Gets or sets the device to Turn Full Screen.
        /// </summary>
        [WNVDeviceAttribute("Support Device", "BIT_R_RW")]
        public string FullScreenDevice
        {
            get { return fullScreenDevice; }
            set { fullScreenDevice = value; }
        }

        #endregion Properties

        /// <summary>
        /// Initialises the variables.
        /// </summary>
        public VideoDisplayCDC()
        {
            PartName = "VideoDisplay";
            //Specify the entityType to specify which component is being used.
            this.EntityType = eEntityType.E_VIDEODISPLAY;
            // A new part plays the movie file list from video input, with autoplay on and the
            // full-screen, no-audio and repeat flags off.
            playMode = PlayMode.PLAY_THE_MOVIE_FILE_LIST;
            displayInput = DisplayInput.VIDEO_INPUT;
            //fullscreen
            eFullScreen = eCheckState.E_UNCHECKED;
            //noAudio
            eNoAudio = eCheckState.E_UNCHECKED;
            //repeat
            eRepeat = eCheckState.E_UNCHECKED;
            //autoplay
            eAutoplay = eCheckState.E_CHECKED;
            movieData = new List<int>();
            defaultID = 1;

            selectedChannel = 0;

            //fullScreenDefault
            eFullScreenAsDefault = eCheckState.E_UNCHECKED;
            //FullScreenDevice
            eFullScreenDeviceCheck = eCheckState.E_UNCHECKED;
            // Empty until a device is chosen. GetCrossReferenceInformation still reports it as an
            // empty entry.
            fullScreenDevice = string.Empty;
        }

        /// <summary>
        /// Creates a clone of the current VideoDisplay CDC.
        /// </summary>
        /// <param name="videoDisplayCDC">VideoDisplay CDC which has to be copied.</param>
        public VideoDisplayCDC(VideoDisplayCDC videoDisplayCDC) : base(videoDisplayCDC)
        {
            // The base copy constructor has already run for the inherited fields. Every field here
            // is a value type or a string, so a direct assignment gives an independent copy.
            playMode = videoDisplayCDC.PlayMode;
            displayInput = videoDisplayCDC.DisplayInput;
            eFullScreen = videoDisplayCDC.FullScreen;
            eNoAudio = videoDisplayCDC.NoAudio;
            eRepeat = videoDisplayCDC.Repeat;
            eAutoplay = videoDisplayCDC.Autoplay;
            defaultID = videoDisplayCDC.DefaultID;
            selectedChannel = videoDisplayCDC.selectedChannel;
            //fullScreenDefault
            eFullScreenAsDefault = videoDisplayCDC.eFullScreenAsDefault;
            //FullScreenDevice
            eFullScreenDeviceCheck = videoDisplayCDC.eFullScreenDeviceCheck;
            fullScreenDevice = videoDisplayCDC.fullScreenDevice;

            // A new list, so the copy and the source change their movie selections separately. A
            // null source list gives an empty list.
            movieData = new List<int>();
            if (videoDisplayCDC.MovieData != null)
            {
                for (var index = 0; index < videoDisplayCDC.MovieData.Count; index++)
                {
                    movieData.Add(videoDisplayCDC.MovieData[index]);
                }
            }
        }

        /// <summary>
        /// Creates a clone of the VideoDisplay CDC.
        /// </summary>
        /// <returns>Returns the cloned VideoDisplay CDC object.</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so MovieData is not shared with the clone.
            return new VideoDisplayCDC(this);
        }

        /// <summary>
        /// Fill cross references.
        /// </summary>
        /// <returns>Return the list of device referenced.</returns>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstReference = new List<string>();
            //Fill the list of devices from the base class.
            lstReference = base.GetCrossReferenceInformation();

            // Added even when empty. It is the only device this part adds to the base list.
            lstReference.Add(this.fullScreenDevice);

            return lstReference;
        }

        /// <summary>
        /// Validating Device Address.
        /// </summary>
        /// <param name="validateInfo">Validating Info.</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Must name the field, since it is passed by ref and the helper may change or remove
            // the address. BIT_R_RW matches the WNVDeviceAttribute on FullScreenDevice.
            Helper.CheckAndRemoveDeviceAddress(ref this.fullScreenDevice, "BIT_R_RW", validateInfo, false);
        }

        #region Members

        /// <summary>
        /// Stores the play mode.
        /// </summary>
        private PlayMode playMode;

        /// <summary>
        /// Stores the display input.
        /// </summary>
        private DisplayInput displayInput;

        /// <summary>
        /// Stores the default ID.
        /// </summary>
        private short defaultID;

        /// <summary>
        /// Stores the full screen state.
        /// </summary>
        private eCheckState eFullScreen;

        /// <summary>
        /// Stores the no audio state.
        /// </summary>
        private eCheckState eNoAudio;

        /// <summary>
        /// Stores the repeat state.
        /// </summary>
        private eCheckState eRepeat;

        /// <summary>
        /// Stores the autoplay state.
        /// </summary>
        private eCheckState eAutoplay;

        /// <summary>
        /// Stores the selected movie numbers.
        /// </summary>
        private List<int> movieData;

        /// <summary>
        /// Stores the selected channel id.
        /// </summary>
        private int selectedChannel;

        /// <summary>
        /// Stores whether full screen is the default.
        /// </summary>
        private eCheckState eFullScreenAsDefault;

        /// <summary>
        /// Stores whether to turn full screen by the specified device.
        /// </summary>
        private eCheckState eFullScreenDeviceCheck;

        /// <summary>
        /// Stores the device to turn full screen.
        /// </summary>
        private string fullScreenDevice;

        #endregion Members
    }
}
