/*
 * Event arguments for subroutine events. SubroutineAddedEventArgs carries the subroutine given to
 * its constructor, and the subroutine can be replaced through the setter.
 * SubroutineNumberChangedEventArgs carries a Change of int holding old and new numbers. That
 * change starts as (0, 0), so the parameterless constructor leaves both values at zero.
 */
using System;
namespace WindLDR.CommonInterfaces.RungManagement
{
    public class SubroutineAddedEventArgs : EventArgs
    {
        private ISubroutine subroutine;

        public SubroutineAddedEventArgs(ISubroutine subroutine)
        {
            this.subroutine = subroutine;
        }

        public ISubroutine Subroutine
        {
            get
            {
                return subroutine;
            }
            set
            {
                subroutine = value;
            }
        }
    }

    public class SubroutineNumberChangedEventArgs : EventArgs
    {

        Globals.Structures.Change<int> _change = new Globals.Structures.Change<int>(0, 0);

        public SubroutineNumberChangedEventArgs()
        {
        }

        public SubroutineNumberChangedEventArgs(int prevNumber, int newNumber)
        {
            // Only this constructor overwrites the initial (0, 0); for example, a change from 3 to
            // 5 yields OldValue 3 and NewValue 5.
            _change.OldValue = prevNumber;
            _change.NewValue = newNumber;
        }

        public Globals.Structures.Change<int> Change
        {
            get { return _change; }
            set { _change = value; }
        }
    }
}
