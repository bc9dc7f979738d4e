/*
 * Draws a bookmark marker beside a rung. An embedded image is chosen from the bookmark index,
 * scaled by the graphics page scale and drawn at a position taken from the ladder preferences. If
 * no resource stream is found, the index number is drawn as dark blue text inside a box at the
 * same point.
 */
using System;
using System.Drawing;
using System.Reflection;

using WindLDR.Globals;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView
{
    internal class BookmarkView : RungElementView
    {
        public BookmarkView(DataClasses.Instructions.Bookmark rungElement)
        {
            RungElement = rungElement;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            System.IO.Stream imageStream;

            // Indices below 10 each name their own bitmap, so index 3 loads
            // "WINDLDR.Resources.Bitmaps.Bookmark3.bmp". Index 10 and above all share one flag
            // image.
            if (((DataClasses.Instructions.Bookmark)rungElement).BookmarkIndex < 10)
            {
                imageStream = entryAssembly.GetManifestResourceStream("WINDLDR.Resources.Bitmaps.Bookmark" + ((DataClasses.Instructions.Bookmark)rungElement).BookmarkIndex + ".bmp");
            }
            else
            {
                imageStream = entryAssembly.GetManifestResourceStream("WINDLDR.Resources.Bitmaps.Flag 5_16.png");
            }

            Point referencePoint = WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea();
            // The marker sits two thirds of a coil width left of the reference area, scaled by the
            // DPI ratio. For example, a CoilWidth of 30 gives 20 before scaling.
            int xPosition = (int)(referencePoint.X - (float)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth * 2 / 3) * GetDPIRatio(graphicsObject));
            // The row offset is the element's row times the rung element height, plus a third of
            // that height to move the marker down within the row.
            int yPosition = (int)(startPoint.Y + rungElement.GetStartPosition(0).Y * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() +
                                  WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() / 3);

            Point drawPoint = new Point(xPosition, yPosition);

            // GetManifestResourceStream returns null when no resource has the built name, so this
            // branch falls back to drawing text.
            if (imageStream != null)
            {
                Image image = new Bitmap(imageStream);
                Size imageSize = image.Size;

                // Ceiling keeps each side at least one pixel for a non-zero image when PageScale
                // is below 1.
                Size magnifiedImageSize = new Size((int)Math.Ceiling(imageSize.Width * graphicsObject.PageScale), (int)Math.Ceiling(imageSize.Height * graphicsObject.PageScale));
                Image magnifiedImage = new Bitmap(image, magnifiedImageSize);

                graphicsObject.DrawImage(magnifiedImage, drawPoint);
                magnifiedImage.Dispose();
                image.Dispose();
                imageStream.Dispose();
            }
            else
            {
                string bookmarkString = ((DataClasses.Instructions.Bookmark)rungElement).BookmarkIndex.ToString();
                FontFamily family = new FontFamily(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Name);

                FontStyle regularStyle = FontStyle.Regular;

                // The first style the family supports is chosen, in the order regular, bold,
                // italic. If none is supported, Regular is kept.
                if (family.IsStyleAvailable(FontStyle.Regular) == true)
                {
                    regularStyle = FontStyle.Regular;
                }
                else if (family.IsStyleAvailable(FontStyle.Bold) == true)
                {
                    regularStyle = FontStyle.Bold;
                }
                else if (family.IsStyleAvailable(FontStyle.Italic) == true)
                {
                    regularStyle = FontStyle.Italic;
                }

                FontStyle boldStyle = regularStyle | FontStyle.Bold;

                Font bookmarkFont;

                // The Font constructor throws when the family lacks the requested style, so the
                // unbolded style is used as a fallback.
                try
                {
                    bookmarkFont = new Font(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, 10.0f, boldStyle);
                }
                catch
                {
                    bookmarkFont = new Font(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, 10.0f, regularStyle);
                }

                Brush bookmarkBrush = new SolidBrush(System.Drawing.Color.DarkBlue);
                Pen boxPen = new Pen(bookmarkBrush, 2);

                // The 35 by 14 box is drawn one unit lower than the text origin so it frames the
                // number.
                graphicsObject.DrawRectangle(boxPen, new Rectangle(xPosition, yPosition + 1, 35, 14));
                graphicsObject.DrawString(bookmarkString, bookmarkFont, bookmarkBrush, drawPoint);
                boxPen.Dispose();
                bookmarkBrush.Dispose();
                bookmarkFont.Dispose();
                family.Dispose();
            }
        }
    }
}
