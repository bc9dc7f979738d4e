using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using WindLDR.Globals.INIFileHandler;
using Globals.FBD;
using FBD;

namespace Globals.Globals.WindLDROptions
{
    /// <summary>
    /// To maintain FBD Settings
    /// </summary>
    [Serializable]
    public class FBDPreferences
    {
        #region private variables

        /// <summary>
        /// Determines whether to disply tagname of function block
        /// </summary>
        private bool bShowFBDTagName = true;

        /// <summary>
        /// Determines whether to disply comments of function block
        /// </summary>
        private bool bShowComment = true;

        /// <summary>
        /// Editor Back ground color
        /// </summary>
        private Color editorBackGroundColor = Color.FromArgb(FBDINIConstants.EditorBackGroundDefaultColor);

        /// <summary>
        /// Function Block color
        /// </summary>
        private Color functionBlockColor = Color.FromArgb(FBDINIConstants.FunctionBlockDefaultColor);

        /// <summary>
        /// Terminals color
        /// </summary>
        private Color terminalsColor = Color.FromArgb(FBDINIConstants.TerminalDefaultColor);

        /// <summary>
        /// DeviceAddress color
        /// </summary>
        private Color deviceAddressColor = Color.FromArgb(FBDINIConstants.DeviceAddressDefaultColor);

        /// <summary>
        /// Comment color
        /// </summary>
        private Color commentColor = Color.FromArgb(FBDINIConstants.BlockCommentDefaultColor);

        /// <summary>
        /// Text color
        /// </summary>
        private Color textColor = Color.FromArgb(FBDINIConstants.TextDefaultColor);

        /// <summary>
        /// indicates whether to use some pre defined color to draw elements in editor or take from the WindLDR Preferences
        /// </summary>
        private bool isUseDefaultColorToDraw;

        #endregion

        #region Grid Variables :

        /// <summary>
        /// Current status type of Grid Displayed in the Editor.
        /// </summary>
        private global::FBD.CommonEnumerations.GridStyle gridType = global::FBD.CommonEnumerations.GridStyle.Dot;

        /// <summary>
        /// Current Grid Size.
        /// </summary>
        private Size currentGridSize = new Size(FBDINIConstants.GridWidthDefaultValue, FBDINIConstants.GridHeightDefaultValue);

        /// <summary>
        /// Current Grid color.
        /// </summary>
        private Color currentGridColor = Color.FromArgb(FBDINIConstants.GridDefaultColor);


        /// <summary>
        /// Current Line Divider Color;
        /// </summary>
        private Color currentLineDividerColor = Color.FromArgb(FBDINIConstants.GridLineDividerColor);

        /// <summary>
        /// To Maintain SnapToGrid Settings
        /// </summary>
        private bool bSnapToGrid = true;

        /// <summary>
        ///To Maintain Page Boundry settings
        /// </summary>
        private bool bDislayPageBoundry = true;
        #endregion
        #region Constructor

        /// <summary>
        /// To intilialize all the defalult FBD properties
        /// </summary>
        public FBDPreferences()
        {
            // Resets the flags and colours that the field initialisers already set. Snap-to-grid
            // and page boundaries end up false, overriding their true initialisers.
            InitializeDefaultProperties();
        }

        #endregion

        #region InitializeDefaultProperties
        /// <summary>
        /// InitializeDefaultProperties
        /// </summary>
        public void InitializeDefaultProperties()
        {
            bShowFBDTagName = true;
            bShowComment = true;

            editorBackGroundColor = Color.FromArgb(FBDINIConstants.EditorBackGroundDefaultColor);
            functionBlockColor = Color.FromArgb(FBDINIConstants.FunctionBlockDefaultColor);
            
            terminalsColor = Color.FromArgb(FBDINIConstants.TerminalDefaultColor);
            deviceAddressColor = Color.FromArgb(FBDINIConstants.DeviceAddressDefaultColor);
            commentColor = Color.FromArgb(FBDINIConstants.BlockCommentDefaultColor);
            textColor = Color.FromArgb(FBDINIConstants.TextDefaultColor);

            currentGridColor = Color.FromArgb(FBDINIConstants.GridDefaultColor);


            isUseDefaultColorToDraw = false;

            bSnapToGrid = false;
            bDislayPageBoundry = false;
        }

        #endregion
        #region ReadIniSettings
        /// <summary>
        /// To Read FBD Settings from Ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        public void ReadIniSettings(INIFile windLDRIniFile)
        {
            ReadDisplaySettingsFromIni(windLDRIniFile);

            ReadColorSettingsFromIni(windLDRIniFile);

            ReadGridSettingsFromIni(windLDRIniFile);

            // Snap-to-grid and page boundaries default to false when the INI key is missing.
            ReadSnapToGridSettingsToIni(windLDRIniFile);

            ReadPageBoundrySettingsFromIni(windLDRIniFile);
        }

