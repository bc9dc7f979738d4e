/*
 * Holds script text settings: line and line-length limits, font name and size, tab width, and
 * colours for comments, keywords and devices. Values come from either constructor and can be
 * changed later through properties with no range checks, so zero or negative numbers are stored as
 * given. Each property name equals a key string in ScriptFormattingOptionsConstants.
 */
using System.Drawing;

namespace WindLDR.ScriptManager.ScriptFormat
{
    public class ScriptFormatOptions
    {
        private int scriptSourceMaxLineCount;
        private int maxNoOfCharsPerLineOfScript;
        private string scriptTextFont = string.Empty;
        private float scriptFontSize = 8;
        private int maxReadDevices;
        private int maxWriteDevices;
        /// <summary>
        /// The parameterless constructor overwrites most of these initializers, but tabIndent keeps
        /// 4 only from its initializer. Removing it would leave a default of 0.
        /// </summary>
        private int tabIndent = 4;
        Color commentColor = Color.Green;
        Color keywordColor = Color.Blue;
        Color deviceColor = Color.Red;

        /// <summary>
        /// Defaults are 20 lines, 100 chars per line, Arial at size 8, green comments, blue
        /// keywords and red devices.
        /// </summary>
        public ScriptFormatOptions()
        {
            scriptSourceMaxLineCount = 20;
            maxNoOfCharsPerLineOfScript = 100;
            scriptTextFont = "Arial";
            commentColor = Color.Green;
            keywordColor = Color.Blue;
            deviceColor = Color.Red;
            scriptFontSize = 8;
        }

        /// <summary>
        /// Sets every stored setting from its arguments. A null or empty scriptFont is kept as
        /// given.
        /// </summary>
        public ScriptFormatOptions(int maxLines, int maxCharsPerLine, string scriptFont, float fontSize, int tab,
                                    Color colorForComment, Color colorForKeyword, Color colorForDevice)
        {
            scriptSourceMaxLineCount = maxLines;
            maxNoOfCharsPerLineOfScript = maxCharsPerLine;
            scriptTextFont = scriptFont;
            scriptFontSize = fontSize;
            tabIndent = tab;
            commentColor = colorForComment;
            keywordColor = colorForKeyword;
            deviceColor = colorForDevice;
        }

        public int ScriptMaxLines
        {
            get
            {
                return scriptSourceMaxLineCount;
            }
            set
            {
                scriptSourceMaxLineCount = value;
            }
        }

        public int MaxCharsPerLineInScript
        {
            get
            {
                return maxNoOfCharsPerLineOfScript;
            }
            set
            {
                maxNoOfCharsPerLineOfScript = value;
            }
        }

        public string ScriptFont
        {
            get
            {
                return scriptTextFont;
            }
            set
            {
                scriptTextFont = value;
            }
        }

        public float ScriptFontSize
        {
            get
            {
                return scriptFontSize;
            }
            set
            {
                scriptFontSize = value;
            }
        }

        /// <summary>
        /// Color is a struct, so each get returns a copy; changing the colour means assigning a new
        /// value through the setter.
        /// </summary>
        public Color ScriptCommentColor
        {
            get
            {
                return commentColor;
            }
            set
            {
                commentColor = value;
            }
        }

        public Color ScriptKeywordColor
        {
            get
            {
                return keywordColor;
            }
            set
            {
                keywordColor = value;
            }
        }

        public Color ScriptDeviceColor
        {
            get
            {
                return deviceColor;
            }
            set
            {
                deviceColor = value;
            }
        }

        public int ScriptTabIndent
        {
            get
            {
                return tabIndent;
            }
            set
            {
                tabIndent = value;
            }
        }
    }
}
