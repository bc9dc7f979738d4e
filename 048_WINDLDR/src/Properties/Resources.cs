// The images of the main program (WINDLDR). The image files are not part of the source, so each
// is a blank placeholder: 16 or 32 pixels square where its name gives the size, else 32. A FC6A/FC6B
// CPU or module the module configuration page draws is a bordered rectangle of its tile's size with its name.
using System.Drawing;

namespace WINDLDR.Properties
{
    /// <summary>
    /// Supplies the program's images as static read-only properties, and each property builds a new
    /// object on every read, so two reads never return the same instance and the caller owns what
    /// it gets. No fields are kept and no state is shared, so the properties can be read in any
    /// order and independently of each other. Many properties return an empty 16 by 16 or 32 by 32
    /// bitmap with nothing drawn on it. The FC6A and FC6B entries that call Picture get a
    /// WhiteSmoke tile 195 pixels high with a one-pixel black frame and the part label near its top
    /// left corner. These tiles are 335 pixels wide for the C and D parts and 90 wide for the FC6A
    /// modules, while the FC6A _L entries and the FC6A_P group are blank 32 by 32. NV4 alone
    /// returns an Icon, built from the handle of a fresh 32 by 32 bitmap.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Builds a bitmap width pixels wide and 195 high, paints it and returns it undisposed, so
        /// the caller owns it. Every caller in this class passes 335 or 90, which gives tiles of
        /// 335 by 195 or 90 by 195. At the default 4 bytes per pixel, these hold 65,325 pixels
        /// (261,300 bytes) or 17,550 pixels (70,200 bytes). A width of zero or less makes the
        /// Bitmap constructor throw ArgumentException before anything is drawn.
        /// </summary>
        private static Bitmap Picture(string name, int width)
        {
            // The height is fixed here and not passed in, so every tile this method makes is 195
            // high and only the width varies. The 194 used for the frame below depends on this
            // value and must change with it, or the bottom edge will be misplaced.
            Bitmap bitmap = new Bitmap(width, 195);
            // The Graphics object is disposed at the end of this block, which releases it from the
            // bitmap before the bitmap is handed back. The bitmap itself stays outside the using
            // block, because disposing it here would return an unusable object to the caller.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Clear fills every pixel, including the ones the frame will cover next, so the
                // tile starts as opaque WhiteSmoke instead of the fully transparent zeroed pixels
                // a new 32-bit ARGB bitmap holds. The frame and text are then drawn on top, and
                // clearing after them would wipe both.
                graphics.Clear(Color.WhiteSmoke);
                // GDI+ draws a one-pixel outline one pixel wider and taller than the size it is
                // given, so the sizes here are one less than the bitmap's. For width 335 the frame
                // covers columns 0 to 334 and rows 0 to 194, so it lands exactly on the last
                // column and row. Passing 335 and 195 would push the right and bottom edges just
                // outside the bitmap, where they would not show.
                graphics.DrawRectangle(Pens.Black, 0, 0, width - 1, 194);
                // The text starts 4 pixels in from the top and left, inside the frame, in the
                // system's default font. Only a start point is given and no layout rectangle, so
                // the string is never wrapped. Any part wider than the tile is simply cut off at
                // the bitmap's edge, overlapping the frame on the way.
                graphics.DrawString(name, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
            }
            // Nothing caches this bitmap, so every property read that reaches Picture pays for a
            // new allocation and a full Clear, frame and text pass.
            return bitmap;
        }

