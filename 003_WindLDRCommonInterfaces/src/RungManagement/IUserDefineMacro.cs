using CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// A user-defined macro of a ladder program: a program of its own, like a subroutine, with a
    /// number, a name, an optional password and the device type of each of its arguments.
    /// </summary>
    public interface IUserDefineMacro : IProgram, IProgramEditor
    {
        int Number { get; set; }

        string Name { get; set; }

        string DisplayText { get; }

        bool IsProtected { get; set; }

        string Password { get; set; }

        /// <summary>
        /// The device type of each argument, one an argument.
        /// </summary>
        int[] ArgumentDeviceType { get; set; }

        /// <summary>
        /// The number of arguments.
        /// </summary>
        int ArgumentNum { get; }
    }
}
