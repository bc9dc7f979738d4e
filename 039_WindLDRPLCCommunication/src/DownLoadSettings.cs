/*
 * Holds the options for one download to the PLC behind the IDownLoadSettings interface. Each
 * property is a plain get/set over its own field with no checks or conversions, so whatever a
 * caller assigns is returned unchanged, including out-of-range integers and a null file name. The
 * constructor supplies starting values for every field except the download scenario.
 */
using DownloadDialogType = WindLDR.Globals.Enums.DownloadDialogType;

namespace WindLDR.PLCCommunication
{
    public class DownLoadSettings : WindLDR.CommonInterfaces.IDownLoadSettings
    {
        int downLoadType;
        int transferMode ;
        bool autoStopBeforeDownload;
        bool autoStartAfterDownload;
        bool keepOutputDuringStop;
        string downloadFileName;
        bool isAutoDownload;
        /// <summary>
        /// Left unset by the constructor, so it holds the enum's zero value until DownloadScenario
        /// is assigned.
        /// </summary>
        private WindLDR.Globals.Enums.DownloadDialogType downloadScenario;
        bool downloadUserWebPages;

        public DownLoadSettings()
        {
            // The integer options start at 1; this class gives their numbers no meaning and
            // accepts any int later.
            downLoadType = 1;
            transferMode = 1;
            // Stopping before and starting after a download are on by default, while keeping
            // outputs during the stop, automatic download and user web page download are off.
            autoStopBeforeDownload = true;
            autoStartAfterDownload = true;
            keepOutputDuringStop = false;
            // A bare file name with no folder; it is stored as given and never combined with a
            // path here.
            downloadFileName = "Download.cod";
            isAutoDownload = false;
            downloadUserWebPages = false;
        }

        public int DownLoadType
        {
            get
            {
                return downLoadType;
            }
            set
            {
                downLoadType = value;
            }

        }

        public int TransferMode
        {
            get
            {
                return transferMode;
            }
            set
            {
                transferMode = value;
            }

        }

        public bool AutoStopBeforeDownload
        {
            get
            {
                return autoStopBeforeDownload;
            }
            set
            {
                autoStopBeforeDownload = value;
            }

        }

        public bool AutoStartAfterDownload
        {
            get
            {
                return autoStartAfterDownload;
            }
            set
            {
                autoStartAfterDownload = value;
            }
        }

        public bool KeepOutputDuringStop
        {
            get
            {
                return keepOutputDuringStop;
            }
            set
            {
                keepOutputDuringStop = value;
            }
        }

        public string DownloadFileName
        {
            get
            {
                return downloadFileName;
            }
            set
            {
                downloadFileName = value;
            }
        }

        public bool AutoDownload
        {
            get
            {
                return isAutoDownload;
            }
            set
            {
                isAutoDownload = value;
            }
        }

        public WindLDR.Globals.Enums.DownloadDialogType DownloadScenario 
        { 
            get 
            {                
                return downloadScenario;
            }
            set 
            {                
                downloadScenario = value;
            }  
        }

        public bool DownloadUserWebPages 
        {
            get
            {
                return downloadUserWebPages;
            }
            set
            {
                downloadUserWebPages = value;
            }
        }
    }
}
