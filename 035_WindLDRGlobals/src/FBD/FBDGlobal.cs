namespace FBD
{
    /// <summary>
    /// Global values of the FBD editor.
    /// </summary>
    public static class FBDGlobal
    {
        /// <summary>
        /// Sizes of the FBD screen, in pixels.
        /// </summary>
        public static class ScreenConstants
        {
            public const float DefaultGridUnit = 10;
            public const int GridWidth = (int)DefaultGridUnit;
            public const int GridHeight = (int)DefaultGridUnit;
            public const int BlockOffset = (int)DefaultGridUnit;
            public const int FunctionalBlockWidth = 8 * (int)DefaultGridUnit;
            public const int FunctionBlockHeight = 10 * (int)DefaultGridUnit;
            public const float PenWidth = 1;
        }
    }
}
