/*
 * Ladder editor page that reports DocumentTypes.MainProgram as its type and starts with DiagramID
 * -1.
 */
using CommonClasses;

namespace WINDLDR
{
    internal partial class MainProgramPage : LadderEditorPage
    {
        internal MainProgramPage()
            : base()
        {
            DiagramID = -1;
        }   

        public override DocumentTypes DocumentType
        {
            get { return DocumentTypes.MainProgram; }
        }
    }
}
