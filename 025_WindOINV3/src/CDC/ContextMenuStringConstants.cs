/*
 * Supplies compile-time string keys for the part and drawing context-menu entries, plus one
 * launch-flag string. All but two values follow the pattern WNV_CONTEXTMENU_ plus a category and
 * item token plus _50. Parent keys such as DRAW_LINE_WIDTH or DRAW_COLOR are followed by child
 * keys whose values extend the parent's token. Because these are const fields, C# copies each
 * value into every referencing assembly at compile time, so an edited value takes effect only
 * after those assemblies are rebuilt.
 */
namespace WindOINV3.CDC
{
    public static class ContextMenuStringConstants
    {
        public const string PART_CHANGETYPE = "WNV_CONTEXTMENU_PART_CHANGETYPE_50";
        /// <summary>
        /// The value shortens PROPERTIES to PROP, so the key text cannot be derived from the
        /// constant name and has to be kept as written.
        /// </summary>
        public const string PART_CHANGEREGPROPERTIES = "WNV_CONTEXTMENU_PART_CHANGEREGPROP_50";
        public const string PART_CUT = "WNV_CONTEXTMENU_PART_CUT_50";
        public const string PART_COPY = "WNV_CONTEXTMENU_PART_COPY_50";
        public const string PART_PASTE = "WNV_CONTEXTMENU_PART_PASTE_50";
        public const string PART_DUPLICATE = "WNV_CONTEXTMENU_PART_DUPLICATE_50";
        public const string PART_GROUP = "WNV_CONTEXTMENU_PART_GROUP_50";
        public const string PART_UNGROUP = "WNV_CONTEXTMENU_PART_UNGROUP_50";
        public const string PART_PROPERTIES = "WNV_CONTEXTMENU_PART_PROPERTIES_50";
        public const string PART_RESHAPE = "WNV_CONTEXTMENU_PART_RESHAPE_50";
        public const string PART_BRINGTOFRONT = "WNV_CONTEXTMENU_PART_BRINGTOFRONT_50";
        public const string PART_SENDTOBACK = "WNV_CONTEXTMENU_PART_SENDTOBACK_50";
        /// <summary>
        /// Both the name and the value spell ALLIGN, while the six alignment items below use ALIGN,
        /// so each literal has to be matched exactly when entries are added or renamed.
        /// </summary>
        public const string PART_ALLIGN = "WNV_CONTEXTMENU_PART_ALLIGN_50";
        public const string PART_SIZE = "WNV_CONTEXTMENU_PART_SIZE_50";
        /// <summary>
        /// The alignment item values join the direction to ALIGN with no underscore (ALIGNLEFT),
        /// while the constant names keep one (ALIGN_LEFT).
        /// </summary>
        public const string PART_ALIGN_LEFT = "WNV_CONTEXTMENU_PART_ALIGNLEFT_50";
        public const string PART_ALIGN_CENTER = "WNV_CONTEXTMENU_PART_ALIGNCENTER_50";
        public const string PART_ALIGN_RIGHT = "WNV_CONTEXTMENU_PART_ALIGNRIGHT_50";
        public const string PART_ALIGN_TOP = "WNV_CONTEXTMENU_PART_ALIGNTOP_50";
        public const string PART_ALIGN_MIDDLE = "WNV_CONTEXTMENU_PART_ALIGNMIDDLE_50";
        public const string PART_ALIGN_BOTTOM = "WNV_CONTEXTMENU_PART_ALIGNBOTTOM_50";
        /// <summary>
        /// These two values keep the underscore before EQUAL, and the MAKESAME pair keeps the one
        /// before WIDTH and HEIGHT, so underscore placement varies from key to key.
        /// </summary>
        public const string PART_HORIZONTALSPACING_EQUAL = "WNV_CONTEXTMENU_PART_HORIZONTALSPACING_EQUAL_50";
        public const string PART_VERTICALSPACING_EQUAL = "WNV_CONTEXTMENU_PART_VERTICALSPACING_EQUAL_50";
        public const string PART_MAKESAME_WIDTH = "WNV_CONTEXTMENU_PART_MAKESAME_WIDTH_50";
        public const string PART_MAKESAME_HEIGHT = "WNV_CONTEXTMENU_PART_MAKESAME_HEIGHT_50";
        public const string PART_CHANGE_SECURITYGROUP = "WNV_CONTEXTMENU_PART_CHANGE_SECURITYGROUP_50";
        public const string PART_NUMERICAL_INPUT = "WNV_CONTEXTMENU_PART_NUMERICAL_INPUT_50";
        public const string PART_NUMERICAL_DISPLAY = "WNV_CONTEXTMENU_PART_NUMERICAL_DISPLAY_50";
        public const string PART_MULTI_COMMAND = "WNV_CONTEXTMENU_PART_MULTI_COMMAND_50";
        public const string PART_COPY_TO_PICTURE_MANAGER = "WNV_CONTEXTMENU_PART_COPY_TO_PICTURE_MANAGER_50";
        public const string PART_EXPORT_AS_NV_METAFILE = "WNV_CONTEXTMENU_PART_EXPORT_AS_NV_METAFILE_50";
        /// <summary>
        /// This is the only PART_ key whose value does not begin with WNV_CONTEXTMENU_: it puts
        /// PART_LIBRARY before CONTEXTMENU, so a prefix test on WNV_CONTEXTMENU_ would not match
        /// it.
        /// </summary>
        public const string PART_REGISTER_IN_PART_LIBRARY = "WNV_PART_LIBRARY_CONTEXTMENU_50";
        /// <summary>
        /// Parent key for the four line-width items that follow; each child value extends this
        /// token with a width word.
        /// </summary>
        public const string DRAW_LINE_WIDTH = "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_50";
        public const string DRAW_LINE_WIDTH_ONE_DOT = "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_ONE_DOT_50";
        public const string DRAW_LINE_WIDTH_TWO_DOT = "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_TWO_DOT_50";
        public const string DRAW_LINE_WIDTH_THREE_DOT = "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_THREE_DOT_50";
        /// <summary>
        /// Unlike the other three widths, this value ends in FIVE_50 with no DOT, although the
        /// constant is named FIVE_DOT.
        /// </summary>
        public const string DRAW_LINE_WIDTH_FIVE_DOT = "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_FIVE_50";
        /// <summary>
        /// Parent of the six line-type items; their values append SOLID, DOT, DASH or one of the
        /// long-dash variants to the LINE_TYPE token.
        /// </summary>
        public const string DRAW_LINE_TYPE = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_50";
        public const string DRAW_LINE_TYPE_SOLID = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_SOLID_50";
        public const string DRAW_LINE_TYPE_DOT = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_DOT_50";
        public const string DRAW_LINE_TYPE_DASH = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_DASH_50";
        public const string DRAW_LINE_TYPE_LONG_DASH = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_50";
        public const string DRAW_LINE_TYPE_LONG_DASH_DOT = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_DOT_50";
        public const string DRAW_LINE_TYPE_LONG_DASH_DOT_DOT = "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_DOT_DOT_50";
        /// <summary>
        /// Text style, colour and rotate follow the same parent-then-children layout; DRAW_PATTERN,
        /// declared between them, has no child keys after it.
        /// </summary>
        public const string DRAW_TEXT_STYLE = "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_50";
        public const string DRAW_TEXT_STYLE_REGULAR = "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_REGULAR_50";
        public const string DRAW_TEXT_STYLE_BOLD = "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_BOLD_50";
        public const string DRAW_TEXT_STYLE_SHADOW = "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_SHADOW_50";
        public const string DRAW_PATTERN = "WNV_CONTEXTMENU_DRAW_PATTERN_50";
        public const string DRAW_COLOR = "WNV_CONTEXTMENU_DRAW_COLOR_50";
        public const string DRAW_COLOR_FOREGROUND = "WNV_CONTEXTMENU_DRAW_COLOR_FOREGROUND_50";
        public const string DRAW_COLOR_BACKGROUND = "WNV_CONTEXTMENU_DRAW_COLOR_BACKGROUND_50";
        public const string DRAW_COLOR_TEXT_COLOR = "WNV_CONTEXTMENU_DRAW_COLOR_TEXT_COLOR_50";
        public const string DRAW_COLOR_TEXT_BACKGROUND_COLOR = "WNV_CONTEXTMENU_DRAW_COLOR_TEXT_BACKGROUND_COLOR_50";
        public const string DRAW_COLOR_SHADOW_COLOR = "WNV_CONTEXTMENU_DRAW_COLOR_SHADOW_COLOR_50";
        public const string DRAW_ROTATE = "WNV_CONTEXTMENU_DRAW_ROTATE_50";
        public const string DRAW_ROTATE_RIGHT_90 = "WNV_CONTEXTMENU_DRAW_ROTATE_RIGHT_90_50";
        public const string DRAW_ROTATE_LEFT_90 = "WNV_CONTEXTMENU_DRAW_ROTATE_LEFT_90_50";
        /// <summary>
        /// The flip keys carry their own DRAW_FLIP token rather than extending DRAW_ROTATE, even
        /// though they are declared after it.
        /// </summary>
        public const string DRAW_FLIP_VERTICAL = "WNV_CONTEXTMENU_DRAW_FLIP_VERTICAL_50";
        public const string DRAW_FLIP_HORIZONTAL = "WNV_CONTEXTMENU_DRAW_FLIP_HORIZONTAL_50";
        /// <summary>
        /// The three reshape keys share the DRAW_RESHAPE_ token; the plain reshape key in this
        /// class is PART_RESHAPE, in the part group.
        /// </summary>
        public const string DRAW_RESHAPE_ADD_POINT = "WNV_CONTEXTMENU_DRAW_RESHAPE_ADD_POINT_50";
        public const string DRAW_RESHAPE_DELETE_POINT = "WNV_CONTEXTMENU_DRAW_RESHAPE_DELETE_POINT_50";
        public const string DRAW_RESHAPE_QUIT_RESHAPE = "WNV_CONTEXTMENU_DRAW_RESHAPE_QUIT_RESHAPE_50";
        /// <summary>
        /// Not a menu key: the value is a plain word string with no WNV prefix or _50 suffix, and
        /// it does not echo the constant's name, so only the text shown here matches it.
        /// </summary>
        public const string ISINVOKEDFROMCONTEXTMENU = "LaunchChangeRegistrationTextProperties";
    }
}
