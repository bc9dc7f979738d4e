/*
 * Keeps, for each EDS file name, the list of connection names the project gives that file's
 * connections, and stores the whole map as one XML file, EDSProjectInfo.xml, in the given folder
 * through DataContractSerializer. EDSProjectInfoManager holds the map in memory: LoadXML replaces
 * it with the file's content and SaveXML writes it back, so AddProjectInfo changes reach disk only
 * after SaveXML. EDSProjectInfo answers a lookup by index with an empty string rather than an
 * exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// The connection names of one EDS file as the project uses them, in the order of the file's
    /// connection list.
    /// </summary>
    [DataContract]
    public class EDSProjectInfo
    {
        public EDSProjectInfo(List<string> connectionNames)
        {
            // The caller's list itself is stored, so later changes to that list show through
            // ConnectionNames.
            this.ConnectionNames = connectionNames;
        }

        /// <summary>
        /// Only this property is written to the XML; DataContractSerializer builds the object on
        /// reading without running the constructor.
        /// </summary>
        [DataMember]
        public List<string> ConnectionNames { get; set; }

        /// <summary>
        /// The name at the index, or an empty string when there is none.
        /// </summary>
        public string GetConnectionName(int index)
        {
            // A null list, a negative index or one past the end all give an empty string: with
            // three names, indexes 0 to 2 return a name and 3 returns empty; a null entry also
            // comes back empty.
            if (this.ConnectionNames == null || index < 0 || index >= this.ConnectionNames.Count)
            {
                return string.Empty;
            }
            return this.ConnectionNames[index] ?? string.Empty;
        }
    }

    /// <summary>
    /// The project's EDS files with their connection names, kept in an XML file in the project's
    /// EDS folder.
    /// </summary>
    public class EDSProjectInfoManager
    {
        private const string ProjectInfoFileName = "EDSProjectInfo.xml";

        private readonly string filePath;

        /// <summary>
        /// Keys use the default case-sensitive ordinal comparer, so file names that differ only in
        /// case are separate entries.
        /// </summary>
        private Dictionary<string, EDSProjectInfo> projectInfos = new Dictionary<string, EDSProjectInfo>();

        public EDSProjectInfoManager(string folderPath)
        {
            this.filePath = Path.Combine(folderPath, ProjectInfoFileName);
        }

        public bool IsExistedAppInfoFile()
        {
            return File.Exists(this.filePath);
        }

        public bool LoadXML()
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, EDSProjectInfo>));
                using (FileStream stream = File.OpenRead(this.filePath))
                {
                    // The map read from the file replaces the whole in-memory map; entries added
                    // before loading are gone.
                    this.projectInfos = (Dictionary<string, EDSProjectInfo>)serializer.ReadObject(stream);
                }
                return this.projectInfos != null;
            }
            catch
            {
                // Any failure, such as a missing file or malformed XML, leaves an empty map, so
                // later lookups find nothing instead of a partial map.
                this.projectInfos = new Dictionary<string, EDSProjectInfo>();
                return false;
            }
        }

        public bool SaveXML()
        {
            try
            {
                // The folder is created first so a project whose EDS folder does not exist yet can
                // still be saved; File.Create then overwrites any earlier file.
                Directory.CreateDirectory(Path.GetDirectoryName(this.filePath));
                DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, EDSProjectInfo>));
                using (FileStream stream = File.Create(this.filePath))
                {
                    serializer.WriteObject(stream, this.projectInfos);
                }
                return true;
            }
            catch
            {
                // Every IO or serialization error is reported only as false.
                return false;
            }
        }

        public bool ContainsProjectInfo(string edsFileName)
        {
            return this.projectInfos.ContainsKey(edsFileName);
        }

        public EDSProjectInfo GetProjectInfo(string edsFileName)
        {
            EDSProjectInfo projectInfo;
            // An unknown name gives null; ContainsProjectInfo lets callers check first.
            return this.projectInfos.TryGetValue(edsFileName, out projectInfo) ? projectInfo : null;
        }

        public void AddProjectInfo(string edsFileName, EDSProjectInfo projectInfo)
        {
            // The indexer replaces an existing entry with the same name instead of throwing as Add
            // would.
            this.projectInfos[edsFileName] = projectInfo;
        }
    }
}
