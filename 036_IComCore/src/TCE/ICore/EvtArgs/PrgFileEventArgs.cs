using System;
using System.Collections.Generic;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace TCE.ICore.EvtArgs
{
    /// <summary>
    /// A program file that was added, changed or removed.
    /// </summary>
    public class PrgFileEventArgs : EventArgs
    {
        public PrgFileEventArgs(ProgramFile programFile)
        {
            ChangedProgramFile = programFile;
            ProgramFileName = programFile.Name;
            Type = programFile.Type;
        }

        public PrgFileEventArgs(ProgramFile programFile, Dictionary<string, IDevice> devices)
            : this(programFile)
        {
            PrgObject = devices;
        }

        public PrgFileEventArgs(string programFileName)
        {
            ProgramFileName = programFileName;
        }

        public ProgramFile ChangedProgramFile { get; private set; }

        public string ProgramFileName { get; private set; }

        public int Type { get; private set; }

        /// <summary>
        /// Devices handed in with a new program file, or null.
        /// </summary>
        public Dictionary<string, IDevice> PrgObject { get; private set; }
    }
}
