/*
 * Takes a snapshot of a ladder and can write it back. Backup deep-copies the main program and
 * every subroutine into a private Ladder and copies the PLC symbol table into a table object of
 * its own. RestoreLadder rebuilds the live ladder's programs from that snapshot and copies the
 * symbol table back, so Backup must run first. GetBackupLadder chains both steps to build a
 * separate ladder from the current one. While copying rungs, the communication data of certain
 * coil types is also gathered into per-type lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;


namespace WindLDR.DataClasses
{
    public class BackupLadder
    {
        List<IRung> rungList;
        /// <summary>
        /// Filled by Backup; RestoreLadder refuses to run while this is still null.
        /// </summary>
        ISymbolTable symbolTable;
        /// <summary>
        /// Holds the deep-copied programs; it is replaced by a new Ladder on every Backup call and
        /// is null until the first one.
        /// </summary>
        ILadder backupLadder;

        /// <summary>
        ///  //The following 5 Lists is used for Line Diagram Comment support
        /// Backup and Restore Rung Comments
        /// These Lists are used for comment backup on this order because when editing ladder diagram, the order of 
        /// drawing is not followed.
        /// </summary>
        List<String> PIDIndex;/* Stores PID Index*/
        List<String> AVRGIndex;/* Stores AVRG Index*/
        List<String> DISPIndex;/* Stores DISP Index*/
        List<String> DGRDIndex;/* Stores DGRD Index*/
        List<String> SOTIndex;/*Stores SOT/DOT Index*/

        #region CommonClasses.DataClasses.BackupLadder. Constructor/Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BackupLadder()
        {
            // Created only here; BackupRung appends to these lists in the order it visits rungs
            // and elements.
            this.PIDIndex = new List<string>();
            this.AVRGIndex = new List<string>();
            this.DISPIndex = new List<string>();
            this.DGRDIndex = new List<string>();
            this.SOTIndex = new List<string>();
        }
        #endregion


        public IRung GetRung(int index)
        {
            if (index < 0)
                index = 0;

            if (this.rungList.Count >= 1)
            {
                return this.rungList[index];
            }
            else
                return null;
        }

        public int GetRungCount()
        {
            return this.rungList.Count;
        }

        /// <summary>
        /// The main program is copied before the subroutines. The copied symbol table goes into a
        /// new SymbolTable(0), so the snapshot does not hold a reference to the live table object.
        /// </summary>
        public void Backup(ILadder ladder)
        {
            this.backupLadder = new DataClasses.Ladder();
            BackupProgram(this.backupLadder.MainProgram, ladder.MainProgram);

            BackupSubroutines(ladder);

            this.symbolTable = new TagManager.SymbolTable(0);
            ladder.GetPlc().SymbolTable.CopyTo(this.symbolTable);
        }

        /// <summary>
        /// Mirror of SavePositions. Both must copy the same six properties, or some cursor or
        /// selection state would not survive a backup and restore round trip.
        /// </summary>
        void RestorePositions(IProgram orgProgram, IProgram backupProgram)
        {
            orgProgram.SavedPosition = backupProgram.SavedPosition;
            orgProgram.SavedRungIndex = backupProgram.SavedRungIndex;
            orgProgram.SelectedStartRungIndex = backupProgram.SelectedStartRungIndex;
            orgProgram.SelectedEndRungIndex = backupProgram.SelectedEndRungIndex;	
            orgProgram.CurrentRungIndex = backupProgram.CurrentRungIndex;
            orgProgram.CurrentStartPosition = backupProgram.CurrentStartPosition;
        }

        void SavePositions(IProgram backupProgram, IProgram originalProgram)
        {
            backupProgram.SavedPosition = originalProgram.SavedPosition;
            backupProgram.SavedRungIndex = originalProgram.SavedRungIndex;
            backupProgram.SelectedStartRungIndex = originalProgram.SelectedStartRungIndex;
            backupProgram.SelectedEndRungIndex = originalProgram.SelectedEndRungIndex;	
            backupProgram.CurrentRungIndex = originalProgram.CurrentRungIndex;
            backupProgram.CurrentStartPosition = originalProgram.CurrentStartPosition;
        }

        /// <summary>
        /// Rungs are appended in AllRungs order, and the cursor and selection state is copied
        /// afterwards.
        /// </summary>
        void BackupProgram(IProgram backupProgram, IProgram originalProgram)
        {
            int rungCount = backupProgram.GetRungCount();
            for (int i = 0; i < rungCount; i++)
            {
                // Always deletes index 0, because each removal shifts the remaining rungs down.
                // Deleting index i instead would skip every other rung and run past the end. This
                // empties whatever the fresh target program started with before the copies are
                // added.
                backupProgram.DeleteRung(0);
            }

            foreach (IRung rung in originalProgram.AllRungs)
            {
                backupProgram.AddNewRung(BackupRung(rung));
            }
            SavePositions(backupProgram, originalProgram);

        }

        void BackupSubroutines(ILadder currentLadder)
        {
            foreach (ISubroutine currentSubroutine in currentLadder.Subroutines)
            {
                // Keeps the source subroutine's number and name. The live ladder, not
                // backupLadder, is passed as the third constructor argument.
                ISubroutine backupSubroutine = new DataClasses.Subroutine(currentSubroutine.Number, currentSubroutine.Name, currentLadder);
                BackupProgram(backupSubroutine, currentSubroutine);
                this.backupLadder.AddSubroutine(backupSubroutine);
            }
        }

        /// <summary>
        /// First scans every element and stores communication data item 0 for PID, Average, Display
        /// and DigitalRead coils in their own lists. SotDown and SotUp both go to SOTIndex. The
        /// copy is made only after this scan.
        /// </summary>
        IRung BackupRung(IRung rung)
        {
            int rungElementCount =  rung.GetRungElementCount();
            for (int i = 0; i < rungElementCount; i++)
            {
                IRungElement element = rung.GetRungElement(i);


                switch (element.GetCoilType())
                {
                    case Globals.Constants.CoilTypes.PID:
                        this.PIDIndex.Add(element.GetCommunicationData(0)); break;
                    case Globals.Constants.CoilTypes.Average:
                        this.AVRGIndex.Add(element.GetCommunicationData(0)); break;
                    case Globals.Constants.CoilTypes.Display:
                        this.DISPIndex.Add(element.GetCommunicationData(0)); break;
                    case Globals.Constants.CoilTypes.DigitalRead:
                        this.DGRDIndex.Add(element.GetCommunicationData(0)); break;
                    case Globals.Constants.CoilTypes.SotDown:
                    case Globals.Constants.CoilTypes.SotUp:
                        this.SOTIndex.Add(element.GetCommunicationData(0)); break;
                    default:
                        break;
                }
            }

            IRung deepCopy = rung.CreateDeepCopy();
            // Bookmarks are removed from the copy only; the live rung keeps its own.
            deepCopy.DeleteAllBookmarks();
            return deepCopy;
        }

        /// <summary>
        /// Returns false and changes nothing if Backup has not run. Otherwise it replaces the main
        /// program, rebuilds all subroutines and copies the symbol table back. Start pixels are
        /// recalculated last, because the restored rungs may have different heights.
        /// </summary>
        public bool RestoreLadder(ILadder ladder)
        {
            if ((this.backupLadder == null) || (this.symbolTable == null))
                return false;

            RestoreProgram(ladder.MainProgram, this.backupLadder.MainProgram);

            RestoreSubroutines(ladder);

            this.symbolTable.CopyTo(ladder.GetPlc().SymbolTable);

            ladder.RecalculateRungStartPixels();

            return true;
        }

        /// <summary>
        /// Empties the live program the same way BackupProgram empties its target, then inserts the
        /// rungs in the same order. When the program is the Program class, each AddNewRungAt call
        /// renumbers the RungIndex and StartAddress of all rungs.
        /// </summary>
        void RestoreProgram(IProgram currentProgram, IProgram backupProgram)
        {
            
            int rungCount = currentProgram.GetRungCount();
            for (int i = 0; i < rungCount; i++)
            {
                currentProgram.DeleteRung(0);
            }

            rungCount = backupProgram.GetRungCount();
            for (int i = 0; i < rungCount; i++)
            {
                IRung rung = backupProgram.GetRung(i);
                currentProgram.AddNewRungAt(i, RestoreRung(rung));
            }

            RestorePositions(currentProgram, backupProgram);
        }

        /// <summary>
        /// Existing subroutines are discarded rather than merged. Each backup subroutine becomes a
        /// new Subroutine bound to the live ladder.
        /// </summary>
        void RestoreSubroutines(ILadder currentLadder)
        {
            // Delete All Subroutines
            currentLadder.RemoveAllSubroutines();

            // Restore Subroutines.
            foreach (ISubroutine backupSubroutine in this.backupLadder.Subroutines)
            {
                ISubroutine newSubroutine = new DataClasses.Subroutine(backupSubroutine.Number, backupSubroutine.Name, currentLadder);
                RestoreProgram(newSubroutine, backupSubroutine);
                currentLadder.AddSubroutine(newSubroutine);
            }
        }

        /// <summary>
        /// Copies the backup rung again, so the snapshot stays intact and can be restored more than
        /// once. The copy is marked modified and has no whole-rung selection; its part selection is
        /// cleared using the points (-1, -1).
        /// </summary>
        IRung RestoreRung(IRung backupRung)
        {
            IRung newRung = backupRung.CreateDeepCopy();
            newRung.IsModified = true;
            newRung.SetIsRungSelected(false);
            newRung.SetIsRungPartSelected(false, new Point(-1, -1), new Point(-1, -1));
             
            int rungElementCount = newRung.GetRungElementCount();
            for (int i = 0; i < rungElementCount; i++)
            {
                IRungElement element = newRung.GetRungElement(i);
                switch (element.GetCoilType())
                {
                    case Globals.Constants.CoilTypes.PID: element.SetCommunicationData(0, this.PIDIndex.GetEnumerator().Current); this.PIDIndex.GetEnumerator().MoveNext(); break;
                    case Globals.Constants.CoilTypes.Average: element.SetCommunicationData(0, this.AVRGIndex.GetEnumerator().Current); this.AVRGIndex.GetEnumerator().MoveNext(); break;
                    case Globals.Constants.CoilTypes.Display: element.SetCommunicationData(0, this.DISPIndex.GetEnumerator().Current); this.DISPIndex.GetEnumerator().MoveNext(); break;
                    case Globals.Constants.CoilTypes.DigitalRead: element.SetCommunicationData(0, this.DGRDIndex.GetEnumerator().Current); this.DGRDIndex.GetEnumerator().MoveNext(); break;
                    case Globals.Constants.CoilTypes.SotDown:
                    case Globals.Constants.CoilTypes.SotUp: element.SetCommunicationData(0, this.SOTIndex.GetEnumerator().Current); this.SOTIndex.GetEnumerator().MoveNext(); break;
                    default:
                        break;
                }
            }
            return newRung;
        }

        

        /// <summary>
        /// Snapshots originalLadder into this object, then restores the snapshot into a new ladder
        /// with the same PLC type. Afterwards originalSymbolTable is copied over the new ladder's
        /// table, replacing the table taken from originalLadder's PLC. It returns null only if
        /// RestoreLadder fails.
        /// </summary>
        public ILadder GetBackupLadder(ILadder originalLadder, ISymbolTable originalSymbolTable)
        {
            try
            {
                Backup(originalLadder);
                ILadder backupLadder = new DataClasses.Ladder();
                // The PLC has to exist before its SymbolTable can be replaced on the next line.
                backupLadder.SetPlc(originalLadder.GetPlc().GetPLCType());
                backupLadder.GetPlc().SymbolTable = new TagManager.SymbolTable(0);
                if (RestoreLadder(backupLadder))
                {
                    originalSymbolTable.CopyTo(backupLadder.GetPlc().SymbolTable);
                    return backupLadder;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Properties

        /// <summary>
        /// List of backed up rungs
        /// </summary>
        public List<IRung> GetRungList
        {
            get { return this.rungList; }
        }

        /// <summary>
        /// Symbol table
        /// </summary>
        public ISymbolTable SymbolTable
        {
            get { return this.symbolTable; }
        }

        #endregion
    }
}
