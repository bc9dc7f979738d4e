using System;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Tag files (TAG) of a project in the NV4 form: they keep their layout from version to
    /// version, so the version up moves each tag file of the old project into the working folder
    /// unchanged, where SaveCompressedTagDataFile packs them.
    /// </summary>
    public class NV4TagFileSerializerBase : FileSerializationObjectBase
    {
        /// <summary>
        /// Returns false, after logging, when a tag file cannot be moved; a project without tag
        /// files converts with nothing to move.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            bool result = false;
            try
            {
                string oldFolder = SerializationManagerBase.Default.OldProjectTemporaryPath;
                if (Directory.Exists(oldFolder))
                {
                    foreach (string tagFile in Directory.GetFiles(oldFolder, TagEditorConstantsBase.HOST_TAG_FILE_REX_NV4))
                    {
                        string newFile = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(tagFile);
                        File.Copy(tagFile, newFile, true);
                        File.Delete(tagFile);
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return result;
        }
    }
}
