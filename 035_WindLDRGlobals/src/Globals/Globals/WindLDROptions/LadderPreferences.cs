using System;
using System.Drawing;

namespace WindLDR.Globals.WindLDROptions
{
    /// <summary>
    /// Ladder display settings (WindLDR Options, Ladder Preferences) and the sizes of the ladder
    /// layout that follow from them, in pixels at zoom 1.
    /// </summary>
    [Serializable]
    public class LadderPreferences
    {
        private Font rungFont = new Font(FontFamily.GenericSansSerif, 9.0f, FontStyle.Regular);

        public LadderPreferences()
        {
            CoilWidth = 70;
            CoilHeight = 16;
            LadderLineWidth = 2;
            CommentLinesPerCoil = 1;
            LadderLineSeperator = 1;
            RungSeperatorHeight = 1;
            CommentWidth = 70;
            RPRColumnNo = 10;
            AvrageCharacterHeight = rungFont.Height;
            ZoomFactor = 1.0f;
            ZoomFactorModConfEditor = 1.0f;
            ClientSize = new Size(800, 600);
            NumberofColumnsPerPage = 10;
            CanDisplayLadderDiagram = true;
            CanDisplayRungComment = true;
            CanShowTagName = false;
            CanShowAllocationNumber = true;
            IsHostNameValidationChecked = true;
            IsEmailValidationChecked = true;
            IsTagNameAutoCompleteChecked = true;
            UseDefaultColor = true;
            LadderLineColor = Color.Black;
            RungIndexColor = Color.Blue;
            LineNumberColor = Color.Gray;
            CursorBorderColor = Color.Blue;
            CursorBackColor = Color.LightSkyBlue;
            CoilNameColor = Color.Black;
            TagColor = Color.Maroon;
            MonitoredValueColor = Color.Yellow;
            HighlightMonitorColor = Color.Lime;
            HighlightOnlineEditColor = Color.Orange;
            HighlightSimulationColor = Color.Cyan;
            CommentRungColor = Color.Gray;
        }

        #region Sizes

        public uint CoilWidth { get; set; }

        public uint CoilHeight { get; set; }

        public uint LadderLineWidth { get; set; }

        /// <summary>
        /// Lines of tag comment shown under each coil.
        /// </summary>
        public uint CommentLinesPerCoil { get; set; }

        /// <summary>
        /// Text lines kept free between two ladder lines.
        /// </summary>
        public uint LadderLineSeperator { get; set; }

        public uint RungSeperatorHeight { get; set; }

        public uint CommentWidth { get; set; }

        public double AvrageCharacterHeight { get; set; }

        public double AvrageCharacterWidth
        {
            get { return AvrageCharacterHeight / 2.0; }
        }

        public bool IsRPRFixed { get; set; }

        /// <summary>
        /// Columns of a ladder line when IsRPRFixed is set.
        /// </summary>
        public int RPRColumnNo { get; set; }

        public bool IsInputNoOfColumns
        {
            get { return IsRPRFixed; }
        }

        public int NumberofColumnsPerPage { get; set; }

        public Size ClientSize { get; set; }

        public float ZoomFactor { get; set; }

        public float ZoomFactorModConfEditor { get; set; }

        public Font RungFont
        {
            get { return rungFont; }
            set { rungFont = value; }
        }

        /// <summary>
        /// The rung font at the present zoom factor.
        /// </summary>
        public Font ZoomRungFont
        {
            get { return new Font(rungFont.FontFamily, rungFont.Size * ZoomFactor, rungFont.Style); }
        }

        #endregion

        #region Display

        public bool CanDisplayLadderDiagram { get; set; }

        public bool CanDisplayRungComment { get; set; }

        public bool CanDisplayMnemonics { get; set; }

        public bool CanDisplayMachineCode { get; set; }

        public bool CanShowTagName { get; set; }

        public bool CanShowAllocationNumber { get; set; }

        public bool CanShowContinuousRung { get; set; }

        public bool RungCommentFlag { get; set; }

        public bool ContiLineForCurrRungInPrintPreview { get; set; }

        public bool UseDefaultColor { get; set; }

        public bool IsIMEDisabled { get; set; }

        public bool IsHostNameValidationChecked { get; set; }

        public bool IsEmailValidationChecked { get; set; }

        public bool IsTagNameAutoCompleteChecked { get; set; }

        public bool DisplayProjectExplorer { get; set; }

        public bool DisplayPropertySheet { get; set; }

        public bool DisplayCrossReferenceWindow { get; set; }

        public bool DisplayInfoWindow { get; set; }

        public bool DisplayToolbox { get; set; }

        public bool DisplayTagCommentEditor { get; set; }

        public bool DisplayUserDefinedMacroSheet { get; set; }

        #endregion

        #region Colors

        public Color LadderLineColor { get; set; }

        public Color RungIndexColor { get; set; }

        public Color LineNumberColor { get; set; }

        public Color CursorBorderColor { get; set; }

        public Color CursorBackColor { get; set; }

        public Color CoilNameColor { get; set; }

        public Color TagColor { get; set; }

        public Color MonitoredValueColor { get; set; }

        public Color HighlightMonitorColor { get; set; }

        public Color HighlightOnlineEditColor { get; set; }

        public Color HighlightSimulationColor { get; set; }

        public Color CommentRungColor { get; set; }

        #endregion

        #region Layout

        /// <summary>
        /// Text lines under a coil for the tag name and the allocation number that are shown.
        /// </summary>
        public uint GetSymbolLinesPerCoil()
        {
            return (uint)((CanShowTagName ? 1 : 0) + (CanShowAllocationNumber ? 1 : 0));
        }

        /// <summary>
        /// Height of one row of the ladder: the coil and the text lines below it.
        /// </summary>
        public double GetRungElementHeight()
        {
            return CoilHeight + (CommentLinesPerCoil + GetSymbolLinesPerCoil() + LadderLineSeperator) * AvrageCharacterHeight;
        }

        /// <summary>
        /// Height of one ladder line, in whole pixels.
        /// </summary>
        public int LadderLineHeight
        {
            get { return (int)GetRungElementHeight(); }
        }

        public float GetRungElementWidth()
        {
            return CoilWidth;
        }

        /// <summary>
        /// Top left of the ladder area: the rung number column lies left of it.
        /// </summary>
        public Point GetReferenceArea()
        {
            return new Point((int)Math.Ceiling(AvrageCharacterWidth * 6), 0);
        }

        #endregion
    }
}
