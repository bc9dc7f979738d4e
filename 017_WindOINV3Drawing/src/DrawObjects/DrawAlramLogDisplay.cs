/*
 * Draws an alarm log display part on a drawing panel: a dashed outline, up to four columns
 * (occurrence time, message, recovery time, confirmation time), an optional title row, sample rows
 * coloured by alarm level and state, and optional separator lines. Paint checks the layer and
 * display authority and then paints through the base class, and the overridden
 * DrawTextForDataDisplays starts the column drawing. DrawtextForAlarmLogDisplay first runs
 * CalculateIntuitiveDetails. That call fills the shared intuitiveDetailsStruct and
 * outlineCharWidth fields with the geometry, the row count, and the region and level lists. It
 * then walks the four column slots from left to right, adding up a character offset that each
 * column writer turns into pixels. Row colours come from GetAlarmLogColor, which reads the shared
 * struct field, so it is only meaningful after that calculation has run for the current draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary> 
    /// Draws the alarm log display. 
    /// </summary> 
    public class DrawAlramLogDisplay : DrawCompositShapeComponent
    {
        /// <summary>
        /// Layout and sample-content details, recomputed on every draw by
        /// CalculateIntuitiveDetails. Being a struct, it is copied when passed by value to the
        /// column writers, but the two lists inside are references, so every copy sees the same
        /// list objects.
        /// </summary>
        private struct
        IntuitiveDetailsStruct
        {
            /// <summary>
            /// Rectangle around the drawn columns. Its origin is the plate's origin, and its width
            /// and height are computed from the visible letters and the row count. Every column
            /// writer starts its text one or two pixels inside it.
            /// </summary>
            public Rectangle m_rcDotted;
            /// <summary>
            /// Flange box of the part, shifted by the component's start point. DrawLines uses its X
            /// and width so the separators span the whole plate.
            /// </summary>
            public Rectangle m_rcPlate;
            /// <summary>
            /// Height of one row in pixels, which is LineHeightOfList plus 2. Rows are placed this
            /// height plus one pixel apart.
            /// </summary>
            public short m_nCharHeight;
            /// <summary>
            /// Number of rows that fit in the plate. Every column writer and DrawLines use it as
            /// their loop count.
            /// </summary>
            public short m_nMsgCount;
            /// <summary>
            /// Region entries built from the four recovered/confirmed check boxes.
            /// SetAlarmRegionDisplayInformation always leaves at least one entry, so a row index
            /// modulo its count never divides by zero.
            /// </summary>
            public List<DrawPartObject.AlarmLineRegionDisplayStruct> AlarmLineRegionDisplayList;
            /// <summary>
            /// Indices into LevelColorLst of the levels whose ShowLevel box is checked, reversed
            /// for FirstLast sorting. The list can be empty, and then every row uses the plate
            /// colour.
            /// </summary>
            public List<int> AlarmLevelDisplayList;
        }

        /// <summary>
        /// Shared layout state for the current draw. GetAlarmLogColor and GetTextAndBackColor read
        /// this field directly, not the copy that is passed to the writers.
        /// </summary>
        private IntuitiveDetailsStruct intuitiveDetailsStruct = new IntuitiveDetailsStruct();

        /// <summary>
        /// Set in Paint from the base data component. ProcessResize reads it, so it relies on Paint
        /// having run at least once before a resize.
        /// </summary>
        private WindOINV3.Data.DataObjects.PartObjectComponent alramLogDisplayComponent;

        /// <summary>
        /// Pixel width of the character 'A' in the outline font. It is set only when
        /// CalculateIntuitiveDetails takes the outline branch. Writers multiply character offsets
        /// and column widths by it when outline fonts are drawn.
        /// </summary>
        private int outlineCharWidth = 0;

        public DrawAlramLogDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName) { }

        #region

        /// <summary>
        /// Skips drawing and clears the selection when the guard below holds. Otherwise it paints
        /// through the base class, resets the input security and then shows the info overlay.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            alramLogDisplayComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)datacomponent;
            AlarmLogDisplayCDC alarmLogDisplayCDC = alramLogDisplayComponent.partDataCDC as AlarmLogDisplayCDC;

            // Because && binds tighter than ||, this reads as: (a layer view exists, its front
            // layer is not selected and this part is on the back layer) or (the panel is not the
            // part library panel and the user lacks display authority for DisplaySecurity).
            if (DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && alramLogDisplayComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(alarmLogDisplayCDC.DisplaySecurity)))
            {
                // A part that is not drawn must not stay selected, so the flag is cleared before
                // leaving.
                IsSelected = false;
                return;
            }

            base.Paint(graphics, alarmLogDisplayCDC);
            // The input security level on the data object is set to zero after every paint that
            // gets past the guard.
            alarmLogDisplayCDC.InputSecurity = 0;

            base.ShowInfo(graphics, alarmLogDisplayCDC, string.Empty, false, false, true);
        }

        /// <summary> 
        /// ProcessShift 
        /// </summary> 
        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }

        /// <summary> 
        /// Shift 
        /// </summary> 
        public override void Shift(Point p)
        {
            base.Shift(p);
        }

        /// <summary> 
        /// Move 
        /// </summary> 
        public override void Move(Point p)
        {
            base.Move(p);
        }

        /// <summary> 
        /// Resize entity 
        /// </summary> 
        /// <param name="endpt">End point</param> 
        /// <param name="refpoint">Reference point</param> 
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // The same partDataCDC is viewed as a PartLabelCDC for the image ID and as a
            // PartImageCDC for the flange flag. The representation lookup reads back the current
            // part name, so SetPartCurrentName has to come right before it.
            PartLabelCDC partLabelCDC = alramLogDisplayComponent.partDataCDC as PartLabelCDC;
            RepresentationManager.Default.SetPartCurrentName(alramLogDisplayComponent.partDataCDC.EntityType);
            Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
            Size size;
            // Without the alternate flange, the minimum size comes from the flange part of the
            // complex representation. With it, the size comes from the representation itself. That
            // size goes to ResizeRectangle together with the two points.
            if ((alramLogDisplayComponent.partDataCDC as PartImageCDC).UseAlternateFlange == false)
            {
                size = (rep as ComplexRepresentation).FlangeRepresentation.MinSize;
            }
            else
            {
                size = rep.MinSize;
            }
            ResizeRectangle(endpt, refpoint, size);
        }

        /// <summary> 
        /// This function is responsible to resize the entity on the mouse click 
        /// </summary> 
        /// <param name="endPoint">End Point</param> 
        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }

        /// <summary>  
        /// This function is responsible for setting the Component Value 
        /// </summary> 
        /// <param name="component"></param> 
        public override void SetComponent(WindOINV3.Common.IComponent component)
        {
            base.SetComponent(component);
        }

        #endregion

        #region Datadisplay

        /// <summary>  
        /// DrawTextForDataDisplays text 
        /// </summary> 
        /// <param name="partLabelCDC">Abj Data display</param> 
        /// <param name="graphics">Graphics</param> 
        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            // Column text is drawn only on normal screens. On the part library panel nothing is
            // written here.
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                DrawtextForAlarmLogDisplay(partLabelCDC, graphics);
            }
        }

        /// <summary> 
        /// Draws the columns, the dotted outline and the separator lines of the alarm log display 
        /// </summary> 
        /// <param name="partLabelCDC">Alarm log display</param> 
        /// <param name="graphics">Graphics</param> 
        private void DrawtextForAlarmLogDisplay(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            // For font index 8 the magnification stays at 1. That is the index the title and
            // message drawing send down the Windows font path. For any other font,
            // Helper.GetMagnification fills both factors.
            float xMagnification = 1f;
            float yMagnification = 1f;
            if (partLabelCDC.FontIndex != 8)
            {
                Helper.GetMagnification(ref xMagnification, ref yMagnification, partLabelCDC);
            }

            AlarmLogDisplayCDC alarmLogDisplayCDC = (AlarmLogDisplayCDC)partLabelCDC;
            // Must come first. It sets the rectangles, the row count, the row height,
            // outlineCharWidth and both colour lists, and all the writers below use them.
            CalculateIntuitiveDetails(alarmLogDisplayCDC, ref intuitiveDetailsStruct);

            // colIndex is the slot position passed to the writers, which use it to index
            // ItemDataStruct. distanceFromStartpt is the left offset in characters, the sum of the
            // column widths so far, and each writer turns it into pixels.
            int colIndex = 0;
            int distanceFromStartpt = 0;
            GetColumnCount(alarmLogDisplayCDC);
            // Counts the configured columns drawn so far. Only the first of them gets isFirstCol
            // true, which makes it paint the row backgrounds. The fallback branches do not
            // increment it.
            int drawnColumns = 0;

            // All four slots work the same way. An empty header slot falls back to the fixed
            // writer for that position. Otherwise, if IsColumnVisible allows it, the header text
            // picks the writer through DrawColumns. A configured column that is hidden does not
            // advance the offset.
            if (alarmLogDisplayCDC.ItamDataGridColumn[0, 0] == null)
            {
                WriteFirstColumnText(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, 0, distanceFromStartpt, xMagnification, yMagnification, true);
                // Example: widths 20, 30 and 10 in slots 0 to 2 give offsets of 0, 20 and 50
                // characters for the first three columns.
                distanceFromStartpt = alarmLogDisplayCDC.ItemDataStruct[0].widthOfColumn;
            }
            else if (IsColumnVisible(partLabelCDC, alarmLogDisplayCDC.ItamDataGridColumn[0, 0], ref colIndex))
            {
                DrawColumns(alarmLogDisplayCDC.ItamDataGridColumn[0, 0], colIndex, intuitiveDetailsStruct, partLabelCDC, graphics, distanceFromStartpt, xMagnification, yMagnification, drawnColumns == 0);
                distanceFromStartpt = alarmLogDisplayCDC.ItemDataStruct[0].widthOfColumn;
                drawnColumns++;
            }

            colIndex = 1;
            if (alarmLogDisplayCDC.ItamDataGridColumn[1, 0] == null)
            {
                WriteSecondColumnText(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, 1, distanceFromStartpt, xMagnification, yMagnification, false);
                // This fallback assigns the sum of the slot 0 and slot 1 widths outright, whatever
                // slot 0 did. The configured branch below adds only the slot 1 width to the
                // running offset.
                distanceFromStartpt = alarmLogDisplayCDC.ItemDataStruct[0].widthOfColumn + alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn;
            }
            else if (IsColumnVisible(partLabelCDC, alarmLogDisplayCDC.ItamDataGridColumn[1, 0], ref colIndex))
            {
                DrawColumns(alarmLogDisplayCDC.ItamDataGridColumn[1, 0], colIndex, intuitiveDetailsStruct, partLabelCDC, graphics, distanceFromStartpt, xMagnification, yMagnification, drawnColumns == 0);
                distanceFromStartpt += alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn;
                drawnColumns++;
            }

            colIndex = 2;
            if (alarmLogDisplayCDC.ItamDataGridColumn[2, 0] == null)
            {
                WriteThirdColumnText(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, 2, distanceFromStartpt, xMagnification, yMagnification, false);
                distanceFromStartpt += alarmLogDisplayCDC.ItemDataStruct[2].widthOfColumn;
            }
            else if (IsColumnVisible(partLabelCDC, alarmLogDisplayCDC.ItamDataGridColumn[2, 0], ref colIndex))
            {
                DrawColumns(alarmLogDisplayCDC.ItamDataGridColumn[2, 0], colIndex, intuitiveDetailsStruct, partLabelCDC, graphics, distanceFromStartpt, xMagnification, yMagnification, drawnColumns == 0);
                distanceFromStartpt += alarmLogDisplayCDC.ItemDataStruct[2].widthOfColumn;
                drawnColumns++;
            }

            // The last slot never advances the offset, since nothing is placed after it.
            colIndex = 3;
            if (alarmLogDisplayCDC.ItamDataGridColumn[3, 0] == null)
            {
                WriteFourthColumnText(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, 3, distanceFromStartpt, xMagnification, yMagnification, false);
            }
            else if (IsColumnVisible(partLabelCDC, alarmLogDisplayCDC.ItamDataGridColumn[3, 0], ref colIndex))
            {
                DrawColumns(alarmLogDisplayCDC.ItamDataGridColumn[3, 0], colIndex, intuitiveDetailsStruct, partLabelCDC, graphics, distanceFromStartpt, xMagnification, yMagnification, drawnColumns == 0);
                drawnColumns++;
            }

            // The dashed outline is left out in preview mode. It is drawn blue first, then white
            // with the dash offset moved by 2, so the dashes alternate between blue and white.
            if (!previewMode)
            {
                Pen dottedPen = new Pen(Color.Blue);
                dottedPen.DashStyle = DashStyle.Dash;
                dottedPen.DashPattern = new float[] { 2f, 2f, 2f, 2f };
                graphics.DrawRectangle(dottedPen, intuitiveDetailsStruct.m_rcDotted);
                dottedPen.Color = Color.White;
                dottedPen.DashOffset = 2f;
                graphics.DrawRectangle(dottedPen, intuitiveDetailsStruct.m_rcDotted);
                dottedPen.Dispose();
            }

            // Separator lines are drawn last, over the text, and only when the line colour box is
            // checked.
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.ChkLineColor)
            {
                DrawLines(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, alarmLogDisplayCDC.LineColor);
            }
        }

        /// <summary> 
        /// Gets if the Given column is Visible 
        /// </summary> 
        /// <param name="partLableCDC"></param> 
        /// <param name="colName"></param> 
        /// <returns></returns> 
        private bool IsColumnVisible(PartLabelCDC partLableCDC, string colName, ref int ColIndex)
        {
            // Header names must match these strings exactly. The three time columns follow their
            // check boxes on the CDC, Message is always shown, and any other name counts as
            // hidden.
            var result = false;
            switch (colName)
            {
                case "Occurrence Time":
                    if (eCheckState.E_CHECKED == ((AlarmLogDisplayCDC)partLableCDC).OccurenceTime)
                    {
                        result = true;
                    }
                    break;
                case "Recovery Time":
                    if (eCheckState.E_CHECKED == ((AlarmLogDisplayCDC)partLableCDC).RecoveryTime)
                    {
                        result = true;
                    }
                    break;
                case "Confirmation Time":
                    if (eCheckState.E_CHECKED == ((AlarmLogDisplayCDC)partLableCDC).ConfirmationTime)
                    {
                        result = true;
                    }
                    break;
                case "Message":
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary> 
        /// Calculate intuitive details 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private void CalculateIntuitiveDetails(AlarmLogDisplayCDC alarmLogDisplayCDC, ref IntuitiveDetailsStruct intuitiveDetailsStruct)
        {
            // The flange box of the part is returned without the component's start point. It is
            // moved to panel coordinates further down.
            Rectangle rcBoundPlate = new Rectangle(0, 0, 0, 0);
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(alarmLogDisplayCDC, ref rcBoundPlate);

            // E_MAGNIFICATION_0_5 maps to a factor of 0.5. Any other value is used as its integer
            // enum value.
            float xMagnification = alarmLogDisplayCDC.WidthMagnification == eMagnification.E_MAGNIFICATION_0_5 ? 0.5f : (int)alarmLogDisplayCDC.WidthMagnification;
            float yMagnification = alarmLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5 ? 0.5f : (int)alarmLogDisplayCDC.HeightMagnification;
            float fixRectHeight;

            // The title row is one outline character high plus one pixel for outline fonts, or 16
            // pixels times the height factor plus one for other fonts. The outline branch also
            // stores the character width for the later offsets.
            if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
            {
                var characterSize = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), alarmLogDisplayCDC.OutlineFontSize, alarmLogDisplayCDC.FontIndex, false, false, 0);
                fixRectHeight = characterSize.Height + 1;
                outlineCharWidth = characterSize.Width;
            }
            else
            {
                fixRectHeight = yMagnification * 16 + 1;
            }
            float nCharHeight = alarmLogDisplayCDC.LineHeightOfList + 2;
            // Each row is nCharHeight plus a one-pixel gap. Example: plate height 100, factor 1
            // and LineHeightOfList 14 give fixRectHeight 17 and nCharHeight 16. With a title, (100
            // - 17) / 17 gives 4 rows and a dotted height of 4*16 + 17 + 4 = 85. Without one, 100
            // / 17 gives 5 rows and 5*16 + 5 = 85.
            var nMsgCount = alarmLogDisplayCDC.Title == eCheckState.E_CHECKED ? (int)(Math.Abs(rcBoundPlate.Height - fixRectHeight) / (nCharHeight + 1)) : (int)(rcBoundPlate.Height / (nCharHeight + 1));
            var rectHeight = alarmLogDisplayCDC.Title == eCheckState.E_CHECKED ? (int)((nMsgCount * nCharHeight) + fixRectHeight + nMsgCount) : (int)((nMsgCount * nCharHeight) + nMsgCount);

            var numOfLetterVisible = 0;
            // GetColumnSpace, called with slot index 3, fills numOfLetterVisible and returns the
            // extra spacing. The width is those letters times the character width (the outline
            // width, or 8 pixels times the width factor) plus that spacing. Example: 40 letters,
            // factor 2 and spacing 6 give 646 pixels.
            var columnSpace = GetColumnSpace(alarmLogDisplayCDC, 3, ref numOfLetterVisible);
            var rectWidth = (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? numOfLetterVisible * outlineCharWidth : (int)(xMagnification * numOfLetterVisible * 8.0)) + columnSpace;

            // Shifting by ptStart puts the plate, and with it the dashed outline, into panel
            // coordinates.
            rcBoundPlate.X = rcBoundPlate.X + alarmLogDisplayCDC.ptStart.X;
            rcBoundPlate.Y = rcBoundPlate.Y + alarmLogDisplayCDC.ptStart.Y;

            intuitiveDetailsStruct.m_rcPlate = rcBoundPlate;
            intuitiveDetailsStruct.m_rcDotted.X = intuitiveDetailsStruct.m_rcPlate.X;
            intuitiveDetailsStruct.m_rcDotted.Y = intuitiveDetailsStruct.m_rcPlate.Y;
            intuitiveDetailsStruct.m_rcDotted.Width = rectWidth;
            intuitiveDetailsStruct.m_rcDotted.Height = rectHeight;
            intuitiveDetailsStruct.m_nMsgCount = (short)(nMsgCount);
            intuitiveDetailsStruct.m_nCharHeight = (short)nCharHeight;

            // Both lists are replaced with new ones on every call, so they always follow the
            // current check boxes and sort type.
            SetAlarmRegionDisplayInformation(alarmLogDisplayCDC, ref intuitiveDetailsStruct);
            SetAlarmLevelDisplayInformation(alarmLogDisplayCDC, ref intuitiveDetailsStruct);
        }

        /// <summary> 
        /// Gets the Column count 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private int GetColumnCount(AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            // Counts the message column, which is always present, plus each checked time column,
            // giving a result from 1 to 4.
            var numberOfColumns = 1;
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.OccurenceTime)
            {
                numberOfColumns++;
            }
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.RecoveryTime)
            {
                numberOfColumns++;
            }
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.ConfirmationTime)
            {
                numberOfColumns++;
            }
            return numberOfColumns;
        }

        /// <summary> 
        /// Draw columns 
        /// </summary> 
        /// <param name="colName"></param> 
        /// <param name="colIndex"></param> 
        /// <param name="intuitiveDetailsStruct"></param> 
        /// <param name="partLabelCDC"></param> 
        /// <param name="graphics"></param> 
        /// <param name="distanceFromStartpt"></param> 
        /// <param name="xMagnification"></param> 
        /// <param name="yMangnification"></param> 
        /// <param name="isFirstCol"></param> 
        private void DrawColumns(string colName, int colIndex, IntuitiveDetailsStruct intuitiveDetailsStruct, PartLabelCDC partLabelCDC, Graphics graphics, int distanceFromStartpt, float xMagnification, float yMangnification, bool isFirstCol)
        {
            // Maps the header text to its writer. Occurrence and confirmation use the first and
            // fourth writers, recovery uses the third, and the message uses the second. colIndex
            // still names the slot, so the width, title and text ID come from where the column
            // sits, not from which writer draws it. Unknown names draw nothing.
            switch (colName)
            {
                case "Occurrence Time":
                    WriteFirstColumnText(graphics, (AlarmLogDisplayCDC)partLabelCDC, intuitiveDetailsStruct, colIndex, distanceFromStartpt, xMagnification, yMangnification, isFirstCol);
                    break;
                case "Recovery Time":
                    WriteThirdColumnText(graphics, (AlarmLogDisplayCDC)partLabelCDC, intuitiveDetailsStruct, colIndex, distanceFromStartpt, xMagnification, yMangnification, isFirstCol);
                    break;
                case "Confirmation Time":
                    WriteFourthColumnText(graphics, (AlarmLogDisplayCDC)partLabelCDC, intuitiveDetailsStruct, colIndex, distanceFromStartpt, xMagnification, yMangnification, isFirstCol);
                    break;
                case "Message":
                    WriteSecondColumnText(graphics, (AlarmLogDisplayCDC)partLabelCDC, intuitiveDetailsStruct, colIndex, distanceFromStartpt, xMagnification, yMangnification, isFirstCol);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws the occurrence time column: its title, then one sample date and time on each row
        /// whose region entry shows occurrence time. When isFirstCol is set, it also fills the
        /// background of every row.
        /// </summary>
        private void WriteFirstColumnText(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, int ColIndex, int distanceFromStartpt, float xMagnification, float yMagnification, bool isFirstCol)
        {
            Font textFont = null;
            WindowsFontCDC windowsTextDisplayCDC = null;

            // The sample text comes from the slot's date and time formats. A space joins them only
            // when both are non-empty, so a single format leaves no stray space.
            string date = Helper.GetDate(alarmLogDisplayCDC.ItemDataStruct[ColIndex].dateType);
            string time = Helper.GetTime(alarmLogDisplayCDC.ItemDataStruct[ColIndex].time);
            string sText = string.Empty;
            string sTitle = string.Empty;
            string messText = string.Empty;
            int fontIndex = 0;
            eTextStyle textStyle = (eTextStyle)(-1);
            uint fontInfo = 0;

            // Nothing is drawn when the width stored in slot 0 is zero. The date, time, text ID
            // and title are read from the ColIndex slot.
            if (alarmLogDisplayCDC.ItemDataStruct[0].widthOfColumn != 0)
            {
                if (!string.IsNullOrEmpty(date) && !string.IsNullOrEmpty(time))
                {
                    sText = string.Format("{0} {1}", date, time);
                }
                else
                {
                    sText = string.Format("{0}{1}", date, time);
                }

                // With the text browser, the font and the title text are looked up by the slot's
                // text ID. Otherwise the part's own font index and font info are used with a 7
                // point Arial font scaled by ScaleZoom, and the title is the slot's stored title.
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.UseTextBrowser)
                {
                    windowsTextDisplayCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref textFont, ref fontIndex, alarmLogDisplayCDC.TextStyle, ref windowsTextDisplayCDC);
                    DrawingSite.DrawObject.GetText(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref messText);
                    fontInfo = windowsTextDisplayCDC.FontInfo;
                    sTitle = messText;
                }
                else
                {
                    fontIndex = alarmLogDisplayCDC.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                    textFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                    sTitle = alarmLogDisplayCDC.ItemDataStruct[ColIndex].sTitle;
                }
                textStyle = alarmLogDisplayCDC.TextStyle;

                // The offset uses the outline character width with outline fonts, like the other
                // column writers.
                var distance = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? distanceFromStartpt * outlineCharWidth : (int)(xMagnification * distanceFromStartpt * 8.0);
                Point ptStart = new Point(0, 0);
                var numOfLetterVisible = 0;
                var columnSpace = GetColumnSpace(alarmLogDisplayCDC, ColIndex, ref numOfLetterVisible);
                // Text starts one pixel plus the column spacing to the right of the offset.
                // Example: outline X 100, offset 20 characters, factor 1 and spacing 4 give 100 +
                // 160 + 1 + 4 = 265.
                ptStart.X = intuitiveDetailsStruct.m_rcDotted.X + distance + 1 + columnSpace;
                ptStart.Y = intuitiveDetailsStruct.m_rcDotted.Y + 1 + 1;

                Color occTextColor = IdentifyTMCColor(alarmLogDisplayCDC.OccuredTextColor, alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID);
                Color titleTextColor = IdentifyTMCColor(alarmLogDisplayCDC.TitleTextColor, alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID);
                // When a title is shown, the title call moves ptStart.Y below the title row, so
                // the sample rows start under it.
                DrawAlarmLogDisplayTitle(graphics, alarmLogDisplayCDC, titleTextColor, sTitle, xMagnification, yMagnification, fontIndex, fontInfo, textFont, windowsTextDisplayCDC, intuitiveDetailsStruct, ref ptStart, ColIndex, textStyle);
                // The Arial font is disposed here only in the branch that created it. The font
                // from the text browser lookup is not disposed here.
                if (eCheckState.E_CHECKED != alarmLogDisplayCDC.UseTextBrowser) { textFont.Dispose(); }

                // Every row advances by m_nCharHeight + 1 whether or not text is drawn, which
                // keeps all columns aligned row for row.
                for (int i = 0; i < intuitiveDetailsStruct.m_nMsgCount; i++)
                {
                    Color textColor;
                    Color backColor;
                    // Colours depend on the row index, so the rows cycle through the region and
                    // level combinations.
                    GetAlarmLogColor(alarmLogDisplayCDC, ColIndex, i, out textColor, out backColor);

                    if (isFirstCol)
                    {
                        DrawBackGroundForAlarmLog(graphics, alarmLogDisplayCDC, backColor, ptStart, ColIndex, intuitiveDetailsStruct.m_nCharHeight);
                    }

                    // Region entries repeat by row index modulo their count. Example: with two
                    // entries, rows 0, 2 and 4 use the first entry and rows 1, 3 and 5 the second.
                    if (intuitiveDetailsStruct.AlarmLineRegionDisplayList != null && intuitiveDetailsStruct.AlarmLineRegionDisplayList[i % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count].ShowOccurrenceTime)
                    {
                        // Unlike the recovery and confirmation writers, this writer passes the row
                        // background as the text background and shadow colour.
                        DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = sText,
                            fontIndex = fontIndex,
                            fontInfo = fontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = textStyle,
                            textColor = textColor,
                            backgroundColor = backColor,
                            shadowColor = backColor
                        };

                        List<List<Bitmap>> bitmapListList = null;
                        // Outline fonts are rendered by the outline font engine at
                        // OutlineFontSize. Other fonts are rendered by the bitmap font manager
                        // from the struct.
                        if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
                        {
                            bitmapListList = WNV4OutlineFont.Default.GetOutlineImgList(drawBitmapFontStruct.textToBeDrawn, alarmLogDisplayCDC.OutlineFontSize, fontIndex, drawBitmapFontStruct.textColor);
                        }
                        else
                        {
                            bitmapListList = WNV3FontManager.GetBitmapList(drawBitmapFontStruct);
                        }

                        int curr = 0;
                        // Only the first line of rendered bitmaps is drawn for each sample.
                        DrawTextImageByLine(graphics, bitmapListList.FirstOrDefault(), ptStart.X, ptStart.Y, ref curr, false);
                    }

                    ptStart.Y = ptStart.Y + intuitiveDetailsStruct.m_nCharHeight + 1;
                }
            }
        }

        /// <summary>
        /// Draws the message column: its title, then it hands the rows to DrawAlarmLogMessageLines.
        /// The flag received as isLastCol is passed on as that method's isFirstCol, so it decides
        /// whether the message rows paint backgrounds.
        /// </summary>
        private void WriteSecondColumnText(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, int ColIndex, int distanceFromStartpt, float xMagnification, float yMagnification, bool isLastCol)
        {
            Font textFont = null;
            WindowsFontCDC windowsTextDisplayCDC = null;
            var fontInfo = new uint();
            var numOfLetterVisible = 0;

            var textStyle = (eTextStyle)(-1);
            // Nothing is drawn when the width of the message slot is zero.
            if (alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn != 0)
            {
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.OccurenceTime)
                {
                    numOfLetterVisible = numOfLetterVisible + alarmLogDisplayCDC.ItemDataStruct[0].widthOfColumn;
                }
                numOfLetterVisible = numOfLetterVisible + alarmLogDisplayCDC.ItemDataStruct[1].widthOfColumn;
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.RecoveryTime)
                {
                    numOfLetterVisible = numOfLetterVisible + alarmLogDisplayCDC.ItemDataStruct[2].widthOfColumn;
                }
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.ConfirmationTime)
                {
                    numOfLetterVisible = numOfLetterVisible + alarmLogDisplayCDC.ItemDataStruct[3].widthOfColumn;
                }
                var distance = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? distanceFromStartpt * outlineCharWidth : (int)(xMagnification * distanceFromStartpt * 8.0);
                Point ptStart = new Point(0, 0);
                var numOfLetterVisibleTemp = 0;
                var columnSpace = GetColumnSpace(alarmLogDisplayCDC, ColIndex, ref numOfLetterVisibleTemp);
                // Placed like the other columns: the outline X plus the pixel offset, one pixel
                // and the column spacing, and two pixels below the top of the outline.
                ptStart.X = intuitiveDetailsStruct.m_rcDotted.X + distance + 1 + columnSpace;
                ptStart.Y = intuitiveDetailsStruct.m_rcDotted.Y + 1 + 1;

                var fontIndex = 0;
                string sTitle = string.Empty;
                string messText = string.Empty;
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.UseTextBrowser)
                {
                    windowsTextDisplayCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref textFont, ref fontIndex, alarmLogDisplayCDC.TextStyle, ref windowsTextDisplayCDC);
                    DrawingSite.DrawObject.GetText(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref messText);
                    fontInfo = windowsTextDisplayCDC.FontInfo;
                    sTitle = messText;
                }
                else
                {
                    fontIndex = alarmLogDisplayCDC.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                    textFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                    sTitle = alarmLogDisplayCDC.ItemDataStruct[ColIndex].sTitle;
                }
                textStyle = alarmLogDisplayCDC.TextStyle;

                Color titleTextColor = IdentifyTMCColor(alarmLogDisplayCDC.TitleTextColor, alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID);
                DrawAlarmLogDisplayTitle(graphics, alarmLogDisplayCDC, titleTextColor, sTitle, xMagnification, yMagnification, fontIndex, fontInfo, textFont, windowsTextDisplayCDC, intuitiveDetailsStruct, ref ptStart, ColIndex, textStyle);
                if (eCheckState.E_CHECKED != alarmLogDisplayCDC.UseTextBrowser) { textFont.Dispose(); }
                DrawAlarmLogMessageLines(graphics, alarmLogDisplayCDC, intuitiveDetailsStruct, xMagnification, yMagnification, ptStart, ColIndex, isLastCol, textStyle);
            }
        }

        /// <summary>
        /// Draws the recovery time column like the occurrence column. The sample appears only on
        /// rows whose region entry shows recovery time.
        /// </summary>
        private void WriteThirdColumnText(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, int ColIndex, int distanceFromStartpt, float xMagnification, float yMagnification, bool isFirstCol)
        {
            Font textFont = null;
            WindowsFontCDC windowsTextDisplayCDC = null;
            var fontInfo = new uint();
            var textStyle = (eTextStyle)(-1);
            // Skipped when the width of slot 2 is zero.
            if (alarmLogDisplayCDC.ItemDataStruct[2].widthOfColumn != 0)
            {
                string date = Helper.GetDate(alarmLogDisplayCDC.ItemDataStruct[ColIndex].dateType);
                string time = Helper.GetTime(alarmLogDisplayCDC.ItemDataStruct[ColIndex].time);
                string sText = string.Empty;
                if (!string.IsNullOrEmpty(date) && !string.IsNullOrEmpty(time))
                {
                    sText = string.Format("{0} {1}", date, time);
                }
                else
                {
                    sText = string.Format("{0}{1}", date, time);
                }
                var distance = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? distanceFromStartpt * outlineCharWidth : (int)(xMagnification * distanceFromStartpt * 8.0);
                var fontIndex = 0;
                string sTitle = string.Empty;
                string messText = string.Empty;
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.UseTextBrowser)
                {
                    windowsTextDisplayCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref textFont, ref fontIndex, alarmLogDisplayCDC.TextStyle, ref windowsTextDisplayCDC);
                    DrawingSite.DrawObject.GetText(alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID, ref messText);
                    fontInfo = windowsTextDisplayCDC.FontInfo;
                    sTitle = messText;
                }
                else
                {
                    fontIndex = alarmLogDisplayCDC.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                    textFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                    sTitle = alarmLogDisplayCDC.ItemDataStruct[ColIndex].sTitle;
                }
                textStyle = alarmLogDisplayCDC.TextStyle;

                Point ptStart = new Point(0, 0);
                var numOfLetterVisible = 0;
                var columnSpace = GetColumnSpace(alarmLogDisplayCDC, ColIndex, ref numOfLetterVisible);
                ptStart.X = intuitiveDetailsStruct.m_rcDotted.X + distance + columnSpace + 1;
                ptStart.Y = intuitiveDetailsStruct.m_rcDotted.Y + 1 + 1;

                Color titleTextColor = IdentifyTMCColor(alarmLogDisplayCDC.TitleTextColor, alarmLogDisplayCDC.ItemDataStruct[ColIndex].TextID);
                DrawAlarmLogDisplayTitle(graphics, alarmLogDisplayCDC, titleTextColor, sTitle, xMagnification, yMagnification, fontIndex, fontInfo, textFont, windowsTextDisplayCDC, intuitiveDetailsStruct, ref ptStart, ColIndex, textStyle);
                if (eCheckState.E_CHECKED != alarmLogDisplayCDC.UseTextBrowser) { textFont.Dispose(); }

                for (int i = 0; i < intuitiveDetailsStruct.m_nMsgCount; i++)
                {
                    Color textColor;
                    Color backColor;
                    GetAlarmLogColor(alarmLogDisplayCDC, ColIndex, i, out textColor, out backColor);

                    if (isFirstCol)
                    {
                        DrawBackGroundForAlarmLog(graphics, alarmLogDisplayCDC, backColor, ptStart, ColIndex, intuitiveDetailsStruct.m_nCharHeight);
                    }

                    // Region entries repeat every count rows, as in the occurrence column.
                    bool isShow = intuitiveDetailsStruct.AlarmLineRegionDisplayList != null && intuitiveDetailsStruct.AlarmLineRegionDisplayList[i % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count].ShowRecoveryTime;
                    if (isShow)
                    {
                        // The text background and shadow use the 'none' colour, so the row
                        // background painted by the first column stays visible behind the text.
                        DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = isShow ? sText : string.Empty,
                            fontIndex = fontIndex,
                            fontInfo = fontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = textStyle,
                            textColor = textColor,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };

                        List<List<Bitmap>> bitmapListList = null;
                        if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
                        {
                            bitmapListList = WNV4OutlineFont.Default.GetOutlineImgList(drawBitmapFontStruct.textToBeDrawn, alarmLogDisplayCDC.OutlineFontSize, fontIndex, drawBitmapFontStruct.textColor);
                        }
                        else
                        {
                            bitmapListList = WNV3FontManager.GetBitmapList(drawBitmapFontStruct);
                        }

                        int extraSpaceBetweenlines = 0;
                        DrawTextImageByLine(graphics, bitmapListList.FirstOrDefault(), ptStart.X, ptStart.Y, ref extraSpaceBetweenlines, false);
                    }
                    ptStart.Y = ptStart.Y + intuitiveDetailsStruct.m_nCharHeight + 1;
                }
            }
        }

        /// <summary>
        /// Draws the confirmation time column with the same layout as the recovery column. Text
        /// appears only on rows whose region entry shows confirmation time.
        /// </summary>
        private void WriteFourthColumnText(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, int colIndex, int distanceFromStartpt, float xMagnification, float yMagnification, bool isFirstCol)
        {
            Font textFont = null;
            WindowsFontCDC windowsTextDisplayCDC = null;

            string date = Helper.GetDate(alarmLogDisplayCDC.ItemDataStruct[colIndex].dateType);
            string time = Helper.GetTime(alarmLogDisplayCDC.ItemDataStruct[colIndex].time);
            string sText = string.Empty;
            var fontIndex = 0;
            var fontInfo = new uint();
            string sTitle = string.Empty;
            string messText = string.Empty;
            eTextStyle textStyle = (eTextStyle)(-1);
            // Skipped when the width of slot 3 is zero. The font and title are resolved before the
            // sample text here, but from the same sources as in the other writers.
            if (alarmLogDisplayCDC.ItemDataStruct[3].widthOfColumn != 0)
            {
                if (eCheckState.E_CHECKED == alarmLogDisplayCDC.UseTextBrowser)
                {
                    windowsTextDisplayCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID, ref textFont, ref fontIndex, alarmLogDisplayCDC.TextStyle, ref windowsTextDisplayCDC);
                    DrawingSite.DrawObject.GetText(alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID, ref messText);
                    fontInfo = windowsTextDisplayCDC.FontInfo;
                    sTitle = messText;
                }
                else
                {
                    fontIndex = alarmLogDisplayCDC.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                    textFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                    sTitle = alarmLogDisplayCDC.ItemDataStruct[colIndex].sTitle;
                }
                textStyle = alarmLogDisplayCDC.TextStyle;

                if (!string.IsNullOrEmpty(date) && !string.IsNullOrEmpty(time))
                {
                    sText = string.Format("{0} {1}", date, time);
                }
                else
                {
                    sText = string.Format("{0}{1}", date, time);
                }
                var distance = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? distanceFromStartpt * outlineCharWidth : (int)(xMagnification * distanceFromStartpt * 8.0);
                Point ptStart = new Point(0, 0);
                var numOfLetterVisible = 0;
                var columnSpace = GetColumnSpace(alarmLogDisplayCDC, colIndex, ref numOfLetterVisible);
                ptStart.X = intuitiveDetailsStruct.m_rcDotted.X + distance + 1 + columnSpace;
                ptStart.Y = intuitiveDetailsStruct.m_rcDotted.Y + 1 + 1;

                Color titleTextColor = IdentifyTMCColor(alarmLogDisplayCDC.TitleTextColor, alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID);
                DrawAlarmLogDisplayTitle(graphics, alarmLogDisplayCDC, titleTextColor, sTitle, xMagnification, yMagnification, fontIndex, fontInfo, textFont, windowsTextDisplayCDC, intuitiveDetailsStruct, ref ptStart, colIndex, textStyle);
                if (eCheckState.E_CHECKED != alarmLogDisplayCDC.UseTextBrowser) { textFont.Dispose(); }

                for (int i = 0; i < intuitiveDetailsStruct.m_nMsgCount; i++)
                {
                    Color textColor;
                    Color backColor;
                    GetAlarmLogColor(alarmLogDisplayCDC, colIndex, i, out textColor, out backColor);

                    if (isFirstCol)
                    {
                        DrawBackGroundForAlarmLog(graphics, alarmLogDisplayCDC, backColor, ptStart, colIndex, intuitiveDetailsStruct.m_nCharHeight);
                    }

                    // Region entries repeat every count rows. Only entries that show confirmation
                    // time get the sample text.
                    bool isShow = intuitiveDetailsStruct.AlarmLineRegionDisplayList != null && intuitiveDetailsStruct.AlarmLineRegionDisplayList[i % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count].ShowConfirmationTime;
                    if (isShow)
                    {
                        DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = isShow ? sText : string.Empty,
                            fontIndex = fontIndex,
                            fontInfo = fontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = textStyle,
                            textColor = textColor,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };

                        List<List<Bitmap>> bitmapListList = null;
                        if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
                        {
                            bitmapListList = WNV4OutlineFont.Default.GetOutlineImgList(drawBitmapFontStruct.textToBeDrawn, alarmLogDisplayCDC.OutlineFontSize, fontIndex, drawBitmapFontStruct.textColor);
                        }
                        else
                        {
                            bitmapListList = WNV3FontManager.GetBitmapList(drawBitmapFontStruct);
                        }

                        int extraSpaceBetweenlines = 0;
                        DrawTextImageByLine(graphics, bitmapListList.FirstOrDefault(), ptStart.X, ptStart.Y, ref extraSpaceBetweenlines, false);
                    }
                    ptStart.Y = ptStart.Y + intuitiveDetailsStruct.m_nCharHeight + 1;
                }
            }
        }

        /// <summary> 
        /// Draw message lines 
        /// </summary> 
        /// <param name="graphics"></param> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private void DrawAlarmLogMessageLines(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, float xMagnification, float yMagnification, Point startPonit, int colIndex, bool isFirstCol, eTextStyle textStyle)
        {
            // nTextId, isTextIdFound and nFoundTextId live outside the row loop. Each row
            // therefore resumes the channel search just after the channel the previous row used,
            // and the rows cycle through the enabled channels.
            MessageCDC messageCDC;
            var nTextId = 0;
            var isTextIdFound = false;
            var nFoundTextId = 0;
            {
                for (var i = 0; i < intuitiveDetailsStruct.m_nMsgCount; i++)
                {
                    Color textColor;
                    Color backColor;
                    GetAlarmLogColor(alarmLogDisplayCDC, colIndex, i, out textColor, out backColor);

                    if (isFirstCol)
                    {
                        DrawBackGroundForAlarmLog(graphics, alarmLogDisplayCDC, backColor, startPonit, colIndex, intuitiveDetailsStruct.m_nCharHeight);
                    }

                    // Rows get message text only when the project's alarm log has blocks and
                    // channels. Otherwise each row only advances.
                    if (ProjectCDC.Instance.AlarmLogSettingsCDC.NoOfBlocks > 0 && ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray.Count > 0)
                    {
                        // Besides the region entry's ShowMessage flag, the channel at the row
                        // index itself must exist and have a non-zero text ID, even though the
                        // text drawn comes from the search below.
                        if (intuitiveDetailsStruct.AlarmLineRegionDisplayList != null && intuitiveDetailsStruct.AlarmLineRegionDisplayList[i % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count].ShowMessage && ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray.Count > i && ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[i].TextID != 0)
                        {
                            // Searches NoOfBlocks * 16 channels as a ring. nTextId moves one ahead
                            // before each check and wraps to 0 after the last channel. Example: 16
                            // channels with 3 and 10 enabled. Row 0 takes 3 and row 1 takes 10.
                            // Row 2 runs from 11 to 15, wraps, restarts at 0 and takes 3 again.
                            for (var j = nTextId; j < ProjectCDC.Instance.AlarmLogSettingsCDC.NoOfBlocks * 16; j++)
                            {
                                nTextId = nTextId == ProjectCDC.Instance.AlarmLogSettingsCDC.NoOfBlocks * 16 - 1 ? 0 : nTextId + 1;
                                if (ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[j].EnableStatus == eEnableStatus.Check)
                                {
                                    nFoundTextId = ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[j].TextID;
                                    isTextIdFound = true;
                                    break;
                                }
                                // After a full wrap with no enabled channel ever found, the search
                                // stops. Once a channel has been found, j = -1 restarts the loop
                                // at index 0 after the increment.
                                if (nTextId == 0)
                                {
                                    if (!isTextIdFound)
                                    {
                                        break;
                                    }
                                    j = -1;
                                }
                            }

                            // The message is looked up under the current display text group index.
                            // When the key is missing, the row is left blank.
                            if (Helper.GlobalMessageBrowserCDC.MessageRefDic.ContainsKey(Tuple.Create(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, nFoundTextId - 1)))
                            {
                                messageCDC = Helper.GlobalMessageBrowserCDC.MessageRefDic[Tuple.Create(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, nFoundTextId - 1)]; // minus 1 due to start from 0

                                if (!string.IsNullOrEmpty(messageCDC.Message))
                                {
                                    // Font index 8 is drawn with the Windows font obtained for the
                                    // found text ID. Any other index goes through the bitmap or
                                    // outline path.
                                    if (messageCDC.FontIndex != 8)
                                    {
                                        DrawAlarmLogStandardFontMessageLines(graphics, alarmLogDisplayCDC, messageCDC, xMagnification, yMagnification, startPonit, textColor);
                                    }
                                    else
                                    {
                                        int fontIndex = 0;
                                        Font f = null;
                                        WindowsFontCDC winFont = null;
                                        DrawingSite.DrawObject.GetFont(nFoundTextId, ref f, ref fontIndex, alarmLogDisplayCDC.TextStyle, ref winFont);

                                        // A 'none' background is replaced by default(Color), the
                                        // same default the drawing method declares for its
                                        // backColor parameter.
                                        Color winFontBackColor = backColor != ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr ? backColor : default(Color);
                                        DrawWinfontTextForAlarmLogDisplay(graphics, Helper.GetLineArray(messageCDC.Message), winFont.WinLogFont, textColor, startPonit.X, startPonit.Y, (int)winFont.CharacterPitch, (int)winFont.SpaceBetweenLines, winFont.CodePage, winFontBackColor);
                                    }
                                }
                            }
                        }

                        // The row advances by the same m_nCharHeight + 1 as the time columns,
                        // whether or not a message was drawn.
                        startPonit.Y += intuitiveDetailsStruct.m_nCharHeight + 1;
                    }
                    else
                    {
                        startPonit.Y += intuitiveDetailsStruct.m_nCharHeight + 1;
                    }
                }
            }
        }

        /// <summary> 
        /// Draw background for alarm log 
        /// </summary> 
        /// <param name="graphics"></param> 
        /// <param name="alarmLogDisplayCDC"></param> 
        /// <param name="backClr"></param> 
        /// <param name="ptStart"></param> 
        /// <param name="ColIndex"></param> 
        /// <param name="rectHeight"></param> 
        private void DrawBackGroundForAlarmLog(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, Color backClr, Point ptStart, int ColIndex, int rectHeight)
        {
            // Rows whose background is the 'none' colour are left unfilled. The fill starts at the
            // row's text position and is as wide as the part's flange box. Its height is the row
            // height, so the one-pixel gap between rows is not filled.
            if (backClr != ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr)
            {
                Rectangle rectangle = new Rectangle(0, 0, 0, 0);
                WindOINV3.RepManager.RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(alarmLogDisplayCDC, ref rectangle);
                var rcBackGround = new Rectangle(ptStart.X, ptStart.Y, rectangle.Width, rectHeight);
                using (SolidBrush backBrush = new SolidBrush(backClr))
                {
                    graphics.FillRectangle(backBrush, rcBackGround);
                }
            }
        }

        /// <summary> 
        /// DrawWinfontText For Alarm Log Display 
        /// </summary> 
        /// <param name="graphics">Graphics of the drawing surface</param> 
        /// <param name="lines">Text to be drawn</param> 
        /// <param name="textFont">Font to be used to draw text</param> 
        /// <param name="textColor">Color of the text</param> 
        /// <param name="posX">Start x position of text</param> 
        /// <param name="posY">Start y position of text</param> 
        /// <param name="characterPitch">Character pitch</param> 
        /// <param name="spaceBetweenLines">Space between lines(depends on font)</param> 
        /// <param name="codePage">Window font code page</param> 
        /// <param name="backColor">Background Color</param> 
        private void DrawWinfontTextForAlarmLogDisplay(Graphics graphics, string[] lines, LOGFONT textFont, Color textColor, float posX, float posY, int characterPitch, int spaceBetweenLines, int codePage, Color backColor = default(Color))
        {
            // PrepareDrawWinfontText fills the native font and transform handles used for
            // measuring and drawing. Both are handed back through ReleaseWinfontObject at the end.
            IntPtr fontPtr = IntPtr.Zero;
            IntPtr xformPtr = IntPtr.Zero;
            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, textFont, textColor, ref fontPtr, ref xformPtr, false, backColor);
            System.Text.Encoding encoding = Helper.GetWindowsEncoding(codePage, DrawingSite.IsPartLibScreenPanel);
            lines = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lines, encoding); //Convert text to another codePage           

            Size textSize = new Size(), lineSize = new Size();
            // Pitch and line spacing are scaled by ScaleZoom, like the positions below, so the
            // text keeps its proportions at any zoom.
            int pitch = Convert.ToInt32(characterPitch * DrawingSite.ScaleZoom);
            WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(fontPtr, lines, ref textSize, ref lineSize, pitch, Convert.ToInt32(spaceBetweenLines * DrawingSite.ScaleZoom));

            // Panel coordinates become device coordinates here: first scaled by ScaleZoom, then
            // moved by the scroll position and the overlay offset.
            posX = posX * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
            posY = posY * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;

            foreach (string line in lines)
            {
                int xOffset, yOffset, size;
                xOffset = yOffset = size = 0;

                //Calculate X Overhang of Current Line 
                WNV3WindowsStrokeFont.CalculateHeightAndOverhang(fontPtr, ref size, ref xOffset, ref yOffset, line);
                // Each line is moved right by its own overhang. The shift does not carry over to
                // the next line.
                float lineX = posX + xOffset;

                //draw current line
                WNV3WindowsStrokeFont.DrawLineForWinFont(fontPtr, line, (int)lineX, (int)posY, pitch);
                // Each next line moves down by the measured line height plus the zoomed line
                // spacing. Example: line height 20, spacing 2 and zoom 1.5 give 23 pixels per
                // line.
                posY += lineSize.Height + spaceBetweenLines * DrawingSite.ScaleZoom;
            }

            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref fontPtr, ref xformPtr);
        }

        /// <summary> 
        ///  for Drawing Standard Fonts Message Lines 
        /// </summary> 
        /// <param name="graphics"></param> 
        /// <param name="alarmLogDisplayCDC"></param> 
        /// <param name="messageCDC"></param> 
        /// <param name="textClr"></param> 
        private void DrawAlarmLogStandardFontMessageLines(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, MessageCDC messageCDC, float xMagnification, float yMagnification, Point startPonit, Color textClr)
        {
            // Draws a message text with a bitmap or outline font. The font index comes from the
            // message itself, and the background is 'none' so the row colour shows behind the
            // text.
            var space = 0;
            var isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType));
            DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
            {
                textToBeDrawn = messageCDC.Message,
                fontIndex = messageCDC.FontIndex,
                fontInfo = PartDataCDC.FontInfo,
                xMagnification = xMagnification,
                yMagnification = yMagnification,
                textStyle = alarmLogDisplayCDC.TextStyle,
                textColor = textClr,
                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
            };

            List<List<Bitmap>> listBitmapList;
            if (isDrawOutlineFont)
            {
                listBitmapList = WNV4OutlineFont.Default.GetOutlineImgList(messageCDC.Message, alarmLogDisplayCDC.OutlineFontSize, drawBitmapFontStruct.fontIndex, textClr);
            }
            else
            {
                listBitmapList = WNV3FontManager.GetBitmapList(drawBitmapFontStruct);
            }

            // GetMaxLineBitMapList receives the rendered lines by ref together with the line
            // height and spacing. The lines it leaves in the list are the ones drawn below.
            GetMaxLineBitMapList(ref listBitmapList, alarmLogDisplayCDC.LineHeightOfList, isDrawOutlineFont, alarmLogDisplayCDC.LineSpacing);
            Point ptStart = new Point(startPonit.X, startPonit.Y);

            foreach (List<Bitmap> bmpList in listBitmapList)
            {
                // DrawTextImageByLine returns the vertical step in space. Outline fonts add
                // LineSpacing on top of that step, and bitmap fonts do not.
                DrawTextImageByLine(graphics, bmpList, ptStart.X, ptStart.Y, ref space, false);
                ptStart.Y += space;
                if (isDrawOutlineFont)
                {
                    ptStart.Y += alarmLogDisplayCDC.LineSpacing;
                }
            }
        }

        /// <summary> 
        /// Draw Alarm log title 
        /// </summary> 
        /// <param name="graphics"></param> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private void DrawAlarmLogDisplayTitle(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, Color titleColor, string titleText, float xMagnification, float yMagnification, int fontIndex, uint fontInfo, Font textFont, WindowsFontCDC winFontCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, ref Point ptStart, int colIndex, eTextStyle textStyle)
        {
            // The whole title row, including the Y advance, applies only when the Title box is
            // checked. An empty title text still moves ptStart below the title row, so the sample
            // rows line up with the other columns.
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.Title)
            {
                if (!string.IsNullOrEmpty(titleText))
                {
                    // Bitmap font indexes go through the bitmap or outline renderer. Index 8 uses
                    // the Windows font from the text browser lookup. Any other index draws no
                    // title text.
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = titleText,
                            fontIndex = fontIndex,
                            fontInfo = fontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = textStyle,
                            textColor = titleColor,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };

                        List<List<Bitmap>> bitmapList;
                        if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
                        {
                            bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(drawBitmapFontStruct.textToBeDrawn, alarmLogDisplayCDC.OutlineFontSize, fontIndex, drawBitmapFontStruct.textColor);
                        }
                        else
                        {
                            bitmapList = WNV3FontManager.GetBitmapList(drawBitmapFontStruct);
                        }

                        int currentSpace = 0;
                        // DrawAlarmLogTextImageByLine receives the column width in pixels: the
                        // width in characters times the character width, plus 3. Example: 12
                        // characters at factor 1 give 12 * 8 + 3 = 99 pixels.
                        int width = IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)) ? alarmLogDisplayCDC.ItemDataStruct[colIndex].widthOfColumn * outlineCharWidth + 3 : (int)(alarmLogDisplayCDC.ItemDataStruct[colIndex].widthOfColumn * xMagnification * 8.0) + 3;
                        DrawAlarmLogTextImageByLine(graphics, bitmapList.FirstOrDefault(), ptStart.X, ptStart.Y, ref currentSpace, width, false);
                    }
                    else if (fontIndex == 8)
                    {
                        DrawWinfontTextForAlarmLogDisplay(graphics, WindOINV3.CDC.Helper.GetLineArray(titleText), winFontCDC.WinLogFont, titleColor, ptStart.X, ptStart.Y, (int)winFontCDC.CharacterPitch, (int)winFontCDC.SpaceBetweenLines, winFontCDC.CodePage);
                    }
                }
                // The advance is the title row height used by CalculateIntuitiveDetails plus one
                // pixel. Example: factor 0.5 gives (int)(0.5 * 16) + 2 = 10 pixels, one more than
                // fixRectHeight 9.
                if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
                {
                    var height = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), alarmLogDisplayCDC.OutlineFontSize, fontIndex, false, false, 0).Height;
                    ptStart.Y = ptStart.Y + height + 1 + 1;
                }
                else
                {
                    float yMagnification1 = alarmLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5 ? 0.5f : (int)alarmLogDisplayCDC.HeightMagnification;
                    ptStart.Y = ptStart.Y + (int)(yMagnification1 * 16) + 1 + 1;
                }
            }
        }

        /// <summary> 
        /// Get the color for the message 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        /// <param name="rowIndex"></param> 
        /// <param name="textColor"></param> 
        /// <param name="backColor"></param> 
        private void GetAlarmLogColor(AlarmLogDisplayCDC alarmLogDisplayCDC, int colIndex, int rowIndex, out Color textColor, out Color backColor)
        {
            // Both colours start as default(Color). They stay that way when no branch below sets
            // them, which happens after the first full cycle if the sort type is none of
            // LevelRegion, LevelTime or FirstLast.
            textColor = default(Color);
            backColor = default(Color);

            //If No Level is selected, we assume that there would not be any contents in the Alarm Log Display and set the background color to plate color of alarm log display 
            if (intuitiveDetailsStruct.AlarmLevelDisplayList.Count == 0)
            {
                backColor = alarmLogDisplayCDC.PlateColor;
                return;
            }

            //If change color of first alarm is enabled then instead of checking the level of first alarm just draw using first alarm color 
            if (rowIndex == 0 && alarmLogDisplayCDC.ChangeColorOfFirstAlarm == eCheckState.E_CHECKED)
            {
                textColor = IdentifyTMCColor(alarmLogDisplayCDC.FirstAlarmColor, alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID);
                backColor = alarmLogDisplayCDC.FirstAlarmBgColor;
                return;
            }

            //This index will give the index of background and text color to draw 
            int displayIndex = (rowIndex) % (intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count * intuitiveDetailsStruct.AlarmLevelDisplayList.Count);

            //Get the level to draw 
            int level = intuitiveDetailsStruct.AlarmLevelDisplayList[displayIndex / intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count];

            //Get the display index 
            int realDisplayIndex = displayIndex % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count;

            // Rows in the first cycle always use the computed region entry and level.
            if (rowIndex / (intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count * intuitiveDetailsStruct.AlarmLevelDisplayList.Count) == 0)
            {
                GetTextAndBackColor(alarmLogDisplayCDC, realDisplayIndex, level, colIndex, out textColor, out backColor);
            }
            else
            {
                //If the sort has been first done with level and then with region then we need to draw the color for next group 
                //from the start of the level in stead of the index being calculated. 
                //For eg: Below condistion will ensure that the text will be drawn colored for Not Confirmed and Not Recovered alarm 

                /* 
                 * Last alarm 
                 * Not Confirmed  : Yellow , Red                        **** 
                 * Not Confirmed  : Yellow , Red                        **** 
                 * Not Confirmed  : Yellow , Red                        **** 
                 * Not Confirmed  : Yellow , Red                        ** We need the below messages to be in colored    
                 * Not Recovered  : Yellow , Red                        **                                                
                 * Not Recovered  : Yellow , Red                        **                                                            
                 * Not Recovered  : Yellow , Red                        **                                                            
                 * Not Recovered  : Yellow , Red                        **                                                            
                 * First Alarm 
                 */ 

                if (alarmLogDisplayCDC.SortType == eSortOrder.LevelRegion || alarmLogDisplayCDC.SortType == eSortOrder.LevelTime)
                {
                    GetTextAndBackColor(alarmLogDisplayCDC, realDisplayIndex, level, colIndex, out textColor, out backColor);
                }
                else if (alarmLogDisplayCDC.SortType == eSortOrder.FirstLast)
                {
                    // For FirstLast, rows after the first cycle keep cycling through the region
                    // entries but stay on the last listed level. After the reversal, that is the
                    // shown level with the lowest index.
                    realDisplayIndex = (rowIndex) % intuitiveDetailsStruct.AlarmLineRegionDisplayList.Count;
                    level = intuitiveDetailsStruct.AlarmLevelDisplayList[intuitiveDetailsStruct.AlarmLevelDisplayList.Count - 1];
                    GetTextAndBackColor(alarmLogDisplayCDC, realDisplayIndex, level, colIndex, out textColor, out backColor);
                }
            }
        }

        /// <summary> 
        /// Get the text and back color of the level 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        /// <param name="displayIndex"></param> 
        /// <param name="level"></param> 
        /// <param name="textColor"></param> 
        /// <param name="backColor"></param> 
        private void GetTextAndBackColor(AlarmLogDisplayCDC alarmLogDisplayCDC, int displayIndex, int level, int colIndex, out Color textColor, out Color backColor)
        {
            // Confirmation colours take precedence over recovery colours, which take precedence
            // over occurrence colours. For an entry that shows no occurrence time, the background
            // falls back to the plate colour. Text colours go through IdentifyTMCColor with the
            // column's text ID.
            if (intuitiveDetailsStruct.AlarmLineRegionDisplayList[displayIndex].ShowConfirmationTime)
            {
                textColor = IdentifyTMCColor(alarmLogDisplayCDC.LevelColorLst[level].ConTextColor, alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID);
                backColor = alarmLogDisplayCDC.LevelColorLst[level].ConBackGroundColor;
            }
            else if (intuitiveDetailsStruct.AlarmLineRegionDisplayList[displayIndex].ShowRecoveryTime)
            {
                textColor = IdentifyTMCColor(alarmLogDisplayCDC.LevelColorLst[level].RecTextColor, alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID);
                backColor = alarmLogDisplayCDC.LevelColorLst[level].RecBackGroundColor;
            }
            else
            {
                textColor = IdentifyTMCColor(alarmLogDisplayCDC.LevelColorLst[level].OccTextColor, alarmLogDisplayCDC.ItemDataStruct[colIndex].TextID);
                backColor = intuitiveDetailsStruct.AlarmLineRegionDisplayList[displayIndex].ShowOccurrenceTime ? alarmLogDisplayCDC.LevelColorLst[level].OccBackGroundColor : alarmLogDisplayCDC.PlateColor;
            }
        }

        /// <summary> 
        /// Set the Alarm region display information 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private void SetAlarmRegionDisplayInformation(AlarmLogDisplayCDC alarmLogDisplayCDC, ref IntuitiveDetailsStruct intuitiveDetailsStruct)
        {
            // Entries are added in a fixed order, one for each checked alarm state. Rows cycle
            // through them in this order.
            intuitiveDetailsStruct.AlarmLineRegionDisplayList = new List<DrawPartObject.AlarmLineRegionDisplayStruct>();
            if (alarmLogDisplayCDC.NotRecoveredAndUnconfirmedAlarm == eCheckState.E_CHECKED)
            {
                //Show Occurrence time Show Message, Chk Not recovered and Confirmed, Chk Recovered and unconfirmed  
                intuitiveDetailsStruct.AlarmLineRegionDisplayList.Add(new DrawPartObject.AlarmLineRegionDisplayStruct(true, true, false, false));
            }
            if (alarmLogDisplayCDC.NotRecoveredAndConfirmedAlarm == eCheckState.E_CHECKED)
            {
                //Show Occurrence time Show Message,Chk Not Recovered and Confirmed 
                intuitiveDetailsStruct.AlarmLineRegionDisplayList.Add(new DrawPartObject.AlarmLineRegionDisplayStruct(true, true, false, true));
            }
            if (alarmLogDisplayCDC.RecoveredAndUnConfirmedAlarm == eCheckState.E_CHECKED)
            {
                //Show Occurrence time Show Message,Chk Recovered and Unconfirmed 
                intuitiveDetailsStruct.AlarmLineRegionDisplayList.Add(new DrawPartObject.AlarmLineRegionDisplayStruct(true, true, true, false));
            }

            if (alarmLogDisplayCDC.RecoveredAndConfirmedAlarm == eCheckState.E_CHECKED)
            {
                //Show Occurrence time Show Message, Chk Recovered and Confirmed  
                intuitiveDetailsStruct.AlarmLineRegionDisplayList.Add(new DrawPartObject.AlarmLineRegionDisplayStruct(true, true, true, true));
            }

            // When no state is checked, a single entry built from four false values is added.
            // Later modulo and index operations then always have one element to use.
            if (alarmLogDisplayCDC.NotRecoveredAndUnconfirmedAlarm != eCheckState.E_CHECKED && alarmLogDisplayCDC.NotRecoveredAndConfirmedAlarm != eCheckState.E_CHECKED &&
                alarmLogDisplayCDC.RecoveredAndUnConfirmedAlarm != eCheckState.E_CHECKED && alarmLogDisplayCDC.RecoveredAndConfirmedAlarm != eCheckState.E_CHECKED)
            {
                intuitiveDetailsStruct.AlarmLineRegionDisplayList.Add(new DrawPartObject.AlarmLineRegionDisplayStruct(false, false, false, false));
            }
        }

        /// <summary> 
        /// Set the Alarm Level display information 
        /// </summary> 
        /// <param name="alarmLogDisplayCDC"></param> 
        private void SetAlarmLevelDisplayInformation(AlarmLogDisplayCDC alarmLogDisplayCDC, ref IntuitiveDetailsStruct intuitiveDetailsStruct)
        {
            // Level indexes are positions in LevelColorLst, so GetTextAndBackColor can index
            // LevelColorLst with them directly.
            intuitiveDetailsStruct.AlarmLevelDisplayList = new List<int>();
            for (int i = 0; i < alarmLogDisplayCDC.LevelColorLst.Count; i++)
            {
                if (alarmLogDisplayCDC.LevelColorLst[i].ShowLevel == eCheckState.E_CHECKED)
                {
                    intuitiveDetailsStruct.AlarmLevelDisplayList.Add(i);
                }
            }
            //First last order sorting just reverse the sorting 
            if (alarmLogDisplayCDC.SortType == eSortOrder.FirstLast)
            {
                // The reversal puts the highest shown level index first for FirstLast sorting.
                intuitiveDetailsStruct.AlarmLevelDisplayList.Reverse();
            }
        }

        /// <summary> 
        /// Draws the separator lines between the rows 
        /// </summary> 
        /// <param name="graphics">Graphics</param> 
        /// <param name="alarmLogDisplayCDC">Alarm log display</param> 
        /// <param name="intuitiveDetailsStruct">Layout details</param> 
        /// <param name="lineColor">Line color</param> 
        private void DrawLines(Graphics graphics, AlarmLogDisplayCDC alarmLogDisplayCDC, IntuitiveDetailsStruct intuitiveDetailsStruct, Color lineColor)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);

            // Lines run across the full plate width, starting from its left edge.
            start.X = intuitiveDetailsStruct.m_rcPlate.X;

            var height = 0;
            if (IsDrawOutlineFont(Helper.IsOutLineFont(alarmLogDisplayCDC.FontType)))
            {
                height = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), alarmLogDisplayCDC.OutlineFontSize, alarmLogDisplayCDC.FontIndex, false, false, 0).Height;
            }
            else
            {
                float tempHeight = alarmLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5 ? 0.5f : (int)alarmLogDisplayCDC.HeightMagnification;
                height = (int)(tempHeight * 16.0);
            }

            // The first line sits one title-row height plus two pixels below the plate top. With a
            // title, that is two pixels above where the text of the first row starts.
            start.Y = intuitiveDetailsStruct.m_rcPlate.Y + height + 1 + 1;
            end.Y = start.Y;
            end.X = intuitiveDetailsStruct.m_rcPlate.X + intuitiveDetailsStruct.m_rcPlate.Width;
            Pen pen2 = new Pen(lineColor);
            // With a title, one line is drawn per row, starting under the title. Without a title,
            // one fewer is drawn, and each next line is m_nCharHeight + 1 lower. Example: 4 rows
            // give 4 lines with a title and 3 without. 0 rows without a title give a count of -1
            // and no lines.
            var count = alarmLogDisplayCDC.Title == eCheckState.E_CHECKED ? intuitiveDetailsStruct.m_nMsgCount : intuitiveDetailsStruct.m_nMsgCount - 1;
            for (var i = 0; i <= count - 1; i++)
            {
                graphics.DrawLine(pen2, start, end);
                start.Y = end.Y + intuitiveDetailsStruct.m_nCharHeight + 1;
                end.Y = start.Y;
            }
            pen2.Dispose();
        }
        #endregion
    }
}
