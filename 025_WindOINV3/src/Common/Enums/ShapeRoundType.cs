/*
 * Three classes of int codes: corner rounding 0 to 2, radius bounds 1 to 200, and shadow 0 to 2.
 * ShapeRoundType.E_NONE and ShapeShadow.E_NONE are both 0, so write them with their class names.
 */
namespace WindOINV3.Common.Enums
{
    public class ShapeRoundType
    {

        #region Declaring Enumerations
        public const int E_NONE = 0;
        public const int E_STRAIGHT = 1;
        public const int E_CURVE = 2;
        #endregion
    }

    public class ShapeRoundRadius
    {

        #region Declaring Enumerations
        public const int E_MAXVALUE = 200;
        public const int E_MINVALUE = 1;
        #endregion
    }
    public class ShapeShadow
    {

        #region Declaring Enumerations
        public const int E_NONE = 0;
        public const int E_CONVEX = 1;
        public const int E_CONCAVE = 2;
        #endregion
    }


}
