using System;

namespace WINDLDR
{
    /// <summary>
    /// One program of a project offered for import: its kind, its number in the source project,
    /// the number it gets in this project (the same unless the user changes it) and its name.
    /// </summary>
    [Serializable]
    public class ProgramInfo
    {
        public enum Types
        {
            MainProgram,
            Subroutine,
            UserDefineMacro
        }

        public ProgramInfo(Types type, int number, string name)
        {
            Type = type;
            OldNumber = number;
            NewNumber = number;
            Name = name;
        }

        public Types Type { get; private set; }

        public int OldNumber { get; private set; }

        public int NewNumber { get; set; }

        public string Name { get; set; }
    }
}
