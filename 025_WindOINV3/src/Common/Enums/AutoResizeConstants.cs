namespace WindOINV3.Common.Enums
{
    using System.Resources;

    /// <summary>
    /// Constants for Auto Resize
    /// </summary>
    public static class AutoResizeConstants
    {
        /// <summary>
        /// Text Auto Resize ToolTip
        /// </summary>
        public const string TEXT_AUTO_RESIZE_TOOLTIP = "WNV_RIBBON_HOME_EDITING_AUTO_RESIZE_TOOLTIP";

        /// <summary>
        /// The boundary area padding of button object.
        /// </summary>
        public const int BUTTON_BOUNDARY_AREA_PADDING = 4;

        /// <summary>
        /// The boundary area padding of data display object.
        /// </summary>
        public const int DATA_DISPLAY_BOUNDARY_AREA_PADDING = 2;

        /// <summary>
        /// Font size of the bitmap HG font original size width is 8.
        /// </summary>
        public const int BITMAP_HG_FONT_ORIGINAL_SIZE_WIDTH = 8;

        /// <summary>
        /// Font size of the bitmap HG font original size width is 16.
        /// </summary>
        public const int BITMAP_HG_FONT_ORIGINAL_SIZE_WIDTH2 = 16;

        /// <summary>
        /// Font size of the bitmap HG font original size height is 16.
        /// </summary>
        public const int BITMAP_HG_FONT_ORIGINAL_SIZE_HEIGHT = 16;

        /// <summary>
        /// Font size of the stroke minimum size is 8.
        /// </summary>
        public const int STROKE_FONT_MIN_SIZE = 8;

        /// <summary>
        /// Font size of the stroke maximum size is 128.
        /// </summary>
        public const int STROKE_FONT_MAX_SIZE = 128;

        /// <summary>
        /// Maximum character pitch of the Windows font.
        /// </summary>
        public const int WINDOWS_FONT_MAX_CHARACTER_PITCH = 100;

        /// <summary>
        /// Max amount space between lines of the Windows font.
        /// </summary>
        public const int WINDOWS_FONT_MAX_SPACE_BETWEEN_LINES = 100;
    }
}
