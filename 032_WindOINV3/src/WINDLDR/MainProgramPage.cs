/*
 * Ladder editor page for the main program. Its constructor sets DiagramID to -1, and its
 * DocumentType always reports MainProgram.
 */
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Components;
using WindLDR.Globals.Enums;
using WindLDR.ScreenManager.Ladder;
using WindLDR.Globals.IniManager;
using WindLDR.CommonInterfaces.TagManager;

namespace WINDLDR
{
    class MainProgramPage : LadderEditorPage
    {
        internal MainProgramPage()
        {
            DiagramID = -1;
        }

        public override CommonClasses.DocumentTypes DocumentType
        {
            get
            {
                return CommonClasses.DocumentTypes.MainProgram;
            }
        }
    }
}
