using System.Drawing;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for various colors used in Window OI-NV4 Screen.
    /// </summary>
    public class ColorConstants
    {
        #region Constructors

        /// <summary>
        /// <para>Initializes the Color Constants structure</para>
        /// </summary>
        public ColorConstants()
        {
        }

        #endregion
        #region Constants

        /// <summary>
        /// <para>The black color</para>
        /// </summary>
        public static Color BLACK_COLOR = Color.Black;

        /// <summary>
        /// <para>The darkgrey color</para>
        /// </summary>
        public static Color DARKGREY_COLOR = Color.FromArgb(255, 68, 68, 68);

        /// <summary>
        /// <para>The grey color</para>
        /// </summary>
        public static Color GREY_COLOR = Color.FromArgb(255, 187, 187, 187);

        /// <summary>
        /// <para>The red color</para>
        /// </summary>
        public static Color RED_COLOR = Color.Red;

        /// <summary>
        /// <para>The yellow color</para>
        /// </summary>
        public static Color YELLOW_COLOR = Color.Yellow;

        /// <summary>
        /// <para>The white color</para>
        /// </summary>
        public static Color WHITE_COLOR = Color.White;

        /// <summary>
        /// <para>The transparent color</para>
        /// </summary>
        public static byte TRANSPARENT_COLOR_NUMBER = 248;

        #endregion
    }
}
