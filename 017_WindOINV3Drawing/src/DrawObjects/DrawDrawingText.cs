/*
 * Paints a text component. It asks the font manager for one list of glyph bitmaps per line and
 * measures every line before drawing, because the block's total thickness sets where the first
 * line starts. It then places each line along the writing direction by its own alignment and draws
 * its glyphs one after another. AllTextRectangle is reset at the start of each Paint and holds the
 * union of the drawn line rectangles.
 */
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Draws a text shape: the lines of its text in the panel's bitmap font, aligned in the
    /// selection rectangle (a vertical text stands in columns from right to left), and keeps the
    /// rectangle that all the lines cover.
    /// </summary>
    public class DrawDrawingText : DrawShape
    {
        /// <summary>
        /// Constructor for Draw Drawing Text
        /// </summary>
        public DrawDrawingText(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {
        }

        /// <summary>
        /// The text component drawn.
        /// </summary>
        public TextComponent TextComponent
        {
            // This is null when the data component is not a TextComponent, and Paint then draws
            // nothing.
            get { return this.datacomponent as TextComponent; }
        }

        /// <summary>
        /// The rectangle that the lines drawn by the last paint cover; empty before.
        /// </summary>
        public Rectangle AllTextRectangle { get; private set; }

        public override void Paint(Graphics graphics, bool isConnectionPointsCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false)
        {
            TextComponent textComponent = this.TextComponent;
            // This is cleared before the early return so that an unpainted text never keeps the
            // rectangle from an earlier paint.
            AllTextRectangle = Rectangle.Empty;
            if (textComponent == null || textComponent.TextCDC == null)
            {
                return;
            }
            TextCDC textCDC = textComponent.TextCDC;
            graphics.PageUnit = GraphicsUnit.Pixel;
            // Positions below are unzoomed pixels, and the page scale applies the zoom to them.
            graphics.PageScale = DrawingSite.ScaleZoom;
            bool isVertical = textCDC.VerticalWriting == eCheckState.E_CHECKED;
            DrawBitmapFontStruct fontStruct = new DrawBitmapFontStruct()
            {
                textToBeDrawn = textCDC.Text ?? string.Empty,
                fontIndex = textCDC.FontIndex,
                fontInfo = PartDataCDC.FontInfo,
                xMagnification = Helper.CheckAndGetMagnification(textCDC.WidthMagnification),
                yMagnification = Helper.CheckAndGetMagnification(textCDC.HeightMagnification),
                textStyle = textCDC.TextStyle,
                textColor = textCDC.ClrText,
                backgroundColor = textCDC.ClrBackground,
                shadowColor = textCDC.ClrShadow,
                isVertical = isVertical
            };
            List<List<Bitmap>> lines = WNV3FontManager.GetBitmapList(fontStruct);

            // Each line's run length (along the writing direction) and thickness.
            List<Size> lineSizes = new List<Size>();
            int blockRun = 0;
            int blockThickness = 0;
            // For horizontal text, a line's run is the sum of its glyph widths and its thickness
            // is the tallest glyph; vertical text swaps these. For example, glyphs of 8x16 and
            // 10x16 give a run of 18 and a thickness of 16, and the line thicknesses add up to
            // blockThickness.
            foreach (List<Bitmap> line in lines)
            {
                int run = 0;
                int thickness = 0;
                foreach (Bitmap glyph in line)
                {
                    run += isVertical ? glyph.Height : glyph.Width;
                    thickness = System.Math.Max(thickness, isVertical ? glyph.Width : glyph.Height);
                }
                lineSizes.Add(new Size(run, thickness));
                blockRun = System.Math.Max(blockRun, run);
                blockThickness += thickness;
            }

            Rectangle box = SelectionRectangle;
            int across;
            if (isVertical)
            {
                // Vertical columns go from right to left, so across starts at the block's right
                // edge. With X=100, Width=200, blockThickness=40 and left alignment, across is 140
                // and a first column 20 wide is drawn at 120.
                across = AlignStart(textCDC.TextAlignHorizontal, box.X, box.Width, blockThickness) + blockThickness;
            }
            else
            {
                // For horizontal text, across is the top of the current line and grows after each
                // line is drawn.
                across = AlignStart(textCDC.TextAlignVertical, box.Y, box.Height, blockThickness);
            }
            Rectangle allText = Rectangle.Empty;
            for (int index = 0; index < lines.Count; index++)
            {
                Size size = lineSizes[index];
                int along = isVertical
                    ? AlignStart(textCDC.TextAlignVertical, box.Y, box.Height, size.Width)
                    : AlignStart(textCDC.TextAlignHorizontal, box.X, box.Width, size.Width);
                if (isVertical)
                {
                    across -= size.Height;
                }
                // Size stores (run, thickness), so a vertical line's rectangle swaps the two.
                Rectangle lineRect = isVertical ? new Rectangle(across, along, size.Height, size.Width) : new Rectangle(along, across, size.Width, size.Height);
                foreach (Bitmap glyph in lines[index])
                {
                    if (isVertical)
                    {
                        // Every glyph in a column starts at the same x, so narrower glyphs sit at
                        // the column's left side.
                        graphics.DrawImage(glyph, across, along, glyph.Width, glyph.Height);
                        along += glyph.Height;
                    }
                    else
                    {
                        graphics.DrawImage(glyph, along, across, glyph.Width, glyph.Height);
                        along += glyph.Width;
                    }
                }
                if (!isVertical)
                {
                    across += size.Height;
                }
                // The first line is taken as it is, because a union with Rectangle.Empty would
                // stretch the result to the origin.
                allText = allText.IsEmpty ? lineRect : Rectangle.Union(allText, lineRect);
            }
            // When there are no lines, this stays Empty.
            AllTextRectangle = allText;
        }

        /// <summary>
        /// Where a run of the given length starts in the span: at its start for left or top, at
        /// its end for right or bottom, else centred.
        /// </summary>
        private static int AlignStart(eTextAlign align, int spanStart, int spanLength, int length)
        {
            // Left and top share a case, as do right and bottom, so either axis's setting works
            // with this method. For example, centring 30 in a span of 100 from 0 gives 35. A run
            // longer than its span starts before spanStart: centring 30 in a span of 10 gives -10.
            switch (align)
            {
                case eTextAlign.E_ALIGN_LEFT:
                case eTextAlign.E_ALIGN_TOP:
                    return spanStart;
                case eTextAlign.E_ALIGN_RIGHT:
                case eTextAlign.E_ALIGN_BOTTOM:
                    return spanStart + spanLength - length;
                default:
                    return spanStart + (spanLength - length) / 2;
            }
        }
    }
}
