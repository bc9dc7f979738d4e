/*
 * Renders a meter part: Paint skips meters that are hidden by layer or display authority, draws
 * the part into an off-screen bitmap with the selection rectangle moved to the origin, and then
 * copies the rendered bitmap onto the caller's surface at the real position. Layout passes between
 * methods through instance fields rather than parameters. DrawMeterForSelectedProperties sets the
 * plate angles, plate square and plate edge, and the tick, range, plate and needle helpers then
 * read them in that order. DrawPlate may shrink the square before DrawNeedle uses it. Angles
 * follow the GDI+ pie convention, in degrees clockwise from the positive x axis, and
 * GetCoordinatesForTick turns an angle and a radius into a point. Tick labels are drawn as glyph
 * bitmaps from the font managers, and MeasureString is used only to offset them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV4.TagManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;

using Brushes = System.Drawing.Brushes;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using StringFormat = System.Drawing.StringFormat;
using Font = System.Drawing.Font;
using IOException = System.IO.IOException;
using Bitmap = System.Drawing.Bitmap;
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Graphics = System.Drawing.Graphics;
using Pen = System.Drawing.Pen;
using Size = System.Drawing.Size;
using SizeF = System.Drawing.SizeF;
using SolidBrush = System.Drawing.SolidBrush;
namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Implementation of DrawMeter class
    /// </summary>
    public class DrawMeter : DrawPartObject
    {
        /// <summary>
        /// Part data holder for this meter. Paint and ResizeEntity assign it from datacomponent,
        /// but ProcessResize reads it without reassigning, so ProcessResize relies on one of those
        /// having run first.
        /// </summary>
        private Data.DataObjects.PartObjectComponent meterComponent;
        /// <summary>
        /// Off-screen target sized to the selection rectangle plus one pixel each way; Paint
        /// creates a new one on every call.
        /// </summary>
        private System.Drawing.Bitmap meterPicture;
        /// <summary>
        /// graphicsPaint keeps the caller's surface for the final DrawImage, while graphicsMeter
        /// draws into meterPicture in bitmap coordinates.
        /// </summary>
        private Graphics graphicsPaint;
        private Graphics graphicsMeter;
        private Brush brushForRange;
        private Brush brushForPlate;
        /// <summary>
        /// Plate pie geometry in GDI+ degrees, set by GetStartAndSweepAngleForMeterType. The range
        /// pair is a running cursor that DrawRanges advances one slice at a time.
        /// </summary>
        private float startAngleForPlate;
        private float startAngleForRange;
        private float sweepAngleForPlate;
        private float sweepAngleForRange;
        /// <summary>
        /// The first holds Max minus Min and the second the span of the range slice being sized;
        /// their ratio scales the plate sweep into that slice's sweep.
        /// </summary>
        private float diffInRangesTotal, diffInRanges;
        /// <summary>
        /// Side of the square that bounds the plate pie, starting as the shorter selection side.
        /// When ranges are shown, DrawPlate overwrites it with the four-fifths value in the next
        /// field, so later steps see the smaller plate.
        /// </summary>
        private int edgeOfrectangleForPlate;
        private int edgeOfrectangleForPlateWithShowRange;
        /// <summary>
        /// Square in which every pie is drawn; its centre is the pivot for the ticks, the border
        /// radii and the needle.
        /// </summary>
        private Rectangle rectangleForPlateBorder;
        /// <summary>
        /// Needle pen and endpoints are fields, but DrawNeedle recomputes them on each call for the
        /// three handled meter types.
        /// </summary>
        private Pen penForNeedle;
        private Point startPointForNeedle;
        private Point endPointForNeedle;

        #region Constructor
        /// <summary>
        /// Constructor of DrawMeter Class
        /// </summary>
        /// <param name="from">Start point of drawing</param>
        /// <param name="to">End point of drawing</param>
        /// <param name="site">Drawing Site</param>
        /// <param name="ComponentTypeName">Component Name</param>
        public DrawMeter(Point from, Point to, DrawingPanel site, string ComponentTypeName): base(from, to, site, ComponentTypeName)
        {
        }
        #endregion

        /// <summary>
        /// Override method of process resize which processes partial resize
        /// on meter.
        /// </summary>
        /// <param name="endpt">Referent End Point</param>
        /// <param name="refpoint">Referent Point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // The same part data is cast to MeterCDC in Paint, so the object must satisfy both
            // casts or an InvalidCastException is thrown.
            PartLabelCDC partLabel = (PartLabelCDC)this.meterComponent.partDataCDC;
            this.ProcessResize(endpt, refpoint, partLabel);
        }

        /// <summary>
        /// Override method of Paint which Paints Meter on display surface.
        /// </summary>
        /// <param name="graphics">display surface on which to draw</param>
        /// <param name="isConnectionPointCorrect">bool to check connection point</param>
        /// <param name="layer">Layer order for component</param>
        /// <param name="isDrawingOnNMF">true when drawing on Nomenclature Memo Frame</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            //Get the Meter Component
            this.meterComponent = (Data.DataObjects.PartObjectComponent)this.datacomponent;
            // Every drawing helper takes its colours, limits, scale settings and meter type from
            // this object.
            var meterCDC = (MeterCDC)this.meterComponent.partDataCDC;

            // The meter is hidden in two cases. The first is when it sits on the back layer while
            // the site has a raccdc whose front layer is not selected. The second is when, outside
            // the part-library panel, its display security does not grant display authority. In
            // either case the meter is deselected and nothing is drawn.
            if(((this.DrawingSite.DrawObject.raccdc != null && !this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected) && (this.meterComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER)
                || (!this.DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(meterCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            //Save SelectionRectangle
            var savedSelectionRectangle = new Rectangle(new Point(this.SelectionRectangle.X, this.SelectionRectangle.Y),
                                                        new Size(this.SelectionRectangle.Width, this.SelectionRectangle.Height));

            // Width and height are forced to at least 1 so that the bitmap can be created. rect
            // adds one more pixel so that edges drawn at Width and Height still fall inside it;
            // for example, a 0 by 40 selection becomes 1 by 40 and rect becomes 2 by 41.
            this.SelectionRectangle.Width = this.SelectionRectangle.Width < 1 ? 1 : this.SelectionRectangle.Width;
            this.SelectionRectangle.Height = this.SelectionRectangle.Height < 1 ? 1 : this.SelectionRectangle.Height;
            var rect = new Rectangle(this.SelectionRectangle.X, this.SelectionRectangle.Y,
                                     this.SelectionRectangle.Width + 1, this.SelectionRectangle.Height + 1);
            // Zeroing the origin makes base.Paint and the meter helpers lay out in bitmap
            // coordinates, while rect keeps the real position for DrawImage. The saved copy is
            // restored afterwards, so the order save, clamp, zero, draw, restore must hold.
            this.SelectionRectangle.X = 0;
            this.SelectionRectangle.Y = 0;

            //Initialize Bitmaps
            this.meterPicture = new System.Drawing.Bitmap(rect.Width, rect.Height);

            //Get Graphics
            this.graphicsMeter = Graphics.FromImage(this.meterPicture);
            this.graphicsPaint = graphics;

            //Draw Meter
            base.Paint(this.graphicsMeter, meterCDC);

            //Draw Meter parts according to selected properties
            this.DrawMeterForSelectedProperties(this.graphicsMeter, meterCDC);

            //Show info (if present)
            this.ShowInfo(this.graphicsMeter, meterCDC, meterCDC.SReferenceOrTriggerDevice, true, false, true);

            // Call render
            Bitmap pic = PictureManagerWinUtility.RenderPicture(this.meterPicture, new System.Drawing.Size(rect.Width, rect.Height), true, PictureManagerConstants.BitmapTranspantColor);

            //Draw Meter picture on graphics surface
            this.graphicsPaint.DrawImage(pic, rect);

            //Set SelectionRectangle
            this.SelectionRectangle = savedSelectionRectangle;

            //Show Object Name in PLib
            base.ShowObjectNameInPartLib(graphics, 2);
        }

        /// <summary>
        /// Method to draw meter parts on bitmap according to the selected properties
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="meterCDC">Meter CDC</param>
        private void DrawMeterForSelectedProperties(Graphics graphics, MeterCDC meterCDC)
        {
            //Get Start And Sweep Angle  For Meter Type
            this.GetStartAndSweepAngleForMeterType(meterCDC);

            //Get shortest edge
            this.edgeOfrectangleForPlate = SelectionRectangle.Height < SelectionRectangle.Width ? SelectionRectangle.Height : SelectionRectangle.Width;

            // Meter types other than 270 degrees keep the full shorter side and place the centre a
            // tenth of the edge above the bottom, because their arcs lie in the upper half. For
            // example, a 120 by 90 selection gives the square (15, 36, 90, 90) with centre (60,
            // 81).
            if (meterCDC.MeterType == eMeterType.E_270_DEGREE)
            {
                // The 270 degree plate shrinks to two thirds, is centred, and is then moved down
                // by a tenth of its edge, leaving room around the whole arc. For example, 120 by
                // 90 gives edge 60 and the square (30, 21, 60, 60).
                this.edgeOfrectangleForPlate = this.edgeOfrectangleForPlate * 2 / 3; //If Meter Type is circular, 
                //reduce edgeOfrectangleForPlate
                this.rectangleForPlateBorder = new Rectangle(SelectionRectangle.X + (SelectionRectangle.Width / 2) - (this.edgeOfrectangleForPlate / 2),
                                                       SelectionRectangle.Y + (SelectionRectangle.Height / 2) - (this.edgeOfrectangleForPlate / 2) + (this.edgeOfrectangleForPlate / 10),
                                                       this.edgeOfrectangleForPlate, this.edgeOfrectangleForPlate); //Draw circular rectangle in center of selection rectangle
            }
            else
                this.rectangleForPlateBorder = new Rectangle(SelectionRectangle.X + (SelectionRectangle.Width / 2) - (this.edgeOfrectangleForPlate / 2),
                                       SelectionRectangle.Y + SelectionRectangle.Height - (this.edgeOfrectangleForPlate / 2) - (this.edgeOfrectangleForPlate / 10),
                                       this.edgeOfrectangleForPlate, this.edgeOfrectangleForPlate);//Draw circular rectangle in center of selection rectangle

            this.brushForPlate = new SolidBrush(meterCDC.PlateColor);

            //Draw Ticks, Ranges and Plate when image type is LCD_Neutral or LCD_Closed
            if (meterCDC.ImageType == eImageType.LCD_Neutral || meterCDC.ImageType == eImageType.LCD_Closed)
            {
                // Order matters here. Ticks are lines from the centre out past the plate edge; the
                // ranges then fill the plate square over their inner part, and DrawPlate paints
                // over the plate. Images other than LCD_Neutral and LCD_Closed get only the
                // needle.
                this.DrawMajorAndMinorTicks(graphics, meterCDC);
                this.DrawRanges(graphics, meterCDC);
                // DrawPlate runs last of the three because it may replace rectangleForPlateBorder
                // and edgeOfrectangleForPlate with the four-fifths plate, and the needle that
                // follows is sized from those values.
                this.DrawPlate(graphics, meterCDC);
            }

            //Draw Needle
            this.DrawNeedle(graphics, meterCDC);
        }

        /// <summary>
        /// Method to create format string for decimal places.
        /// </summary>
        /// <param name="meterCDC">Meter CDC</param>
        /// <returns>Format string</returns>
        private string CreateFormatStringForDecimalPlaces(MeterCDC meterCDC)
        {
            // Returned unchanged for non-float data or when tick numbers are hidden.
            string formatString = "000000"; //Default format for 6 digits
            if (meterCDC.DataType == eDataType.E_DT_FLOAT32 && meterCDC.XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                formatString = string.Empty;
                // With floating point display the format is "0." followed by FloatingDigit zeros,
                // so FloatingDigit 2 gives "0.00" and 3.14159 prints as "3.14". Otherwise it is
                // Digits zeros, so Digits 3 gives "000" and 7 prints as "007".
                if (meterCDC.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED)
                {
                    formatString += "0.";
                    for (int _index = 0; _index < meterCDC.XScalePageStr.FloatingDigit; _index++)
                    {
                        formatString += "0";
                    }
                }
                else
                {
                    for (int _index = 0; _index < meterCDC.XScalePageStr.Digits; _index++)
                    {
                        formatString += "0";
                    }
                }
            }
            return formatString;
        }

        /// <summary>
        /// Method to draw Major and Minor Ticks
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="meterCDC">Meter CDC</param>
        private void DrawMajorAndMinorTicks(Graphics graphics, MeterCDC meterCDC)
        {
            var penForTick = new Pen(meterCDC.XScalePageStr.TickColor);//Pen for Line being drawn for tick
            Point p1ForAllTicks, p2ForMajorTicks, p2ForMinorTicks, labelPoint = new Point(0, 0); //Points to draw Major and Minor ticks, Label Point for displaying Tick Number
            // Plate centre, rounded half away from zero; for example, square x 15 and edge 91 give
            // 15 + 45.5 = 60.5, which rounds to 61.
            var centerCoordinates = new Point((int)Math.Round(this.rectangleForPlateBorder.X + this.edgeOfrectangleForPlate / 2.0f, 0, MidpointRounding.AwayFromZero),
                                              (int)Math.Round(this.rectangleForPlateBorder.Y + this.edgeOfrectangleForPlate / 2.0f, 0, MidpointRounding.AwayFromZero)); //Store center of plate in point

            var startAngleForMajorTick = 0.0f; //Angle for drawing first major tick end
            var startAngleForMinorTick = 0.0f; //Angle for drawing first minor tick end
            double tickLabel;
            var decimalPlaceStr = string.Empty;
            var isMultipleDigitToBeShown = false;
            if (meterCDC.CurrentMode == eCurrentMode.Operate && meterCDC.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED) //Draw Major and Minor Ticks only when current mode is Operate and ShowTicksCheck is Checked
            {
                // The loop is inclusive, so MajorDivisions + 1 ticks are drawn and both ends of
                // the arc get one; the float counter keeps the angle division fractional. For
                // example, a 180 degree meter with 4 divisions gets ticks at 180, 225, 270, 315
                // and 360.
                for (float _j = 0; _j <= meterCDC.XScalePageStr.MajorDivisions; _j++)
                {
                    //MajorTicks

                    startAngleForMajorTick = this.startAngleForPlate + this.sweepAngleForPlate * _j / meterCDC.XScalePageStr.MajorDivisions;
                    // Angles past 360 are wrapped once because GetCoordinatesForTick returns (0,
                    // 0) above 360. The 270 degree meter needs this: its last tick at 135 + 270 =
                    // 405 becomes 45.
                    if (startAngleForMajorTick > 360)
                    {
                        startAngleForMajorTick = startAngleForMajorTick - 360;
                    }
                    // The tick line reaches ten pixels past the plate radius, and the label anchor
                    // sits one pixel further out, so text starts just beyond the tick end.
                    p1ForAllTicks = this.GetCoordinatesForTick(centerCoordinates, startAngleForMajorTick, (this.edgeOfrectangleForPlate / 2) + 10); //(this.edgeOfrectangleForPlate / 2 + 10)Additional 10 points from center of Plate
                    p2ForMajorTicks = this.GetCoordinatesForTick(centerCoordinates, startAngleForMajorTick, (this.edgeOfrectangleForPlate / 2) + 11); //(this.edgeOfrectangleForPlate / 2 + 11) Additional 11 points from center of Plate for Major Ticks
                    

                    //Show Tick Number and different Tick colors for Major Divisions (for first and lst ticks in Selection area) at label points according to the meterType
                    if (meterCDC.XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED)
                    {
                        // The end ticks show Min and Max exactly, and inner ticks interpolate
                        // linearly; for example, Min 0, Max 100, 4 divisions and j = 1 give 25.
                        if (_j == 0)
                        {
                            tickLabel = meterCDC.Min;
                        }
                        else if (_j == meterCDC.XScalePageStr.MajorDivisions)
                        {
                            tickLabel = meterCDC.Max;
                        }
                        else
                        {
                            tickLabel = ((meterCDC.Max - meterCDC.Min) * _j / meterCDC.XScalePageStr.MajorDivisions) + meterCDC.Min;
                        }
                        // The size only shifts the label away from the tick. It is first measured
                        // for the integer text, then replaced by the formatted float text or by
                        // "***" in the cases below, while the label itself is drawn as bitmap
                        // glyphs.
                        SizeF tickNumberSize = graphics.MeasureString(((int)tickLabel).ToString(), new Font(System.Drawing.FontFamily.GenericSansSerif, 10));
                        if (meterCDC.DataType == eDataType.E_DT_FLOAT32 && meterCDC.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED)
                        {
                            decimalPlaceStr = CreateFormatStringForDecimalPlaces(meterCDC);
                            tickNumberSize = graphics.MeasureString(tickLabel.ToString(decimalPlaceStr, CultureInfo.InvariantCulture), new Font(System.Drawing.FontFamily.GenericSansSerif, 10));
                        }
                        isMultipleDigitToBeShown = false;
                        // A Min in E_DEVICE_MINMAX mode puts "***" on every tick except the last,
                        // and a Max in that mode puts it on every tick except the first. With both
                        // modes set, every label is "***".
                        if (meterCDC.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX && _j != meterCDC.XScalePageStr.MajorDivisions)
                        {
                            tickNumberSize = graphics.MeasureString("***", new Font(System.Drawing.FontFamily.GenericSansSerif, 10));
                            isMultipleDigitToBeShown = true;
                        }
                        if (meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX && _j != 0)
                        {
                            tickNumberSize = graphics.MeasureString("***", new Font(System.Drawing.FontFamily.GenericSansSerif, 10));
                            isMultipleDigitToBeShown = true;
                        }

                        // The anchor depends on the tick's quadrant so that text grows away from
                        // the arc: down-right of the tick end up to 90, down-left up to 180,
                        // up-left up to 270, and up-right up to 360. At exactly 180 and 360 the
                        // text is centred vertically, and at 270 horizontally.
                        if (startAngleForMajorTick <= 90)
                        {
                            labelPoint = new Point(p2ForMajorTicks.X, p2ForMajorTicks.Y);
                        }
                        else if (startAngleForMajorTick > 90 && startAngleForMajorTick <= 180)
                        {
                            labelPoint = new Point(p2ForMajorTicks.X, p2ForMajorTicks.Y);
                            if (_j == 0 && meterCDC.MeterType == eMeterType.E_180_DEGREE)
                            {
                                labelPoint = new Point((int)(labelPoint.X - tickNumberSize.Width), (int)(labelPoint.Y - tickNumberSize.Height));
                            }
                            else if (_j == 0 && meterCDC.MeterType == eMeterType.E_270_DEGREE)
                            {
                                labelPoint = new Point((int)(labelPoint.X - tickNumberSize.Width), labelPoint.Y);
                            }
                            if (startAngleForMajorTick == 180)
                            {
                                labelPoint = new Point(Convert.ToInt32(p2ForMajorTicks.X - tickNumberSize.Width - 1), Convert.ToInt32(p2ForMajorTicks.Y - tickNumberSize.Height / 2));
                            }
                            else
                            {
                                labelPoint = new Point(Convert.ToInt32(p2ForMajorTicks.X - tickNumberSize.Width - 1), Convert.ToInt32(p2ForMajorTicks.Y));
                            }
                        }
                        else if (startAngleForMajorTick > 180 && startAngleForMajorTick <= 270)
                        {
                            labelPoint = new Point(Convert.ToInt32(p2ForMajorTicks.X - tickNumberSize.Width), Convert.ToInt32(p2ForMajorTicks.Y - tickNumberSize.Height));
                            if (startAngleForMajorTick == 270)
                            {
                                labelPoint = new Point(Convert.ToInt32(p2ForMajorTicks.X - tickNumberSize.Width / 2), Convert.ToInt32(p2ForMajorTicks.Y - tickNumberSize.Height));
                            }
                        }
                        else if (startAngleForMajorTick > 270 && startAngleForMajorTick <= 360)
                        {
                            labelPoint = new Point(p2ForMajorTicks.X, Convert.ToInt32(p2ForMajorTicks.Y - tickNumberSize.Height));
                            if (startAngleForMajorTick == 360)
                            {
                                labelPoint = new Point(p2ForMajorTicks.X, Convert.ToInt32(p2ForMajorTicks.Y - tickNumberSize.Height / 2));
                            }
                        }

                        if (isMultipleDigitToBeShown)
                        {
                            this.DrawTextForMeter(graphics, "***", meterCDC.XScalePageStr.TickNumberColor, labelPoint, Helper.IsOutLineFont(meterCDC.FontType));
                        }
                        else if(meterCDC.DataType == eDataType.E_DT_FLOAT32 && meterCDC.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED)
                        {
                            this.DrawTextForMeter(graphics, tickLabel.ToString(decimalPlaceStr, CultureInfo.InvariantCulture), meterCDC.XScalePageStr.TickNumberColor, labelPoint, Helper.IsOutLineFont(meterCDC.FontType));
                        }
                        else
                        {
                            // Non-float labels are truncated toward zero, using Ceiling for
                            // negatives and Floor otherwise, so -12.7 shows "-12" and 12.7 shows
                            // "12". The "#" format prints nothing for zero, so an empty result
                            // becomes "0"; for example, 0.4 shows "0".
                            string mTickLabel = string.Empty;
                            if (tickLabel < 0)
                            {
                                mTickLabel = Math.Ceiling(tickLabel).ToString("#", CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                mTickLabel = Math.Floor(tickLabel).ToString("#", CultureInfo.InvariantCulture);
                                mTickLabel = string.IsNullOrEmpty(mTickLabel) ? "0" : mTickLabel;
                            }
                            this.DrawTextForMeter(graphics, mTickLabel.ToString(), meterCDC.XScalePageStr.TickNumberColor, labelPoint, Helper.IsOutLineFont(meterCDC.FontType));
                        }
                    }

                    // The line runs from the centre rather than from the rim, so only the segment
                    // outside the plate stays visible. This relies on DrawRanges and DrawPlate
                    // painting over the inner part afterwards.
                    graphics.DrawLine(penForTick, centerCoordinates, p1ForAllTicks);
                    //MinorTicks

                    for (float _i = 1; _i <= meterCDC.XScalePageStr.MinorDivisions - 1 && _j != meterCDC.XScalePageStr.MajorDivisions; _i++)
                    {
                        // Minor ticks split each major step into MinorDivisions parts and draw the
                        // MinorDivisions - 1 inner ones, with none after the last major tick. For
                        // example, a 45 degree step with MinorDivisions 5 adds ticks 9, 18, 27 and
                        // 36 degrees past the major tick.
                        startAngleForMinorTick = startAngleForMajorTick + sweepAngleForPlate / meterCDC.XScalePageStr.MajorDivisions * (_i / meterCDC.XScalePageStr.MinorDivisions);
                        if (startAngleForMinorTick > 360)
                        {
                            startAngleForMinorTick = startAngleForMinorTick - 360;
                        }
                        // Minor ticks stop five pixels past the plate radius, half the overhang of
                        // major ticks.
                        p2ForMinorTicks = this.GetCoordinatesForTick(centerCoordinates, startAngleForMinorTick, (this.edgeOfrectangleForPlate / 2) + 5); //(this.edgeOfrectangleForPlate / 2 + 5) Additional 5 points from center of Plate for Minor Ticks                                
                        graphics.DrawLine(penForTick, centerCoordinates, p2ForMinorTicks);
                    }
                }
            }
        }

        /// <summary>
        /// Method to get arc angles as per the center of tick
        /// </summary>
        /// <param name="centerPoint">Center Point</param>
        /// <param name="startAngleForTick">Angle For Ticks</param>
        /// <param name="radiusForTick">Radius For Ticks</param>
        /// <returns>Tick Point</returns>
        private Point GetCoordinatesForTick(Point centerPoint, float startAngleForTick, int radiusForTick)
        {
            // Each branch folds the angle into 0 to 90, takes its cosine and sine, and restores
            // the signs for its quadrant. The net result is the centre plus radius times (cos a,
            // sin a) with y pointing down, matching the GDI+ pie angles. Math.Cos and Math.Sin
            // take radians, the angle is multiplied by 0.0174 before the call, and Convert.ToInt32
            // rounds halves to even.
            int x_Coordinate, y_Coordinate;
            // Angles above 360 match no branch and leave the point at (0, 0), which is why callers
            // wrap first; negative angles fall into the first branch.
            int tick_X_Coordinate = 0, tick_Y_Coordinate = 0;

            if (startAngleForTick <= 90)
            {
                x_Coordinate = Convert.ToInt32(Math.Cos(0.0174 * startAngleForTick) * radiusForTick);
                y_Coordinate = Convert.ToInt32(Math.Sin(0.0174 * startAngleForTick) * radiusForTick);
                tick_X_Coordinate = centerPoint.X + x_Coordinate;
                tick_Y_Coordinate = centerPoint.Y + y_Coordinate;
            }
            else if (startAngleForTick > 90 && startAngleForTick <= 180)
            {
                // For example, centre (50, 50), angle 135 and radius 40 fold to 45 degrees and
                // give offsets of 28 and 28. The point is therefore (22, 78), down and to the left
                // of the centre.
                x_Coordinate = Convert.ToInt32(Math.Cos(0.0174 * (180 - startAngleForTick)) * radiusForTick);
                y_Coordinate = Convert.ToInt32(Math.Sin(0.0174 * (180 - startAngleForTick)) * radiusForTick);
                tick_X_Coordinate = centerPoint.X - x_Coordinate;
                tick_Y_Coordinate = centerPoint.Y + y_Coordinate;
            }
            else if (startAngleForTick > 180 && startAngleForTick <= 270)
            {
                x_Coordinate = Convert.ToInt32(Math.Cos(0.0174 * (startAngleForTick - 180)) * radiusForTick);
                y_Coordinate = Convert.ToInt32(Math.Sin(0.0174 * (startAngleForTick - 180)) * radiusForTick);
                tick_X_Coordinate = centerPoint.X - x_Coordinate;
                tick_Y_Coordinate = centerPoint.Y - y_Coordinate;
            }
            else if (startAngleForTick > 270 && startAngleForTick <= 360)
            {
                x_Coordinate = Convert.ToInt32(Math.Cos(0.0174 * (360 - startAngleForTick)) * radiusForTick);
                y_Coordinate = Convert.ToInt32(Math.Sin(0.0174 * (360 - startAngleForTick)) * radiusForTick);
                tick_X_Coordinate = centerPoint.X + x_Coordinate;
                tick_Y_Coordinate = centerPoint.Y - y_Coordinate;
            }
            return new Point(tick_X_Coordinate, tick_Y_Coordinate);
        }

        /// <summary>
        /// Method to get needle end point
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="meterCDC">Meter CDC</param>
        private void DrawNeedle(Graphics graphics, MeterCDC meterCDC)
        {
            // The meter type alone fixes the needle, so no value moves it here. It always ends at
            // the plate centre and starts a fraction of the edge away, toward the arc's start
            // angle where the Min tick sits. For example, a 180 degree meter on the square (15,
            // 36, 90, 90) runs from (19, 81) to (60, 81).
            this.penForNeedle = new Pen(meterCDC.KnobColor, 3.0f);
            //Draw needle
            switch (meterCDC.MeterType)
            {
                case eMeterType.E_90_DEGREE:
                    this.startPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.edgeOfrectangleForPlate / 5), this.rectangleForPlateBorder.Y + (this.edgeOfrectangleForPlate / 5));
                    this.endPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.edgeOfrectangleForPlate / 2), this.rectangleForPlateBorder.Y + (this.edgeOfrectangleForPlate / 2));
                    break;
                case eMeterType.E_180_DEGREE:
                    this.startPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.edgeOfrectangleForPlate / 20), this.rectangleForPlateBorder.Y + (this.edgeOfrectangleForPlate / 2));
                    this.endPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.edgeOfrectangleForPlate / 2), this.rectangleForPlateBorder.Y + (this.edgeOfrectangleForPlate / 2));
                    break;
                // The end point uses the square's height and width, which equal the edge because
                // the square is always built with equal sides.
                case eMeterType.E_270_DEGREE:
                    this.startPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.edgeOfrectangleForPlate / 5), this.rectangleForPlateBorder.Y + (this.edgeOfrectangleForPlate * 4 / 5));
                    this.endPointForNeedle = new Point(this.rectangleForPlateBorder.X + (this.rectangleForPlateBorder.Height / 2), this.rectangleForPlateBorder.Y + (this.rectangleForPlateBorder.Width / 2));
                    break;
            }            
            // A meter type outside the three cases keeps the endpoints from the previous call, or
            // (0, 0) on the first call.
            graphics.DrawLine(this.penForNeedle, this.startPointForNeedle, this.endPointForNeedle);
        }

        /// <summary>
        /// Method to draw Plate and border
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="meterCDC">Meter CDC</param>
        private void DrawPlate(Graphics graphics, MeterCDC meterCDC)
        {
            this.brushForPlate = new SolidBrush(meterCDC.PlateColor);
            // With ranges shown, the plate shrinks to four fifths of the edge and is centred in
            // the old square, so the outer fifth of the range pie stays visible as a coloured
            // ring. For example, edge 90 gives 72, and the square moves in by 9 pixels on each
            // side.
            if (meterCDC.ShowRange == eCheckState.E_CHECKED)
            {
                edgeOfrectangleForPlateWithShowRange = this.edgeOfrectangleForPlate - (this.edgeOfrectangleForPlate / 5);
                int x = this.rectangleForPlateBorder.X + this.rectangleForPlateBorder.Width / 2 - (edgeOfrectangleForPlateWithShowRange) / 2;
                int y = this.rectangleForPlateBorder.Y + this.rectangleForPlateBorder.Height / 2 - (this.edgeOfrectangleForPlateWithShowRange) / 2;
                this.rectangleForPlateBorder = new Rectangle(x, y, this.edgeOfrectangleForPlateWithShowRange, this.edgeOfrectangleForPlateWithShowRange);
                // The shrunk values replace the shared fields, so the needle drawn next is sized
                // to the inner plate. Ticks and ranges are already drawn and are unaffected; the
                // next Paint recomputes both fields.
                this.edgeOfrectangleForPlate = this.edgeOfrectangleForPlateWithShowRange;
                // LCD_Closed fills the plate with the same colour that Paint passes to
                // RenderPicture as its transparent colour, instead of the plate colour.
                if (meterCDC.ImageType != eImageType.LCD_Closed)
                {
                    graphics.FillPie(this.brushForPlate, this.rectangleForPlateBorder, this.startAngleForPlate, this.sweepAngleForPlate);
                }
                else
                {
                    var backBrush = new SolidBrush(PictureManagerConstants.BitmapTranspantColor);
                    graphics.FillPie(backBrush, this.rectangleForPlateBorder, this.startAngleForPlate, this.sweepAngleForPlate);
                }
            }
            else
            {
                // Without ranges, a black pie is laid down first and the plate colour is filled
                // one pixel inside it, leaving a one-pixel black rim; LCD_Closed only outlines the
                // pie.
                var pen = new Pen(Color.Black);
                var brush1 = new SolidBrush(Color.Black);
                if (meterCDC.ImageType != eImageType.LCD_Closed)
                {
                    graphics.FillPie(brush1, this.rectangleForPlateBorder, this.startAngleForPlate, this.sweepAngleForPlate);
                }
                else
                {
                    graphics.DrawPie(pen, this.rectangleForPlateBorder, this.startAngleForPlate, this.sweepAngleForPlate);
                }
                // The inset is kept at least one pixel wide and high, so an edge of 2 or less
                // still gives a fillable rectangle.
                var innerRectangle = new Rectangle(this.rectangleForPlateBorder.X + 1, this.rectangleForPlateBorder.Y + 1, this.rectangleForPlateBorder.Width - 2, this.rectangleForPlateBorder.Height - 2);
                if (innerRectangle.Width <= 0)
                {
                    innerRectangle.Width =  1;
                }
                if(innerRectangle.Height <= 0)
                {
                    innerRectangle.Height = 1;
                }

                // no plate color for closed LCD image type
                if (meterCDC.ImageType != eImageType.LCD_Closed)
                {
                    graphics.FillPie(this.brushForPlate, innerRectangle, this.startAngleForPlate, this.sweepAngleForPlate);
                }
                else
                {
                    graphics.DrawPie(pen, this.rectangleForPlateBorder, this.startAngleForPlate, this.sweepAngleForPlate);
                }
                //Draw borders of pie              
                Point center = new Point(this.rectangleForPlateBorder.X + this.edgeOfrectangleForPlate / 2, this.rectangleForPlateBorder.Y + this.edgeOfrectangleForPlate / 2);
                // The fill's black rim shows only along the arc, so the two straight sides are
                // drawn as radii from the centre to the start and end angles.
                Point coordinatesForTick = this.GetCoordinatesForTick(center, this.startAngleForPlate, this.edgeOfrectangleForPlate / 2);
                graphics.DrawLine(pen, center, coordinatesForTick);
                // The end angle wraps like the tick angles, so the 270 degree meter ends at 135 +
                // 270 - 360 = 45.
                float endAngleForPlate = this.startAngleForPlate + this.sweepAngleForPlate;
                if (endAngleForPlate > 360)
                {
                    endAngleForPlate = endAngleForPlate - 360;
                }
                coordinatesForTick = this.GetCoordinatesForTick(center, endAngleForPlate, this.edgeOfrectangleForPlate / 2);
                graphics.DrawLine(pen, center, coordinatesForTick);
            }
        }

        /// <summary>
        /// Method to draw Ranges on plate
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="meterCDC">Meter CDC</param>
        private void DrawRanges(Graphics graphics, MeterCDC meterCDC)
        {
            // Each range is a pie slice in the full plate square, laid end to end from the plate
            // start angle; DrawPlate later covers all but the outer fifth.
            if (meterCDC.ShowRange == eCheckState.E_CHECKED)
            {
                this.startAngleForRange = this.startAngleForPlate;
                // If Max equals Min this is zero, and the float divisions below then give infinity
                // or NaN instead of throwing.
                this.diffInRangesTotal = Convert.ToSingle(meterCDC.Max - meterCDC.Min);
                // If Min, Max or any limit bounding an existing range is in E_DEVICE_MINMAX mode,
                // every slice gets an equal share; for example, three ranges on a 180 degree meter
                // get 60 degrees each. Limit k is checked only when there are more than k ranges,
                // since it separates range k from range k + 1.
                bool result = ((meterCDC.NoOfRanges > 1 && meterCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_DEVICE_MINMAX) ||
                    (meterCDC.NoOfRanges > 2 && meterCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_DEVICE_MINMAX) ||
                    (meterCDC.NoOfRanges > 3 && meterCDC.ValueDeviceMode_Limit3 == eMinMaxMode.E_DEVICE_MINMAX) ||
                    (meterCDC.NoOfRanges > 4 && meterCDC.ValueDeviceMode_Limit4 == eMinMaxMode.E_DEVICE_MINMAX) ||
                    meterCDC.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX) ||
                    meterCDC.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX;
                // Slice k spans from the previous limit (or Min) to Limit k (or Max for the last
                // range), scaled by the sweep over Max - Min. For example, a 180 degree meter with
                // Min 0, Max 100, Limit1 30, Limit2 70 and three ranges gets slices of 54, 72 and
                // 54 degrees starting at 180, 234 and 306.
                for (int _index = 1; _index <= meterCDC.NoOfRanges; _index++)
                {
                    if (!result)
                    {
                        switch (_index)
                        {
                            case 1:
                                // A single range fills the whole plate sweep without reading any
                                // limit.
                                if (_index == meterCDC.NoOfRanges)
                                {
                                    this.sweepAngleForRange = this.sweepAngleForPlate;
                                }
                                else
                                {
                                    // Limits are converted with the invariant culture, so a text
                                    // limit must use a period as its decimal separator.
                                    this.diffInRanges = Convert.ToSingle(Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture) - meterCDC.Min);
                                    this.sweepAngleForRange = this.diffInRanges * this.sweepAngleForPlate / this.diffInRangesTotal;
                                }
                                break;
                            case 2:
                                if (_index == meterCDC.NoOfRanges)
                                {
                                    this.diffInRanges = Convert.ToSingle(meterCDC.Max - Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    this.diffInRanges = Convert.ToSingle(Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture) - Convert.ToDouble(meterCDC.Limit1, CultureInfo.InvariantCulture));
                                }
                                this.sweepAngleForRange = this.diffInRanges * this.sweepAngleForPlate / this.diffInRangesTotal;
                                break;
                            case 3:
                                if (_index == meterCDC.NoOfRanges)
                                {
                                    this.diffInRanges = Convert.ToSingle(meterCDC.Max - Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    this.diffInRanges = Convert.ToSingle(Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture) - Convert.ToDouble(meterCDC.Limit2, CultureInfo.InvariantCulture));
                                }
                                this.sweepAngleForRange = this.diffInRanges * this.sweepAngleForPlate / this.diffInRangesTotal;
                                break;
                            case 4:
                                if (_index == meterCDC.NoOfRanges)
                                {
                                    this.diffInRanges = Convert.ToSingle(meterCDC.Max - Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    this.diffInRanges = Convert.ToSingle(Convert.ToDouble(meterCDC.Limit4, CultureInfo.InvariantCulture) - Convert.ToDouble(meterCDC.Limit3, CultureInfo.InvariantCulture));
                                }
                                this.sweepAngleForRange = this.diffInRanges * this.sweepAngleForPlate / this.diffInRangesTotal;
                                break;
                            case 5:
                                // Case 5 has no last-range test because five is the highest count
                                // handled here. A range index above 5 matches no case and reuses
                                // the previous slice's sweep.
                                this.diffInRanges = Convert.ToSingle(meterCDC.Max - Convert.ToDouble(meterCDC.Limit4, CultureInfo.InvariantCulture));
                                this.sweepAngleForRange = this.diffInRanges * this.sweepAngleForPlate / this.diffInRangesTotal;
                                break;
                        }
                    }
                    else
                    {
                        this.sweepAngleForRange = this.sweepAngleForPlate / meterCDC.NoOfRanges;
                    }
                    // RangeColors must hold at least NoOfRanges entries, indexed from zero.
                    this.brushForRange = new SolidBrush(meterCDC.RangeColors[_index - 1]);
                    graphics.FillPie(this.brushForRange, this.rectangleForPlateBorder, this.startAngleForRange, this.sweepAngleForRange);
                    // Advancing by each sweep keeps the slices contiguous. Because the limit
                    // differences telescope to Max - Min, the proportional slices together span
                    // the plate sweep.
                    this.startAngleForRange = this.startAngleForRange + this.sweepAngleForRange;
                }
            }
        }

        /// <summary>
        /// Method to get angle for different type of meter
        /// </summary>
        /// <param name="meterCDC">Meter CDC</param>
        private void GetStartAndSweepAngleForMeterType(MeterCDC meterCDC)
        {
            // Angles run clockwise from 3 o'clock with y pointing down. The 90 degree meter spans
            // 225 to 315, a wedge centred on 12 o'clock, and the 180 degree meter runs from 9
            // o'clock over the top to 3 o'clock. The 270 degree meter starts at lower left (135)
            // and runs over the top to lower right (45). Other types keep the previous angles.
            switch (meterCDC.MeterType)
            {
                case eMeterType.E_90_DEGREE:
                    this.startAngleForPlate = 225;
                    this.sweepAngleForPlate = 90;
                    break;
                case eMeterType.E_180_DEGREE:
                    this.startAngleForPlate = 180;
                    this.sweepAngleForPlate = 180;
                    break;
                case eMeterType.E_270_DEGREE:
                    this.startAngleForPlate = 135;
                    this.sweepAngleForPlate = 270;
                    break;
            }
        }

        /// <summary>
        /// Override method for resizing meter
        /// </summary>
        /// <param name="endPoint">End Point</param>
        public override void ResizeEntity(Point endPoint)
        {
            // Refreshes meterComponent before use and hands its part data, cast to PartLabelCDC,
            // to the base overload.
            this.meterComponent = (Data.DataObjects.PartObjectComponent)this.datacomponent;
            var partLabel = (PartLabelCDC)this.meterComponent.partDataCDC;
            this.ResizeEntity(endPoint, partLabel);
        }

        /// <summary>
        /// Draws text on Picture Box.
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="textToBeDrawn">Text to be drawn on the Screen.</param>
        /// <param name="textColor">Color for the Text to be drawn.</param>
        /// <param name="drawPosition">Position at which text is to be drawn on the Screen.</param>
        /// <param name="isOutlineFont">Flag for the Text to be outlined or not.</param>
        private void DrawTextForMeter(Graphics graphics, string textToBeDrawn, Color textColor, Point drawPosition, bool isOutlineFont)
        {
            // The bitmap font is drawn at full width and half height, in replace mode, with the
            // configuration's "none" colour for both background and shadow.
            var fontStructureDetails = new DrawBitmapFontStruct
            {
                textToBeDrawn = textToBeDrawn,
                fontIndex = 0,
                fontInfo = 0u,
                xMagnification = 1.0f,
                yMagnification = 0.5f,
                textStyle = eTextStyle.eTextMode_Replace,
                textColor = textColor,
                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
            };

            List<Bitmap> textDrawnBitmap;
            // IsDrawOutlineFont chooses between the outline font, called with 16, 0 and textColor,
            // and the bitmap font. Both return lists of bitmap lists, and only the first list is
            // drawn.
            if (this.IsDrawOutlineFont(isOutlineFont))
            {
                textDrawnBitmap = FontManager.Fonts.WNV4OutlineFont.Default.GetOutlineImgList(textToBeDrawn,
                                                                                              16,
                                                                                              0,
                                                                                              textColor).FirstOrDefault();
            }
            else
            {
                textDrawnBitmap = FontManager.WNV3FontManager.GetBitmapList(fontStructureDetails).FirstOrDefault();
            }
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Each bitmap is drawn at its own size and the x position advances by its width,
            // placing glyphs left to right from the anchor. This needs a non-null list, and
            // FirstOrDefault gives null when no list is returned.
            for (int _widthIndex = 0; _widthIndex < textDrawnBitmap.Count; _widthIndex++)
            {
                graphics.DrawImage(textDrawnBitmap[_widthIndex], new Rectangle(drawPosition, new Size(textDrawnBitmap[_widthIndex].Width, textDrawnBitmap[_widthIndex].Height)));
                drawPosition.X += textDrawnBitmap[_widthIndex].Width;
            }
            // Smoothing is reset to None rather than to its earlier value, so later drawing on
            // this surface runs without smoothing.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        }
    }
}
