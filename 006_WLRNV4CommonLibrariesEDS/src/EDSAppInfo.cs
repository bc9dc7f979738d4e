/*
 * EDSAppInfoManager keeps a map from EDS file name to EDSAppInfo in memory and moves it to and
 * from the XML file at filePath with DataContractSerializer, which writes only the DataMember
 * properties of EDSAppInfo. Adding, removing and clearing change only the map, so SaveXML must be
 * called to keep those changes, and LoadXML replaces the whole map with the file's contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// The identity of one imported EDS file, as the EDS file list shows it.
    /// </summary>
    [DataContract]
    public class EDSAppInfo
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when it reads the file; loaded
        /// objects get their values through the property setters instead.
        /// </summary>
        public EDSAppInfo(string vendName, string vendCode, string prodName, string revision, byte[] iconContents)
        {
            this.VendName = vendName;
            this.VendCode = vendCode;
            this.ProdName = prodName;
            this.Revision = revision;
            this.IconContents = iconContents;
        }

        [DataMember]
        public string VendName { get; set; }

        [DataMember]
        public string VendCode { get; set; }

        [DataMember]
        public string ProdName { get; set; }

        [DataMember]
        public string Revision { get; set; }

        [DataMember]
        public byte[] IconContents { get; set; }
    }

    /// <summary>
    /// A list of EDS file names with their identity, kept in an XML file (the imported files, or
    /// the files the user deleted).
    /// </summary>
    public class EDSAppInfoManager
    {
        private readonly string filePath;

        /// <summary>
        /// Keys use the default case-sensitive string comparer, so two names that differ only in
        /// case are separate entries.
        /// </summary>
        private Dictionary<string, EDSAppInfo> appInfos = new Dictionary<string, EDSAppInfo>();

        public EDSAppInfoManager(string filePath)
        {
            this.filePath = filePath;
        }

        public bool IsExistedAppInfoFile()
        {
            return File.Exists(this.filePath);
        }

        public void DeleteAppInfoFile()
        {
            if (File.Exists(this.filePath))
            {
                File.Delete(this.filePath);
            }
        }

        /// <summary>
        /// Any failure, such as a missing file or XML that is not a serialized dictionary, empties
        /// the map and returns false, which drops entries that were not yet saved.
        /// </summary>
        public bool LoadXML()
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, EDSAppInfo>));
                using (FileStream stream = File.OpenRead(this.filePath))
                {
                    this.appInfos = (Dictionary<string, EDSAppInfo>)serializer.ReadObject(stream);
                }
                return this.appInfos != null;
            }
            catch
            {
                this.appInfos = new Dictionary<string, EDSAppInfo>();
                return false;
            }
        }

        public bool SaveXML()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this.filePath));
                DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, EDSAppInfo>));
                // File.Create truncates an existing file, so the file ends up holding only the
                // current map.
                using (FileStream stream = File.Create(this.filePath))
                {
                    serializer.WriteObject(stream, this.appInfos);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ContainsEDSAppInfo(string fileName)
        {
            return this.appInfos.ContainsKey(fileName);
        }

        public void AddAppInfo(string fileName, EDSAppInfo appInfo)
        {
            // The indexer replaces an existing entry with the same name instead of throwing as Add
            // would.
            this.appInfos[fileName] = appInfo;
        }

        public void RemoveAppInfo(string fileName)
        {
            // A name that is not in the map is ignored.
            this.appInfos.Remove(fileName);
        }

        public void AllClearAppInfo()
        {
            this.appInfos.Clear();
        }

        public EDSAppInfo GetEDSAppInfo(string fileName)
        {
            EDSAppInfo appInfo;
            return this.appInfos.TryGetValue(fileName, out appInfo) ? appInfo : null;
        }

        public List<string> GetEDSAppInfoList()
        {
            // This is a copy of the keys, so the caller may change the list without touching the
            // map; the order is the dictionary's enumeration order, not sorted.
            return new List<string>(this.appInfos.Keys);
        }
    }
}
