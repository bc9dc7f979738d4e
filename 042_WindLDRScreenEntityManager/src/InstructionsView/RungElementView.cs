/*
 * Draws the text and colour parts shared by ladder rung elements onto a GDI+ Graphics surface;
 * subclasses override Draw and call these helpers. GetUpperLeftPoint turns an element's grid
 * position into a pixel origin. DisplayComment, DisplaySymbol, DisplayCoilName and DisplayTagName
 * draw text relative to that origin. All sizes, fonts and colours come from the global ladder
 * preferences. Each text helper picks the preset zoom font when the surface's PageScale equals the
 * preferred ZoomFactor, and otherwise builds a temporary font scaled by PageScale. The pen and
 * brush getters choose colours from the current editor mode.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView
{
    public class RungElementView
    {
        /// <summary>
        /// Read by DisplaySymbol for tag names and by subclasses for comments, so it must be set
        /// before drawing.
        /// </summary>
        public ISymbolTable symbolTable;
        /// <summary>
        /// Starts as Edit from the constructor; in Edit mode both the pen and brush getters return
        /// null.
        /// </summary>
        protected EnumEditorMode editorMode;
        protected IRungElement rungElement;

        public RungElementView() => this.editorMode = EnumEditorMode.Edit;

        public IRungElement RungElement
        {
            get => this.rungElement;
            set => this.rungElement = value;
        }

        public ISymbolTable SymbolTable
        {
            get => this.symbolTable;
            set => this.symbolTable = value;
        }

        public EnumEditorMode EditorMode
        {
            get => this.editorMode;
            set => this.editorMode = value;
        }

        /// <summary>
        /// Horizontal DPI divided by vertical DPI, so square pixels give 1.0 and the scaling below
        /// has no effect.
        /// </summary>
        public float GetDPIRatio(Graphics graphicsObject) => 
            graphicsObject.DpiX / graphicsObject.DpiY;

        /// <summary>
        /// Column and row come from the element's first start position. Each column is one coil
        /// width plus one line width wide, and 1 is taken off X. Example: start (0,0), reference X
        /// 10, line width 2, coil width 60, position (3,2), row height 40 gives X = 0+10+2+3*62-1 =
        /// 197 and Y = 2*40 = 80.
        /// </summary>
        public Point GetUpperLeftPoint(IRungElement rungElement, Point startPoint) => 
            new Point((int) ((double) startPoint.X + (double) WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (double) WindLDROptionsData.LadderPreferences.LadderLineWidth + (double) rungElement.GetStartPosition(0).X * ((double) WindLDROptionsData.LadderPreferences.CoilWidth + (double) WindLDROptionsData.LadderPreferences.LadderLineWidth) - 1.0), (int) ((double) startPoint.Y + (double) rungElement.GetStartPosition(0).Y * (double) WindLDROptionsData.LadderPreferences.GetRungElementHeight()));

        /// <summary>
        /// Does nothing here; each element view overrides it to draw itself.
        /// </summary>
        public virtual void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
        }

        public void DisplayComment(
          Graphics graphicsObject,
          IRungElement rungElement,
          Point upperLeft,
          string comment)
        {
            // A null comment is drawn as empty lines, so the splitting below never sees null.
            comment = comment ?? string.Empty;
            Brush brush = (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoClip;
            // The text is inset by half the line width, but by at least 2, scaled by the DPI
            // ratio; a line width of 6 gives an inset of 3.
            int left = (int) ((double) upperLeft.X + (double) Math.Max(2, (int) WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) * (double) this.GetDPIRatio(graphicsObject));
            int top = (int) ((double) upperLeft.Y * (double) this.GetDPIRatio(graphicsObject));
            // The box runs from the inset to one line width short of the coil's right edge. It is
            // tall enough for CommentLinesPerCoil lines of the average character height.
            Rectangle layoutRectangle = new Rectangle(left, top, (int) (((double) upperLeft.X + (double) WindLDROptionsData.LadderPreferences.CoilWidth - (double) WindLDROptionsData.LadderPreferences.LadderLineWidth) * (double) this.GetDPIRatio(graphicsObject)) - left, (int) (((double) upperLeft.Y + (double) WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * (double) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * (double) this.GetDPIRatio(graphicsObject)) - top);
            // At most CommentLinesPerCoil lines are drawn, and any text left after that is
            // dropped. Example: "AB\r\nCD" with two lines draws "AB" and then "CD".
            for (int index = 0; index < WindLDROptionsData.LadderPreferences.CommentLinesPerCoil; ++index)
            {
                int startIndex = comment.IndexOf("\r\n");
                string s;
                // A break at position 0 does not split; the whole remainder is drawn as one line
                // and nothing is left for the next pass.
                if (startIndex > 0)
                {
                    s = comment.Substring(0, startIndex);
                    comment = startIndex + 2 >= comment.Length ? string.Empty : comment.Substring(startIndex + 2, comment.Length - startIndex - 2);
                }
                else
                {
                    s = comment;
                    comment = string.Empty;
                }
                // The temporary font is scaled by PageScale and disposed after drawing. The preset
                // zoom font is used when the scale already matches.
                if ((double) graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                {
                    Font font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
                    graphicsObject.DrawString(s, font, brush, (RectangleF) layoutRectangle, format);
                    font.Dispose();
                }
                else
                    graphicsObject.DrawString(s, WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, (RectangleF) layoutRectangle, format);
                // Moves the top down by one scaled character height while keeping the bottom
                // fixed, so the box shrinks with each line.
                top = (int) ((double) layoutRectangle.Top + (double) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * (double) this.GetDPIRatio(graphicsObject));
                layoutRectangle = new Rectangle(layoutRectangle.Left, top, layoutRectangle.Right - layoutRectangle.Left, layoutRectangle.Bottom - top);
            }
        }

        public virtual void DisplaySymbol(
          Graphics graphicsObject,
          IRungElement rungElement,
          Point upperLeft)
        {
            // Elements with no input positions have no operand to label, so nothing is drawn.
            if (rungElement.GetNoOfInputPositions() <= 0)
                return;
            Brush brush = (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);
            Font font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoClip;
            string s;
            // Shows either the symbol table's tag name for the first operand or its raw allocation
            // number. Allocation numbers that start with "U" are shown as empty.
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                s = this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                s = rungElement.GetOperand(0).AllocationNumber;
                if (!string.IsNullOrEmpty(s) && s.Substring(0, 1).Equals("U"))
                    s = string.Empty;
            }
            // The text is measured with the same font that will draw it, so the centring offset
            // matches the drawn width.
            SizeF sizeF = graphicsObject.MeasureString(s, WindLDROptionsData.LadderPreferences.ZoomRungFont);
            if ((double) graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                sizeF = graphicsObject.MeasureString(s, font);
            // The X terms cancel, leaving (CoilWidth*ratio - textWidth)/2. Example: a coil width
            // of 60, a ratio of 1 and text 20 wide give an offset of 20, which centres the text.
            int left = (int) ((((double) upperLeft.X + (double) WindLDROptionsData.LadderPreferences.CoilWidth - (double) upperLeft.X) * (double) this.GetDPIRatio(graphicsObject) - (double) sizeF.Width) / 2.0);
            Rectangle layoutRectangle = new Rectangle((int) ((double) upperLeft.X * (double) this.GetDPIRatio(graphicsObject) + (double) left), (int) ((double) upperLeft.Y * (double) this.GetDPIRatio(graphicsObject)), (int) ((double) upperLeft.X + (double) WindLDROptionsData.LadderPreferences.CoilWidth), (int) ((double) upperLeft.Y + (double) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            if ((double) graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                graphicsObject.DrawString(s, font, brush, (RectangleF) layoutRectangle, format);
            else
                graphicsObject.DrawString(s, WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, (RectangleF) layoutRectangle, format);
            font.Dispose();
            brush.Dispose();
        }

        public virtual void DisplayCoilName(
          Graphics graphicsObject,
          Point displayPoint,
          string drawString)
        {
            int x = displayPoint.X;
            int y = (int) ((double) displayPoint.Y + (double) WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Points with a negative X or Y, after moving down by one line width, are skipped.
            if (x < 0 || y < 0)
                return;
            Brush brush = (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
            Font font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoClip;
            // The text is drawn at a point rather than in a box, so it is not wrapped to the coil
            // width. It uses the coil name colour instead of the tag colour.
            if ((double) graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                graphicsObject.DrawString(drawString, font, brush, (PointF) new Point(x, y), format);
            else
                graphicsObject.DrawString(drawString, WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, (PointF) new Point(x, y), format);
            font.Dispose();
            brush.Dispose();
        }

        public virtual void DisplayTagName(
          Graphics graphicsObject,
          Point displayPoint,
          string drawString)
        {
            int x = displayPoint.X;
            int y = (int) ((double) displayPoint.Y + (double) WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Same negative-coordinate skip as DisplayCoilName.
            if (x < 0 || y < 0)
                return;
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoClip;
            // The box works out to one coil width wide and one average character height tall,
            // starting one line width below the display point.
            Rectangle layoutRectangle = new Rectangle(x, y, (int) ((double) displayPoint.X + (double) WindLDROptionsData.LadderPreferences.CoilWidth - (double) x), (int) ((double) displayPoint.Y + (double) WindLDROptionsData.LadderPreferences.LadderLineWidth + (double) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - (double) y));
            Brush brush = (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);
            Font font = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
            if ((double) graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                graphicsObject.DrawString(drawString, font, brush, (RectangleF) layoutRectangle, format);
            else
                graphicsObject.DrawString(drawString, WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, (RectangleF) layoutRectangle, format);
            font.Dispose();
            brush.Dispose();
        }

        public Pen GetMonitorSimulationPen(
          EnumMonitorSimulationCoilState monitorSimulationCoilState)
        {
            // A pen in the ladder line colour is returned only in Monitor, Simulation or
            // OnlineEdit mode and only for the On or Off state. Every other case returns null, so
            // callers must check for null.
            switch (this.editorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.OnlineEdit:
                    switch (monitorSimulationCoilState)
                    {
                        case EnumMonitorSimulationCoilState.On:
                            return new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
                        case EnumMonitorSimulationCoilState.Off:
                            return new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
                    }
                    break;
            }
            return (Pen) null;
        }

        public Brush GetMonitorSimulationBrush(
          EnumMonitorSimulationCoilState monitorSimulationCoilState)
        {
            // In each live mode, On gets that mode's highlight colour and Off gets the global
            // background colour. Any other mode or state returns null.
            switch (this.editorMode)
            {
                case EnumEditorMode.Monitor:
                    switch (monitorSimulationCoilState)
                    {
                        case EnumMonitorSimulationCoilState.On:
                            return (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.HighlightMonitorColor);
                        case EnumMonitorSimulationCoilState.Off:
                            return (Brush) new SolidBrush(GlobalObjects.BackgroundColor);
                    }
                    break;
                case EnumEditorMode.Simulation:
                    switch (monitorSimulationCoilState)
                    {
                        case EnumMonitorSimulationCoilState.On:
                            return (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.HighlightSimulationColor);
                        case EnumMonitorSimulationCoilState.Off:
                            return (Brush) new SolidBrush(GlobalObjects.BackgroundColor);
                        case EnumMonitorSimulationCoilState.NotSupported:
                            // This is the shared system brush, unlike the new SolidBrush objects
                            // returned in the other cases.
                            return Brushes.Gray;
                    }
                    break;
                case EnumEditorMode.OnlineEdit:
                    switch (monitorSimulationCoilState)
                    {
                        case EnumMonitorSimulationCoilState.On:
                            return (Brush) new SolidBrush(WindLDROptionsData.LadderPreferences.HighlightOnlineEditColor);
                        case EnumMonitorSimulationCoilState.Off:
                            return (Brush) new SolidBrush(GlobalObjects.BackgroundColor);
                    }
                    break;
            }
            return (Brush) null;
        }
    }
}
