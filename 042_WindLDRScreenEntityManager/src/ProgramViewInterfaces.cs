using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// The view of the main ladder program, which also hands back the ladder it shows.
    /// </summary>
    internal interface ILadderView : IProgramView
    {
        ILadder GetLadderObject();
    }

    /// <summary>
    /// The view of a subroutine, which also hands back the subroutine it shows.
    /// </summary>
    internal interface ISubroutineView : IProgramView
    {
        ISubroutine GetSubroutineProgram();
    }
}
