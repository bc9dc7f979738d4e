// Stand-in for Word automation (Microsoft.Office.Interop.Word), the host program that the print
// manager drives: the option values that it passes.
namespace Microsoft.Office.Interop.Word
{
    public enum WdOpenFormat
    {
        wdOpenFormatAuto
    }

    public enum WdViewType
    {
        wdPrintView
    }

    public enum WdSeekView
    {
        wdSeekPrimaryHeader,
        wdSeekPrimaryFooter
    }

    public enum WdBreakType
    {
        wdSectionBreakNextPage
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft,
        wdAlignParagraphRight
    }

    public enum WdPageNumberAlignment
    {
        wdAlignPageNumberRight
    }

    public enum WdInlineShapeType
    {
        wdInlineShapeLinkedPicture
    }

    public enum WdSaveFormat
    {
        wdFormatDocumentDefault
    }
}
