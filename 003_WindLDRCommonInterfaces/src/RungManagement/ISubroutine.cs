using  CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// This interface defines the public set of services ascribed to a sub-routine
    /// </summary>
    public interface ISubroutine: IProgram, IProgramEditor, System.IComparable<ISubroutine>, ICloneable<ISubroutine>, System.ICloneable
    {
        /// <summary>
        /// Raised with SubroutineNumberChangedEventArgs. Number is settable, so holders of a
        /// subroutine can observe changes through this event.
        /// </summary>
        event System.EventHandler<WindLDR.CommonInterfaces.RungManagement.SubroutineNumberChangedEventArgs> NumberChanged;

        /// <summary>
        /// Gets/Sets the number of the sub-routine
        /// </summary>
        int Number { get; set; }
        /// <summary>
        /// Gets/Sets name of the sub-routine
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets the Text Information about the sub-routine
        /// </summary>
        string DisplayText { get; }

        ILadder Ladder { get; }

        IRungElement HeaderElement { get; }

        IRungElement FooterElement { get; }

        /// <summary>
        /// StartAddress is read-only here, unlike the settable StartAddress on IRung.
        /// </summary>
        int StartAddress { get; }

        bool IsProtected { get; set; }

        string Password { get; set; }
    }
}
