// Stand-in for Word automation (Microsoft.Office.Interop.Word), the host program that the print
// manager drives: a Word document. Word is not part of this build, so no document is ever made.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A document open in Word.
    /// </summary>
    public class _Document
    {
        protected _Document()
        {
        }

        public Window ActiveWindow { get; }

        public PageSetup PageSetup { get; }

        public Sections Sections { get; }

        public Tables Tables { get; }

        public InlineShapes InlineShapes { get; }

        public Range Range(ref object start, ref object end)
        {
            return null;
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object option3, ref object option4,
            ref object option5, ref object option6, ref object option7, ref object option8, ref object option9,
            ref object option10, ref object option11, ref object option12, ref object option13, ref object option14,
            ref object option15, ref object option16)
        {
        }

        public void Close(ref object option1, ref object option2, ref object option3)
        {
        }
    }

    /// <summary>
    /// Makes a new document; with the stand-in this always fails, as Word is not there.
    /// </summary>
    public class Document : _Document
    {
        public Document()
        {
            throw new COMException(Application.NotAvailable, Application.ClassNotRegistered);
        }
    }
}
