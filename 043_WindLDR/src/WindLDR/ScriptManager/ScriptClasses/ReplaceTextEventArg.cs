/*
 * Event data for a search-and-replace request: search text, replacement text, match-case and
 * whole-word flags, and a ReplaceType. Every value is set once in the constructor and exposed
 * through get-only properties, so a handler can read the request but cannot change it.
 */
using System;

using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ReplaceTextEventArg : EventArgs
    {
        private ReplaceType actionType;
        private int methodeCall;
        private bool isWholeMatchCase;
        private bool isMatchCase;
        private string searchTextBox;
        private string replaceTextBox;

        /// <summary>
        /// The replacement text comes before the search text here, the reverse of their field
        /// order, so swapping the two string arguments still compiles but reverses the request.
        /// </summary>
        public ReplaceTextEventArg(string replaceTextBox, string searchTextBox, bool isMatchCase, bool isWholeMatchCase, ReplaceType actiontype)
        {
            this.replaceTextBox = replaceTextBox;
            this.searchTextBox = searchTextBox;
            this.isMatchCase = isMatchCase;
            this.isWholeMatchCase = isWholeMatchCase;
            this.actionType = actiontype;
        }

        public string ReplaceTextBox
        {
            get
            {
                return replaceTextBox;
            }
        }

        public string SearchTextBox
        {
            get
            {
                return searchTextBox;
            }
        }

        public bool IsMatchCase
        {
            get
            {
                return isMatchCase;
            }
        }

        public bool IsWholeMatchCase
        {
            get
            {
                return isWholeMatchCase;
            }
        }

        public ReplaceType TextReplaceType
        {
            get
            {
                return actionType;
            }
        }
    }
}
