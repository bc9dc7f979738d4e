namespace WindOINV3.Common
{
    /// <summary>
    /// Period limits are 2 to 600. The rotation ranges follow each data type: the UBIN32D maximum
    /// 4294967295 is above int.MaxValue 2147483647 and so is a long. BCD4 allows four digits up to
    /// 9999 and BCD8 eight digits up to 99999999, while their minimums keep one digit fewer, -999
    /// and -9999999.
    /// </summary>
    public class PictureDisplayConstants
    {
        public const int MINIMUM_SIZE = 2;
        /// <summary>
        /// MINIMUM VALUE IN PERIOD
        /// </summary>
        public const int FIXED_PERIOD_MINIMUM = 2;

        /// <summary>
        /// MAXIMUM VALUE IN PERIOD
        /// </summary>
        public const int FIXED_PERIOD_MAXIMUM = 600;

        #region Dynamic

        /// <summary>
        /// The value range and the angle range both default to 0 to 360.
        /// </summary>
        public const int VALUE_MINIMUM_DEFAULT = 0;
        public const int VALUE_MAXIMUM_DEFAULT = 360;
        public const int ANGLE_START_DEFAULT = 0;
        public const int ANGLE_END_DEFAULT = 360;
        public const int CENTER_X_DEFAULT = 0;
        public const int CENTER_Y_DEFAULT = 0;
        /// <summary>
        /// Dynamic Rotation UBIN16W Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_UBIN16W_MIN = 0;
        /// <summary>
        /// Dyanmic Rotation UBIN16W Maximum
        /// </summary>
        public const int DYNAMIC_ROTATION_UBIN16W_MAX = 65535;

        /// <summary>
        /// Dynamic Rotation BIN16I Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_BIN16I_MIN = -32768;
        /// <summary>
        /// Dynamic Rotation BIN16I Maximum
        /// </summary>
        public const int DYNAMIC_ROTATION_BIN16I_MAX = 32767;

        /// <summary>
        /// Dynamic Rotation UBIN32D Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_UBIN32D_MIN = 0;
        /// <summary>
        /// Dynamic Rotation UBIN32D Maximum
        /// </summary>
        public const long DYNAMIC_ROTATION_UBIN32D_MAX = 4294967295;

        /// <summary>
        /// Dynamic Rotation BIN32L Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_BIN32L_MIN = -2147483648;
        /// <summary>
        /// Dynamic Rotation BIN32L Maximum
        /// </summary>
        public const int DYNAMIC_ROTATION_BIN32L_MAX = 2147483647;

        /// <summary>
        /// Dynamic Rotation BCD4B Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_BCD4B_MIN = -999;
        /// <summary>
        /// Dynamic Rotation BCD4B Maximum
        /// </summary>
        public const int DYNAMIC_ROTATION_BCD4B_MAX = 9999;

        /// <summary>
        /// Dynamic Rotation BCD8EB Minimum
        /// </summary>
        public const int DYNAMIC_ROTATION_BCD8EB_MIN = -9999999;
        /// <summary>
        /// Dynamic Rotation BCD8EB Maximum
        /// </summary>
        public const int DYNAMIC_ROTATION_BCD8EB_MAX = 99999999;
        #endregion

        #region Picture

        #region //Form sizes and positions
        /// <summary>
        /// Picture form layout sizes: margins, button area and a minimum width of 300.
        /// </summary>
        public const int FROM_PICTURE_MARGIN = 20;
        public const int FROM_PICTURE_MARGIN_BOTTOM_BUTTON = 32;
        public const int FROM_PICTURE_MIN_WIDTH = 300;
        public const int FROM_PICTURE_HORIZANTAL_DISTANCE = 6;
        #endregion

        public const int FROM_PICTURE_TARGET_MARK_RADIUS = 10;
        public const int FROM_PICTURE_TARGET_MARK_LINE = 5;
        public const int FROM_PICTURE_TARGET_MARK_CENTER_POINT_RADIUS = 1;
        #endregion
    }
}
