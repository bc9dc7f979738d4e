namespace FBCommonInterfaces
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The script text a function block runs, one entry a line; empty for blocks without a script.
    /// The FBD search looks for a tag name in these lines.
    /// </summary>
    [Serializable]
    public class RungProcessingScript
    {
        private readonly List<string> textLines = new List<string>();

        /// <summary>
        /// Gets the lines of the script text.
        /// </summary>
        public List<string> TextLines
        {
            get { return textLines; }
        }
    }
}
