/*
 * One message entry: its module, number, text, severity and display string, and help id. It also
 * records where the message points: a rung index and a position on the rung, a mouse point, a rung
 * element ID, the program name and ID, a file path, and a target object. Equals is declared for
 * another IError.
 */
namespace WindLDR.CommonInterfaces
{
    using System.Drawing;
    using WindLDR.CommonExceptions;

    #region public interface IError

    public interface IError
    {
        Facility ModuleType { get; set; }

        int ErrorNumber { get; set; }

        string ErrorMessage { get; set; }

        int RungIndex { get; set; }

        Point ErrorPositionOnRung { get; set; }

        Point ErrorMousePoint { get; set; }


        Severity SeverityType { get; set; }

        string SeverityTypeDisplay { get; set; }

        int ErrorHelpId { get; set; }

        uint RungElementID { get; set; }

        string ProgramName { get; set; }

        int ProgramID { get; set; }
        
        object Target { get; set; }
        ErrorCategory ErrorCategory { get; set; }
        string FilePath { get; set; }
        bool Equals(IError otherError);
    }

    #endregion
}
