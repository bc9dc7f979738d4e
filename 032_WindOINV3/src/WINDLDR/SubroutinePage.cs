/*
 * Ladder editor page for subroutines. It reports the MainProgram document type, as the main
 * program page does, and derives the folder that holds subroutine files from the page's temporary
 * folder.
 */
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Serialization;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using CommonInterfaces;

namespace WINDLDR
{
    class SubroutinePage : LadderEditorPage
    {
        public override CommonClasses.DocumentTypes DocumentType
        {
            get
            {
                return CommonClasses.DocumentTypes.MainProgram;
            }
        }

        /// <summary>
        /// Returns the file folder path where the subroutine files are saved 
        /// </summary>
        public string SubroutineFolderPath
        {
            get
            {
                 // The result always ends in "Subroutines" followed by a backslash, so a file name
                 // can be appended to it directly.
                 return GlobalFunctions.AppendDirectorySeparator(TemporaryFolderPath) + "Subroutines\\"; ; 
            }
        }

        public SubroutinePage()
        {}
    }
}
