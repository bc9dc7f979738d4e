// Stand-in for Word automation (Microsoft.Office.Interop.Word), the host program that the print
// manager drives to save a print-out as a Word document. Word is not part of this build: starting
// it fails as it does on a machine without Word (class not registered), and the print settings
// dialog, which looks Word up by its ProgID first, refuses the Word output. Only the members that
// the project calls are here.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The running Word program.
    /// </summary>
    public class _Application
    {
        protected _Application()
        {
        }

        public Documents Documents { get; }

        public Selection Selection { get; }

        public Window ActiveWindow { get; }

        /// <summary>
        /// Converts inches to points (72 to the inch).
        /// </summary>
        public float InchesToPoints(float inches)
        {
            return inches * 72;
        }

        public void Quit(ref object option1, ref object option2, ref object option3)
        {
        }

        public void Quit(object option1, object option2, object option3)
        {
        }
    }

    /// <summary>
    /// Starts Word; with the stand-in this always fails.
    /// </summary>
    public class Application : _Application
    {
        internal const string NotAvailable = "Word is not available: this build carries a stand-in for Word automation.";

        /// <summary>
        /// The HRESULT of a COM class that is not registered.
        /// </summary>
        internal const int ClassNotRegistered = unchecked((int)0x80040154);

        public Application()
        {
            throw new COMException(NotAvailable, ClassNotRegistered);
        }
    }
}
