namespace Globals.FBD
{
    /// <summary>
    /// To maintain all the flag constants used for Reading and writing FBD Settings
    /// </summary>
    public class FBDINIConstants
    {
        #region Display Settings :
        /// <summary>
        /// To maintain the constant of "FBDSettings"
        /// </summary>
        public const string FBDSettings = "FBDSettings";

        /// <summary>
        /// DiagramMode
        /// </summary>
        public const string DiagramMode = "Application Mode";

        /// <summary>
        /// ShowTagName
        /// </summary>
        public const string ShowTagName = "Show TagName";

        /// <summary>
        /// Show the TagName Of Function Block
        /// </summary>
        public const string ShowFBDTagName = "Show FBD TagName";

        /// <summary>
        /// To Show or Hide the comments of the Blocks in FBDEditor based upon this constant
        /// </summary>
        public const string ShowComment = "Show Comment";
        #endregion

        #region Color Settings
        /// <summary>
        /// To set the FBDEditor back ground color
        /// </summary>
        public const string EditorBackGroundColor = "Editor BackGround Color";

        /// <summary>
        /// To set the FunctionBlock color
        /// </summary>
        public const string FunctionBlockColor = "Function Block Color";

        /// <summary>
        /// To set the FunctionBlock terminals color
        /// </summary>
        public const string TerminalColor = "Terminal Color";

        /// <summary>
        /// To set the Comments color
        /// </summary>
        public const string CommentColor = "Block Comment Color";

        /// <summary>
        /// To set the DeviceAddress color
        /// </summary>
        public const string DeviceAddressColor = "Device Address Color";

        /// <summary>
        /// To set the text(non deviceAddress and comment text in Editor) color
        /// </summary>
        public const string TextColor = "Text Color";


       
       
        #endregion

        #region Grid Settings
        /// <summary>
        /// Grid Width
        /// </summary>
        public const string GridWidth = "Grid Width";

        /// <summary>
        /// Grid Height
        /// </summary>
        public const string GridHeight = "Grid Height";

        /// <summary>
        /// GridStyle
        /// </summary>
        public const string GridStyle = "GridStyle";

        /// <summary>
        /// GridColor
        /// </summary>
        public const string GridColor = "Grid Color";

        /// <summary>
        /// SnapToGrid
        /// </summary>
        public const string SnapToGrid = "Snap To Grid";

        /// <summary>
        /// To Display the Page boundries
        /// </summary>
        public const string DisplayPageBoundry = "DisplayPageBoundry";
        #endregion

        #region DefaultColorSettings

        /// <summary>
        /// Default large gray color that exists in the Editor.
        /// </summary>
        public const int EditorBackGroundDefaultColor = -2694932;

        /// <summary>
        /// Default Function Block color 
        /// </summary>
        public const int FunctionBlockDefaultColor = -3539053;

        /// <summary>
        /// Default Terminal Color
        /// </summary>
        public const int TerminalDefaultColor = -877;
        

        /// <summary>
        /// Default DeviceAddress Color
        /// </summary>
        public const int DeviceAddressDefaultColor = -16777216;

        /// <summary>
        /// Default Comment Color
        /// </summary>
        public const int BlockCommentDefaultColor = -16775739;

        /// <summary>
        /// Default Text Color for normal texts in Editor
        /// </summary>
        public const int TextDefaultColor = -16777216;
        #endregion

        #region Grid Default Settings

        /// <summary>
        /// Grid Width
        /// </summary>
        public const int GridWidthDefaultValue = 20;

        /// <summary>
        /// Grid Height
        /// </summary>
        public const int GridHeightDefaultValue = 20;

        /// <summary>
        /// Grid Default color
        /// </summary>
        public const int GridDefaultColor = -16777216;

        /// <summary>
        /// GridLineDividerColor
        /// </summary>
        public const int GridLineDividerColor = -8355712;
        #endregion       
    }
}
