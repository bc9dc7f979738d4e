using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    /// <summary>
    /// Project file (T2F) of the NV3 to NV4 step, made by SerializationManagerNV3ToNV4Specified in
    /// place of the project file its base manager makes (ProjectSOBaseV0113). Nothing in this step
    /// changes the file, so it is read and written as that reader does.
    /// </summary>
    public class ProjectSONV3ToNV4Specified : ProjectSOBaseV0113
    {
        public ProjectSONV3ToNV4Specified() : base()
        {
        }
    }
}
