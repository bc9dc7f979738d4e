using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace WindOINV4.LinuxCommunicationUtility
{
    /// <summary>
    /// The FTP client of the Linux-series panel transfers (System.Net's FtpWebRequest): the
    /// sessions set the panel's address, port and one-time login once, then send, fetch, list,
    /// create and delete files and folders by their paths on the panel.
    /// </summary>
    public class FTPUtility
    {
        private const int BlockSize = 4096;

        private static FTPUtility instance;

        private string host = string.Empty;
        private string port = string.Empty;
        private NetworkCredential credential;
        private Encoding encoding = Encoding.Default;

        public static FTPUtility Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FTPUtility();
                }
                return instance;
            }
        }

        public void InitialFTPConnectionInfo(string host, string user, string password, Encoding encoding, string port)
        {
            this.host = host;
            this.port = port;
            this.credential = new NetworkCredential(user, password);
            this.encoding = encoding;
        }

        /// <summary>
        /// Sends a local file to remoteFile. With showProgress the progress callback gets the
        /// block sent, progressText formatted with the block and the block count, and the count.
        /// </summary>
        public void UploadFile(string remoteFile, string localFile, bool showProgress = false, Action<int, string, bool, int> progress = null, string progressText = null)
        {
            FtpWebRequest request = CreateRequest(remoteFile, WebRequestMethods.Ftp.UploadFile);
            using (FileStream input = File.OpenRead(localFile))
            {
                request.ContentLength = input.Length;
                int blockCount = Math.Max(1, (int)((input.Length + BlockSize - 1) / BlockSize));
                using (Stream output = request.GetRequestStream())
                {
                    byte[] buffer = new byte[BlockSize];
                    int block = 0;
                    int count;
                    while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, count);
                        block++;
                        if (showProgress && progress != null)
                        {
                            progress(block, string.Format(progressText ?? string.Empty, block, blockCount), true, blockCount);
                        }
                    }
                }
            }
            request.GetResponse().Close();
        }

        public void DownloadFile(string remoteFile, string localFile)
        {
            FtpWebRequest request = CreateRequest(remoteFile, WebRequestMethods.Ftp.DownloadFile);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream input = response.GetResponseStream())
            using (FileStream output = File.Create(localFile))
            {
                input.CopyTo(output);
            }
        }

        /// <summary>
        /// Whether folder (a path or a name) stands in parentFolder; false when the parent does
        /// not exist either.
        /// </summary>
        public bool IsDirectoryExist(string parentFolder, string folder)
        {
            return ContainsEntry(parentFolder, folder, true);
        }

        public bool IsFileExist(string folder, string fileName)
        {
            return ContainsEntry(folder, fileName, false);
        }

        public void CreateDirectory(string folder)
        {
            CreateRequest(folder, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
        }

        /// <summary>
        /// Deletes the folder with everything in it.
        /// </summary>
        public void DeleteFTPDirectory(string folder)
        {
            foreach (KeyValuePair<string, bool> entry in ListEntries(folder))
            {
                string path = folder + "/" + entry.Key;
                if (entry.Value)
                {
                    DeleteFTPDirectory(path);
                }
                else
                {
                    CreateRequest(path, WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
                }
            }
            CreateRequest(folder, WebRequestMethods.Ftp.RemoveDirectory).GetResponse().Close();
        }

        /// <summary>
        /// Names of the files (not the folders) in folder.
        /// </summary>
        public List<string> GetFileListByFolder(string folder)
        {
            List<string> files = new List<string>();
            foreach (KeyValuePair<string, bool> entry in ListEntries(folder))
            {
                if (!entry.Value)
                {
                    files.Add(entry.Key);
                }
            }
            return files;
        }

        private bool ContainsEntry(string folder, string name, bool isDirectory)
        {
            string entryName = name.TrimEnd('/');
            entryName = entryName.Substring(entryName.LastIndexOf('/') + 1);
            try
            {
                foreach (KeyValuePair<string, bool> entry in ListEntries(folder))
                {
                    if (entry.Key == entryName && entry.Value == isDirectory)
                    {
                        return true;
                    }
                }
            }
            catch (WebException)
            {
                // A folder that does not exist holds nothing.
            }
            return false;
        }

        /// <summary>
        /// The entries of a folder from its Unix style listing: name, and whether it is a folder.
        /// </summary>
        private List<KeyValuePair<string, bool>> ListEntries(string folder)
        {
            List<KeyValuePair<string, bool>> entries = new List<KeyValuePair<string, bool>>();
            FtpWebRequest request = CreateRequest(folder, WebRequestMethods.Ftp.ListDirectoryDetails);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] fields = line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length < 9 || fields[8] == "." || fields[8] == "..")
                    {
                        continue;
                    }
                    entries.Add(new KeyValuePair<string, bool>(fields[8], line.StartsWith("d")));
                }
            }
            return entries;
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + ":" + port + "/" + path.TrimStart('/'));
            request.Method = method;
            request.Credentials = credential;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }
    }
}