        /// <summary>
        /// Like every property in this class, the getter constructs a new object on each read. Two
        /// reads therefore give two distinct bitmaps that compare unequal by reference, and each
        /// one needs its own Dispose once the caller is done with it.
        /// </summary>
        internal static Bitmap ApplicationOptions16
        {
            // This 16 by 16 bitmap has nothing drawn on it, so all 256 pixels (1,024 bytes at 4
            // bytes each) keep the zero value of a new 32-bit ARGB bitmap, and the image renders
            // fully transparent.
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// The same construction as ApplicationOptions16. No drawing step is involved, so the only
        /// thing that tells this image apart from any other 16 by 16 entry is the property it came
        /// from.
        /// </summary>
        internal static Bitmap Buttons16
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// A 32 by 32 blank holds 1,024 pixels, which is 4,096 bytes in the default 32-bit ARGB
        /// format. It is four times the pixel count of the 16 by 16 entries, even though both
        /// render as empty.
        /// </summary>
        internal static Bitmap Close32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// A new 32 by 32 bitmap on each read. Code that keeps a reference and reads the property
        /// again gets a different object, so the two cannot be compared by reference.
        /// </summary>
        internal static Bitmap DownloaderProject32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The result is a 32 by 32 blank, so its Width and Height are both 32. It is not the 90 by
        /// 195 size of a drawn FC6A module tile.
        /// </summary>
        internal static Bitmap EmptySlot
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// This is one of the 16 by 16 entries. Its size is set only by the two arguments passed to
        /// the Bitmap constructor here, and nothing else in the class depends on it.
        /// </summary>
        internal static Bitmap ExitApplication16
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// This goes through Picture with width 335, so the result is a 335 by 195 tile labelled
        /// FC6A-C16K1CE. Each label is the property name with the underscore after FC6A or FC6B
        /// written as a hyphen, and every property that calls Picture follows that pattern.
        /// </summary>
        internal static Bitmap FC6A_C16K1CE
        {
            get { return Picture("FC6A-C16K1CE", 335); }
        }

        internal static Bitmap FC6A_C16K1DE
        {
            get { return Picture("FC6A-C16K1DE", 335); }
        }

        /// <summary>
        /// The K4 entries call Picture exactly as the K1 entries do, with the same width. The label
        /// text is the only difference between FC6A_C16K1CE and this tile.
        /// </summary>
        internal static Bitmap FC6A_C16K4CE
        {
            get { return Picture("FC6A-C16K4CE", 335); }
        }

        internal static Bitmap FC6A_C16K4DE
        {
            get { return Picture("FC6A-C16K4DE", 335); }
        }

        internal static Bitmap FC6A_C16P1CE
        {
            get { return Picture("FC6A-C16P1CE", 335); }
        }

        internal static Bitmap FC6A_C16P1DE
        {
            get { return Picture("FC6A-C16P1DE", 335); }
        }

        internal static Bitmap FC6A_C16P4CE
        {
            get { return Picture("FC6A-C16P4CE", 335); }
        }

        internal static Bitmap FC6A_C16P4DE
        {
            get { return Picture("FC6A-C16P4DE", 335); }
        }

        /// <summary>
        /// The R-series CPU entries pass the same 335 as the K and P ones. Picture makes no
        /// decision based on the label, so a tile's appearance follows only from the string and the
        /// width passed in.
        /// </summary>
        internal static Bitmap FC6A_C16R1AE
        {
            get { return Picture("FC6A-C16R1AE", 335); }
        }

        internal static Bitmap FC6A_C16R1CE
        {
            get { return Picture("FC6A-C16R1CE", 335); }
        }

        internal static Bitmap FC6A_C16R1DE
        {
            get { return Picture("FC6A-C16R1DE", 335); }
        }

        internal static Bitmap FC6A_C16R4AE
        {
            get { return Picture("FC6A-C16R4AE", 335); }
        }

        internal static Bitmap FC6A_C16R4CE
        {
            get { return Picture("FC6A-C16R4CE", 335); }
        }

        internal static Bitmap FC6A_C16R4DE
        {
            get { return Picture("FC6A-C16R4DE", 335); }
        }

        /// <summary>
        /// The C24 CPU entries keep the 335 width used for C16. The number inside the label does
        /// not affect the size, and FC6A-C24K1CE produces a tile of the same 335 by 195 as
        /// FC6A-C16K1CE.
        /// </summary>
        internal static Bitmap FC6A_C24K1CE
        {
            get { return Picture("FC6A-C24K1CE", 335); }
        }

        internal static Bitmap FC6A_C24K4CE
        {
            get { return Picture("FC6A-C24K4CE", 335); }
        }

        internal static Bitmap FC6A_C24P1CE
        {
            get { return Picture("FC6A-C24P1CE", 335); }
        }

        internal static Bitmap FC6A_C24P4CE
        {
            get { return Picture("FC6A-C24P4CE", 335); }
        }

        internal static Bitmap FC6A_C24R1AE
        {
            get { return Picture("FC6A-C24R1AE", 335); }
        }

        internal static Bitmap FC6A_C24R1CE
        {
            get { return Picture("FC6A-C24R1CE", 335); }
        }

        internal static Bitmap FC6A_C24R4AE
        {
            get { return Picture("FC6A-C24R4AE", 335); }
        }

        internal static Bitmap FC6A_C24R4CE
        {
            get { return Picture("FC6A-C24R4CE", 335); }
        }

        /// <summary>
        /// The C40 entries start here, again at 335 by 195. Their frames cover columns 0 to 334, as
        /// with the C16 and C24 tiles.
        /// </summary>
        internal static Bitmap FC6A_C40K1CE
        {
            get { return Picture("FC6A-C40K1CE", 335); }
        }

        /// <summary>
        /// The J-ending C40 labels, such as FC6A-C40K1CEJ with 13 characters, are the longest
        /// strings passed to Picture. They are still drawn from x = 4 on a 335-wide tile, and only
        /// the text differs from FC6A_C40K1CE.
        /// </summary>
        internal static Bitmap FC6A_C40K1CEJ
        {
            get { return Picture("FC6A-C40K1CEJ", 335); }
        }

        internal static Bitmap FC6A_C40K1DE
        {
            get { return Picture("FC6A-C40K1DE", 335); }
        }

        internal static Bitmap FC6A_C40K1DEJ
        {
            get { return Picture("FC6A-C40K1DEJ", 335); }
        }

        internal static Bitmap FC6A_C40K4CE
        {
            get { return Picture("FC6A-C40K4CE", 335); }
        }

        internal static Bitmap FC6A_C40K4CEJ
        {
            get { return Picture("FC6A-C40K4CEJ", 335); }
        }

        internal static Bitmap FC6A_C40K4DE
        {
            get { return Picture("FC6A-C40K4DE", 335); }
        }

        internal static Bitmap FC6A_C40K4DEJ
        {
            get { return Picture("FC6A-C40K4DEJ", 335); }
        }

        internal static Bitmap FC6A_C40P1CE
        {
            get { return Picture("FC6A-C40P1CE", 335); }
        }

        internal static Bitmap FC6A_C40P1CEJ
        {
            get { return Picture("FC6A-C40P1CEJ", 335); }
        }

        internal static Bitmap FC6A_C40P1DE
        {
            get { return Picture("FC6A-C40P1DE", 335); }
        }

        internal static Bitmap FC6A_C40P1DEJ
        {
            get { return Picture("FC6A-C40P1DEJ", 335); }
        }

        internal static Bitmap FC6A_C40P4CE
        {
            get { return Picture("FC6A-C40P4CE", 335); }
        }

        internal static Bitmap FC6A_C40P4CEJ
        {
            get { return Picture("FC6A-C40P4CEJ", 335); }
        }

        internal static Bitmap FC6A_C40P4DE
        {
            get { return Picture("FC6A-C40P4DE", 335); }
        }

        internal static Bitmap FC6A_C40P4DEJ
        {
            get { return Picture("FC6A-C40P4DEJ", 335); }
        }

        /// <summary>
        /// This entry and FC6A_C40R1AEJ after it form one of the pairs that differ only by the
        /// trailing J. Each has its own property, and each draws its own label on a separate new
        /// bitmap.
        /// </summary>
        internal static Bitmap FC6A_C40R1AE
        {
            get { return Picture("FC6A-C40R1AE", 335); }
        }

        internal static Bitmap FC6A_C40R1AEJ
        {
            get { return Picture("FC6A-C40R1AEJ", 335); }
        }

        internal static Bitmap FC6A_C40R1CE
        {
            get { return Picture("FC6A-C40R1CE", 335); }
        }

        internal static Bitmap FC6A_C40R1CEJ
        {
            get { return Picture("FC6A-C40R1CEJ", 335); }
        }

        internal static Bitmap FC6A_C40R1DE
        {
            get { return Picture("FC6A-C40R1DE", 335); }
        }

        internal static Bitmap FC6A_C40R1DEJ
        {
            get { return Picture("FC6A-C40R1DEJ", 335); }
        }

        internal static Bitmap FC6A_C40R4AE
        {
            get { return Picture("FC6A-C40R4AE", 335); }
        }

        internal static Bitmap FC6A_C40R4AEJ
        {
            get { return Picture("FC6A-C40R4AEJ", 335); }
        }

        internal static Bitmap FC6A_C40R4CE
        {
            get { return Picture("FC6A-C40R4CE", 335); }
        }

        internal static Bitmap FC6A_C40R4CEJ
        {
            get { return Picture("FC6A-C40R4CEJ", 335); }
        }

        internal static Bitmap FC6A_C40R4DE
        {
            get { return Picture("FC6A-C40R4DE", 335); }
        }

        internal static Bitmap FC6A_C40R4DEJ
        {
            get { return Picture("FC6A-C40R4DEJ", 335); }
        }

        /// <summary>
        /// The D16 entries also pass 335, so they produce tiles of the same size as the C-series
        /// CPUs, and only the drawn text changes. Their labels end in CEE, one letter longer than
        /// the matching C entries.
        /// </summary>
        internal static Bitmap FC6A_D16K1CEE
        {
            get { return Picture("FC6A-D16K1CEE", 335); }
        }

        internal static Bitmap FC6A_D16K4CEE
        {
            get { return Picture("FC6A-D16K4CEE", 335); }
        }

        internal static Bitmap FC6A_D16P1CEE
        {
            get { return Picture("FC6A-D16P1CEE", 335); }
        }

        internal static Bitmap FC6A_D16P4CEE
        {
            get { return Picture("FC6A-D16P4CEE", 335); }
        }

        internal static Bitmap FC6A_D16R1CEE
        {
            get { return Picture("FC6A-D16R1CEE", 335); }
        }

        internal static Bitmap FC6A_D16R4CEE
        {
            get { return Picture("FC6A-D16R4CEE", 335); }
        }

        /// <summary>
        /// The D32 entries pass 335 like D16. Within FC6A, the D32 entries are the last ones drawn
        /// at this width, and the FC6A entries after them that call Picture pass 90 instead.
        /// </summary>
        internal static Bitmap FC6A_D32K3CEE
        {
            get { return Picture("FC6A-D32K3CEE", 335); }
        }

        internal static Bitmap FC6A_D32K4CEE
        {
            get { return Picture("FC6A-D32K4CEE", 335); }
        }

        internal static Bitmap FC6A_D32P3CEE
        {
            get { return Picture("FC6A-D32P3CEE", 335); }
        }

        internal static Bitmap FC6A_D32P4CEE
        {
            get { return Picture("FC6A-D32P4CEE", 335); }
        }

        /// <summary>
        /// Width 90 gives a 90 by 195 tile whose frame covers columns 0 to 89. Text starting at
        /// column 4 has columns 4 to 89 before the bitmap ends, so a label wider than 86 pixels in
        /// the default font is cut off at the right edge.
        /// </summary>
        internal static Bitmap FC6A_EXM1M
        {
            get { return Picture("FC6A-EXM1M", 90); }
        }

        /// <summary>
        /// The _L companion of FC6A_EXM1M does not call Picture; it is a blank 32 by 32 bitmap. The
        /// pair therefore returns images of different sizes, 90 by 195 for the plain name and 32 by
        /// 32 here.
        /// </summary>
        internal static Bitmap FC6A_EXM1M_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_EXM1S
        {
            get { return Picture("FC6A-EXM1S", 90); }
        }

        /// <summary>
        /// The properties appear in ordinal name order, where 4 sorts before the underscore, so
        /// FC6A_EXM1S4 and its _L sit between FC6A_EXM1S and FC6A_EXM1S_L. Their position has no
        /// effect, because each property stands alone.
        /// </summary>
        internal static Bitmap FC6A_EXM1S4
        {
            get { return Picture("FC6A-EXM1S4", 90); }
        }

        internal static Bitmap FC6A_EXM1S4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_EXM1S_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_EXM2
        {
            get { return Picture("FC6A-EXM2", 90); }
        }

        /// <summary>
        /// FC6A-EXM24 draws at width 90 just like FC6A-EXM2. An extra character in the label only
        /// moves where the text ends, not the tile size.
        /// </summary>
        internal static Bitmap FC6A_EXM24
        {
            get { return Picture("FC6A-EXM24", 90); }
        }

        internal static Bitmap FC6A_EXM24_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_EXM2_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The F2M entries follow the same module pattern: the plain name calls Picture with 90,
        /// and the _L name returns a 32 by 32 blank.
        /// </summary>
        internal static Bitmap FC6A_F2M1
        {
            get { return Picture("FC6A-F2M1", 90); }
        }

        internal static Bitmap FC6A_F2M1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_F2M4
        {
            get { return Picture("FC6A-F2M4", 90); }
        }

        internal static Bitmap FC6A_F2M4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_F2MR1
        {
            get { return Picture("FC6A-F2MR1", 90); }
        }

        internal static Bitmap FC6A_F2MR1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_F2MR4
        {
            get { return Picture("FC6A-F2MR4", 90); }
        }

        internal static Bitmap FC6A_F2MR4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-HPH1 is drawn on a 90 by 195 tile. The companion FC6A_HPH1_L below returns a blank
        /// 32 by 32 bitmap and has no label.
        /// </summary>
        internal static Bitmap FC6A_HPH1
        {
            get { return Picture("FC6A-HPH1", 90); }
        }

        internal static Bitmap FC6A_HPH1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J2C1
        {
            get { return Picture("FC6A-J2C1", 90); }
        }

        internal static Bitmap FC6A_J2C1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J2C4
        {
            get { return Picture("FC6A-J2C4", 90); }
        }

        internal static Bitmap FC6A_J2C4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J4A1
        {
            get { return Picture("FC6A-J4A1", 90); }
        }

        internal static Bitmap FC6A_J4A1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J4A4
        {
            get { return Picture("FC6A-J4A4", 90); }
        }

        internal static Bitmap FC6A_J4A4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-J4CH1Y is 11 characters long, among the longest labels drawn at width 90. With only
        /// 86 pixels from x = 4 to the edge, it is one of the first whose end will be cut off,
        /// depending on the default font's size.
        /// </summary>
        internal static Bitmap FC6A_J4CH1Y
        {
            get { return Picture("FC6A-J4CH1Y", 90); }
        }

        internal static Bitmap FC6A_J4CH1Y_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J4CH4Y
        {
            get { return Picture("FC6A-J4CH4Y", 90); }
        }

        internal static Bitmap FC6A_J4CH4Y_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J4CN1
        {
            get { return Picture("FC6A-J4CN1", 90); }
        }

        internal static Bitmap FC6A_J4CN1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J4CN4
        {
            get { return Picture("FC6A-J4CN4", 90); }
        }

        internal static Bitmap FC6A_J4CN4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The J8 entries are built exactly like the J4 ones: a 90-wide labelled tile for the plain
        /// name and a 32 by 32 blank for _L.
        /// </summary>
        internal static Bitmap FC6A_J8A1
        {
            get { return Picture("FC6A-J8A1", 90); }
        }

        internal static Bitmap FC6A_J8A1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J8A4
        {
            get { return Picture("FC6A-J8A4", 90); }
        }

        internal static Bitmap FC6A_J8A4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J8CU1
        {
            get { return Picture("FC6A-J8CU1", 90); }
        }

        internal static Bitmap FC6A_J8CU1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_J8CU4
        {
            get { return Picture("FC6A-J8CU4", 90); }
        }

        internal static Bitmap FC6A_J8CU4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-K2A1 draws at width 90. As with every call to Picture, the frame and text are
        /// painted before the bitmap is returned, so the caller receives a finished image.
        /// </summary>
        internal static Bitmap FC6A_K2A1
        {
            get { return Picture("FC6A-K2A1", 90); }
        }

        internal static Bitmap FC6A_K2A1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_K2A4
        {
            get { return Picture("FC6A-K2A4", 90); }
        }

        internal static Bitmap FC6A_K2A4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_K4A1
        {
            get { return Picture("FC6A-K4A1", 90); }
        }

        internal static Bitmap FC6A_K4A1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_K4A4
        {
            get { return Picture("FC6A-K4A4", 90); }
        }

        internal static Bitmap FC6A_K4A4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-L03CN1 is another 11-character label on a 90-wide tile. Text that runs past column
        /// 89 is dropped, not wrapped.
        /// </summary>
        internal static Bitmap FC6A_L03CN1
        {
            get { return Picture("FC6A-L03CN1", 90); }
        }

        internal static Bitmap FC6A_L03CN1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_L03CN4
        {
            get { return Picture("FC6A-L03CN4", 90); }
        }

        internal static Bitmap FC6A_L03CN4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_L06A1
        {
            get { return Picture("FC6A-L06A1", 90); }
        }

        internal static Bitmap FC6A_L06A1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_L06A4
        {
            get { return Picture("FC6A-L06A4", 90); }
        }

        internal static Bitmap FC6A_L06A4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The M08BR and M24BR entries pass 90 like the other modules. Each read repeats the full
        /// Clear, frame and text pass on a new 70,200-byte bitmap.
        /// </summary>
        internal static Bitmap FC6A_M08BR1
        {
            get { return Picture("FC6A-M08BR1", 90); }
        }

        internal static Bitmap FC6A_M08BR1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_M08BR4
        {
            get { return Picture("FC6A-M08BR4", 90); }
        }

        internal static Bitmap FC6A_M08BR4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_M24BR1
        {
            get { return Picture("FC6A-M24BR1", 90); }
        }

        internal static Bitmap FC6A_M24BR1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_M24BR4
        {
            get { return Picture("FC6A-M24BR4", 90); }
        }

        internal static Bitmap FC6A_M24BR4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-N08A11 ends in 11, but the width passed is still 90. No number inside the label
        /// reaches the size arguments.
        /// </summary>
        internal static Bitmap FC6A_N08A11
        {
            get { return Picture("FC6A-N08A11", 90); }
        }

        internal static Bitmap FC6A_N08A11_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N08A14
        {
            get { return Picture("FC6A-N08A14", 90); }
        }

        internal static Bitmap FC6A_N08A14_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N08B1
        {
            get { return Picture("FC6A-N08B1", 90); }
        }

        internal static Bitmap FC6A_N08B1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N08B4
        {
            get { return Picture("FC6A-N08B4", 90); }
        }

        internal static Bitmap FC6A_N08B4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N16B1
        {
            get { return Picture("FC6A-N16B1", 90); }
        }

        internal static Bitmap FC6A_N16B1_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A_N16B3 sits between N16B1 and N16B4 in name order. Like them, it returns a 90 by 195
        /// tile, and its _L returns a 32 by 32 blank.
        /// </summary>
        internal static Bitmap FC6A_N16B3
        {
            get { return Picture("FC6A-N16B3", 90); }
        }

        internal static Bitmap FC6A_N16B3_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N16B4
        {
            get { return Picture("FC6A-N16B4", 90); }
        }

        internal static Bitmap FC6A_N16B4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_N32B3
        {
            get { return Picture("FC6A-N32B3", 90); }
        }

        internal static Bitmap FC6A_N32B3_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Unlike the other FC6A module entries, this one does not call Picture. Every FC6A_P
        /// property, from FC6A_PC1 through FC6A_PTS4_L, returns a blank 32 by 32 bitmap, with or
        /// without _L, so none of them carries a drawn label.
        /// </summary>
        internal static Bitmap FC6A_PC1
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PC1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PC3
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PC3_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PC4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PC4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The FC6A_P entries are all 32 by 32 blanks, so FC6A_PH1 and FC6A_PH1_L give images of
        /// the same size. This differs from pairs such as FC6A_HPH1 and FC6A_HPH1_L, whose sizes
        /// differ.
        /// </summary>
        internal static Bitmap FC6A_PH1
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PH1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PJ2A
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PJ2A_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PJ2CP
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PJ2CP_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PK2AV
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PK2AV_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PK2AW
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PK2AW_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A_PMK4 returns an empty 4,096-byte bitmap, identical in content to FC6A_PMK4_L and
        /// the other FC6A_P entries. Only the property read tells them apart.
        /// </summary>
        internal static Bitmap FC6A_PMK4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PMK4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PMS4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PMS4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PN4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PN4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PTK4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PTK4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A_PTS4 and FC6A_PTS4_L close the FC6A_P group, and both are 32 by 32 blanks.
        /// </summary>
        internal static Bitmap FC6A_PTS4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_PTS4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The labelled tiles resume here: FC6A_R081 is 90 by 195 with the text FC6A-R081, and
        /// FC6A_R081_L below is again a 32 by 32 blank.
        /// </summary>
        internal static Bitmap FC6A_R081
        {
            get { return Picture("FC6A-R081", 90); }
        }

        internal static Bitmap FC6A_R081_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_R084
        {
            get { return Picture("FC6A-R084", 90); }
        }

        internal static Bitmap FC6A_R084_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_R161
        {
            get { return Picture("FC6A-R161", 90); }
        }

        internal static Bitmap FC6A_R161_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_R164
        {
            get { return Picture("FC6A-R164", 90); }
        }

        internal static Bitmap FC6A_R164_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-SAK64 is drawn at width 90, so the tile is the same size as every other labelled
        /// FC6A module tile.
        /// </summary>
        internal static Bitmap FC6A_SAK64
        {
            get { return Picture("FC6A-SAK64", 90); }
        }

        internal static Bitmap FC6A_SAK64_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_SIF52
        {
            get { return Picture("FC6A-SIF52", 90); }
        }

        /// <summary>
        /// FC6A_SIF524 is placed between FC6A_SIF52 and FC6A_SIF52_L because the properties follow
        /// ordinal name order. Each of the four still builds its own independent bitmap.
        /// </summary>
        internal static Bitmap FC6A_SIF524
        {
            get { return Picture("FC6A-SIF524", 90); }
        }

        internal static Bitmap FC6A_SIF524_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_SIF52_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The T08, T16 and T32 entries all pass 90. A K or P in the label changes only the drawn
        /// text.
        /// </summary>
        internal static Bitmap FC6A_T08K1
        {
            get { return Picture("FC6A-T08K1", 90); }
        }

        internal static Bitmap FC6A_T08K1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T08K4
        {
            get { return Picture("FC6A-T08K4", 90); }
        }

        internal static Bitmap FC6A_T08K4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T08P1
        {
            get { return Picture("FC6A-T08P1", 90); }
        }

        internal static Bitmap FC6A_T08P1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T08P4
        {
            get { return Picture("FC6A-T08P4", 90); }
        }

        internal static Bitmap FC6A_T08P4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16K1
        {
            get { return Picture("FC6A-T16K1", 90); }
        }

        internal static Bitmap FC6A_T16K1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16K3
        {
            get { return Picture("FC6A-T16K3", 90); }
        }

        internal static Bitmap FC6A_T16K3_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16K4
        {
            get { return Picture("FC6A-T16K4", 90); }
        }

        internal static Bitmap FC6A_T16K4_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16P1
        {
            get { return Picture("FC6A-T16P1", 90); }
        }

        internal static Bitmap FC6A_T16P1_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16P3
        {
            get { return Picture("FC6A-T16P3", 90); }
        }

        internal static Bitmap FC6A_T16P3_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T16P4
        {
            get { return Picture("FC6A-T16P4", 90); }
        }

        internal static Bitmap FC6A_T16P4_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// FC6A-T32K3 is drawn at 90 by 195. Its _L companion below, like every FC6A _L entry in
        /// this class, is a 32 by 32 blank.
        /// </summary>
        internal static Bitmap FC6A_T32K3
        {
            get { return Picture("FC6A-T32K3", 90); }
        }

        internal static Bitmap FC6A_T32K3_L
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FC6A_T32P3
        {
            get { return Picture("FC6A-T32P3", 90); }
        }

        internal static Bitmap FC6A_T32P3_L
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// The FC6B entries pass the same 335 width as the FC6A C and D entries, but their labels
        /// are shorter. For example, FC6B-C16K1C drops the final E of FC6A-C16K1CE, which shows
        /// that the width does not depend on label length.
        /// </summary>
        internal static Bitmap FC6B_C16K1C
        {
            get { return Picture("FC6B-C16K1C", 335); }
        }

        internal static Bitmap FC6B_C16K4C
        {
            get { return Picture("FC6B-C16K4C", 335); }
        }

        internal static Bitmap FC6B_C16P1C
        {
            get { return Picture("FC6B-C16P1C", 335); }
        }

        internal static Bitmap FC6B_C16P4C
        {
            get { return Picture("FC6B-C16P4C", 335); }
        }

        /// <summary>
        /// FC6B-C16R1A goes through Picture at 335, producing a 335 by 195 tile with its frame on
        /// columns 0 to 334.
        /// </summary>
        internal static Bitmap FC6B_C16R1A
        {
            get { return Picture("FC6B-C16R1A", 335); }
        }

        internal static Bitmap FC6B_C16R1C
        {
            get { return Picture("FC6B-C16R1C", 335); }
        }

        internal static Bitmap FC6B_C16R4A
        {
            get { return Picture("FC6B-C16R4A", 335); }
        }

        internal static Bitmap FC6B_C16R4C
        {
            get { return Picture("FC6B-C16R4C", 335); }
        }

        internal static Bitmap FC6B_C24K1C
        {
            get { return Picture("FC6B-C24K1C", 335); }
        }

        internal static Bitmap FC6B_C24K4C
        {
            get { return Picture("FC6B-C24K4C", 335); }
        }

        internal static Bitmap FC6B_C24P1C
        {
            get { return Picture("FC6B-C24P1C", 335); }
        }

        internal static Bitmap FC6B_C24P4C
        {
            get { return Picture("FC6B-C24P4C", 335); }
        }

        internal static Bitmap FC6B_C24R1A
        {
            get { return Picture("FC6B-C24R1A", 335); }
        }

        internal static Bitmap FC6B_C24R1C
        {
            get { return Picture("FC6B-C24R1C", 335); }
        }

        internal static Bitmap FC6B_C24R4A
        {
            get { return Picture("FC6B-C24R4A", 335); }
        }

        internal static Bitmap FC6B_C24R4C
        {
            get { return Picture("FC6B-C24R4C", 335); }
        }

        /// <summary>
        /// The FC6B C40 entries have no J-ending variants, unlike FC6A. Each one here is a single
        /// property drawing a single 335-wide tile.
        /// </summary>
        internal static Bitmap FC6B_C40K1C
        {
            get { return Picture("FC6B-C40K1C", 335); }
        }

        internal static Bitmap FC6B_C40K4C
        {
            get { return Picture("FC6B-C40K4C", 335); }
        }

        internal static Bitmap FC6B_C40P1C
        {
            get { return Picture("FC6B-C40P1C", 335); }
        }

        internal static Bitmap FC6B_C40P4C
        {
            get { return Picture("FC6B-C40P4C", 335); }
        }

        internal static Bitmap FC6B_C40R1A
        {
            get { return Picture("FC6B-C40R1A", 335); }
        }

        internal static Bitmap FC6B_C40R1C
        {
            get { return Picture("FC6B-C40R1C", 335); }
        }

        internal static Bitmap FC6B_C40R4A
        {
            get { return Picture("FC6B-C40R4A", 335); }
        }

        internal static Bitmap FC6B_C40R4C
        {
            get { return Picture("FC6B-C40R4C", 335); }
        }

        /// <summary>
        /// The FC6B D entries end in C instead of the CEE of the matching FC6A labels, as in
        /// FC6B-D16K1C against FC6A-D16K1CEE. They are still drawn at 335.
        /// </summary>
        internal static Bitmap FC6B_D16K1C
        {
            get { return Picture("FC6B-D16K1C", 335); }
        }

        internal static Bitmap FC6B_D16K4C
        {
            get { return Picture("FC6B-D16K4C", 335); }
        }

        internal static Bitmap FC6B_D16P1C
        {
            get { return Picture("FC6B-D16P1C", 335); }
        }

        internal static Bitmap FC6B_D16P4C
        {
            get { return Picture("FC6B-D16P4C", 335); }
        }

        internal static Bitmap FC6B_D16R1C
        {
            get { return Picture("FC6B-D16R1C", 335); }
        }

        internal static Bitmap FC6B_D16R4C
        {
            get { return Picture("FC6B-D16R4C", 335); }
        }

        internal static Bitmap FC6B_D32K3C
        {
            get { return Picture("FC6B-D32K3C", 335); }
        }

        internal static Bitmap FC6B_D32K4C
        {
            get { return Picture("FC6B-D32K4C", 335); }
        }

        internal static Bitmap FC6B_D32P3C
        {
            get { return Picture("FC6B-D32P3C", 335); }
        }

        /// <summary>
        /// This is the last property that calls Picture. Every property below returns a blank
        /// Bitmap, or an Icon in the case of NV4.
        /// </summary>
        internal static Bitmap FC6B_D32P4C
        {
            get { return Picture("FC6B-D32P4C", 335); }
        }

        /// <summary>
        /// FT1J is a blank 32 by 32 bitmap with no number in its name that could set a size.
        /// </summary>
        internal static Bitmap FT1J
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FT2ATouch
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Form_16 ends in 16 after an underscore and returns a 16 by 16 bitmap. The underscore
        /// makes no difference to the size, which comes only from the constructor arguments.
        /// </summary>
        internal static Bitmap Form_16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap HG2G_V
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// HG5_4_3G_V contains several digits but returns 32 by 32. The digits in its name play no
        /// part in the size.
        /// </summary>
        internal static Bitmap HG5_4_3G_V
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Help16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Lamps16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Listings32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap New32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Off16 and On16 below return bitmaps of the same 16 by 16 size with identical empty
        /// content. A caller that compares the pixels of the two cannot tell them apart.
        /// </summary>
        internal static Bitmap Off16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap On16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Open32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Print32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap PrintPreview32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Project_Export32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap PrintSetting32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Property32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// RemoteIOSlave16 is a 16 by 16 blank of 256 pixels, a quarter of the pixel count of a 32
        /// by 32 entry.
        /// </summary>
        internal static Bitmap RemoteIOSlave16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Save32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap SaveAs32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Subroutine
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Subroutine, Subroutine_New and Subroutine_Modified further down are three separate
        /// properties. Each returns its own fresh 32 by 32 blank.
        /// </summary>
        internal static Bitmap Subroutine_New
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap WindLDRProject32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Like disconnect below it, this property starts with a lowercase letter but is built the
        /// same way as the other 32 by 32 entries.
        /// </summary>
        internal static Bitmap connect
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap disconnect
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap AsiMasterConfiguration32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Bookmark0 through Bookmark9 are ten separate properties, each returning a fresh 32 by 32
        /// blank. The trailing digit does not affect the size.
        /// </summary>
        internal static Bitmap Bookmark0
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark1
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark2
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark3
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark4
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark5
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark6
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark7
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark8
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Bookmark9
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap CalendarClock32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap CartridgesModules32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap CommPorts32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap ConnectionSettings32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap CustomMonitor16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap DeviceSettings32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// E_mail16 and the other entries that end in 16 return 16 by 16 bitmaps. The underscore
        /// inside the name does not change this.
        /// </summary>
        internal static Bitmap E_mail16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap EmailAddressBook16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap EmailEditor16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap EmailSettings32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// EthernetPort1_32 and EthernetPort2_32 differ only by the digit before the underscore,
        /// and both return 32 by 32 bitmaps.
        /// </summary>
        internal static Bitmap EthernetPort1_32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap EthernetPort2_32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap ExpansionDataRegister32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FAS32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap FTPServerManager16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap File
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Flag_5_16 ends in 16 and returns 16 by 16. The 5 inside the name has no effect on the
        /// size.
        /// </summary>
        internal static Bitmap Flag_5_16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Folder32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap InputConfiguration32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap KeyMatrix32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap LCD32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// MainProgram returns a 32 by 32 blank, like the other entries whose names end without 16
        /// or 32.
        /// </summary>
        internal static Bitmap MainProgram
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap MemoryBackup32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap NetworkManagement32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap NetworkSettings32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap ProgramProtection32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// ProtectedSubroutine16 is 16 by 16, while Subroutine is 32 by 32, so the two images are
        /// different sizes.
        /// </summary>
        internal static Bitmap ProtectedSubroutine16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap ProtectedUserDefinedMacro
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap RecipeData16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap RemoteHost16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap RunStopControl32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Script16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap SelfDiagnostic32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Subroutine_Modified
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap TagEditor32
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap TextManager16
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// UserDefinedMacro and its _Modified and _New variants below are three independent 32 by
        /// 32 blanks. Reading one never affects what the others return.
        /// </summary>
        internal static Bitmap UserDefinedMacro
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap UserDefinedMacro_Modified
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap UserDefinedMacro_New
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Web16 and WebPageEditor16 are 16 by 16, while WebServer32 further down is 32 by 32.
        /// </summary>
        internal static Bitmap Web16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap WebPageEditor16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap WebServer32
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// buttonUserAccount_Icon1 returns a 32 by 32 blank; the 1 at its end plays no part in the
        /// size.
        /// </summary>
        internal static Bitmap buttonUserAccount_Icon1
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// NV4 is the only property typed as Icon instead of Bitmap. Like the bitmap properties, it
        /// builds a new object on every read, and its image is 32 by 32.
        /// </summary>
        internal static Icon NV4
        {
            // GetHicon makes a Windows icon handle from the new bitmap's pixels, and
            // Icon.FromHandle wraps that handle. Nothing is drawn on the bitmap first, so the icon
            // carries the bitmap's initial empty content.
            get { return Icon.FromHandle(new Bitmap(32, 32).GetHicon()); }
        }
    }
}
