namespace FBD.FBDGlobal
{
    /// <summary>
    /// Fixed sizes, in pixels, of the FBD editor's drawing: the default grid, the space between a
    /// block's start position and its body, and the size of a block's body.
    /// </summary>
    public static class ScreenConstants
    {
        /// <summary>
        /// Default grid width, used when the ini file holds none.
        /// </summary>
        public const int GridWidth = 10;

        /// <summary>
        /// Default grid height, used when the ini file holds none.
        /// </summary>
        public const int GridHeight = 10;

        /// <summary>
        /// One unit of the default grid.
        /// </summary>
        public const int DefaultGridUnit = 10;

        /// <summary>
        /// Space between a block's start position and its body; also the size of a connector.
        /// </summary>
        public const int BlockOffset = 10;

        /// <summary>
        /// Width of a function block's body.
        /// </summary>
        public const int FunctionalBlockWidth = 60;

        /// <summary>
        /// Height of a function block's body.
        /// </summary>
        public const int FunctionBlockHeight = 64;

        /// <summary>
        /// Width of the pen that draws blocks and wires.
        /// </summary>
        public const int PenWidth = 1;
    }
}
