/*
 * Converts between HTML markup and the styled text of a rich text box. AddHTML splits the markup
 * into tags and text runs and tracks the style in force with nesting counters and a color stack.
 * It appends each text run at the end of the box through AppendRun. GetHTML scans the box
 * character by character into runs of one style and color and wraps each run in matching tags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindLDR.UserControls
{
    /// <summary>
    /// A rich text box that takes and gives its text as HTML, the form rung comments are stored
    /// in. The markup it knows is bold (b, strong), italic (i, em), underline (u), font color, and
    /// line breaks (br, p, and plain line breaks in the text).
    /// </summary>
    public class HtmlRichTextBox : RichTextBox
    {
        /// <summary>
        /// Each match is a whole tag or a stretch of text with no '&lt;'. For example,
        /// "a&lt;b&gt;c&lt;/b&gt;" gives a, &lt;b&gt;, c and &lt;/b&gt;.
        /// </summary>
        private static readonly Regex Token = new Regex(@"<[^>]*>|[^<]+", RegexOptions.Compiled);
        private static readonly Regex ColorAttribute = new Regex(@"color\s*=\s*[""']?([#\w]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Appends the text of the HTML at the end of the box, each run in the style its tags give.
        /// </summary>
        public void AddHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return;
            }

            // Counters rather than flags keep nesting right: in <b><b>x</b>y</b> the first close
            // leaves bold at 1, so y stays bold. Math.Max below keeps a stray closing tag from
            // pushing a count under zero.
            int bold = 0, italic = 0, underline = 0;
            Stack<Color> colors = new Stack<Color>();
            bool paragraphOpen = false;

            foreach (Match match in Token.Matches(html))
            {
                string token = match.Value;
                if (!token.StartsWith("<"))
                {
                    FontStyle style = (bold > 0 ? FontStyle.Bold : FontStyle.Regular)
                        | (italic > 0 ? FontStyle.Italic : FontStyle.Regular)
                        | (underline > 0 ? FontStyle.Underline : FontStyle.Regular);
                    // Entities are decoded and CRLF is folded to a single newline, so each line
                    // break is one character, which GetHTML relies on when it cuts runs at
                    // newlines.
                    AppendRun(WebUtility.HtmlDecode(token).Replace("\r\n", "\n"), style, colors.Count > 0 ? colors.Peek() : ForeColor);
                    continue;
                }

                // The tag name is the first word left after trimming brackets, slashes and spaces:
                // "</B>" gives b, "<br/>" gives br, and "<font color=red>" gives font. Names that
                // match no case are ignored.
                string tag = token.Trim('<', '>', '/', ' ').Split(' ')[0].ToLowerInvariant();
                bool closing = token.StartsWith("</");
                int change = closing ? -1 : 1;
                switch (tag)
                {
                    case "b":
                    case "strong":
                        bold = Math.Max(0, bold + change);
                        break;
                    case "i":
                    case "em":
                        italic = Math.Max(0, italic + change);
                        break;
                    case "u":
                        underline = Math.Max(0, underline + change);
                        break;
                    case "font":
                        if (closing)
                        {
                            if (colors.Count > 0) colors.Pop();
                        }
                        else
                        {
                            Match color = ColorAttribute.Match(token);
                            // A font tag without a color repeats the current color, so the stack
                            // stays balanced with its closing tags.
                            colors.Push(color.Success ? ColorTranslator.FromHtml(color.Groups[1].Value) : (colors.Count > 0 ? colors.Peek() : ForeColor));
                        }
                        break;
                    case "br":
                        AppendRun("\n", FontStyle.Regular, ForeColor);
                        break;
                    case "p":
                        if (closing)
                        {
                            paragraphOpen = false;
                        }
                        else
                        {
                            // A newline separates paragraphs, but none is added before the first
                            // one in an empty box, so "<p>a</p><p>b</p>" gives a, a newline, then
                            // b.
                            if (paragraphOpen || TextLength > 0) AppendRun("\n", FontStyle.Regular, ForeColor);
                            paragraphOpen = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The text of the box as HTML: bold, italic and underlined runs in their tags, with line
        /// breaks as br tags when lineBreaksAsTags is set, and colored runs in font tags when
        /// withColors is set.
        /// </summary>
        public string GetHTML(bool lineBreaksAsTags, bool withColors)
        {
            StringBuilder html = new StringBuilder();
            string text = Text;
            int start = 0;
            while (start < text.Length)
            {
                Select(start, 1);
                FontStyle style = SelectionFont != null ? SelectionFont.Style : Font.Style;
                Color color = SelectionColor;
                int end = start + 1;
                // The run stops at a change of style or color, and a newline never joins a run, so
                // "ab", a newline and "cd" in one style come out as three runs.
                while (end < text.Length && text[end] != '\n' && text[start] != '\n')
                {
                    Select(end, 1);
                    FontStyle nextStyle = SelectionFont != null ? SelectionFont.Style : Font.Style;
                    if (nextStyle != style || SelectionColor != color)
                    {
                        break;
                    }
                    end++;
                }

                string run = text.Substring(start, end - start);
                if (run == "\n")
                {
                    html.Append(lineBreaksAsTags ? "<br>" : "\r\n");
                }
                else
                {
                    string encoded = WebUtility.HtmlEncode(run);
                    // Underline is wrapped first and bold last, so a bold italic run becomes
                    // <b><i>x</i></b>, with any font tag outermost.
                    if ((style & FontStyle.Underline) != 0) encoded = "<u>" + encoded + "</u>";
                    if ((style & FontStyle.Italic) != 0) encoded = "<i>" + encoded + "</i>";
                    if ((style & FontStyle.Bold) != 0) encoded = "<b>" + encoded + "</b>";
                    if (withColors && color != ForeColor) encoded = "<font color=\"" + ColorTranslator.ToHtml(color) + "\">" + encoded + "</font>";
                    html.Append(encoded);
                }
                start = end;
            }
            // The scan leaves the last character selected, and this puts the caret back at the end
            // with nothing selected.
            Select(text.Length, 0);
            return html.ToString();
        }

        private void AppendRun(string text, FontStyle style, Color color)
        {
            // An empty selection at the end makes SelectedText an append, and setting font and
            // color first gives the new text that style.
            Select(TextLength, 0);
            SelectionFont = new Font(Font, style);
            SelectionColor = color;
            SelectedText = text;
        }
    }
}
