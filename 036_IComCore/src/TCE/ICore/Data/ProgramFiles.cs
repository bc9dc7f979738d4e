using System;
using System.Collections.Generic;
using System.Linq;
using TCE.ICore.EvtArgs;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// The program files of the tag editor, keyed by name. First and Next (and FirstEditor and
    /// NextEditor) walk them in the order they were added; every change is announced by an event.
    /// </summary>
    public class ProgramFiles
    {
        public Dictionary<string, ProgramFile> programFiles = new Dictionary<string, ProgramFile>();

        private int cursor;
        private int editorCursor;

        public event EventHandler<PrgFileEventArgs> ProgramFileAdded;
        public event EventHandler<PrgFileEventArgs> ProgramFileRemoved;
        public event EventHandler<EventArgs> ProgramFilesCleared;
        public event EventHandler<PrgFileEventArgs> ProgramFilesModified;

        public ProgramFile First
        {
            get
            {
                cursor = 0;
                return At(cursor);
            }
        }

        public ProgramFile Next
        {
            get { return At(++cursor); }
        }

        public ProgramFile FirstEditor
        {
            get
            {
                editorCursor = 0;
                return At(editorCursor);
            }
        }

        public ProgramFile NextEditor
        {
            get { return At(++editorCursor); }
        }

        public ProgramFile ProgramFile(string name)
        {
            ProgramFile programFile;
            programFiles.TryGetValue(name, out programFile);
            return programFile;
        }

        /// <summary>
        /// Adds a program file; devices, when given, become its document's devices instead of the
        /// ones in its tag file.
        /// </summary>
        public void Add(ProgramFile programFile, Dictionary<string, IDevice> devices = null)
        {
            programFiles.Add(programFile.Name, programFile);
            if (ProgramFileAdded != null)
            {
                ProgramFileAdded(this, new PrgFileEventArgs(programFile, devices));
            }
        }

        public void AddEditor(ProgramFile programFile)
        {
            Add(programFile);
        }

        public void Remove(string name)
        {
            if (programFiles.Remove(name) && ProgramFileRemoved != null)
            {
                ProgramFileRemoved(this, new PrgFileEventArgs(name));
            }
        }

        /// <summary>
        /// Replaces the program file of the same name and announces the change.
        /// </summary>
        public void Modify(ProgramFile programFile)
        {
            programFiles[programFile.Name] = programFile;
            if (ProgramFilesModified != null)
            {
                ProgramFilesModified(this, new PrgFileEventArgs(programFile));
            }
        }

        public void Clear()
        {
            programFiles.Clear();
            if (ProgramFilesCleared != null)
            {
                ProgramFilesCleared(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empties the editor's program files without announcing it.
        /// </summary>
        public void ClearEditor()
        {
            programFiles.Clear();
        }

        private ProgramFile At(int index)
        {
            return index < programFiles.Count ? programFiles.Values.ElementAt(index) : null;
        }
    }
}