        /// <summary>
        /// To Read Snap to Grid settings from ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void ReadSnapToGridSettingsToIni(INIFile windLDRIniFile)
        {
            SnapToGrid = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.SnapToGrid, false);
        }

        private void ReadPageBoundrySettingsFromIni(INIFile windLDRIniFile)
        {
            DislayPageBoundries = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.DisplayPageBoundry, false);         
        }
        /// <summary>
        /// To Read Display Settings from ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void ReadDisplaySettingsFromIni(INIFile windLDRIniFile)
        {
            bShowFBDTagName = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.ShowFBDTagName, true);
            bShowComment = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.ShowComment, true);
        }

        /// <summary>
        /// To Read Color Settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void ReadColorSettingsFromIni(INIFile windLDRIniFile)
        {
            // Secondary INI file in a WindLDR folder next to the executable. It is used only when
            // a colour read from the main file comes back with the name "0".
            string executablePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"WindLDR","WINDLDR.ini");
            INIFile windLDRIni = null;
            if (File.Exists(executablePath))
            {
                windLDRIni = new INIFile(executablePath);
                windLDRIni.ReadSections();
            }
            editorBackGroundColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.EditorBackGroundColor, editorBackGroundColor.ToArgb()));
            // Color.Name returns the hex ARGB string for non-named colours, so "0" corresponds to
            // an ARGB of 0 (fully transparent black). Only then is the value re-read from the
            // secondary file, with the current value as the default.
            if (editorBackGroundColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                editorBackGroundColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.EditorBackGroundColor, editorBackGroundColor.ToArgb()));
            }

            functionBlockColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.FunctionBlockColor, functionBlockColor.ToArgb()));
            if (functionBlockColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                functionBlockColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.FunctionBlockColor, functionBlockColor.ToArgb()));
            }

            terminalsColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.TerminalColor, terminalsColor.ToArgb()));
            if (terminalsColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                terminalsColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.TerminalColor, terminalsColor.ToArgb()));
            }

            deviceAddressColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.DeviceAddressColor, deviceAddressColor.ToArgb()));
            if (deviceAddressColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                deviceAddressColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.DeviceAddressColor, deviceAddressColor.ToArgb()));
            }

            commentColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.CommentColor, commentColor.ToArgb()));
            if (commentColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                commentColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.CommentColor, commentColor.ToArgb()));
            }

            TextColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.TextColor, textColor.ToArgb()));
            if (TextColor.Name.Equals("0") && windLDRIni != null)//set to default value as 0.
            {
                TextColor = Color.FromArgb(windLDRIni.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.TextColor, textColor.ToArgb()));
            }
        }

        /// <summary>
        /// To Read Grid Settings from ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void ReadGridSettingsFromIni(INIFile windLDRIniFile)
        {
            // Missing grid keys fall back to the FBDGlobal screen constants, not to the
            // FBDINIConstants defaults.
            int width = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridWidth, FBDGlobal.ScreenConstants.GridWidth);
            int height = windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridHeight, FBDGlobal.ScreenConstants.GridHeight);
            GridSize = new Size(width, height);
            // The style is stored as its integer enum value. 0 is the default when the key is
            // missing, and the cast performs no range check.
            GridStyle = (global::FBD.CommonEnumerations.GridStyle)windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridStyle, 0);
            GridColor = Color.FromArgb(windLDRIniFile.ReadValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridColor, this.GridColor.ToArgb()));
        }

        #endregion

        #region WriteIniSettings
        /// <summary>
        /// To Write Ini Settings
        /// </summary>
        /// <param name="windLDRIniFile"></param>
       public void WriteIniSettings(INIFile windLDRIniFile)
        {
            WriteDisplaySettingsToIni(windLDRIniFile);

            WriteColorSettingsToIni(windLDRIniFile);

            WriteGridSettingsToIni(windLDRIniFile);
        }

        /// <summary>
        /// To Write Display Settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void WriteDisplaySettingsToIni(INIFile windLDRIniFile)
        {
            // Booleans are written as "True"/"False", and colours below as signed decimal ARGB
            // values, for example -16777216 for opaque black.
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.ShowFBDTagName, Convert.ToString(bShowFBDTagName));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.ShowComment, Convert.ToString(bShowComment));
        }


        /// <summary>
        /// To Write Color Settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void WriteColorSettingsToIni(INIFile windLDRIniFile)
        {
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.EditorBackGroundColor, Convert.ToString(editorBackGroundColor.ToArgb()));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.FunctionBlockColor, Convert.ToString(functionBlockColor.ToArgb()));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.TerminalColor, Convert.ToString(terminalsColor.ToArgb()));
            
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.DeviceAddressColor, Convert.ToString(deviceAddressColor.ToArgb()));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.CommentColor, Convert.ToString(commentColor.ToArgb()));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.TextColor, Convert.ToString(textColor.ToArgb()));
        }

        /// <summary>
        /// To Write Grid Settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        private void WriteGridSettingsToIni(INIFile windLDRIniFile)
        {
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridWidth, Convert.ToString(GridSize.Width));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridHeight, Convert.ToString(GridSize.Height));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridStyle, Convert.ToString((int)GridStyle));
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.GridColor, Convert.ToString(GridColor.ToArgb()));            
        }

        /// <summary>
        /// To write Display page boundry settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        /// <param name="displayPage"></param>
        public void WriteDisplayPageBoundrySettingsToIni(INIFile windLDRIniFile, bool displayPage)
        {
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.DisplayPageBoundry, displayPage.ToString());
        }

        /// <summary>
        /// To write Snap to Grid settings to ini file
        /// </summary>
        /// <param name="windLDRIniFile"></param>
        /// <param name="isSnapToGrid"></param>
        public void WriteSnapToGridSettingsToIni(INIFile windLDRIniFile, bool isSnapToGrid)
        {
            windLDRIniFile.WriteValue(FBDINIConstants.FBDSettings, FBDINIConstants.SnapToGrid, isSnapToGrid.ToString());
        }
        #endregion

        #region Properties

        /// <summary>
        /// To Read or Write bShowFBDTagName flag
        /// </summary>
        public bool ShowFBDTagName
        {
            get { return bShowFBDTagName; }
            set { bShowFBDTagName = value; }
        }

        /// <summary>
        /// To Read or write bShowComment flag 
        /// </summary>
        public bool ShowComment
        {
            get { return bShowComment; }
            set { bShowComment = value; }
        }

        /// <summary>
        /// To Read or write EditorBackGroundColor
        /// </summary>
        public Color EditorBackGroundColor
        {
            get { return editorBackGroundColor; }
            set { editorBackGroundColor = value; }
        }

        /// <summary>
        /// To Read or write FunctionBlockColor
        /// </summary>
        public Color FunctionBlockColor
        {
            get { return functionBlockColor; }
            set { functionBlockColor = value; }
        }

        /// <summary>
        /// To Read or write TerminalsColor
        /// </summary>
        public Color TerminalsColor
        {
            get { return terminalsColor; }
            set { terminalsColor = value; }
        }

        /// <summary>
        /// To Read or write DeviceAddressColor
        /// </summary>
        public Color DeviceAddressColor
        {
            get { return deviceAddressColor; }
            set { deviceAddressColor = value; }
        }

        /// <summary>
        /// To Read or write CommentColor
        /// </summary>
        public Color CommentColor
        {
            get { return commentColor; }
            set { commentColor = value; }
        }

        /// <summary>
        /// To Read or write TextColor
        /// </summary>
        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        /// <summary>
        /// To Read the UseDefaultColor flag
        /// </summary>
        public bool UseDefaultColor
        {
            get { return isUseDefaultColorToDraw; }
            set { isUseDefaultColorToDraw = value; }            
        }

        /// <summary>
        /// To read the Current Grid Style.
        /// </summary>
        public global::FBD.CommonEnumerations.GridStyle GridStyle
        {
            get { return gridType; }
            set { gridType = value; }
        }

        /// <summary>
        /// To Read the Current Grid size.
        /// </summary>
        public Size GridSize
        {
            get { return currentGridSize; }
            set { currentGridSize = value; }
        }

        /// <summary>
        /// To Read the Current Grid Color.
        /// </summary>
        public Color GridColor
        {
            get { return currentGridColor; }
            set { currentGridColor = value; }
        }
        /// <summary>
        /// To read current linespace divider color
        /// </summary>
        public Color LineDividerColor
        {
            get { return currentLineDividerColor;}
            set { currentLineDividerColor = value; }
        }
        /// <summary>
        /// To read the SnapToGrid Settings
        /// </summary>
        public bool SnapToGrid
        {
            get { return bSnapToGrid; }
            set { bSnapToGrid = value; }
        }

        /// <summary>
        /// To read or set the page boundry flag it determines to show 
        /// or not to show the page boundries in the editor
        /// </summary>
        public bool DislayPageBoundries
        {
            get { return bDislayPageBoundry; }
            set { bDislayPageBoundry = value; }            
        }

        #endregion
    }
}
