using System;
using System.Collections.Generic;

namespace TCE.ICore.Data
{
    /// <summary>
    /// The Allen-Bradley tags of one program file: the tags in use, keyed by ID, and the user
    /// array data types.
    /// </summary>
    [Serializable]
    public class ABTagInformation
    {
        private Dictionary<int, UserTagName> usedTagIDDict = new Dictionary<int, UserTagName>();
        private Dictionary<string, string> userArrayDataTypeDict = new Dictionary<string, string>();
        private Dictionary<string, List<UserTagName>> programDict = new Dictionary<string, List<UserTagName>>();

        public string TagFileName { get; set; }

        public Dictionary<int, UserTagName> UsedTagIDDict
        {
            get { return usedTagIDDict; }
            set { usedTagIDDict = value; }
        }

        /// <summary>
        /// User data type name to the array data type it stands for.
        /// </summary>
        public Dictionary<string, string> UserArrayDataTypeDict
        {
            get { return userArrayDataTypeDict; }
            set { userArrayDataTypeDict = value; }
        }

        /// <summary>
        /// The tags of each scope ("Controller" and each program), keyed by scope.
        /// </summary>
        public Dictionary<string, List<UserTagName>> ProgramDict
        {
            get { return programDict; }
            set { programDict = value; }
        }

        /// <summary>
        /// The Micro800 controller the tags belong to, or null.
        /// </summary>
        public ABMicro800Controller ControllerInfo { get; set; }

        /// <summary>
        /// The ID the next tag put into use gets.
        /// </summary>
        public int NextTagNameID { get; set; }
    }
}
