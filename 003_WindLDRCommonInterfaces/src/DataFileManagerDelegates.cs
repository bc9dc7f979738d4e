/*
 * Callback signatures reporting a file count, an operation's total files, and percent progress.
 */
namespace WindLDR.CommonInterfaces
{
    public delegate void DataFileManagerFileCount(int count);

    public delegate void DataFileManagerOperationInit(int totalFiles);

    public delegate void DataFileManagerProgress(int percent);
}
