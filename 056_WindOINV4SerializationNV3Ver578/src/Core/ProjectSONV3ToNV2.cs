using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    /// <summary>
    /// Project file (T2F) of the NV3 to NV2 step, made by SerializationManagerNV3ToNV2; its
    /// configuration range is read as ProjectSOBase reads it. Written from its callers: no
    /// conversion of its own is given.
    /// </summary>
    public class ProjectSONV3ToNV2 : ProjectSOBase
    {
        public ProjectSONV3ToNV2() : base()
        {
        }

        /// <summary>
        /// Reads the settings of the NV3 project (its T2F, read as the NV3 serializer reads it)
        /// into the project settings before the project is opened (ProjectName and TempFolderPath
        /// of projectSettingCDC name the file). The surrogate takes the protocol and installation
        /// that WNVManager.SetProjectCDC copies back from it.
        /// </summary>
        public void ReadProjectSO(ProjectSettingCDC projectSettingCDC, ProjectSurrogateCDC projectSurrogateCDC)
        {
            new WindOINV3.Serialization.ProjectSO().ReadProjectSO(projectSettingCDC, new MessageBrowserCDC());

            projectSurrogateCDC.Protocol = projectSettingCDC.Protocol;
            projectSurrogateCDC.InstallationType = projectSettingCDC.InstallationType;
        }
    }
}
