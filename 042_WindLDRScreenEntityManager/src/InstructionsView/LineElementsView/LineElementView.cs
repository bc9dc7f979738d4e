using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
	/// <summary>
	/// This class provides common support, properties, and events for all the
	/// line instuctions.  All line instuctions extend from this type.
	/// </summary>
	public class LineElementView : InstructionView
	{
		#region Member Variables

		/// <summary>
		/// Static, so all views share the counters; the numbers depend on draw order and carry over
		/// between draws until reset.
		/// </summary>
		protected static int nextContinuationLineNumber;
		protected static int prevContinuationLineNumber;

		#endregion

		/// <summary>
		/// This ctor is used by all the coil banks.
		/// </summary>
		public LineElementView()
		{
		}

		/// <summary>
		/// This sets the starting value for numbering the next and the previous continuation lines to 0
		/// </summary>
		public static void ResetContinuationLineNumber()
		{
			// Call before each full draw pass, or arrow numbers keep rising across repaints.
			LineElementView.nextContinuationLineNumber = LineElementView.prevContinuationLineNumber = 0;
		}
	}
}
