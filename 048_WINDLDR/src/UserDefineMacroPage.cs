namespace WINDLDR
{
    using CommonClasses;

    /// <summary>
    /// The editor page of a user-defined macro: a ladder editor page whose document is the macro.
    /// </summary>
    class UserDefineMacroPage : LadderEditorPage
    {
        public override DocumentTypes DocumentType
        {
            get
            {
                return DocumentTypes.UserDefineMacro;
            }
        }
    }
}
