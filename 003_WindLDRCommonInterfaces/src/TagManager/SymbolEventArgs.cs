/*
 * Event arguments for symbol table events. SymbolEventArgs carries the changed symbol and,
 * optionally, the application it came from. PropertyChangedEventArgs adds which property changed
 * and a Change of string holding old and new values. SymbolReplaceEventArgs carries the old and
 * new symbol IDs. Every value can be reassigned through its setter.
 */
using System;
namespace WindLDR.CommonInterfaces.TagManager
{
    public class SymbolEventArgs : EventArgs
    {
        ISymbol changedSymbol;

        /// <summary>
        /// Stays at the enum's default (zero) value when the one-argument constructor is used.
        /// </summary>
        Globals.Enums.TALVINIAApplications sourceApplication;

        public SymbolEventArgs(ISymbol symbol)
        {
            changedSymbol = symbol;
        }

        public SymbolEventArgs(ISymbol symbol, Globals.Enums.TALVINIAApplications sourceApplication)
        {
            changedSymbol = symbol;
            this.sourceApplication = sourceApplication;
        }

        public ISymbol ChangedSymbol
        {
            get { return changedSymbol; }
            set { changedSymbol = value; }
        }

        public Globals.Enums.TALVINIAApplications SourceApplication
        {
            get { return sourceApplication; }
            set { sourceApplication = value; }
        }
    }

    public class SymbolReplaceEventArgs : EventArgs
    {
        int oldSymbolID;
        int newSymbolID;

        public SymbolReplaceEventArgs(int oldSymbolID, int newSymbolID)
        {
            // Assigns through the properties rather than the fields; the setters store the values
            // as given.
            OldSymbolID = oldSymbolID;
            NewSymbolID = newSymbolID;
        }

        public int OldSymbolID
        {
            get { return oldSymbolID; }
            set { oldSymbolID = value; }
        }

        public int NewSymbolID
        {
            get { return newSymbolID; }
            set { newSymbolID = value; }
        }
    }

    public class PropertyChangedEventArgs : SymbolEventArgs
    {

        Globals.Enums.SymbolProperty property;

        /// <summary>
        /// The initial empty pair is replaced by the constructor's argument, because the
        /// constructor assigns this field.
        /// </summary>
        Globals.Structures.Change<string> change = new Globals.Structures.Change<string>(string.Empty, string.Empty);

        /// <summary>
        /// Passes null to the base, so ChangedSymbol starts as null and SourceApplication at its
        /// default until a setter assigns them.
        /// </summary>
        public PropertyChangedEventArgs(Globals.Enums.SymbolProperty changedProperty, Globals.Structures.Change<string> change)
            : base(null)
        {
            property = changedProperty;
            this.change = change;
        }

        public Globals.Enums.SymbolProperty Property
        {
            get { return property; }
            set { property = value; }
        }

        public Globals.Structures.Change<string> Change
        {
            get { return change; }
            set { change = value; }
        }
    }
}
