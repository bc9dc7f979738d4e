/*
 * Download options: auto download, stop before and start after download, keeping outputs during
 * stop, and the file name. It also holds download type and transfer mode codes, the dialog
 * scenario, and whether user web pages go along.
 */
namespace WindLDR.CommonInterfaces
{
    public interface IDownLoadSettings
    {
        bool AutoDownload { get; set;}
        bool AutoStartAfterDownload { get; set;}
        bool AutoStopBeforeDownload { get; set;}
        bool KeepOutputDuringStop { get; set;}
        string DownloadFileName { get; set; }
        int DownLoadType { get; set; }
        int TransferMode { get; set; }
        Globals.Enums.DownloadDialogType DownloadScenario { get; set; }
        bool DownloadUserWebPages { get; set; }
    }
}
