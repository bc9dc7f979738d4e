using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Values the serializers share: the component type names of the shapes, and the value that
    /// an unset pointer or flag starts with.
    /// </summary>
    public class cApplicationDefine
    {
        public const int BINARY_FALSE = 0;

        public const string LINE = ComponentTypes.LINE;
        public const string POLYLINE = ComponentTypes.POLYLINE;
        public const string POLYGON = ComponentTypes.POLYGON;
        public const string ARC = ComponentTypes.ARC;
        public const string RECTANGLE = ComponentTypes.RECTANGLE;
        public const string CIRCLE = ComponentTypes.CIRCLE;
        public const string PIE = ComponentTypes.PIE;
        public const string TRIANGLE = ComponentTypes.TRIANGLE;
        public const string DIAMOND = ComponentTypes.DIAMOND;
        public const string PENTAGON = ComponentTypes.PENTAGON;
        public const string HEXAGON = ComponentTypes.HEXAGON;
        public const string OCTAGON = ComponentTypes.OCTAGON;
        public const string FILL = ComponentTypes.FILL;
    }

    /// <summary>
    /// Fixed adjustments the serializers apply to stored values.
    /// </summary>
    public class cMagicDefine
    {
        /// <summary>
        /// Sizes are stored as the index of the last pixel, one less than the count.
        /// </summary>
        public const int I_DECREMENT_BY_ONE = 1;
    }
}
