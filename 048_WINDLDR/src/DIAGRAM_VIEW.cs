namespace WINDLDR
{
    /// <summary>
    /// Diagram IDs of the documents that are not numbered programs: the main program page (-1) and
    /// the FC6A expansion module editor (-2), as their pages set them.
    /// </summary>
    public static class DIAGRAM_VIEW
    {
        public const int MAIN_PROGRAM = -1;
        public const int FC6A_EXPANSION_MODULE_EDITOR = -2;
    }
}
