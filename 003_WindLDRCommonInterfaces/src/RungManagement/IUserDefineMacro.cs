namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// A user-defined macro of a ladder program: a program of its own that is shown and edited
    /// like a subroutine (number, name, optional password), with the device type of each of its
    /// arguments.
    /// </summary>
    public interface IUserDefineMacro : ISubroutine
    {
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
