/*
 * Built by one of three constructors: one takes a rung position (program name and id, rung index,
 * two points), one takes severity, category, target and file, and one sets only the rung index;
 * the remaining fields are set through properties. Equals decides when two messages count as the
 * same, which MessageHandler.AddMessage uses to skip duplicates when asked to.
 */
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// One error, warning or information message of a message list.
    /// </summary>
    public class Error : IError
    {
        /// <summary>
        /// Starts as Error, but only the SeverityType setter fills SeverityTypeDisplay, so an
        /// instance from the first two constructors has null display text until SeverityType is
        /// assigned.
        /// </summary>
        private Severity severityType = Severity.Error;

        public Error()
        {
            // -1 means the message is tied to no rung; SynchronizeMessageList removes only indexes
            // at or above the rung count, so -1 entries stay.
            RungIndex = -1;
        }

        /// <summary>
        /// A message about a place in a rung of a program.
        /// </summary>
        public Error(string programName, int programID, int rungIndex, string errorMessage, Point errorPositionOnRung, Point errorMousePoint)
        {
            ProgramName = programName;
            ProgramID = programID;
            RungIndex = rungIndex;
            ErrorMessage = errorMessage;
            ErrorPositionOnRung = errorPositionOnRung;
            ErrorMousePoint = errorMousePoint;
        }

        /// <summary>
        /// A message about a screen, part, dialog or file, which target names.
        /// </summary>
        public Error(string errorMessage, Severity severity, ErrorCategory errorCategory, object target, string filePath = null)
        {
            RungIndex = -1;
            ErrorMessage = errorMessage;
            SeverityType = severity;
            ErrorCategory = errorCategory;
            Target = target;
            FilePath = filePath;
        }

        public Facility ModuleType { get; set; }

        public int ErrorNumber { get; set; }

        public string ErrorMessage { get; set; }

        public int RungIndex { get; set; }

        public Point ErrorPositionOnRung { get; set; }

        public Point ErrorMousePoint { get; set; }

        public Severity SeverityType
        {
            get { return severityType; }
            set
            {
                severityType = value;
                // Keeps the display text in step with the value, e.g. Severity.Warning gives
                // "Warning", which ShowMessages prints before each message.
                SeverityTypeDisplay = value.ToString();
            }
        }

        public string SeverityTypeDisplay { get; set; }

        public int ErrorHelpId { get; set; }

        public uint RungElementID { get; set; }

        public string ProgramName { get; set; }

        public int ProgramID { get; set; }

        public object Target { get; set; }

        public ErrorCategory ErrorCategory { get; set; }

        public string FilePath { get; set; }

        public bool Equals(IError otherError)
        {
            // ErrorHelpId, RungElementID, ErrorMousePoint and SeverityTypeDisplay are left out of
            // the comparison; the static object.Equals lets two null Targets match.
            return otherError != null
                && otherError.ModuleType == ModuleType
                && otherError.ErrorNumber == ErrorNumber
                && otherError.ErrorMessage == ErrorMessage
                && otherError.RungIndex == RungIndex
                && otherError.ErrorPositionOnRung == ErrorPositionOnRung
                && otherError.SeverityType == SeverityType
                && otherError.ProgramName == ProgramName
                && otherError.ProgramID == ProgramID
                && otherError.ErrorCategory == ErrorCategory
                && Equals(otherError.Target, Target)
                && otherError.FilePath == FilePath;
        }
    }
}
