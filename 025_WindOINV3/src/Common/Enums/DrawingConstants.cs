namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants used by Drawing Manager</para>
    /// </summary>
    public class DrawingConstants
    {
        #region Constants

        /// <summary>
        /// Constant for no of sides of a triangle.
        /// </summary>
        public const int TRIANGLE_NO_OF_SIDES = 3;

        /// <summary>
        /// Constant for no of sides of a diamond.
        /// </summary>
        public const int DIAMOND_NO_OF_SIDES = 4;

        /// <summary>
        /// Constant for no of sides of a pentagon.
        /// </summary>
        public const int PENTAGON_NO_OF_SIDES = 5;

        /// <summary>
        /// Constant for no of sides of a hexagon.
        /// </summary>
        public const int HEXAGON_NO_OF_SIDES = 6;

        /// <summary>
        /// Constant for no of sides of a octagon.
        /// </summary>
        public const int OCTAGON_NO_OF_SIDES = 8;

        /// <summary>
        /// Default width of shape object.
        /// </summary>
        public const int DEFAULT_WIDTH_OF_SHAPE_OBJECT = 20;

        /// <summary>
        /// <para>Shape draw thickness</para>
        /// </summary>
        public const int SHAPE_THICKNESS = 1;

        #endregion
    }
}
