// Stand-in for Word automation (Microsoft.Office.Interop.Word), the host program that the print
// manager drives: the parts of a document that it reaches. Word is not part of this build, so
// none of them is ever handed out; they only name the members that the project calls.
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    public interface Documents
    {
        /// <summary>
        /// Word's Open takes the file name followed by many optional arguments, with the format
        /// well down that list rather than second, while this stub takes only these two.
        /// </summary>
        Document Open(ref object fileName, ref object format);
    }

    public interface Window
    {
        View View { get; }

        Pane ActivePane { get; }
    }

    public interface Pane
    {
        View View { get; }
    }

    public interface View
    {
        WdViewType Type { get; set; }

        Zoom Zoom { get; }

        WdSeekView SeekView { get; set; }
    }

    public interface Zoom
    {
        int Percentage { get; set; }

        int PageColumns { get; set; }
    }

    public interface PageSetup
    {
        float TopMargin { get; set; }

        float BottomMargin { get; set; }

        float LeftMargin { get; set; }

        float RightMargin { get; set; }

        float HeaderDistance { get; set; }

        float FooterDistance { get; set; }
    }

    public interface Selection
    {
        Find Find { get; }

        Range Range { get; }

        InlineShapes InlineShapes { get; }

        int Delete(ref object unit, ref object count);
    }

    public interface Find
    {
        bool Execute(ref object findText, ref object option2, ref object option3, ref object option4,
            ref object option5, ref object option6, ref object option7, ref object option8, ref object option9,
            ref object replaceWith, ref object option11, ref object option12, ref object option13,
            ref object option14, ref object option15);
    }

    public interface Range
    {
        string Text { get; set; }

        Font Font { get; }

        ParagraphFormat ParagraphFormat { get; }

        Sections Sections { get; }

        void InsertBreak(ref object type);
    }

    public interface Font
    {
        float Size { get; set; }

        int Bold { get; set; }
    }

    public interface ParagraphFormat
    {
        WdParagraphAlignment Alignment { get; set; }
    }

    public interface Sections : IEnumerable
    {
        int Count { get; }

        Section this[int index] { get; }
    }

    public interface Section
    {
        HeadersFooters Headers { get; }

        HeadersFooters Footers { get; }
    }

    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex index] { get; }
    }

    public interface HeaderFooter
    {
        bool LinkToPrevious { get; set; }

        Range Range { get; }

        PageNumbers PageNumbers { get; }
    }

    public interface PageNumbers
    {
        bool RestartNumberingAtSection { get; set; }

        int StartingNumber { get; set; }

        void Add(ref object alignment, ref object firstPage);
    }

    public interface Tables
    {
        Table Add(Range range, int rows, int columns, ref object option4, ref object option5);
    }

    public interface Table
    {
        Cell Cell(int row, int column);

        void Select();
    }

    public interface Cell
    {
        Range Range { get; }
    }

    public interface InlineShapes : IEnumerable
    {
        /// <summary>
        /// Word's AddPicture also takes optional link, save and range arguments and returns the new
        /// InlineShape, while this stub takes only the file name and returns nothing.
        /// </summary>
        void AddPicture(string fileName);
    }

    public interface InlineShape
    {
        WdInlineShapeType Type { get; }

        string AlternativeText { get; set; }

        void Select();

        void Delete();
    }
}
