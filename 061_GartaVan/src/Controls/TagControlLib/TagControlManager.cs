using System;
using System.Collections.Generic;

namespace GartaVan.Controls.TagControlLib
{
    /// <summary>
    /// Shared hub of the tag text boxes: the host assigns how a new box starts and where the tag
    /// names for completion come from; each stays null until the host assigns it.
    /// </summary>
    public class TagControlManager
    {
        public delegate TResult RefFunc<T, TResult>(ref T arg);

        private static TagControlManager instance;
        public static TagControlManager Instance
        {
            get { return instance ?? (instance = new TagControlManager()); }
        }

        /// <summary>
        /// Gets the tag names to complete from, keyed by name, and fills the list it is given
        /// with the names.
        /// </summary>
        public RefFunc<List<string>, Dictionary<string, string[]>> ActionUpdateAutoCompleteTagTextBox;

        /// <summary>
        /// Sets the starting state of each new tag text box.
        /// </summary>
        public Action<TagTextBox> ActionInitialStatus;
    }
}
