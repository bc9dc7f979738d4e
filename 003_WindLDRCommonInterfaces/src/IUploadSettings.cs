/*
 * Carries the transfer mode, file name, upload type and a user web page flag for one upload.
 */
namespace WindLDR.CommonInterfaces
{
    public interface IUploadSettings
    {
        int TransferMode {get; set;}
        string UploadFileName {get; set;}
        int UploadType { get; set; }
        bool UploadUserWebPages { get; set; }
    }
}
