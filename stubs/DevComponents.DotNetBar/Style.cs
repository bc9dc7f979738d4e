// Stands in for the DotNetBar control library (styles and colour settings, which are held and not drawn).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        public ElementStyle() { }

        public ElementStyle(Color textColor) => TextColor = textColor;

        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColorLight { get; set; }
        public Color BorderColorLight2 { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Image BackgroundImage { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ColorScheme
    {
        public List<BackgroundColorBlend> TabItemBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public List<BackgroundColorBlend> TabItemHotBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public List<BackgroundColorBlend> TabItemSelectedBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabItemBackground2 { get; set; }
        public Color TabItemHotBackground2 { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabPanelBackground2 { get; set; }
        public Color TabBorder { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBorder { get; set; }
        public Color TabItemBorderDark { get; set; }
        public Color TabItemBorderLight { get; set; }
        public Color TabItemHotBackground { get; set; }
        public Color TabItemHotBorder { get; set; }
        public Color TabItemHotBorderDark { get; set; }
        public Color TabItemHotBorderLight { get; set; }
        public Color TabItemHotText { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBorder { get; set; }
        public Color TabItemSelectedBorderDark { get; set; }
        public Color TabItemSelectedBorderLight { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemSeparator { get; set; }
        public Color TabItemSeparatorShade { get; set; }
        public Color TabItemText { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBorder { get; set; }
    }

    public class BackgroundColorBlend
    {
        /// <summary>
        /// The colour and position are dropped in this stub, unlike DotNetBar, whose
        /// BackgroundColorBlend keeps them as its Color and Position, so the blend lists in
        /// ColorScheme hold entries that carry nothing.
        /// </summary>
        public BackgroundColorBlend(Color color, float position) { }
    }

    public static class ElementStyleClassKeys
    {
        public const string DateTimeInputBackgroundKey = "DateTimeInputBackground";
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container) => container.Add(this);

        /// <summary>
        /// Setting ManagerStyle only stores the value in this stub, while in DotNetBar it changes
        /// the style of the application's controls.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class EllipticalShapeDescriptor { }

    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }

        /// <summary>
        /// The four corner sizes are ignored in this stub, unlike DotNetBar, which keeps them to
        /// round each corner of the shape.
        /// </summary>
        public RoundRectangleShapeDescriptor(int topLeft, int topRight, int bottomLeft, int bottomRight) { }
    }

    [Flags]
    public enum eTextFormat
    {
        Top = TextFormatFlags.Top,
        HorizontalCenter = TextFormatFlags.HorizontalCenter,
        WordBreak = TextFormatFlags.WordBreak,
        EndEllipsis = TextFormatFlags.EndEllipsis,
        NoClipping = TextFormatFlags.NoClipping
    }

    public static class TextDrawing
    {
        public static void DrawString(Graphics g, string text, Font font, Color color, Rectangle bounds, eTextFormat format) => TextRenderer.DrawText(g, text, font, bounds, color, (TextFormatFlags)format);

        public static Size MeasureString(Graphics g, string text, Font font, int width, eTextFormat format) => TextRenderer.MeasureText(g, text, font, new Size(width, int.MaxValue), (TextFormatFlags)format);
    }

    public static class DisplayHelp
    {
        /// <summary>
        /// Fills the rectangle with a linear gradient from color1 to color2 at the given angle (one colour when both are the same).
        /// </summary>
        public static void FillRectangle(Graphics g, Rectangle r, Color color1, Color color2, int gradientAngle)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r, color1, color2.IsEmpty ? color1 : color2, gradientAngle))
                g.FillRectangle(brush, r);
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public ListViewColorTable ListViewEx { get; } = new ListViewColorTable();
    }

    public class ListViewColorTable
    {
        public LinearGradientColorTable SelectionBackground { get; set; } = new LinearGradientColorTable();
    }

    public class LinearGradientColorTable
    {
        public Color Start { get; set; } = Color.Empty;
        public Color End { get; set; } = Color.Empty;
        public int GradientAngle { get; set; }
        public bool IsEmpty => Start.IsEmpty && End.IsEmpty;
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        /// <summary>
        /// Both colours are dropped in this stub, unlike DotNetBar, which keeps them as the canvas
        /// and base colours from which its Metro colour tables are generated.
        /// </summary>
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { }
    }
}
