/*
 * Drives monitoring and simulation sessions for a program editor. The constructor picks a handler
 * by editor mode. A background read/write thread then runs queued PLC commands, sends pending
 * operand writes, reads PLC status and every merged operand block, decodes the bytes into each
 * operand's value, and copies those values into rung elements or function blocks. Operands are
 * registered with reference counts in readMonitorList and grouped into read blocks in
 * operandsToReadList. lock(this) guards the registrations and section guards the blocks.
 * Simulation mode adds a thread that runs the simulated program. Force tables, write validation
 * and display formatting work through the same handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Threading;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using MonitorTypes = WindLDR.Globals.Constants.MonitorTypes;
using CoilTypes = WindLDR.Globals.Constants.CoilTypes;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.TagManager;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using System.Windows.Forms;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Subclasses fill the read list in BuildReadMonitorList, which is called at start and after
    /// each screen change. The base class registers nothing on its own.
    /// </summary>
    public class MonitorSimulationMgr : IMonitorSimulationManager
    {
        #region structures

        public delegate void UpdateSerialPortMonitor(SerialData serialData);

        #endregion structures

        #region data members

        protected int programID;
        private ICircuitDiagram fbdDiagram;

        /// <summary>
        /// Maps operand strings to force states. Lookups use the exact string, so writers and
        /// readers must agree on its form. Add-based calls throw on a key that is already present.
        /// </summary>
        private Dictionary<String, Globals.Enums.ForceStatus> forceData = new Dictionary<string, WindLDR.Globals.Enums.ForceStatus>();

        private ISymbolTable m_SymbolTable;

        /// <summary>
        /// Ten slots per dialog kind. AddDialogStatus hands out the first free index and
        /// DeleteDialogStatus frees it, so at most ten dialogs of one kind hold a slot at a time.
        /// </summary>
        private Boolean[] directMonitorDialogStatus = new Boolean[10];
        private Boolean[] directSetResetDialogStatus = new Boolean[10];
        private Boolean[] batchMonitorDialogStatus = new Boolean[10];
        private Boolean[] pointWriteDialogStatus = new Boolean[10];


        protected System.Data.DataTable references;
        private Globals.Enums.EnumEditorMode m_EditorMode;

        private IMonitorSimulationHandler m_MonitorSimulationHandler;
        /// <summary>
        /// Ladder or function-block places whose shown value UpdateMonitorListElements refreshes
        /// from readMonitorList after each read pass.
        /// </summary>
        protected List<MonitorItem> m_lstMonitorList;

        private UpdateView m_delUpdateView;

        private Thread m_monitorSimulationExecutionThread;
        private Thread monitorSimulationReadThread;

        /// <summary>
        /// One entry per distinct pair of operand string and monitor type, with separate program
        /// and dialog reference counts. Each entry holds the value decoded by the last pass.
        /// </summary>
        protected List<MonitorReadOperand> readMonitorList;
        /// <summary>
        /// Lock for operandsToReadList. The read loop holds it while it reads every block, so
        /// adding or removing a block waits until the pass ends.
        /// </summary>
        private object section = new object();
        /// <summary>
        /// Merged read requests. Each block covers neighbouring operands read in one protocol call
        /// and lists the items whose values it updates.
        /// </summary>
        private List<IOperandToMonitor> operandsToReadList;
        /// <summary>
        /// Writes queued by WriteOperandNewValue. WriteMonitorData sends them oldest first on the
        /// read/write thread.
        /// </summary>
        private List<MonitorOperand> writeMonitorList;

        /// <summary>
        /// Set by WriteOperandNewValue when a write must go to the device. Read passes stop at
        /// their next check, and the thread sends the writes before it clears the flag.
        /// </summary>
        private Boolean m_bIsDataWrite;
        /// <summary>
        /// Commands for WritePLCStatus. Because this is a stack, the item pushed last runs first.
        /// </summary>
        private Stack<object> m_StackEnumPLCData;

        /// <summary>
        /// Collects blocks whose read returned no bytes. It is replaced by a new empty collection
        /// as soon as any block read returns data.
        /// </summary>
        private IUnReadOperands listOfUnreadOperands = new UnReadOperands();

        private UpdatePLCStatusData m_delUpdatePLCStatusData;
        private UpdateForceIODialog updateForceIOData;
        private UpdatePIDMonitorDialog updatePIDMonitorDialog;
        /// <summary>
        /// False while a registration change is under way. ReadMonitorData skips its pass, or
        /// leaves it between blocks, while this is false.
        /// </summary>
        protected bool useReadMonitorList;

        /// <summary>
        /// Stop request shared by both threads. Their loops check it between steps and do not end
        /// in the middle of a protocol call.
        /// </summary>
        protected bool stopSimulationMonitoring;

        /// <summary>
        /// Result of the last protect release or protect write. It is handed to one status update
        /// and then reset to null.
        /// </summary>
        private bool? protectState = null;

        private Boolean screenRectangleChanged;

        private IPLCStatusData plcStatusData;
        private IPlc currentPLC;
        private INetworkConnectionSettingData networkConnectionSettingData;

        protected Boolean forceSupported = false;

        const int delayBetweenRequestsForTouch = 10;

        protected IProgramEditor programEditor;
        #endregion data members

        #region constructor
        /// <summary>
        /// The handler depends on the editor mode. Monitor and OfflineSimulation use a
        /// MonitorManager over the protocol. Simulation uses the FBD or LAD simulation manager,
        /// chosen by IsFBDProgram. Any other mode leaves the handler null. forceSupported is also
        /// copied to the global GlobalObjects.IsForceSupported.
        /// </summary>
        public MonitorSimulationMgr(EnumEditorMode operatingMode, int programID, IProgramEditor programEditor, ISymbolTable symbolTable, IProtocol protocol, Boolean forceSupported)
        {
            this.programID = programID;
            this.programEditor = programEditor;
            this.currentPLC = programEditor.GetPlc();
            m_SymbolTable = symbolTable;
            m_EditorMode = operatingMode;
            m_lstMonitorList = new List<MonitorItem>();
            readMonitorList = new List<MonitorReadOperand>();
            writeMonitorList = new List<MonitorOperand>();
            operandsToReadList = new List<IOperandToMonitor>();
            m_bIsDataWrite = false;
            m_StackEnumPLCData = new Stack<object>();
            useReadMonitorList = true;
            plcStatusData = new PLCStatusData();
            networkConnectionSettingData = new global::MonitorSimulationManager.NetworkConnectionSettingData();

            GlobalObjects.IsForceSupported = this.forceSupported = forceSupported;

            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                    m_MonitorSimulationHandler = new MonitorManager(protocol);
                    break;
                case EnumEditorMode.Simulation:
                    if (GlobalFunctions.IsFBDProgram())
                        m_MonitorSimulationHandler = new global::MonitorSimulationManager.Simulation.FBDSimulationManager(programEditor, programID);
                    else
                        m_MonitorSimulationHandler = new global::MonitorSimulationManager.Simulation.LADSimulationManager(programEditor, programID);
                    break;
                case EnumEditorMode.OfflineSimulation:
                    m_MonitorSimulationHandler = new MonitorManager(protocol);
                    break;
            }
        }

        /// <summary>
        /// Sets only a MonitorManager handler. The lists, editor, PLC and status objects stay null.
        /// </summary>
        public MonitorSimulationMgr(IProtocol protocol)
        {
            m_MonitorSimulationHandler = new MonitorManager(protocol);
        }
        #endregion constructor

        #region implementation of IMonitorManager

        /// <summary>
        /// Simulation mode starts the simulated program's execution thread. Unknown modes return false.
        /// </summary>
        public bool StartMonitorSimulation()
        {
            bool bResult = true;
            // Monitor and OfflineSimulation share one path. Both paths clear the stop flag, build
            // the read list and start the threads; only the simulation path also sets
            // IsProgramSimulated.
            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.OfflineSimulation:                    
                    bResult = StartMonitoring();
                    break;
                case EnumEditorMode.Simulation:
                    bResult = StartSimulation();
                    break;
                default:
                    return false;
            }

            return bResult;
        }

        private bool StartMonitoring()
        {
            // The flag must be cleared before Execute starts the thread, or the new loop would end
            // at its first check.
            stopSimulationMonitoring = false;
            BuildReadMonitorList();
            Execute();
            return true;
        }

        private bool StartSimulation()
        {
            stopSimulationMonitoring = false;
            BuildReadMonitorList();
            Execute();
            // The global IsProgramSimulated flag is raised only after Execute has started both
            // threads.
            GlobalFunctions.IsProgramSimulated = true;
            return true;
        }

        public bool StopMonitorSimulation()
        {
            // Restores the normal process priority, which Execute raised to High, before any
            // thread is stopped.
            System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.Normal;
            switch (m_EditorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.OfflineSimulation:
                    StopMonitoring();
                    break;
                case EnumEditorMode.Simulation:
                    StopSimulation();
                    break;
                default:
                    return false;
            }

            return true;
        }

        private bool StopMonitoring()
        {
            try
            {
                stopSimulationMonitoring = true;
                // The read/write loop ends at its next look at the flag; only a loop still in a
                // read after a reply's time is aborted (its abort goes to the error log).
                if (monitorSimulationReadThread != null && monitorSimulationReadThread.IsAlive
                    && !monitorSimulationReadThread.Join(WindLDR.PLCCommunication.CommunicationConstants.MaxTimeOutInMilliseconds))
                {
                    monitorSimulationReadThread.Abort();
                }

                // The execution thread is created only in Simulation mode, and it is aborted
                // without waiting.
                if (m_monitorSimulationExecutionThread != null && m_monitorSimulationExecutionThread.IsAlive)
                {
                    m_monitorSimulationExecutionThread.Abort();
                }

                // Clears the global IsSimulationON flag on this path as well.
                GlobalFunctions.IsSimulationON = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
                return true;
        }

        private bool StopSimulation()
        {
            stopSimulationMonitoring = true;
            #region Abort read/write thread
            // Its loop ends at the flag; only a loop still running after a reply's time is aborted.
            if (monitorSimulationReadThread != null && monitorSimulationReadThread.IsAlive
                && !monitorSimulationReadThread.Join(WindLDR.PLCCommunication.CommunicationConstants.MaxTimeOutInMilliseconds))
            {
                // Abort the thread
                monitorSimulationReadThread.Abort();
            }
            #endregion
            #region Abort Execution thread
            // The execution thread has no stop point of its own, so it is aborted at once. Its
            // catch block sees stopSimulationMonitoring already true and logs nothing. After both
            // threads stop, the handler is cast to SimulationManager and switched to manual mode,
            // so this path needs a simulation handler.
            if (m_monitorSimulationExecutionThread != null && m_monitorSimulationExecutionThread.IsAlive)
            {
                // Abort the thread
                m_monitorSimulationExecutionThread.Abort();
            }
            #endregion
            ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ToManualMode();
            return true;
        }

        #region Virtual Function
        /// <summary>
        /// Called at start and whenever ScreenRectangleChanged is set. Subclasses register the
        /// operands on screen here, and the base leaves the read list empty.
        /// </summary>
        public virtual void BuildReadMonitorList()
        {
        }

        public virtual void UpdateSimulationSupportedFlag()
        {
        }
        #endregion Virtual Function

        /// <summary>
        /// Adds one operand to the merged read blocks. The item is offered to each existing block
        /// in turn. The first block that accepts it may now reach later blocks, so those blocks are
        /// offered to it, and the first one it absorbs is removed. If no block accepts the item, a
        /// new block is made for it. Long monitor types count as two operands.
        /// </summary>
        private void JoinOperandToMonitor(IMonitorOperand monitorOperand)
        {
            #region data members
            bool bAdded = false;
            // Example: a bit operand read as Long is sized as 2 × TOTAL_BITS_IN_WORD items, so one
            // item covers every bit of both words.
            int iNumberOfOperandsForOperandType = IsLongMonitorType(monitorOperand.MonitorType) ? 2 : 1;
            ItemToUpdate itemOfOperand = new ItemToUpdate(monitorOperand, iNumberOfOperandsForOperandType);

            if (monitorOperand.IsBitTypeOperand() && monitorOperand.MonitorType != MonitorTypes.Bit)
            {
                itemOfOperand.NumberOfOperands = iNumberOfOperandsForOperandType * Constants.TOTAL_BITS_IN_WORD;
            }
            #endregion
            lock (section)
            {
                if (operandsToReadList != null && operandsToReadList.Count != 0)
                {
                    int iCount = operandsToReadList.Count;
                    for (int index = 0; index < iCount; ++index)
                    {
                        IOperandToMonitor operand = operandsToReadList[index];
                        if (operand.Add(itemOfOperand))
                        {
                            bAdded = true;
                            // The merge search starts right after the block that accepted the
                            // item. At most one further block is absorbed per call, and the loops
                            // end there, so the list count taken before the loop is not used after
                            // the removal.
                            ++index;
                            for (int subIndex = index; subIndex < iCount; ++subIndex)
                            {
                                IOperandToMonitor operand2 = operandsToReadList[subIndex];
                                if (operand.Add(operand2))
                                {
                                    operandsToReadList.RemoveAt(subIndex);
                                    break;
                                }
                            }

                            break;
                        }
                    }
                }

                if (!bAdded)
                {
                    operandsToReadList.Add(new OperandToMonitor(itemOfOperand, currentPLC, m_EditorMode));
                }
            }
        }

        /// <summary>
        /// Registers one operand under lock(this). A match on both operand string and monitor type
        /// only raises the program or dialog count. A new operand is read with the width from
        /// GetNumberOfBitsToRead, and one that gives 0 bits is not added at all. useReadMonitorList
        /// is false during the change so that a read pass stops, and it is set true again on every
        /// path past the null check.
        /// </summary>
        protected void AddToReadMonitorList(IMonitorOperand monitorOperand, bool isInLadderProgram)
        {
            lock (this)
            {
                if (monitorOperand == null)
                {
                    return;
                }

                bool bAlreadyInList = false;

                for (int index = 0; index < readMonitorList.Count; index++)
                {
                    #region List contains MonitorOperand
                    if (monitorOperand.OperandString.Equals(readMonitorList[index].MonitorOperandToRead.OperandString)
                    && monitorOperand.MonitorType == readMonitorList[index].MonitorOperandToRead.MonitorType)
                    {
                        #region Generic read list contains MonitorOperand
                        bAlreadyInList = true;

                        if (isInLadderProgram)
                        {
                            readMonitorList[index].ProgramReferenceCount++;
                        }
                        else
                        {
                            readMonitorList[index].DialogReferenceCount++;
                        }

                        break;
                        #endregion
                    }
                    #endregion
                }

                if (!bAlreadyInList)
                {
                    #region If not contains it creates new operand

                    useReadMonitorList = false;

                    int iNumberOfBitsToRead = GetNumberOfBitsToRead(monitorOperand);

                    if (iNumberOfBitsToRead > 0)
                    {
                        // The cast needs a concrete MonitorOperand; any other IMonitorOperand type
                        // makes it throw.
                        MonitorReadOperand monitorReadOperand = new MonitorReadOperand((MonitorOperand)monitorOperand);
                        monitorReadOperand.BitsToRead = iNumberOfBitsToRead;

                        if (isInLadderProgram)
                        {
                            monitorReadOperand.ProgramReferenceCount++;
                        }
                        else
                        {
                            monitorReadOperand.DialogReferenceCount++;
                        }

                        readMonitorList.Add(monitorReadOperand);
                        // JoinOperandToMonitor takes section while lock(this) is held, so
                        // registration waits for any running read pass. The locks are always taken
                        // in the order this, then section.
                        JoinOperandToMonitor(monitorOperand);
                    }

                    #endregion
                }
                useReadMonitorList = true;
            }
        }

        /// <summary>
        /// Registers each operand in list order. An operand repeated in the list is counted once
        /// per occurrence, and the final assignment leaves reading on after the batch.
        /// </summary>
        public void AddToReadMonitorList(List<IMonitorOperand> readList, bool isInLadderProgram)
        {
            for (int index = 0; index < readList.Count; index++)
            {
                AddToReadMonitorList(readList[index], isInLadderProgram);
            }
            useReadMonitorList = true;
        }

        #region Remove from generic read Monitor list

        /// <summary>
        /// Rebuilds read blocks from the remaining items of a block that lost one. The first item
        /// starts a block, each following item is added to the current block, and an item the block
        /// refuses starts a new one. The list's first item is removed as a side effect. A null or
        /// empty list returns null.
        /// </summary>
        private List<IOperandToMonitor> GetNByteOperandToMonitor(List<IItemToUpdate> itemsToUpdate)
        {
            if (itemsToUpdate == null || itemsToUpdate.Count == 0)
                return null;

            List<IOperandToMonitor> operands = new List<IOperandToMonitor>();
            OperandToMonitor operandToMonitor = new OperandToMonitor(itemsToUpdate[0] , currentPLC , m_EditorMode);
            operands.Add(operandToMonitor);
            itemsToUpdate.RemoveAt(0);
            int iCount = itemsToUpdate.Count;

            for(int index = 0 ; index < iCount ; ++index)
            {
                IItemToUpdate item = itemsToUpdate[index];
            
                if (!operandToMonitor.Add(item))
                {
                    operandToMonitor = new OperandToMonitor(itemsToUpdate[index], currentPLC, m_EditorMode);
                    operands.Add(operandToMonitor);
                }
            }

            return operands;
        }

        /// <summary>
        /// Finds the first block holding an item with the same operand string and monitor type and
        /// removes that item. Because the items list belongs to the block, the block changes in
        /// place before it is replaced. The block is replaced by blocks rebuilt from its remaining
        /// items, since a removed item can leave a gap. A block left empty is dropped. Only the
        /// first match is handled.
        /// </summary>
        private void RemoveMonitorOperandFromOperandsToReadList(IMonitorOperand monitorOperand)
        {
            lock (section)
            {   
                if (monitorOperand == null)
                {
                    return;
                }

                int iCount = operandsToReadList.Count;
                for(int index = 0 ; index < iCount ; ++index)
                {
                    List<IItemToUpdate> itemsToUpdate = operandsToReadList[index].ItemsToUpdate;
                    int iNItemCount = itemsToUpdate.Count;
                    for(int subIndex = 0 ; subIndex < iNItemCount ; ++subIndex)
                    {
                        if (itemsToUpdate[subIndex].Operand.OperandString.Equals(monitorOperand.OperandString) && itemsToUpdate[subIndex].Operand.MonitorType == monitorOperand.MonitorType)
                        {
                            itemsToUpdate.RemoveAt(subIndex);

                            if (itemsToUpdate.Count > 0)
                            {
                                List<IOperandToMonitor> operandToMonitorList = GetNByteOperandToMonitor(itemsToUpdate);
                                operandsToReadList.RemoveAt(index);
                                if (operandToMonitorList != null)
                                {
                                    for (int i = 0; i < operandToMonitorList.Count; ++i)
                                    {
                                        operandsToReadList.Insert(index + i, operandToMonitorList[i]);
                                    }

                                }

                            }
                            else
                            {
                                operandsToReadList.RemoveAt(index);   
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lowers the program or dialog count of the matching entry. When both counts are zero, the
        /// item leaves the read blocks and the entry leaves the list. An operand that was never
        /// registered is ignored. A count already at zero goes negative, and the entry is then
        /// dropped only when both counts are zero at the same time.
        /// </summary>
        private void RemoveFromReadMonitorList(IMonitorOperand monitorOperand , bool isInLadderProgram)
        {
            lock (this)
            {
                if (monitorOperand == null)
                {
                    return;
                }

                int iCount = readMonitorList.Count;

                for (int index = 0; index < iCount; index++)
                {
                    #region List contains MonitorOperand
                    if (monitorOperand.OperandString.Equals(readMonitorList[index].MonitorOperandToRead.OperandString)
                    && monitorOperand.MonitorType == readMonitorList[index].MonitorOperandToRead.MonitorType)
                    {
                        #region Generic read list contains MonitorOperand
                        useReadMonitorList = false;

                        if (isInLadderProgram)
                        {
                            readMonitorList[index].ProgramReferenceCount--;
                        }
                        else
                        {
                            readMonitorList[index].DialogReferenceCount--;
                        }

                        if (readMonitorList[index].DialogReferenceCount == 0 && readMonitorList[index].ProgramReferenceCount == 0)
                        {
                            RemoveMonitorOperandFromOperandsToReadList(monitorOperand);
                            readMonitorList.RemoveAt(index);
                        }

                        useReadMonitorList = true;
                        return;
                        #endregion
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Unregisters each operand in list order. Matching is by operand string and monitor type,
        /// as when adding.
        /// </summary>
        public void RemoveFromReadMonitorList(List<IMonitorOperand> removeList , bool isInLadderProgram)
        {
            for (int index = 0; index < removeList.Count; index++)
            {
                RemoveFromReadMonitorList(removeList[index] , isInLadderProgram);
            }
        }

        /// <summary>
        /// Each pass works on readMonitorList[0] and calls the remove once for each program
        /// reference that entry had. An entry with no dialog references leaves the list, so the
        /// next pass sees the following entry. The number of passes is the list's starting length.
        /// </summary>
        protected void ClearProgramReferencedMonitorOperands()
        {
            int operandListCount = readMonitorList.Count;
            MonitorReadOperand monitorReadOperand = null;

            for (int i = 0; readMonitorList.Count > 0 && i < operandListCount; ++i)
            {
                monitorReadOperand = readMonitorList[0];
                int iProgramReferenceCount = monitorReadOperand.ProgramReferenceCount;
                for (int j = 0; j < iProgramReferenceCount; ++j)
                {
                    if (monitorReadOperand.ProgramReferenceCount > 0)
                    {
                        RemoveFromReadMonitorList(monitorReadOperand.MonitorOperandToRead, true);
                    }
                }
            }
        }
        #endregion Remove from generic read Monitor list
        #endregion implementation
            
        /// <summary>
        /// Looks up each operand in readMonitorList by monitor type and operand string and returns
        /// the value decoded by the last read pass. -1 marks a null or unregistered operand.
        /// </summary>
        public long[] ReadOperandCurrentValue(IMonitorOperand[] arrOperand)
        {
            long[] arrVal = new long[arrOperand.Length];
            for (int index = 0; index < arrOperand.Length; index++)
            {
                IMonitorOperand currentOperand = arrOperand[index];
                arrVal[index] = -1;
                if (currentOperand == null)
                    continue;
                for (int i = 0; i < readMonitorList.Count; i++)
                {
                    MonitorOperand currentGenericMonitorOperand = readMonitorList[i].MonitorOperandToRead;
                    if (currentGenericMonitorOperand.MonitorType == currentOperand.MonitorType
                        && currentGenericMonitorOperand.OperandString.Equals(currentOperand.OperandString))
                    {
                        arrVal[index] = currentGenericMonitorOperand.OperandCurrentValue;
                        break;
                    }
                }
            }
            return arrVal;
        }

        /// <summary>
        /// Accepts an operand address or a tag name. The text is first checked as an allocation
        /// number for the current PLC. If that fails, the symbol table maps the tag to an address,
        /// which must pass the same check. The check can rewrite the string through ref, and the
        /// MonitorOperand is built from the rewritten form. Null, empty or unknown names return
        /// null.
        /// </summary>
        public MonitorOperand GetOperandToMonitor(string a_sTagName)
        {
            #region Validations
            if (a_sTagName == null || a_sTagName.Length == 0)
            {
                return null;
            }
            #endregion Validations

            #region Search as memory location
            string strOperand = a_sTagName;
            TagValidator tagValidator = TagValidator.Instance;
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref strOperand) == 1)
            {
                GlobalFunctions.GetTimerCounterType(strOperand);
                return new MonitorOperand(strOperand) ;
            }
            #endregion Search as memory location
            #region Search in Symbol Table
            String memoryLocation = m_SymbolTable.GetAllocationNumber(a_sTagName);
            // An empty allocation number from the symbol table ends the search with null.
            if (memoryLocation.Length == 0)
            {
                return null;
            }
            strOperand = memoryLocation;
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref strOperand) == 1)
            {
                GlobalFunctions.GetTimerCounterType(strOperand);
                return new MonitorOperand(strOperand);
            }
            #endregion Search in Symbol Table

            return null;
        }

        /// <summary>
        /// Sets the monitor type on the returned operand; a null result passes through unchanged.
        /// </summary>
        public MonitorOperand GetOperandToMonitor(string tagName, int monitorType)
        {
            MonitorOperand operand = GetOperandToMonitor(tagName);
            if(operand != null)
                operand.MonitorType = monitorType;
            return operand;
        }

        /// <summary>
        /// Reads timer or counter values as triples, where k is the operand's distance from the
        /// block start. The value at 3k is used for current-value types, 3k+1 for preset types, and
        /// 3k+2 for the output bit. The request count is NumberOfBytes / 2. Returns true once any
        /// item's value changes. A null read returns false, and a stop or pending write ends the
        /// pass early with the changes found so far.
        /// </summary>
        private Boolean UpdateTimerCounterValues(IOperandToMonitor operandToMonitor , IMonitorOperand operand , List<IItemToUpdate> itemsToUpdate , int monitorType)
        {
            Boolean isChanged = false;
            List<uint> currentValues = new List<uint>();
            int iWordLength = operandToMonitor.NumberOfBytes / 2;

            currentValues = m_MonitorSimulationHandler.ReadTimerCounterValues((MonitorOperand)operand, iWordLength);
            if (currentValues == null)
            {
                return false;
            }
            
            int iStartAllocationNumber = operand.AllocationNumber;
            int itemCount = itemsToUpdate.Count;
            int iAllocationNumber = operand.AllocationNumber;
            int currentBitOffset = 0;
            for (int i = 0; i < itemCount; i++)
            {
                #region Look for operands in monitor operand list
                // Checked before each item, so a write request or a stop cuts off a long block
                // right away.
                if (stopSimulationMonitoring || m_bIsDataWrite)
                    return isChanged;
                IMonitorOperand currentOperand = itemsToUpdate[i].Operand;
                // This is an index into the value list, not a bit offset. Example: allocation 5 in
                // a block starting at 3 gives (5 - 3) * 3 = 6.
                currentBitOffset = (currentOperand.AllocationNumber - iAllocationNumber) * 3; 
                uint currentValue = currentOperand.OperandCurrentValue;

                switch (currentOperand.MonitorType)
                {
                    case MonitorTypes.CurrentValue:
                    case MonitorTypes.TimCntCurrentUSDEC2Byte:
                    case MonitorTypes.TimCntCurrentSNDEC2Byte:
                        {
                            uint currentWordValue = currentValues[currentBitOffset];
                            currentOperand.OperandCurrentValue = currentWordValue;
                            break;
                        }
                    case MonitorTypes.PresetValue:
                    case MonitorTypes.TimCntPresetUSDEC2Byte:
                    case MonitorTypes.TimCntPresetSNDEC2Byte:
                        {
                            uint currentWordValue = currentValues[currentBitOffset + 1];
                            currentOperand.OperandCurrentValue = currentWordValue;
                            break;
                        }
                    case MonitorTypes.TimCntOutput:
                        {
                            uint currentWordValue;
                            // Monitor and OfflineSimulation take bit 0 of the third value.
                            // Simulation takes bit 8 (mask 256). Either way the result is 0 or 1.
                            if (m_EditorMode == EnumEditorMode.Monitor || m_EditorMode == EnumEditorMode.OfflineSimulation)
                            {
                                currentWordValue = currentValues[currentBitOffset + 2] & 1;
                            }
                            else
                            {
                                currentWordValue = (currentValues[currentBitOffset + 2] & 256)
                                    != 0 ? (uint)1 : (uint)0;
                            }
                            currentOperand.OperandCurrentValue = currentWordValue;
                            break;
                        }
                    case MonitorTypes.CurrentValue32Bit:
                    case MonitorTypes.TimCntCurrentUSDEC4Byte:
                    case MonitorTypes.TimCntCurrentSNDEC4Byte:
                        {
                            // 32-bit types join the value of operand k as the low half with the
                            // value of operand k+1, three places on, as the high half. Example:
                            // 0x5678 at 3k and 0x1234 at 3k+3 give 0x12345678.
                            uint iCurrentVal = (uint)((currentValues[currentBitOffset + 0] | (currentValues[currentBitOffset + 3] << 16)));
                            currentOperand.OperandCurrentValue = iCurrentVal;
                            break;
                        }
                    case MonitorTypes.PresetValue32Bit:
                    case MonitorTypes.TimCntPresetUSDEC4Byte:
                    case MonitorTypes.TimCntPresetSNDEC4Byte:
                        {
                            uint iCurrentVal = ((uint)(currentValues[currentBitOffset + 1] | (currentValues[currentBitOffset + 4] << 16)));
                            currentOperand.OperandCurrentValue = iCurrentVal;
                            break;
                        }
                }
                // Only the first change is recorded, but all later items are still updated.
                if (!isChanged)
                {
                    isChanged = !(currentOperand.OperandCurrentValue == currentValue);
                }
                #endregion
            }
            return isChanged;
        }

        /// <summary>
        /// Decodes one operand's value from a block's bytes, starting at byte offset bitOffset. Bit
        /// operands take one byte, or a whole word for TC and Z, and are shifted right by the bit's
        /// position within that byte. Word and double-word types read 2 or 4 bytes. Bit operands
        /// grouped as words or double words read little-endian and are shifted across byte borders.
        /// Monitor types not listed leave the stored value as it was.
        /// </summary>
        private void UpdateMonitorOperandValue(IMonitorOperand monitorOperand, Boolean isBit , Boolean isInOctalFormat , int bitOffset , int startAllocationNumber, byte[] currentValues)
        {
            int begin = bitOffset;

            uint ulValue = 0;

            int monitorType = monitorOperand.MonitorType;
            switch (monitorType)
            {
                case MonitorTypes.Bit:
                    {
                        #region Bit operands
                        ulValue = 0;
                        if (monitorOperand.OperandType == EnumOperandTypes.TC || monitorOperand.OperandType == EnumOperandTypes.Z)
                        {
                            ulValue = BitConverter.ToUInt16(currentValues, begin);
                        }
                        else
                        {
                            ulValue = currentValues[begin];
                            if (isBit)
                            {
                                int iBit;
                                if (isInOctalFormat)
                                {
                                    // Allocation numbers flagged by isInOctalFormat are first
                                    // converted to plain integers, and the bit position is taken
                                    // from the converted numbers.
                                    iBit = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)monitorOperand.AllocationNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)startAllocationNumber)) % 8;
                                }
                                else
                                {
                                    // Example: allocation 13 in a block starting at 8 gives bit
                                    // (13 - 8) % 8 = 5, and the byte offset computed by the caller
                                    // is (13 - 8) / 8 = 0.
                                    iBit = (monitorOperand.AllocationNumber - startAllocationNumber) % 8;
                                }
                                if (iBit > 0)
                                {
                                    // Higher bits stay in the value. UpdateMonitorListElements and
                                    // the BIN1 display keep only bit 0.
                                    ulValue = (ushort)(ulValue >> iBit);
                                }
                            }
                        }
                        break;
                        #endregion
                    }
                case MonitorTypes.Word:
                case MonitorTypes.USDec2Byte:
                case MonitorTypes.SNDec2Byte:
                case MonitorTypes.USHex2Byte:
                case MonitorTypes.USBin2Byte:
                case MonitorTypes.ASCIIWord2Byte:
                    {
                        #region Word operands
                        // A word device's word comes high byte first, as the handlers' WriteNWordOperand writes it;
                        // bits read as a word come low byte first.
                        ulValue = isBit ? BitConverter.ToUInt16(currentValues, begin) : (uint)((currentValues[begin] << 8) | currentValues[begin + 1]);
                        if (isBit)
                        {
                            int iBit;
                            if (isInOctalFormat)
                            {
                                iBit = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)monitorOperand.AllocationNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)startAllocationNumber)) % 8;
                            }
                            else
                            {
                                iBit = (monitorOperand.AllocationNumber - startAllocationNumber) % 8;
                            }

                            if (iBit > 0)
                            {
                                #region Get partial value

                                Byte[] partialValues = new byte[4];
                                // A word that starts inside a byte spans three bytes. Up to three
                                // bytes, fewer at the end of the buffer, are copied into a zeroed
                                // four-byte array. Example with TOTAL_BITS_IN_WORD at 16: iBit 3
                                // and bytes F8 FF 07 give low 0xFFF8 >> 3 = 0x1FFF and high 0x0007
                                // << 13 = 0xE000, so the word is 0xFFFF.
                                int iLen = currentValues.Length < begin+3 ? currentValues.Length- begin : 3;
                                Array.Copy(currentValues, begin, partialValues, 0, iLen);

                                Int32 low = BitConverter.ToUInt16(partialValues, 0);
                                Int32 high = BitConverter.ToUInt16(partialValues, 2);
                                #region Bit shift

                                low >>= iBit;
                                high <<= Constants.TOTAL_BITS_IN_WORD - iBit;

                                ulValue = (ushort)(low | high);

                                #endregion

                                #endregion
                            }
                        }
                        break;
                        #endregion
                    }
                case MonitorTypes.Long:
                case MonitorTypes.USDec4Byte:
                case MonitorTypes.SNDec4Byte:
                case MonitorTypes.USHex4Byte:
                case MonitorTypes.Float4Byte:
                case MonitorTypes.ASCIIDoubleWord4Byte:
                    {
                        #region DoubleWord operands
                        // A double word of word devices comes high byte first, as its words do; bits as before.
                        ulValue = isBit ? BitConverter.ToUInt32(currentValues, begin) : (uint)((currentValues[begin] << 24) | (currentValues[begin + 1] << 16) | (currentValues[begin + 2] << 8) | currentValues[begin + 3]);
                        if (isBit)
                        {
                            int iBit;
                            if (isInOctalFormat)
                            {
                                iBit = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)monitorOperand.AllocationNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)startAllocationNumber)) % 8;
                            }
                            else
                            {
                                iBit = (monitorOperand.AllocationNumber - startAllocationNumber) % 8;
                            }

                            if (iBit > 0)
                            {
                                #region Get partial value

                                Byte[] partialValues = new byte[8];

                                // Same method over five bytes copied into an eight-byte array. The
                                // high part moves left by TOTAL_BITS_IN_DOUBLE_WORD - iBit, so its
                                // low bits fill the top of the result.
                                int iLen = currentValues.Length < begin + 5 ? currentValues.Length - begin : 5;
                                Array.Copy(currentValues, begin, partialValues, 0, iLen);

                                UInt32 low = BitConverter.ToUInt32(partialValues, 0);
                                UInt32 high = BitConverter.ToUInt32(partialValues, 4);

                                #region Bit shift

                                low = low >> iBit;
                                high = high << (Constants.TOTAL_BITS_IN_DOUBLE_WORD - iBit);

                                ulValue = low | high;

                                #endregion
                                #endregion
                            }
                        }
                        break;
                        #endregion

                    }
                default:
                    {
                        return;
                    }
            }

            monitorOperand.OperandCurrentValue = ulValue;
        }

        /// <summary>
        /// Reads one block and decodes every item in it. Timer and counter blocks go to
        /// UpdateTimerCounterValues. Other blocks read NumberOfBytes in one call. An empty reply
        /// puts the block on the unread list and returns false, and any reply with data resets that
        /// list. Each item's byte offset comes from its distance to the block's first allocation
        /// number. Returns true when at least one value changed.
        /// </summary>
        private bool UpdateOperandsToReadList(IOperandToMonitor operandToMonitor)
        {
            bool isChanged = false;
            List<byte> currentValues = new List<byte>();
            IMonitorOperand monitorOperand = operandToMonitor.Operand;
            int startAllocationNumber = monitorOperand.AllocationNumber;
            EnumOperandTypes operandType = monitorOperand.OperandType;
            int monitorType = monitorOperand.MonitorType;
            List<IItemToUpdate> itemsToUpdate = operandToMonitor.ItemsToUpdate;
            #region Timer/Counter
            if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter)
            {
                return UpdateTimerCounterValues(operandToMonitor, monitorOperand, itemsToUpdate, monitorType);
            }
            #endregion Timer/Counter

            m_MonitorSimulationHandler.ReadNByteData((MonitorOperand)monitorOperand, operandToMonitor.NumberOfBytes, currentValues);
            if (operandToMonitor.NumberOfBytes != 0 && currentValues.Count == 0)
            {
                listOfUnreadOperands.Add(operandToMonitor);
                return false;
            }
            else
            {
                // A new collection is assigned rather than the old one cleared, so a caller still
                // holding the old ListOfUnreadOperands keeps its contents.
                listOfUnreadOperands = new UnReadOperands();
            }
            if (currentValues.Count == 0)
            {
                return isChanged;
            }
            byte[] currentMonitorValuesArray = currentValues.ToArray();

            #region looking for operands in monitoroperand list
            // TC and Z are bit-type operands but are decoded as whole words, so they are not
            // treated as bits here.
            Boolean isBit = monitorOperand.IsBitTypeOperand() && (operandType != EnumOperandTypes.Z && operandType != EnumOperandTypes.TC);
            Boolean isInOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(monitorOperand.OperandType);
            int itemCount = operandToMonitor.ItemsToUpdate.Count;
            int currentByteOffset = 0;
            for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
            {
                if (stopSimulationMonitoring || m_bIsDataWrite)
                    return isChanged;
                IMonitorOperand currentOperand = itemsToUpdate[itemIndex].Operand;
                uint currentValue = currentOperand.OperandCurrentValue;
                // Bits use a byte index (distance / 8), and words use two bytes per step (distance
                // * 2). Example: bit 21 in a block starting at 5 is byte (21 - 5) / 8 = 2, and
                // word 7 in a block starting at 4 starts at byte (7 - 4) * 2 = 6. Octal-format
                // distances are converted first, except for words in Simulation mode, which use
                // the raw difference.
                if (isBit && isInOctalFormat)
                {
                    currentByteOffset = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)currentOperand.AllocationNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)startAllocationNumber)) / 8;
                }
                else if (isInOctalFormat)
                {
                    if (m_EditorMode == EnumEditorMode.Simulation)
                    {
                        currentByteOffset = (currentOperand.AllocationNumber - startAllocationNumber) * 2;
                    }
                    else
                    {
                        currentByteOffset = (int)((GlobalFunctions.TalviniaOctalToInteger((uint)currentOperand.AllocationNumber) - GlobalFunctions.TalviniaOctalToInteger((uint)startAllocationNumber)));
                        currentByteOffset *= 2;
                    }
                }
                else if (isBit)
                {
                    currentByteOffset = (currentOperand.AllocationNumber - startAllocationNumber) / 8;
                }
                else
                {
                    currentByteOffset = (currentOperand.AllocationNumber - startAllocationNumber) * 2;
                }
                UpdateMonitorOperandValue(currentOperand, isBit, isInOctalFormat, currentByteOffset, startAllocationNumber, currentMonitorValuesArray);
                if (!isChanged)
                {
                    isChanged = !(currentValue == currentOperand.OperandCurrentValue);
                }
            }
            #endregion
            return isChanged;
        }

        /// <summary>
        /// One pass of the read loop. It rebuilds the read list if the screen changed, reads PLC
        /// status and passes it to the status callback, reads every block under section, then
        /// refreshes the display elements. It returns early when a registration change, stop or
        /// pending write is flagged, so a write waits at most for the block in progress. Exceptions
        /// are printed to the console and swallowed, so one failed pass does not end the thread.
        /// </summary>
        public void ReadMonitorData()
        {
            try
            {
                #region Check if Read Monitor list contrains any Monitor Operands
                if (!useReadMonitorList || stopSimulationMonitoring || m_bIsDataWrite)
                    return;
                #endregion Check if Monitor list contrains Monitor Operand
                if (ScreenRectangleChanged)
                {
                    BuildReadMonitorList();
                    ScreenRectangleChanged = false;
                }

                var forceStatus = GlobalObjects.ForceStatus;

                // ErrorStatus receives ReadPLCStatusData's success flag on every pass, even when
                // the read stopped partway through.
                this.plcStatusData.ErrorStatus = m_MonitorSimulationHandler.ReadPLCStatusData(plcStatusData, forceSupported, this.networkConnectionSettingData);
                //delegate call to update plc status and error data
                if (protectState != null)
                {
                    // A protect result from WritePLCStatus goes out with one status update only
                    // and is then cleared.
                    plcStatusData.IsReleaseProtectSuccessful = protectState;
                    protectState = null;
                }
                if (m_delUpdatePLCStatusData != null)
                {
                    // The callback runs on the read/write thread.
                    m_delUpdatePLCStatusData(plcStatusData, networkConnectionSettingData);
                }

                lock (section)
                {
                    #region Iterating through each Operands in the Monitor Operand list and update the read pointers
                    // The count is taken once. Every edit to operandsToReadList in this class
                    // takes section first, so the list keeps its size during this loop.
                    int iCount = operandsToReadList.Count;
                    for (int index = 0; index < iCount; ++index)
                    {
                        if (!useReadMonitorList || stopSimulationMonitoring || m_bIsDataWrite)
                            return;
                        IOperandToMonitor opToRead = operandsToReadList[index];
                        // The change flag is not used here; the display refresh compares the
                        // values itself.
                        UpdateOperandsToReadList(opToRead);
                    }
                    #endregion
                }

                if (m_lstMonitorList.Count > 0)
                {
                    #region Iterating through each Elements in the Monitor list and update the listview
                    UpdateMonitorListElements();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadMonitorData(): " + ex.Message);
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Copies each monitored operand's decoded value into the CurrentValue array of its rung
        /// element (ladder) or function block (FBD) at OperandIndex, converting it by monitor type.
        /// A ladder element is marked modified when its shown value changed or when it starts at
        /// the editor's current start position. The return value is true only when a force slot
        /// changed on a ladder element.
        /// </summary>
        public Boolean UpdateMonitorListElements()
        {
            Boolean isModified = false;
            Boolean isChanged = false;
            bool isFbd = GlobalFunctions.IsFBDProgram();

            #region Iterating through each Elements in the Monitor list and update the listview
            for (int monIndex = 0; monIndex < m_lstMonitorList.Count; monIndex++)
            {
                if (stopSimulationMonitoring)
                    return false;
                MonitorItem monitorItem = m_lstMonitorList[monIndex];
                if (monitorItem.MonitorOperand != null)
                {
                    isChanged = false;
                    // Trigger Screen Refreh only for the 1st Operand
                    if (!isFbd)
                    {
                        // The editor is cast to a ladder program, which this line reaches only
                        // when isFbd is false.
                        System.Drawing.Point currentScreenPos = ((IProgram)(ILadder)programEditor).GetCurrentStartPostion();
                        System.Drawing.Point currentRungElementPos = monitorItem.RungElement.StartPosition;
                        System.Drawing.Point endPosition = monitorItem.RungElement.EndPosition;

                        monitorItem.RungElement.GetRungElementSize();
                        // An element at the editor's start position is redrawn on every pass, even
                        // when its value has not changed.
                        if (currentScreenPos == currentRungElementPos)
                        {
                            isChanged = true;
                        }
                    }

                    MonitorOperand monoperand = monitorItem.MonitorOperand;
                    for (int readIndex = 0; readIndex < readMonitorList.Count; readIndex++)
                    {
                        MonitorOperand currentReadOperand = readMonitorList[readIndex].MonitorOperandToRead;
                        if (currentReadOperand.OperandString.Equals(monoperand.OperandString)
                            && currentReadOperand.MonitorType == monoperand.MonitorType)
                        {
                            // Kept from before the switch so the new value can be compared with it
                            // afterwards.
                            uint monitorValueToDisplayInLadderElement = 0;
                            if(GlobalFunctions.IsFBDProgram())
                                monitorValueToDisplayInLadderElement = monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex];
                            else
                                monitorValueToDisplayInLadderElement = monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex];
                            int monitorType = monitorItem.MonitorType;
                            switch (monitorType)
                            {
                                case MonitorTypes.Bit:
                                    {
                                        uint monitorValue = currentReadOperand.OperandCurrentValue;
                                        // TC and Z hold whole words, so the bit is picked by
                                        // BitNumber after GetWordValue; other bit operands keep
                                        // their bit in bit 0. Example: word 0x0010 with BitNumber
                                        // 4 gives 1.
                                        if (currentReadOperand.OperandType == EnumOperandTypes.Z || currentReadOperand.OperandType == EnumOperandTypes.TC)
                                        {
                                            monitorValue = GlobalFunctions.GetWordValue(monitorValue, currentReadOperand.OperandString);
                                            monitorValue = ((monitorValue >> currentReadOperand.BitNumber) & 1) >= 1 ? (ushort)1 : (ushort)0;
                                        }
                                        else
                                        {
                                            monitorValue = ((monitorValue & 1) >= 1 ? (ushort)1 : (ushort)0);
                                        }
                                        if(isFbd)
                                        {
                                            monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = monitorValue;
                                        }
                                        else
                                        {
                                            monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex] = monitorValue;
                                        }
                                        if (forceSupported)
                                        {
                                            if (monitorItem.RungElement != null)
                                            {
                                                if (currentReadOperand.OperandType == EnumOperandTypes.InputRelay || currentReadOperand.OperandType == EnumOperandTypes.OutputRelay)
                                                {
                                                    // The single input elements keep two extra slots after
                                                    // the value: the force status at +1 and the global
                                                    // force mode at +2. They are rewritten only on a
                                                    // change, so the rung is not redrawn for nothing.
                                                    switch (monitorItem.RungElement.GetCoilType())
                                                    {
                                                        case CoilTypes.Out:
                                                        case CoilTypes.Set:
                                                        case CoilTypes.Reset:
                                                        case CoilTypes.OutN:
                                                        case CoilTypes.NormallyOpen:
                                                        case CoilTypes.NormallyClosed:
                                                            {
                                                                uint forceStatus = (uint)GetForceStatus(currentReadOperand.OperandString);
                                                                char forceMode = GlobalObjects.ForceStatus;
                                                                if ((uint)monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex + 1] != forceStatus 
                                                                    || (char)monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex + 2] != forceMode)
                                                                {
                                                                    monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex + 1] = forceStatus;
                                                                    monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex + 2] = forceMode;
                                                                    isModified = monitorItem.RungElement.IsModified = true;
                                                                }
                                                                break;
                                                            }
                                                    }
                                                }
                                            }
                                            else if (monitorItem.FunctionBlock != null)
                                            {
                                                // Function blocks get the same two force slots for
                                                // OUT and OUTN types, but no modified flag is raised
                                                // and isModified is left alone.
                                                switch (((IFBEntity)monitorItem.FunctionBlock).FunctionBlockType)
                                                {
                                                    case FBD.CommonEnumerations.FBType.OUT:
                                                    case FBD.CommonEnumerations.FBType.OUTN:
                                                        {
                                                            uint forceStatus = (uint)GetForceStatus(currentReadOperand.OperandString);
                                                            char forceMode = GlobalObjects.ForceStatus;
                                                            if (monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 1] != forceStatus || (char)monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 2] != forceMode)
                                                            {
                                                                monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 1] = forceStatus;
                                                                monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex + 2] = (uint)forceMode;
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                case MonitorTypes.Word:
                                case MonitorTypes.CurrentValue:
                                case MonitorTypes.PresetValue:
                                case MonitorTypes.USDec2Byte:
                                case MonitorTypes.SNDec2Byte:
                                case MonitorTypes.TimCntCurrentUSDEC2Byte:
                                case MonitorTypes.TimCntCurrentSNDEC2Byte:
                                case MonitorTypes.TimCntPresetUSDEC2Byte:
                                case MonitorTypes.TimCntPresetSNDEC2Byte:
                                    {
                                        if(isFbd)
                                        {
                                            monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = GlobalFunctions.GetWordValue(currentReadOperand.OperandCurrentValue, currentReadOperand.OperandString);
                                        }
                                        else
                                        {
                                            monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex] = GlobalFunctions.GetWordValue(currentReadOperand.OperandCurrentValue, currentReadOperand.OperandString);
                                        }
                                        break;
                                    }
                                case MonitorTypes.Long:
                                case MonitorTypes.USDec4Byte:
                                case MonitorTypes.SNDec4Byte:
                                case MonitorTypes.Float4Byte:
                                case MonitorTypes.CurrentValue32Bit:
                                case MonitorTypes.PresetValue32Bit:
                                case MonitorTypes.TimCntCurrentUSDEC4Byte:
                                case MonitorTypes.TimCntCurrentSNDEC4Byte:
                                case MonitorTypes.TimCntPresetUSDEC4Byte:
                                case MonitorTypes.TimCntPresetSNDEC4Byte:
                                    {
                                        if (isFbd)
                                        {
                                            monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = 
                                                GlobalFunctions.GetDoubleWordValue(currentReadOperand.OperandCurrentValue, currentReadOperand.OperandString);
                                        }
                                        else
                                        {
                                            monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex] =
                                                GlobalFunctions.GetDoubleWordValue(currentReadOperand.OperandCurrentValue, currentReadOperand.OperandString);
                                        }
                                        break;
                                    }
                                case MonitorTypes.TimCntOutput:
                                    {
                                        uint monitorValue = (uint)((currentReadOperand.OperandCurrentValue & 1) >= 1 ? (ushort)1 : (ushort)0);
                                        if (isFbd)
                                        {
                                            monitorItem.FunctionBlock.CurrentValue[monitorItem.OperandIndex] = monitorValue;
                                        }
                                        else
                                        {
                                            monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex] = monitorValue;
                                        }
                                        break;
                                    }
                            }
                            if (!isFbd)
                            {
                                // Only ladder elements are compared; FBD values are written with
                                // no change flag.
                                if ((monitorValueToDisplayInLadderElement != monitorItem.RungElement.CurrentValue[monitorItem.OperandIndex]) || isChanged)
                                {
                                    monitorItem.RungElement.IsModified = true;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            #endregion
            return isModified;
        }

        /// <summary>
        /// Starts the worker threads. In Simulation mode the execution thread running the simulated
        /// program starts first. In every mode the read/write thread then starts at above-normal
        /// priority. Both are background threads, so they do not keep the process alive, and each
        /// takes its culture from ConvertCurrentCulture. The process priority is raised to High
        /// here and lowered again by StopMonitorSimulation. Failures while starting are logged, not
        /// thrown, so StartMonitorSimulation still returns true.
        /// </summary>
        void Execute()
        {
            try
            {
                System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.High;

                if (m_EditorMode == EnumEditorMode.Simulation)
	            {
		            #region Simulation Execution Thread

		            m_monitorSimulationExecutionThread = new Thread(new ThreadStart(ExecuteSimulationThread));
		            m_monitorSimulationExecutionThread.IsBackground = true;
                    // Set the current culture of the thread to the culture saved in the preferences object
					m_monitorSimulationExecutionThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(m_monitorSimulationExecutionThread);
		            m_monitorSimulationExecutionThread.Start();   
		            #endregion
	            }
	            #region Monitor Modify Read Write Thread

	            monitorSimulationReadThread = new Thread(new ThreadStart(ReadWriteThread));
                monitorSimulationReadThread.Priority = ThreadPriority.AboveNormal;
	            monitorSimulationReadThread.IsBackground = true;
                // Set the current culture of the thread to the culture saved in the preferences object
				monitorSimulationReadThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(monitorSimulationReadThread);
	            monitorSimulationReadThread.Start();
	            #endregion
            }
            catch (Exception ex)
            {
                ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);
            }
        }

        /// <summary>
        /// Runs the simulated program in a loop until stop is requested. An exception (not the stop's abort) is logged and
        /// ends the loop.
        /// </summary>
        public void ExecuteSimulationThread()
        {
            try
            {
                while (!stopSimulationMonitoring)
                {
                    ((ISimulationHandler)m_MonitorSimulationHandler).Execute();
                }
            }
            catch (Exception ex)
            {
                // The simulated PLC's Execute loops for good: a stop ends it by StopSimulation's abort, no fault.
                if (!stopSimulationMonitoring)
                {
                    ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                    ErrorLogHandler.Instance.AddErrorLog(errLog, null);
                }
            }
        }

        /// <summary>
        /// Each round runs queued PLC commands first, then pending writes, then one read pass. A
        /// write queued during a read is therefore sent before the next read. An exception from
        /// WritePLCStatus or WriteMonitorData ends the loop, while ReadMonitorData catches its own
        /// exceptions.
        /// </summary>
        public void ReadWriteThread()
        {
            try
            {
                while (!stopSimulationMonitoring)
                {
                    WritePLCStatus();
                    if (m_bIsDataWrite == true)
                    {
                        WriteMonitorData();
                        // Cleared only after WriteMonitorData has emptied writeMonitorList or seen
                        // the stop flag.
                        m_bIsDataWrite = false;
                    }
                    ReadMonitorData();
                }
            }
            catch (Exception ex)
            {
                ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);
                // The loop ended by a fault, not by a stop: the owner is told the monitor is down.
                if (!stopSimulationMonitoring && DelegateForcedMonitorShutdown != null)
                {
                    DelegateForcedMonitorShutdown();
                }
            }
        }

        /// <summary>
        /// Called when the read/write thread of a monitor ends by a fault while no stop was asked.
        /// </summary>
        public Action DelegateForcedMonitorShutdown { get; set; }

        /// <summary>
        /// Pauses only the simulation execution thread; the read/write thread keeps reading and
        /// writing. With no execution thread nothing happens.
        /// </summary>
        public void SuspendMonitoring()
        {
            try
            {
                if (m_monitorSimulationExecutionThread != null)
                {
                    m_monitorSimulationExecutionThread.Suspend();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resumes the thread paused by SuspendMonitoring; with no execution thread nothing
        /// happens.
        /// </summary>
        public void ResumeMonitoring()
        {
            try
            {
                if (m_monitorSimulationExecutionThread != null)
                {
                    m_monitorSimulationExecutionThread.Resume();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends queued writes oldest first and removes each one after its attempt, whether it
        /// worked or not. Exceptions from word and double-word writes are swallowed, so a failed
        /// write is dropped without notice. An exception from a bit write is not caught here and
        /// ends the read/write thread. Monitor types not listed are removed without being sent.
        /// </summary>
        public void WriteMonitorData()
        {
            while (writeMonitorList.Count > 0 && !stopSimulationMonitoring)
            {
                MonitorOperand monitorOperand = writeMonitorList[0];
                int monitorType = monitorOperand.MonitorType;
                switch (monitorType)
                {
                    case MonitorTypes.Bit:
                        {
                            // Only a stored value of exactly 1 writes the bit on.
                            Boolean genericData = (monitorOperand.OperandCurrentValue == 1);
                            m_MonitorSimulationHandler.WriteOneBitOperand(monitorOperand, genericData);
                            break;
                        }
                    case MonitorTypes.Word:
                    case MonitorTypes.CurrentValue:
                    case MonitorTypes.PresetValue:
                    case MonitorTypes.TimerCounterCoilWriteValue:
                        {
                            try
                            {
                                // The value is cut to 16 bits. Signed input queued as -1 is stored
                                // as 0xFFFFFFFF and sent as 0xFFFF.
                                m_MonitorSimulationHandler.WriteWordOperand(monitorOperand, (ushort)monitorOperand.OperandCurrentValue);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    case MonitorTypes.Long:
                    case MonitorTypes.CurrentValue32Bit:
                    case MonitorTypes.PresetValue32Bit:
                    {
                            try
                            {
                                m_MonitorSimulationHandler.WriteDoubleWordOperand(monitorOperand, monitorOperand.OperandCurrentValue);
                            }
                            catch
                            {
                            }
                     }

                        break;
                }
                writeMonitorList.RemoveAt(0);
            } 
        }

        public virtual void HandleDoublClickEvent()
        {
        }

        /// <summary>
        /// Moves an operand address forward or back by one item of the chosen data type. The step
        /// is 16 or 32 points for bit operands read as words or double words, 2 for double-word
        /// data, and 1 otherwise; operands starting with L also step by 1. The last address the new
        /// item would use, the step plus incrDecrFactor, is validated first, and the original
        /// string is returned if that check fails. Example: a double-word step from allocation 10
        /// goes to 12 only if 13 passes.
        /// </summary>
        public string GetNextOperand(String a_sOperand, int a_iDataType, int a_iDirection)
        {
            MonitorOperand curOperand = GetOperandToMonitor(a_sOperand);
            if (curOperand == null)
                return a_sOperand;
            uint incrDecrType;
            uint incrDecrFactor = 0;

            if (curOperand.IsBitTypeOperand())
            {
                // The test is on the first character of the operand string, in either case.
                if (Char.ToUpper(curOperand.OperandString[0]) == 'L')
                {
                    incrDecrType = 1;
                    incrDecrFactor = 0;
                }
                else if (IsLongOperand(curOperand, a_iDataType))
                {
                    incrDecrType = 32;
                    incrDecrFactor = 31;
                }
                else
                {
                    incrDecrType = 16;
                    incrDecrFactor = 15;
                }
            }
            else if (IsLongOperand(curOperand, a_iDataType))
            {
                incrDecrType = 2;
                incrDecrFactor = 1;
            }
            else
            {
                incrDecrType = 1;
                incrDecrFactor = 0;
            }

            MonitorOperand operand = new MonitorOperand(curOperand.OperandString);
            if (a_iDirection > 0)
                operand.IncrementOperand(incrDecrType + incrDecrFactor);
            else
                operand.DecrementOperand(incrDecrType + incrDecrFactor);

            String s = operand.OperandString;
            TagValidator tagValidator = TagValidator.Instance;
            if (tagValidator.ValidateAllocationNumberByPLCRange("OpenNet", ref s) != 1)
            {
                return curOperand.OperandString;
            }

            if (a_iDirection > 0)
                curOperand.IncrementOperand(incrDecrType);
            else
                curOperand.DecrementOperand(incrDecrType);

            return curOperand.OperandString;
        }

        /// <summary>
        /// True for the 4-byte monitor types; JoinOperandToMonitor sizes these as two operands.
        /// </summary>
        static bool IsLongMonitorType(int monitorTypes)
        {
            switch (monitorTypes)
            {
                case MonitorTypes.Long                       :
                case MonitorTypes.USDec4Byte             :
                case MonitorTypes.SNDec4Byte               :
                case MonitorTypes.USHex4Byte                    :
                case MonitorTypes.Float4Byte                            :
                case MonitorTypes.CurrentValue32Bit    :
                case MonitorTypes.PresetValue32Bit       :
                case MonitorTypes.TimCntCurrentUSDEC4Byte :
                case MonitorTypes.TimCntCurrentSNDEC4Byte   :
                case MonitorTypes.TimCntPresetUSDEC4Byte    :
                case MonitorTypes.TimCntPresetSNDEC4Byte      :
                case MonitorTypes.ASCIIDoubleWord4Byte                       :
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Timers and counters never count as long, whatever the data type, so GetNextOperand moves
        /// them one at a time.
        /// </summary>
        static bool IsLongOperand(MonitorOperand a_monitorOperand, int a_iDataType)
        {
            #region Check Timer/Counter Type

            if (a_monitorOperand.OperandType == EnumOperandTypes.Timer || a_monitorOperand.OperandType == EnumOperandTypes.Counter)
            {
                return false;
            }
            #endregion

            switch ((EnumMonitorDataType)a_iDataType)
            {
                case EnumMonitorDataType.DECD:
                case EnumMonitorDataType.DECL:
                case EnumMonitorDataType.DECF:
                case EnumMonitorDataType.HEXD:
                case EnumMonitorDataType.ASCD:
                    return true;
                case EnumMonitorDataType.DECW:
                case EnumMonitorDataType.DECI:
                case EnumMonitorDataType.HEXW:
                case EnumMonitorDataType.BINW:
                case EnumMonitorDataType.ASCW:
                    break;
                default:
                    break;


            }
            return false;
        }

        /// <summary>
        /// Checks a text value against the monitor type, the operand's word access and its range.
        /// An accepted value is stored as the operand's current value and queued for
        /// WriteMonitorData. A leading $ marks hex: the digits are turned into decimal text and the
        /// type is widened to plain Word or Long. Every accepted value is queued, but the thread is
        /// told to send only when writeToDevice is true, so other values wait until a later call
        /// sets the flag. Empty, unparsable or out-of-range input returns false.
        /// </summary>
        public bool WriteOperandNewValue(String operand , int monitorType , String newValue , bool writeToDevice)
        {
            #region data members
            
            if (String.IsNullOrEmpty(newValue))
                return false;


            if (newValue[0] == '$')
            {
                if (GlobalFunctions.IsWindLDRHexString(newValue))
                {
                    try
                    {
                        // Example: "$FF" becomes "255", and a SNDec2Byte type becomes Word, so the
                        // value is then checked as unsigned.
                        newValue = Convert.ToUInt64(newValue.Substring(1), 16).ToString();
                        monitorType = GetGenericMonitorTypeForWrite(monitorType);
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            #endregion 
            MonitorOperand monitorOperand = GetOperandToMonitor(operand);
            if (monitorOperand == null)
                return false;

            String operandString = monitorOperand.OperandString;

            bool writeResult = false;

            switch (monitorType)
            {
                case MonitorTypes.Word:
                case MonitorTypes.USDec2Byte:
                case MonitorTypes.TimCntCurrentUSDEC2Byte:
                case MonitorTypes.TimCntPresetUSDEC2Byte:
                    #region Write Word type

                    // Word types are all queued as Word, so WriteMonitorData sends them through
                    // WriteWordOperand.
                    if (GlobalFunctions.IsWordValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        monitorOperand.OperandCurrentValue = Convert.ToUInt16(newValue);
                        monitorOperand.MonitorType = MonitorTypes.Word;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.SNDec2Byte:
                case MonitorTypes.TimCntCurrentSNDEC2Byte:
                case MonitorTypes.TimCntPresetSNDEC2Byte:
                    #region Write Integer type

                    if (GlobalFunctions.IsIntegerValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        // Signed input is stored as its two's-complement bits: -1 becomes
                        // 0xFFFFFFFF after the uint cast, and WriteMonitorData cuts it to 0xFFFF.
                        monitorOperand.OperandCurrentValue = (uint)Convert.ToInt16(newValue);
                        monitorOperand.MonitorType = MonitorTypes.Word;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.USHex2Byte:
                    #region Write Hex type

                    if (GlobalFunctions.IsHexString(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        // The hex text is parsed, then its decimal form must also pass IsWordValue
                        // before it is queued.
                        long longValue = Convert.ToInt64(newValue, 16);
                        if (GlobalFunctions.IsWordValue(longValue.ToString()))
                        {
                            monitorOperand.OperandCurrentValue = Convert.ToUInt16(longValue);
                            monitorOperand.MonitorType = MonitorTypes.Word;
                            writeMonitorList.Add(monitorOperand);
                            writeResult = true;
                        }
                    }
                    break;
                #endregion
                case MonitorTypes.TimerCounterCoilWriteValue:
                    #region Write Timer/Counter current value

                    if (GlobalFunctions.IsWordValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        monitorOperand.OperandCurrentValue = Convert.ToUInt16(newValue);
                        // A timer or counter coil value is queued as a PresetValue write.
                        monitorOperand.MonitorType = MonitorTypes.PresetValue;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.Long:
                case MonitorTypes.USDec4Byte:
                case MonitorTypes.TimCntCurrentUSDEC4Byte:
                case MonitorTypes.TimCntPresetUSDEC4Byte:
                    #region Write Double Word type

                    if (GlobalFunctions.IsDoubleWordValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 2))
                    {
                        monitorOperand.OperandCurrentValue = Convert.ToUInt32(newValue);
                        monitorOperand.MonitorType = MonitorTypes.Long;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.SNDec4Byte:
                case MonitorTypes.TimCntCurrentSNDEC4Byte:
                case MonitorTypes.TimCntPresetSNDEC4Byte:
                    #region Write Long type

                    if (GlobalFunctions.IsLongValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 2))
                    {
                        monitorOperand.OperandCurrentValue = (uint)Convert.ToInt32(newValue);
                        monitorOperand.MonitorType = MonitorTypes.Long;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.USHex4Byte:
                    #region Write Double Word Hex type

                    if (GlobalFunctions.IsHexString(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 2))
                    {
                        long longValue = Convert.ToInt64(newValue, 16);
                        if (GlobalFunctions.IsDoubleWordValue(longValue.ToString()))
                        {
                            monitorOperand.OperandCurrentValue = Convert.ToUInt32(longValue);
                            monitorOperand.MonitorType = MonitorTypes.Long;
                            writeMonitorList.Add(monitorOperand);
                            writeResult = true;
                        }
                    }
                    break;
                #endregion
                case MonitorTypes.CurrentValue:
                case MonitorTypes.PresetValue:
                    #region Write Timer/Counter word type

                    if (GlobalFunctions.IsWordValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        monitorOperand.OperandCurrentValue = Convert.ToUInt16(newValue);
                        // Keeps CurrentValue or PresetValue as the type. The unsigned form is
                        // tried first and the signed form second.
                        monitorOperand.MonitorType = monitorType;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    else if (GlobalFunctions.IsIntegerValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 1))
                    {
                        monitorOperand.OperandCurrentValue = (uint)Convert.ToInt16(newValue);
                        monitorOperand.MonitorType = monitorType;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.CurrentValue32Bit:
                case MonitorTypes.PresetValue32Bit:
                    #region Write Timer/Counter double word type

                    if (GlobalFunctions.IsDoubleWordValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 2))
                    {
                        monitorOperand.OperandCurrentValue = Convert.ToUInt32(newValue);
                        monitorOperand.MonitorType = monitorType;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }

                    break;
                #endregion
                case MonitorTypes.Float4Byte:
                    #region Write Float type

                    #region Initial value validations

                    String decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    String invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                    #endregion

                    // A value using the invariant '.' is refused when the current culture uses
                    // another separator, because the parse below uses the current culture.
                    // Example: with ',' as the separator, "1.5" is refused.
                    if ((decimalSeparator != invariantDecimalSeparator) && newValue.Contains(invariantDecimalSeparator))
                    {
                        break;
                    }

                    if (GlobalFunctions.IsFloatingPointValue(newValue) && IsWordAccess(operandString) && ValidateRange(operandString, 2))
                    {
                        // The float's IEEE bits are stored as a UInt32 and written as a Long.
                        // Example: 1.0 is stored as 0x3F800000.
                        byte[] temp = BitConverter.GetBytes(Single.Parse(newValue, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo));

                        monitorOperand.OperandCurrentValue = BitConverter.ToUInt32(temp, 0);
                        monitorOperand.MonitorType = MonitorTypes.Long;
                        writeMonitorList.Add(monitorOperand);
                        writeResult = true;
                    }
                    break;
                #endregion
                case MonitorTypes.Bit:
                    #region Write Bit type
                    TagValidator tagValidator = TagValidator.Instance; 
                    String sOperand = monitorOperand.OperandString;
                    // Bit writes accept only 0 or 1, and the operand needs only a valid address,
                    // not word access.
                    if (GlobalFunctions.IsWordValue(newValue) && tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC , ref sOperand) == 1)
                    {
                        ushort value = Convert.ToUInt16(newValue);
                        if (value == 0 || value == 1)
                        {
                            monitorOperand.OperandCurrentValue = value;
                            monitorOperand.MonitorType = monitorType;
                            writeMonitorList.Add(monitorOperand);
                            writeResult = true;
                        }
                    }
                    break;
                #endregion
            }
            if (writeResult && writeToDevice)
            {
                m_bIsDataWrite = true;
            }
            return writeResult;
        }

        /// <summary>
        /// Used only for $ hex input. Each 2-byte type maps to Word and each 4-byte type to Long,
        /// so a hex value is written as raw bits whatever its display type. Bit and any other types
        /// pass through unchanged.
        /// </summary>
        private int GetGenericMonitorTypeForWrite(int monitorType)
        {
            switch (monitorType)
            {
                case MonitorTypes.Word:
                case MonitorTypes.CurrentValue:
                case MonitorTypes.PresetValue:
                case MonitorTypes.TimerCounterCoilWriteValue:
                case MonitorTypes.USDec2Byte:
                case MonitorTypes.SNDec2Byte:
                case MonitorTypes.USHex2Byte:
                case MonitorTypes.TimCntCurrentUSDEC2Byte:
                case MonitorTypes.TimCntCurrentSNDEC2Byte:
                case MonitorTypes.TimCntPresetUSDEC2Byte:
                case MonitorTypes.TimCntPresetSNDEC2Byte:
                    return MonitorTypes.Word;

                case MonitorTypes.Long:
                case MonitorTypes.USDec4Byte:
                case MonitorTypes.SNDec4Byte:
                case MonitorTypes.USHex4Byte:
                case MonitorTypes.Float4Byte:
                case MonitorTypes.CurrentValue32Bit:
                case MonitorTypes.PresetValue32Bit:
                case MonitorTypes.TimCntCurrentUSDEC4Byte:
                case MonitorTypes.TimCntCurrentSNDEC4Byte:
                case MonitorTypes.TimCntPresetUSDEC4Byte:
                case MonitorTypes.TimCntPresetSNDEC4Byte:
                    return MonitorTypes.Long;

                default:
                    return monitorType;
            }
        }

        public String GetMonitorOperandString(String tagName)
        {
            MonitorOperand monitorOperand = GetOperandToMonitor(tagName);
            if (monitorOperand == null)
            {
                return null;
            }
            return monitorOperand.OperandString;
        }

        /// <summary>
        /// Chooses the read width for a new registration. Bit monitor types get a whole byte in
        /// Monitor and OfflineSimulation and one bit in Simulation. Otherwise the width is 32 when
        /// two words from the operand are valid, 16 when one is, and for bit devices a byte or one
        /// bit depending on OperandRangeCheck with 8. The width follows the operand, not the
        /// monitor type. 0 means the operand cannot be read, and AddToReadMonitorList then skips
        /// it.
        /// </summary>
        private int GetNumberOfBitsToRead(IMonitorOperand monitorOperand)
        {
            String operandString = monitorOperand.OperandString;

            //operands should be even numbers for mps
            if (monitorOperand.MonitorType == MonitorTypes.Bit)
            {
                if (m_EditorMode == EnumEditorMode.Monitor || m_EditorMode == EnumEditorMode.OfflineSimulation)
                {
                    return Constants.TOTAL_BITS_IN_BYTE;
                }

                return 1;
            }
            else if (IsWordAccess(operandString) && ValidateRange(operandString, 2))
            {
                return Constants.TOTAL_BITS_IN_DOUBLE_WORD;
            }

            else if (IsWordAccess(operandString) && ValidateRange(operandString, 1))
            {
                return Constants.TOTAL_BITS_IN_WORD;
            }
            else if (GlobalFunctions.IsBitDevice(operandString))
            {
                if (TagValidator.Instance.OperandRangeCheck(monitorOperand.OperandString, EnumDataTypes.NoDataType, 8))
                {
                    return Constants.TOTAL_BITS_IN_BYTE;
                }
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Formats a decoded value as text for the chosen data type. Word formats need word access
        /// and one valid word, and double-word formats need two. A failed check or an unknown
        /// operand gives an empty string. So does any type other than BIN1 on a Z operand.
        /// </summary>
        public String GetMonitorValueToDisplay(uint monitorValue, int monitorDataType, String operand)
        {
            String monitorValueToDisplay = String.Empty;

            MonitorOperand monitorOperand = GetOperandToMonitor(operand);
            if (monitorOperand == null)
            {
                return monitorValueToDisplay;
            }
            if (monitorOperand.OperandType == EnumOperandTypes.Z && monitorDataType != (int)EnumMonitorDataType.BIN1)
            {
                return monitorValueToDisplay;
            }
            EnumMonitorDataType monitorDataType1 = (EnumMonitorDataType)monitorDataType;
            switch (monitorDataType1)
            {
                case EnumMonitorDataType.ASCD :
                    if(!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString , 2))
                    {
                        return monitorValueToDisplay;
                    }
                    // Bytes below 32, from 128 to 159, or 224 and up are shown as '.'. The four
                    // little-endian bytes are printed in the order 1, 0, 3, 2, each in quotes.
                    // Example: if GetDoubleWordValue gives 0x41424344, the bytes are 44 43 42 41
                    // and the text is 'C' 'D' 'A' 'B'.
                    byte[] databytesforASCII = BitConverter.GetBytes(GlobalFunctions.GetDoubleWordValue(monitorValue, operand));
                    StringBuilder strBuildASCII;
                    for (int i = 0; i < 4; ++i)
                    {
                        if (databytesforASCII[i] < 32 || (128 <= databytesforASCII[i] && databytesforASCII[i] <= 159) || 224 <= databytesforASCII[i])
                        {
                            databytesforASCII[i] = Convert.ToByte('.');
                        }

                    }
                    strBuildASCII = new StringBuilder();
                    for(int index = 0 ; index < 2 ; ++index)
                    {
                        int iKey = index * 2 + 1;
                        for (int iSubIndex = 0; iSubIndex < 2; ++iSubIndex)
                       {
                            strBuildASCII.Append("'");
                            if (databytesforASCII[iKey] == 38)
                            {
                                strBuildASCII.Append("&");

                            }
                            else
                            {
                                strBuildASCII.Append(Convert.ToChar(databytesforASCII[iKey]).ToString());
                            }
                            strBuildASCII.Append("' ");
                            --iKey;
                        }
                    }
                    monitorValueToDisplay = strBuildASCII.ToString();
                    break;
                case EnumMonitorDataType.ASCW :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 1))
                    {
                        return monitorValueToDisplay;
                    }
                    byte[] databytesforWordASCII = BitConverter.GetBytes(GlobalFunctions.GetWordValue(monitorValue, operand));
                    for (int i = 0; i < 2; ++i)
                    {
                        if (databytesforWordASCII[i] < 32 || (128 <= databytesforWordASCII[i] && databytesforWordASCII[i] <= 159) || 224 <= databytesforWordASCII[i])
                        {
                            databytesforWordASCII[i] = Convert.ToByte('.');
                        }

                    }
                    // The high byte is printed first: 0x4142 gives 'A' 'B'.
                    for (int i = 1; i >= 0; --i)
                    {
                        if (databytesforWordASCII[i] == 38)
                        {
                            monitorValueToDisplay += "'&' ";

                        }
                        else
                        {
                            monitorValueToDisplay += "'" + Convert.ToChar(databytesforWordASCII[i]) + "' ";
                        }
                    }
                    break;
                case EnumMonitorDataType.BINW :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 1))
                    {
                        return monitorValueToDisplay;
                    }
                    // Sixteen binary digits with a space after the first eight. Example: 0x00F1
                    // gives "00000000 11110001".
                    monitorValueToDisplay = Convert.ToString((int)GlobalFunctions.GetWordValue(monitorValue, monitorOperand.OperandString), 2).PadLeft(Constants.TOTAL_BITS_IN_WORD, '0');
                    monitorValueToDisplay = monitorValueToDisplay.Insert(8, " ");
                    break;
                case EnumMonitorDataType.DECD :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 2))
                    {
                        return monitorValueToDisplay;
                    }
                    monitorValueToDisplay = GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOperand.OperandString).ToString();
                    break;

                case EnumMonitorDataType.DECF :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 2))
                    {
                        return monitorValueToDisplay;
                    }
                    monitorValueToDisplay = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOperand.OperandString)), 0));
                    break;

                case EnumMonitorDataType.DECI :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 1))
                    {
                        return monitorValueToDisplay;
                    }
                    // DECI and DECL read the same bits as signed, so word 0xFFFF shows as -1.
                    monitorValueToDisplay = ((short)GlobalFunctions.GetWordValue(monitorValue, monitorOperand.OperandString)).ToString();
                    break;

                case EnumMonitorDataType.DECL :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 2))
                    {
                        return monitorValueToDisplay;
                    }
                    monitorValueToDisplay = ((int)GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOperand.OperandString)).ToString();
                    break;

                case EnumMonitorDataType.DECW :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 1))
                    {
                        return monitorValueToDisplay;
                    }
                    monitorValueToDisplay = (GlobalFunctions.GetWordValue(monitorValue, monitorOperand.OperandString)).ToString();
                    break;

                case EnumMonitorDataType.HEXD :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 2))
                    {
                        return monitorValueToDisplay;
                    }
                    // Hex is padded with zeros: 0xA shows as 0000000A in HEXD and as 000A in HEXW.
                    monitorValueToDisplay = GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOperand.OperandString).ToString("X").PadLeft(8, '0');
                    break;

                case EnumMonitorDataType.HEXW :
                    if (!IsWordAccess(monitorOperand.OperandString) || !ValidateRange(monitorOperand.OperandString, 1))
                    {
                        return monitorValueToDisplay;
                    }
                    monitorValueToDisplay = GlobalFunctions.GetWordValue(monitorValue, monitorOperand.OperandString).ToString("X").PadLeft(4, '0');
                    break;
                case EnumMonitorDataType.BIN1:
                    TagValidator tagValidator = TagValidator.Instance;
                    String tempOperandString = monitorOperand.OperandString;
                    // BIN1 checks only that the address is valid, not word access. TC and Z give
                    // the bit at BitNumber, and other operands give bit 0.
                    if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref tempOperandString) != 1)
                    {
                        return monitorValueToDisplay;
                    }
                    ushort currentValue = GlobalFunctions.GetWordValue(monitorValue, monitorOperand.OperandString);
                    // Perform Bit logic
                    if (monitorOperand.OperandType == EnumOperandTypes.Z || monitorOperand.OperandType == EnumOperandTypes.TC)
                    {
                        currentValue = (ushort)(((currentValue >> monitorOperand.BitNumber) & 1) >= 1 ? (ushort)1 : (ushort)0);
                    }
                    else
                    {
                        currentValue = (ushort)((currentValue & 1) >= 1 ? (ushort)1 : (ushort)0);
                    }
                    monitorValueToDisplay = currentValue.ToString();
                    break;
            }
            return monitorValueToDisplay;
        }

        /// <summary>
        /// Timers and counters offer word formats only. DECF is offered only when currentPLC
        /// reports IsFc5a or IsFT1A; other PLCs get the same list without it.
        /// </summary>
        public int[] GetDataTypeTable(EnumOperandTypes operandType)
        {
            int[] dataTypes = null;
            #region Timer/Counter
            if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.Timer)
            {
                dataTypes = new int[]{
                    (int)EnumMonitorDataType.DECW,
                    (int)EnumMonitorDataType.DECI,
                    (int)EnumMonitorDataType.HEXW,
                    (int)EnumMonitorDataType.BINW,
                    (int)EnumMonitorDataType.ASCW
                };
                return dataTypes;
            }
            #endregion Timer/Counter
            if (currentPLC.IsFc5a() || currentPLC.IsFT1A())
            {
                dataTypes = new int[]{
                    (int)EnumMonitorDataType.DECW,
                    (int)EnumMonitorDataType.DECI,
                    (int)EnumMonitorDataType.DECD,
                    (int)EnumMonitorDataType.DECL,
                    (int)EnumMonitorDataType.DECF,
                    (int)EnumMonitorDataType.HEXW,
                    (int)EnumMonitorDataType.HEXD,
                    (int)EnumMonitorDataType.BINW,
                    (int)EnumMonitorDataType.ASCW,
                    (int)EnumMonitorDataType.ASCD
                };
            }
            else
            {
                dataTypes = new int[]{
                    (int)EnumMonitorDataType.DECW,
                    (int)EnumMonitorDataType.DECI,
                    (int)EnumMonitorDataType.DECD,
                    (int)EnumMonitorDataType.DECL,
                    (int)EnumMonitorDataType.HEXW,
                    (int)EnumMonitorDataType.HEXD,
                    (int)EnumMonitorDataType.BINW,
                    (int)EnumMonitorDataType.ASCW,
                    (int)EnumMonitorDataType.ASCD
                };
            }
            return dataTypes;
        }

        /// <summary>
        /// Decides whether an operand can be read as a word. Data-register-like types always can.
        /// For relay, shift and link types, the address TOTAL_BITS_IN_BYTE points further on must
        /// be valid for the current PLC. For the PLC families tested on the inner line, input or
        /// output relays at allocation 0 pass without that check. Unknown operands and all other
        /// types cannot be read as words.
        /// </summary>
        public bool IsWordAccess(String operandString)
        {
            MonitorOperand operand = GetOperandToMonitor(operandString);
            if(operand ==null)
            {
                return false;
            }
            EnumOperandTypes inputOperandType = operand.OperandType;
            switch (inputOperandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.LinkRegister:
                    {
                        MonitorOperand temp = new MonitorOperand(operandString);
                        temp.IncrementOperand(Constants.TOTAL_BITS_IN_BYTE);
                        if(currentPLC.IsFc4a() ||currentPLC.IsFc5aBrick() || currentPLC.IsFc5aBook() || currentPLC.IsFT1A())
                        {
                            inputOperandType = operand.OperandType;
                            if ((inputOperandType == EnumOperandTypes.InputRelay || inputOperandType == EnumOperandTypes.OutputRelay) && operand.AllocationNumber == 0)
                            {
                                return true;
                            }
                        }
                        TagValidator tagValidator = TagValidator.Instance;
                        String operandStr = temp.OperandString;
                        return tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandStr) == 1;
                    }
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DL_RD:
                case EnumOperandTypes.TC:
                case EnumOperandTypes.Z:
                case EnumOperandTypes.z:
                case EnumOperandTypes.DL_WR:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }   
        }

        /// <summary>
        /// Checks that range words in a row, starting at the operand, all have valid addresses. Any
        /// '.' suffix is cut off first. Bit-type operands other than inputs and outputs move 15
        /// points to reach a word's last bit, then one more, so each word covers 16 points; other
        /// operands move by one. The second word may not be D8000, or D2000 on the PLC types
        /// tested, and D0999 is refused as a double word on IsFT1AController types.
        /// </summary>
        private bool ValidateRange(String operandString, int range)
        {

            int position = operandString.IndexOf('.');
            if (position > -1)
            {
                operandString = operandString.Substring(0, position);
            }
            
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
            {
                if (operandString.Equals("D0999"))
                {
                    if (range >= 2)
                    {
                        return false;
                    }
                }
            }

            MonitorOperand operand = GetOperandToMonitor(operandString);
            TagValidator tagValidator = TagValidator.Instance;
            for (int index = 0; index < range; ++index )
            {
                if (GlobalFunctions.IsBitTypeOperand(operand.OperandType) && operand.OperandType != EnumOperandTypes.InputRelay && operand.OperandType !=  EnumOperandTypes.OutputRelay)
                {
                    // Example in plain counting: a bit operand starting at 0 is checked at 15 for
                    // the first word and at 31 for the second.
                    operand.IncrementOperand(15);
                }

                operandString = operand.OperandString;
                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandString) != 1)
                {
                    return false;
                }
                
                if(index > 0)
                {
                    if(operand.OperandString.Equals("D8000"))
                    {
                        return false;
                    }
                }

                if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24)
                {
                    if (index > 0 && operand.OperandString.Equals("D2000"))
                    {
                        return false;
                    }
                }
                
                operand.IncrementOperand(1);
            }

            return true;
        }

        /// <summary>
        /// Runs every queued command on the read/write thread before the next write or read. Each
        /// popped item must be a PLCDataToWrite; any other object fails the cast and ends the
        /// thread. Commands meant for one handler type are skipped for the other. Data link setup
        /// and protect changes need a MonitorManager, and power failure and power on need a
        /// SimulationManager.
        /// </summary>
        private void WritePLCStatus()
        {
            if (m_StackEnumPLCData.Count < 1)
            {
                return;
            }
            while (m_StackEnumPLCData.Count > 0)
            {
                PLCDataToWrite plcDatawrite = (PLCDataToWrite)m_StackEnumPLCData.Pop();
                switch (plcDatawrite.PLCStatusDataType)
                {
                    case EnumPLCData.ClearAllData:
                        m_MonitorSimulationHandler.ClearAllOperandData();
                        break;
                    case EnumPLCData.ClearError:
                        m_MonitorSimulationHandler.ClearErrorData();
                        break;
                    case EnumPLCData.ClearTimCntChanges:
                        m_MonitorSimulationHandler.ClearTimCntChanges();
                        break;
                    case EnumPLCData.ConfirmTimCntChanges:
                        m_MonitorSimulationHandler.ConfirmTimCntChanges();
                        break;
                    case EnumPLCData.InitDataLink:
                        if (m_MonitorSimulationHandler is MonitorManager)
                            ((IMonitorHandler)m_MonitorSimulationHandler).InitializeDataLinkCommunication();
                        break;
                    case EnumPLCData.StartPLC:
                        m_MonitorSimulationHandler.StartPLC();
                        break;
                    case EnumPLCData.StopPLC:
                        m_MonitorSimulationHandler.StopPLC();
                        break;
                    case EnumPLCData.WriteClockData:
                        // The clock is written only when IsPLCConnceted succeeds. The display
                        // variant goes through AdjustCalendarClockForFT1ADisplay, and other PLCs
                        // write the words to the same W0 operand that ReadCalendarClock reads.
                        if (m_MonitorSimulationHandler.IsPLCConnceted())
                        {
                            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                            {
                                m_MonitorSimulationHandler.AdjustCalendarClockForFT1ADisplay(plcDatawrite.PLCStatusDataToWrite);

                            }
                            else
                            {
                                m_MonitorSimulationHandler.WriteNWordOperand(new MonitorOperand("W0"), plcDatawrite.PLCStatusDataToWrite);
                            }
                        }
                        break;
                    case EnumPLCData.PowerFailure:
                        if (m_MonitorSimulationHandler is WindLDR.MonitorSimulationManager.Simulation.SimulationManager)
                        {
                            ((ISimulationHandler)m_MonitorSimulationHandler).PowerFailure();
                        }
                        break;

                    case EnumPLCData.PowerOn:
                        if (m_MonitorSimulationHandler is WindLDR.MonitorSimulationManager.Simulation.SimulationManager)
                        {
                            ((ISimulationHandler)m_MonitorSimulationHandler).PowerOn();
                        }
                        break;
                    case EnumPLCData.DisableProtect:

                        if (m_MonitorSimulationHandler is MonitorManager)
                        {
                            // The outcome is kept in protectState and reported with the next
                            // status update by ReadMonitorData.
                            protectState = ((IMonitorHandler)m_MonitorSimulationHandler).ReleaseUserProgramProtect(plcDatawrite.PLCStatusDataToWrite);
                        }

                        break;

                    case EnumPLCData.EnableProtect:
                        if (m_MonitorSimulationHandler is MonitorManager)
                        {
                            protectState = ((IMonitorHandler)m_MonitorSimulationHandler).WriteUserProgramProtectCode(49, plcDatawrite.PLCStatusDataToWrite);
                        }

                        break;
                }
            }
        }

        public IProgramEditor GetLadder()
        {
            return programEditor;
        }

        public void SetCRCandSumCheck(Byte[] CRC, Byte[] sumCheck)
        {
            if (m_MonitorSimulationHandler is WindLDR.MonitorSimulationManager.Simulation.SimulationManager)
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).SetCRCandSumCheck(CRC,sumCheck);
            }
        }

        /// <summary>
        /// Setting ScreenRectangleChanged makes the next ReadMonitorData pass rebuild the read list
        /// for the new program.
        /// </summary>
        public void UpdateProgramIDReference(int programID)
        {
            this.programID = programID;
            ScreenRectangleChanged = true;
        }

        /// <summary>
        /// Only entries registered as USDec4Byte match, which is how
        /// AddASIOperandsToReadMonitorList registers them. Matching uses the exact string given,
        /// with no tag lookup. Missing operands, or an empty read list, read as 0.
        /// </summary>
        public uint[] ReadASIOperandCurrentValue(String[] operand)
        {
            uint[] arrVal = new uint[operand.Length];

            if (readMonitorList == null || readMonitorList.Count == 0)
                return arrVal;

            for (int index = 0; index < operand.Length; index++)
            {
                arrVal[index] = 0;

                String currentOperand = operand[index];
                MonitorReadOperand opResult = readMonitorList.Find(delegate(MonitorReadOperand monoperand) { if (monoperand.MonitorOperandToRead.OperandString.Equals(currentOperand) && monoperand.MonitorOperandToRead.MonitorType == MonitorTypes.USDec4Byte) return true; return false; });
                if (opResult != null)
                {
                    arrVal[index] = opResult.MonitorOperandToRead.OperandCurrentValue;
                }
            }
            return arrVal;
        }

        /// <summary>
        /// Registers each address as a 32-bit USDec4Byte dialog reference without the width checks
        /// of GetNumberOfBitsToRead. A repeated address only raises the dialog count.
        /// </summary>
        public void AddASIOperandsToReadMonitorList(List<String> readList)
        {
            lock (this)
            {
                for (int index = 0; index < readList.Count; index++)
                {
                    MonitorOperand monOperand = new MonitorOperand(readList[index], MonitorTypes.USDec4Byte);
                    bool bAlreadyInList = false;
                    for (int readIndex = 0; readIndex < readMonitorList.Count; readIndex++)
                    {
                        if (monOperand.OperandString.Equals(readMonitorList[readIndex].MonitorOperandToRead.OperandString)
                        && monOperand.MonitorType == readMonitorList[readIndex].MonitorOperandToRead.MonitorType)
                        {
                            #region Generic read list contains MonitorOperand
                            bAlreadyInList = true;
                            readMonitorList[readIndex].DialogReferenceCount++;
                            break;
                            #endregion
                        }
                    }
                    if (!bAlreadyInList)
                    {
                        useReadMonitorList = false;
                        int iNumberOfBitsToRead = Constants.TOTAL_BITS_IN_DOUBLE_WORD;
                        if (iNumberOfBitsToRead > 0)
                        {
                            MonitorReadOperand monitorReadOperand = new MonitorReadOperand(monOperand);
                            monitorReadOperand.BitsToRead = iNumberOfBitsToRead;
                            monitorReadOperand.DialogReferenceCount++;

                            readMonitorList.Add(monitorReadOperand);
                            JoinOperandToMonitor(monOperand);
                        }
                    }
                }
            }
            useReadMonitorList = true;
        }

        /// <summary>
        /// Only the dialog count is lowered, and the entry is removed when it reaches zero,
        /// whatever its program count.
        /// </summary>
        public void RemoveASIOperandsFromReadMonitorList(List<String> removeList)
        {
            lock (this)
            {
                for (int index = 0; index < removeList.Count; index++)
                {
                    MonitorOperand monOperand = new MonitorOperand(removeList[index], MonitorTypes.USDec4Byte);
                    for (int iListIndex = 0; iListIndex < readMonitorList.Count; iListIndex++)
                    {
                        // Succeded List contains MonitorOperand

                        if (monOperand.OperandString.Equals(readMonitorList[iListIndex].MonitorOperandToRead.OperandString)
                        && monOperand.MonitorType == readMonitorList[iListIndex].MonitorOperandToRead.MonitorType)
                        {
                            useReadMonitorList = false;
                            readMonitorList[iListIndex].DialogReferenceCount--;
                            if (readMonitorList[iListIndex].DialogReferenceCount == 0)
                            {
                                RemoveMonitorOperandFromOperandsToReadList(monOperand);
                                readMonitorList.RemoveAt(iListIndex);
                            }
                            useReadMonitorList = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first free slot, 0 to 9, for the dialog kind and marks it used. Returns -1
        /// when all ten are taken or the kind is not one of the four handled.
        /// </summary>
        public int AddDialogStatus(EnumMonitorDialogType dialogType)
        {

            switch (dialogType)
            {
                case EnumMonitorDialogType.DirectMonitor:
                    {
                        for (int index = 0; index < 10; ++index)
                        {
                            if (directMonitorDialogStatus[index] == false)
                            {
                                directMonitorDialogStatus[index] = true;
                                return index;
                            }
                        }
                        break;
                    }
                case EnumMonitorDialogType.DirectSetReset:
                    {
                        for (int index = 0; index < 10; ++index)
                        {
                            if (directSetResetDialogStatus[index] == false)
                            {
                                directSetResetDialogStatus[index] = true;
                                return index;
                            }
                        }
                        break;
                    }
                case EnumMonitorDialogType.PointWrite:
                    {
                        for (int index = 0; index < 10; ++index)
                        {
                            if (pointWriteDialogStatus[index] == false)
                            {
                                pointWriteDialogStatus[index] = true;
                                return index;
                            }
                        }
                        break;
                    }
                case EnumMonitorDialogType.BatchMonitor:
                    {
                        for (int index = 0; index < 10; ++index)
                        {
                            if (batchMonitorDialogStatus[index] == false)
                            {
                                batchMonitorDialogStatus[index] = true;
                                return index;
                            }
                        }
                        break;
                    }
            }
            return -1;
        }

        public void DeleteDialogStatus(EnumMonitorDialogType dialogType, int index)
        {

            // Indexes outside 0 to 9, including the -1 from a full AddDialogStatus, are ignored.
            if (index > -1 && index < 10)
            {
                switch (dialogType)
                {
                    case EnumMonitorDialogType.DirectMonitor:
                        {
                            directMonitorDialogStatus[index] = false;
                            break;
                        }
                    case EnumMonitorDialogType.DirectSetReset:
                        {
                            directSetResetDialogStatus[index] = false;
                            break;
                        }
                    case EnumMonitorDialogType.PointWrite:
                        {
                            pointWriteDialogStatus[index] = false;
                            break;
                        }
                    case EnumMonitorDialogType.BatchMonitor:
                        {
                            batchMonitorDialogStatus[index] = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The lookup uses the exact operand string, and an unknown operand reports NoForce.
        /// </summary>
        public Globals.Enums.ForceStatus GetForceStatus(String operand)
        {
            Globals.Enums.ForceStatus forceStatus = Globals.Enums.ForceStatus.NoForce;
            if (forceData.TryGetValue(operand, out forceStatus))
            {
                return forceStatus;
            }
            return Globals.Enums.ForceStatus.NoForce;
        }

        public bool ForceDataContains(String operand)
        {
            Globals.Enums.ForceStatus forceStatus = Globals.Enums.ForceStatus.NoForce;
            return forceData.TryGetValue(operand, out forceStatus);
        }

        public Dictionary<String, Globals.Enums.ForceStatus> ForceData
        {
            get
            {
                return forceData;
            }
        }

        public void RegisterForceOperand(String operand, Globals.Enums.ForceStatus forceStatus)
        {
            // Add throws on a key that is already present; ForceOn, ForceOff and ForceRelease
            // overwrite existing keys instead.
            forceData.Add(operand, forceStatus);
        }

        public void UnregisterForceOperand(String operand)
        {
            forceData.Remove(operand);
        }
        
        public void UnregisterAllForceOperands()
        {
            forceData.Clear();
        }

        /// <summary>
        /// Rebuilds the force entries for one relay kind from two bit tables read from the PLC or
        /// simulator. The setting table marks forced points, and the status table gives each
        /// point's forced state. A set bit at byte b, bit n becomes allocation b * 10 + n with
        /// operandChar in front, so byte 2, bit 5 becomes 0025. Returns false if either read fails,
        /// before any entry is added. forceData must be cleared first because Add throws on
        /// duplicates.
        /// </summary>
        private Boolean UpdateForceInfo(String operandChar, MonitorOperand operandStatus, MonitorOperand operandSetting, int numberOfBytes)
        {
            List<byte> currentValues = new List<byte>();
            List<byte> status = new List<byte>();
            List<byte> setting = new List<byte>();
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                if (!((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ReadNByteData(operandStatus, numberOfBytes, currentValues))
                {
                    return false;
                }
                for (int index = 0; index < numberOfBytes; index++)
                {
                    status.Add(currentValues[index]);
                }
                if (!((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ReadNByteData(operandSetting, numberOfBytes, currentValues))
                {
                    return false;
                }
                for (int index = 0; index < numberOfBytes; index++)
                {
                    setting.Add(currentValues[index]);
                }
            }
            else
            {
                if (!((MonitorManager)m_MonitorSimulationHandler).ReadNByteData(operandStatus, numberOfBytes, status))
                {
                    return false;
                }
                if (!((MonitorManager)m_MonitorSimulationHandler).ReadNByteData(operandSetting, numberOfBytes, setting))
                {
                    return false;
                }
            }
            for (int index = 0; index < numberOfBytes * 8; index++)
            {
                int currentByteOffset = index / 8;
                int currentBitOffset = index % 8;
                if (((setting[currentByteOffset] >> currentBitOffset) & 1) != 0)
                {
                    WindLDR.Globals.Enums.ForceStatus currentStatus = ((status[currentByteOffset] >> currentBitOffset) & 1) != 0 ? WindLDR.Globals.Enums.ForceStatus.ForceON : WindLDR.Globals.Enums.ForceStatus.ForceOFF;
                    int forceAllocationNumber = currentByteOffset * 10 + currentBitOffset;
                    MonitorOperand newOp = new MonitorOperand(GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandChar + forceAllocationNumber.ToString("0000")));
                    forceData.Add(newOp.OperandString, currentStatus);
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the force table and reloads it for inputs, then outputs. The byte count comes
        /// from the relay kind's end allocation. With TEN as 10 and TOTAL_BITS_IN_BYTE as 8, end 25
        /// gives 2 * 8 + 5 + 1 = 22 points, which rounds up to 3 bytes. If there are no input
        /// points the method returns before anything is read, outputs included.
        /// </summary>
        public void UpdateForceIO()
        {
            #region data memebers
            MonitorOperand inPutMonitorOperand, inPutSettingOperand, outPutMonitorOperand, outPutSettingOperand;
            inPutMonitorOperand = new MonitorOperand("F0000");
            inPutSettingOperand = new MonitorOperand("G0000");
            outPutMonitorOperand = new MonitorOperand("U0000");
            outPutSettingOperand = new MonitorOperand("J0000");

            #endregion
            ForceData.Clear();
            OperandInfo operandinfo = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.InputRelay);
            if (operandinfo.NoOfOperands == 0)
                return;
            int end = operandinfo.EndRange;
            int endNum = end / Constants.TEN * Constants.TOTAL_BITS_IN_BYTE + end % Constants.TEN + 1;
            int numberOfBytes = endNum / Constants.TOTAL_BITS_IN_BYTE;
            if (endNum % Constants.TOTAL_BITS_IN_BYTE != 0)
            {
                numberOfBytes++;
            }
            UpdateForceInfo("I", inPutMonitorOperand, inPutSettingOperand, numberOfBytes);

            operandinfo = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.OutputRelay);
            end = operandinfo.EndRange;
            endNum = end / Constants.TEN * Constants.TOTAL_BITS_IN_BYTE + end % Constants.TEN + 1;
            numberOfBytes = endNum / Constants.TOTAL_BITS_IN_BYTE;
            if (endNum % Constants.TOTAL_BITS_IN_BYTE != 0)
            {
                numberOfBytes++;
            }
            UpdateForceInfo("Q", outPutMonitorOperand, outPutSettingOperand, numberOfBytes);
        }

        /// <summary>
        /// Writes both the state bit and the setting bit of the point. Their addresses are built
        /// from the operand's allocation number with f and g for inputs, or u and j for anything
        /// else. The local table is then updated and the force dialog callback is told.
        /// </summary>
        public void ForceOn(String allocationNumber)
        {
            MonitorOperand currentOp = new MonitorOperand(allocationNumber);
            MonitorOperand monitorOperand, settingOperand;
            String allocNumString = currentOp.AllocationNumber.ToString("0000");
            if (currentOp.OperandType == EnumOperandTypes.InputRelay)
            {
                monitorOperand = new MonitorOperand("f" + allocNumString);
                settingOperand = new MonitorOperand("g" + allocNumString);
            }
            else
            {
                monitorOperand = new MonitorOperand("u" + allocNumString);
                settingOperand = new MonitorOperand("j" + allocNumString);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).WriteOneBitOperand(monitorOperand, true);
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, true);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(monitorOperand, true);
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, true);
            }
            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = WindLDR.Globals.Enums.ForceStatus.ForceON;
            }
            else
            {
                forceData.Add(allocationNumber, WindLDR.Globals.Enums.ForceStatus.ForceON);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }

        /// <summary>
        /// Same steps as ForceOn, but the state bit is written off while the setting bit is written
        /// on. UpdateForceInfo reads that pair back as ForceOFF.
        /// </summary>
        public void ForceOff(String allocationNumber)
        {
            MonitorOperand currentOp = new MonitorOperand(allocationNumber);
            MonitorOperand monitorOperand, settingOperand;
            String allocNumString = currentOp.AllocationNumber.ToString("0000");
            if (currentOp.OperandType == EnumOperandTypes.InputRelay)
            {
                monitorOperand = new MonitorOperand("f" + allocNumString);
                settingOperand = new MonitorOperand("g" + allocNumString);
            }
            else
            {
                monitorOperand = new MonitorOperand("u" + allocNumString);
                settingOperand = new MonitorOperand("j" + allocNumString);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).WriteOneBitOperand(monitorOperand, false);
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, true);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(monitorOperand, false);
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, true);
            }
            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = WindLDR.Globals.Enums.ForceStatus.ForceOFF;
            }
            else
            {
                forceData.Add(allocationNumber, WindLDR.Globals.Enums.ForceStatus.ForceOFF);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }

        /// <summary>
        /// Clears only the setting bit, which UpdateForceInfo reads as not forced. The table entry
        /// is kept with NoForce rather than removed.
        /// </summary>
        public void ForceRelease(String allocationNumber)
        {
            MonitorOperand currentOp = new MonitorOperand(allocationNumber);
            MonitorOperand settingOperand;
            String allocNumString = currentOp.AllocationNumber.ToString("0000");
            if (currentOp.OperandType == EnumOperandTypes.InputRelay)
            {
                settingOperand = new MonitorOperand("g" + allocNumString);
            }
            else
            {
                settingOperand = new MonitorOperand("j" + allocNumString);
            }
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, false);
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).WriteOneBitOperand(settingOperand, false);
            }
            if (forceData.ContainsKey(allocationNumber))
            {
                forceData[allocationNumber] = WindLDR.Globals.Enums.ForceStatus.NoForce;
            }
            else
            {
                forceData.Add(allocationNumber, WindLDR.Globals.Enums.ForceStatus.NoForce);
            }
            if (updateForceIOData != null)
            {
                updateForceIOData(allocationNumber);
            }
        }

        /// <summary>
        /// Clears the whole G and J areas in the simulator or the PLC and empties the table without
        /// calling the force dialog callback.
        /// </summary>
        public void ForceAllRelease()
        {
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ClearOperandData('G');
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).ClearOperandData('J');
            }
            else
            {
                ((MonitorManager)m_MonitorSimulationHandler).DataClear('G');
                ((MonitorManager)m_MonitorSimulationHandler).DataClear('J');
            }
            forceData.Clear();
        }

        /// <summary>
        /// In monitor modes the protocol result must equal 1. RestartForce makes the same call with
        /// false.
        /// </summary>
        public bool SuspendForce()
        {
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                return ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).SuspendForce();
            }
            else
            {
                return ((MonitorManager)m_MonitorSimulationHandler).SuspendForce(true) == 1;
            }
        }

        public bool RestartForce()
        {
            if (m_EditorMode == EnumEditorMode.Simulation)
            {
                return ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).RestartForce();
            }
            else
            {
                return ((MonitorManager)m_MonitorSimulationHandler).SuspendForce(false) == 1;
            }
        }

        /// <summary>
        /// Uses the force status stored by the last status read, so it stays behind until
        /// ReadPLCStatusData runs again. Both Suspended and Idle count as suspended.
        /// </summary>
        public bool GetForceSuspend()
        {
            WindLDR.Globals.Enums.PLCForceStatus status = (WindLDR.Globals.Enums.PLCForceStatus)(plcStatusData.ForceStatus);
            return status == WindLDR.Globals.Enums.PLCForceStatus.Suspended || status == WindLDR.Globals.Enums.PLCForceStatus.Idle;
        }
        /// <summary>
        /// Ignored when the handler is not a SimulationManager, as is LoadSimulationSettings below.
        /// </summary>
        public void PutCommunicationData(int num, byte[] data)
        {
            var mgr = m_MonitorSimulationHandler as WindLDR.MonitorSimulationManager.Simulation.SimulationManager;
            if (mgr != null)
                mgr.PutCommunicationData(num, data);
        }
        public void LoadSimulationSettings()
        {
            var mgr = m_MonitorSimulationHandler as WindLDR.MonitorSimulationManager.Simulation.SimulationManager;
            if (mgr != null)
                mgr.LoadSimulationSettings();
        }
        #region Properties

        public UpdateView UpdateLadderView
        {
            get
            {
                return m_delUpdateView;
            }
            set
            {
                m_delUpdateView = value;
            }
        }

        public UpdatePLCStatusData UpdatePLCStatusData
        {
            get
            {
                return m_delUpdatePLCStatusData;
            }
            set
            {
                m_delUpdatePLCStatusData = value;
            }
        }

        public UpdateForceIODialog UpdateForceIOTable
        {
            get
            {
                return updateForceIOData;
            }
            set
            {
                updateForceIOData = value;
            }
        }

        public UpdatePIDMonitorDialog UpdatePIDMonitorDialog
        {
            get
            {
                return updatePIDMonitorDialog;
            }
            set
            {
                updatePIDMonitorDialog = value;
            }
        }

        public ISymbolTable SymbolTable
        {
            get
            {
                return m_SymbolTable;
            }
        }

        /// <summary>
        /// Callers push PLCDataToWrite items here for WritePLCStatus. The stack has no lock, and
        /// the setter replaces it entirely.
        /// </summary>
        public Stack<Object> RegisterItemsToWrite
        {
            set
            {
                m_StackEnumPLCData = value;
            }
            get
            {
                return m_StackEnumPLCData;
            }
        }

        /// <summary>
        /// MonitorManager does not implement ISimulationHandler, so this cast throws in Monitor and
        /// OfflineSimulation modes.
        /// </summary>
        public int WatchDogPreset
        {
            get
            {
                return ((ISimulationHandler)m_MonitorSimulationHandler).GetWatchDogPreset();
            }
            set
            {
                ((ISimulationHandler)m_MonitorSimulationHandler).SetWatchDogPreset(value);
            }
        }

        public Object MonitorHandler
        {
            get
            {
                return m_MonitorSimulationHandler;
            }
        }
        /// <summary>
        /// Set true to make the next ReadMonitorData pass call BuildReadMonitorList before it
        /// reads.
        /// </summary>
        public bool ScreenRectangleChanged
        {
            get
            {
                return screenRectangleChanged;
            }
            set
            {
                screenRectangleChanged = value;
            }
        }

        public IPLCStatusData PlcStatus
        {
            get
            {
                return plcStatusData;
            }
            set
            {
                plcStatusData = value;
            }
        }

        public INetworkConnectionSettingData NetworkConnectionSettingData
        {
            get
            {
                return networkConnectionSettingData;
            }
            set
            {
                networkConnectionSettingData = value;
            }
        }

        /// <summary>
        /// ReadMonitorData replaces this object whenever a block returns data, so a reference kept
        /// from earlier does not see later additions.
        /// </summary>
        public IUnReadOperands ListOfUnreadOperands
        {
            get
            {
                return listOfUnreadOperands;
            }
            set
            {
                listOfUnreadOperands = value;
            }
        }

        /// <summary>
        /// Needs a SimulationManager handler; the cast throws for any other handler.
        /// </summary>
        public UpdateSerialPortMonitor UpdateSerialPortMonitorDlg
        {
            get
            {
                return ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).UpdateSerialPortMonitorDlg;
            }
            set
            {
                ((WindLDR.MonitorSimulationManager.Simulation.SimulationManager)m_MonitorSimulationHandler).UpdateSerialPortMonitorDlg = value;
            }
        }

        #endregion Properties
    }
}
