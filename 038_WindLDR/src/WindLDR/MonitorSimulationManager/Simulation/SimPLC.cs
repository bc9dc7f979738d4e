/*
 * Simulates a programmable controller inside the editor. A SimPLC obtained through GetInstance
 * holds a DeviceMemory of operands and an ordered list of InstructionImpl steps. Execute drives a
 * power/stop/run state machine that calls StopProcess or RunProcess once per scan. A run scan
 * refreshes inputs and special registers, runs interrupt routines and the main program through
 * RunUserProgram, measures scan time and refreshes outputs, then gives serial communication a
 * turn. ProcessCommunication is rate-limited by a timer and either answers maintenance-protocol
 * frames with ACK/NAK replies that read or write operands, or moves bytes between queued TXD/RXD
 * instructions and the port. Other threads use the public read, write, monitor and status methods,
 * most of which serialize with the scan through syncObjectExecution or syncObjectIO.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.PLCCommunication;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimPLC : PLC
    {
        /// <summary>
        /// Maps the data-type character at byte 5 of a maintenance request frame to an operand
        /// area. The multi-byte types are those IsNByteReadWriteCommand accepts, including the
        /// lower-case timer and counter current forms. x, y, m, o and r address a single relay bit,
        /// and '.' addresses one bit of a data register. Neither classifier accepts the forcing
        /// characters, so such requests get the command-error reply. Clock ('W') has the same value
        /// as WRITE_REQUEST, which the N-byte handlers rely on to turn clock requests into
        /// data-register requests.
        /// </summary>
        private class InternalDataType
        {
            public const char InputRelay = 'X';             // FC5A/FC4A/FC3A
            public const char OutputRelay = 'Y';            // FC5A/FC4A/FC3A
            public const char InternalRelay = 'M';          // FC5A/FC4A/FC3A
            public const char ShiftRegister = 'R';          // FC5A/FC4A
            public const char TimerPreset = 'T';            // FC5A/FC4A/FC3A
            public const char TimerCurrent = 't';           // FC5A/FC4A/FC3A
            public const char CounterPreset = 'C';          // FC5A/FC4A/FC3A
            public const char CounterCurrent = 'c';         // FC5A/FC4A/FC3A
            public const char DataRegister = 'D';           // FC5A/FC4A/FC3A
            public const char ExtraDataRegister = 'A';      // FC5A/FC4A
            public const char LinkRegister = 'L';           // FC3A
            public const char Clock = 'W';                  // FC5A
            public const char OneBitInputRelay = 'x';       // FC5A/FC4A/FC3A
            public const char OneBitOutputRelay = 'y';      // FC5A/FC4A/FC3A
            public const char OneBitInternalRelay = 'm';    // FC5A/FC4A/FC3A
            public const char OneBitLinkRelay = 'o';        // FC5A/FC4A/FC3A
            public const char OneBitShiftRegister = 'r';    // FC5A/FC4A
            // User forcing
            public const char OneBitForceOnOFFForInputs = 'f';      // FC5A
            public const char EnableDisableForceInputs = 'g';       // FC5A/FC4A
            public const char OneBitForceOnOFFForOutputs = 'h';     // FC5A
            public const char EnableDisableForceOutputs = 'j';      // FC5A/FC4A
            public const char ConfirmTimerCounterPreset = 'Q';      // FC5A
            public const char DataOrLinkRegisterBit = '.';          // FC5A/FC4A
        }

        // CommunicationMode
        public const int MAINTENANCE_COMMUNICATION = 0;
        /// <summary>
        /// Values for CommunicationMode. Only USER_COMMUNICATION makes the simulator read from and
        /// write to simSerialConnection and drive its DTR and RTS lines. In the other modes, bytes
        /// arrive through PutCommunicationData, and replies are built and logged but not written to
        /// a port.
        /// </summary>
        public const int USER_COMMUNICATION = 1;
        public const int OTHER_COMMUNICATION = 2;

        // Send Control Bit
        private const int NO_EFFECT = 0;
        /// <summary>
        /// Results of GetTxdRxdControlStatus, derived from the DSR state and the port's DSR
        /// setting. DISABLE_TXD_RXD stops both sending and reception, and received bytes are
        /// discarded; DISABLE_TXD only holds back the next TXD transmission.
        /// </summary>
        private const int DISABLE_TXD_RXD = 1;
        private const int DISABLE_TXD = 2;

        // DTR mode
        private const int DTR_MODE_0 = 0;
        /// <summary>
        /// DTR behaviour read by GetDTRSetting and applied by UpdateControlSignalStatus while a
        /// user-protocol port is running. Mode 0 holds DTR on, mode 1 holds it off, and mode 2
        /// turns it on only while at least one RXD entry is active.
        /// </summary>
        private const int DTR_MODE_1 = 1;
        private const int DTR_MODE_2 = 2;

        // Protocol type of the simulated port
        private const int MAINTENANCE_PROTOCOL = 0;
        /// <summary>
        /// Results of GetCommunicationProtocolType. ProcessCommunication does nothing further with
        /// the port when the type is UNKNOWN_PROTOCOL, which is also what a port without
        /// communication settings reports.
        /// </summary>
        private const int USER_PROTOCOL = 1;
        private const int UNKNOWN_PROTOCOL = 2;

        private const int SEND_TOP = 0;
        private const int SEND_DEVICE_NO = 1;
        private const int SEND_MCN = 3;
        private const int SEND_CMD = 4;
        private const int DATA_TYPE_OFFSET = 5;
        /// <summary>
        /// Request codes found at byte 4 of a maintenance frame and dispatched in GetReplyData.
        /// WRITE_REQUEST is also the character 'W', and the N-byte handlers compare byte 5 against
        /// it to detect clock-area requests.
        /// </summary>
        private const int WRITE_REQUEST = 0x57;
        private const int READ_REQUEST = 0x52;
        private const int CLEAR_OPERAND_DATA_REQUEST = 0x43;

        // MAINTENANCE COMMUNICATION ERROR CODE
        private const int USER_COM_ERR_1 = 1;
        /// <summary>
        /// Error numbers stored in an RXD entry's ErrorStatus and status data register by
        /// CommunicateUserProtocol. Within this class only codes 7 (a start delimiter byte did not
        /// match) and 11 (timeout after the start delimiter was matched) are written.
        /// </summary>
        private const int USER_COM_ERR_3 = 3;
        private const int USER_COM_ERR_4 = 4;
        private const int USER_COM_ERR_5 = 5;
        private const int USER_COM_ERR_7 = 7;
        private const int USER_COM_ERR_8 = 8;
        private const int USER_COM_ERR_9 = 9;
        private const int USER_COM_ERR_10 = 10;
        private const int USER_COM_ERR_11 = 11;
        private const int USER_COM_ERR_15 = 15;
        private const int USER_COM_ERR_RXD_CANCEL = 128;

        // Read request commands
        private const char SCAN_TIME_COMMAND = 'K';
        /// <summary>
        /// Data-type characters that, inside a read request, select the status replies built by
        /// ProcessReadScanTimeCommand, ProcessReadPLCOperatingStatusCommand,
        /// ProcessReadPLCSysProgVerCommand and ProcessReadErrorCodeCommand instead of an operand
        /// read.
        /// </summary>
        private const char PLC_OPERATING_STATUS_COMMAND = 'S';
        private const char PLC_SYSTEM_PROG_VER_COMMAND = 'N';
        private const char ERROR_CODE_COMMAND = 'E';
        #region Data Member

        //Simulation Member
        private bool loggingEnabled = false;

        /// <summary>
        /// Queued TXD entries waiting to be sent. CommunicateUserProtocol looks only at the first
        /// entry on each communication tick, and sends it once its counter data register reads
        /// zero.
        /// </summary>
        private List<UserProtocolQueue> txdList = new List<UserProtocolQueue>();
        /// <summary>
        /// RXD entries currently waiting for data on the simulated port. Their number also drives
        /// DTR in mode 2. ClearAllActiveRxd empties the list on every stop scan and before the port
        /// is reconfigured.
        /// </summary>
        private List<UserProtocolQueue> activeRxdList = new List<UserProtocolQueue>();

        /// <summary>
        /// The RXD entry whose start delimiter has been matched, or which needs none, and which now
        /// receives the incoming bytes. Null means no entry has claimed the stream;
        /// ClearAllActiveRxd sets it to null.
        /// </summary>
        private UserProtocolQueue primaryRxd = new UserProtocolQueue();

        /// <summary>
        /// Raw bytes received on the simulated port, filled by PutCommunicationData and consumed by
        /// CommunicateMaintenance or CommunicateUserProtocol. Bytes that no frame or RXD can use
        /// are logged as garbage and dropped.
        /// </summary>
        private List<byte> receivedData = new List<byte>();
        /// <summary>
        /// Maintenance frame being assembled from receivedData. A new queue is created at each ENQ,
        /// and the field is null whenever no frame is in progress.
        /// </summary>
        private MaintenanceQueue maintenanceQueue = new MaintenanceQueue();
        /// <summary>
        /// Recent serial traffic for the port monitor. PutCommunicationLogData trims it to the
        /// latest 100 entries and only adds to it while loggingEnabled is set.
        /// </summary>
        private List<SerialData> communicationLog = new List<SerialData>();

        /// <summary>
        /// Throttles ProcessCommunication. It is created with a preset of 250, and each scan
        /// handles communication only when it has run out, then resets it.
        /// </summary>
        private Timer timerForProcessCommunication;
        private SimSerialConnection simSerialConnection = new SimSerialConnection();

        /// <summary>
        /// CRC and sum-check bytes reported, two hex characters per byte, in the operating status
        /// reply built by ReadStatus. They are supplied from outside through the CrcCode and
        /// SumCheck properties.
        /// </summary>
        private byte[] crcCode = new byte[2];
        private byte[] sumCheck = new byte[16];
        /// <summary>
        /// PLC port being simulated, -1 until ConfigureCommunicationPort accepts an enabled port.
        /// GetDSRStatusAndSetting and GetDTRSetting read port registers only for ports 1 to 6.
        /// </summary>
        private int simulatePortNo = -1;
        /// <summary>
        /// Per-port flags set by SetTxdRxdForOpenNet. When IsFc3a() is true, a set flag makes
        /// GetCommunicationProtocolType report the user protocol for that port. The array has two
        /// entries, so only ports 0 and 1 can be marked.
        /// </summary>
        private bool[] txdRxdForOpenNet = new bool[2];

        /// <summary>
        /// syncObjectExecution serializes whole scans (RunProcess holds it throughout) with operand
        /// reads, writes and state changes made from other threads. syncObjectIO guards
        /// input/output refresh and single-bit access. RunProcess takes syncObjectIO while already
        /// holding syncObjectExecution. A C# lock is re-entrant on the same thread, so nested calls
        /// made during the scan do not block.
        /// </summary>
        private object syncObjectExecution = new object();
        private object syncObjectIO = new object();

        /// <summary>
        /// The downloaded program, one InstructionImpl per step in execution order. RunUserProgram
        /// indexes into it and GetLabelAddress searches it for label targets.
        /// </summary>
        private List<InstructionImpl> m_lstInstructionImpl = null;
        private DeviceMemory m_DeviceMemory = null;
        /// <summary>
        /// Number of steps added through AddInstruction. RunUserProgram stops once instructionIndex
        /// reaches it, so it has to stay equal to the list length; PrepareForDownload resets both
        /// together.
        /// </summary>
        private int m_iNumberOfInstructions = 0;
        /// <summary>
        /// True while an interrupt routine is running. TimerInterruptOperation returns at once
        /// while it is set, so a timer interrupt cannot start inside another interrupt routine.
        /// </summary>
        private bool m_bInterruptProg = false;
        /// <summary>
        /// Register that instructions read and write while they execute. Interrupt routines run
        /// with a fresh CalcRegister, and the interrupted program's register is put back
        /// afterwards.
        /// </summary>
        private CalcRegister m_CalcRegister = null;
        private GeneralError m_GeneralError = null;

        // Operation states
        private int instructionIndex;
        /// <summary>
        /// LED states reported through ReadPLCStatusData. StopProcess and RunProcess recompute them
        /// on every scan, and InitializePLC and InitializeWatchDogSettings clear them.
        /// </summary>
        private bool m_bRunLED = false; //turn on when the simulation is Running, otherwise OFF
        private bool m_bErrorLED = false; //On, Flicker, Off
        private bool m_bStatusLED = false;
        private bool m_bJumpOperation = false; //true if jump is true and not yet label is found
        /// <summary>
        /// One of the CommunicationMode values. Being an int field, it starts at 0
        /// (MAINTENANCE_COMMUNICATION) until it is set through the CommunicationMode property.
        /// </summary>
        private int communicationMode;
        /// <summary>
        /// Power switch of the simulated controller. TurnOff clears it, Execute then raises a
        /// power-failure SimulationException at its next check, and the state stays Off until
        /// TurnOn sets the flag again.
        /// </summary>
        private bool m_Power = true;
        /// <summary>
        /// Current Stop, Run or Off state. It becomes Run only at the end of StopRunProcess, and
        /// becomes Stop in RunStopProcess and the initializers. PowerFailProcess sets Off, which
        /// makes several read and write entry points refuse to work.
        /// </summary>
        private EnumPLCState m_ePLCState = EnumPLCState.Stop;
        private IPlc m_IPLC = null;

        /// <summary>
        /// Indexed by interrupt input group and sized by GetSpecialInputGroupCount.
        /// m_bInterruptInputs holds each group's input value from the previous scan for edge
        /// detection; m_bInterruptsEnabled says whether that group's interrupt may fire.
        /// </summary>
        private bool[] m_bInterruptInputs = null;
        private bool[] m_bInterruptsEnabled = null;

        private WeekTableData weekTable = null;
        /// <summary>
        /// Conversion tables created in the constructor, MAX_XYFORMATTABLES of them. The XYFS
        /// helpers ignore any index at or above the list count.
        /// </summary>
        private List<XYFormatTable> xyConversionTable = null;
        private const int MAX_XYFORMATTABLES = 30;

        /// <summary>
        /// Timer that fires the timer interrupt. Its preset comes from TimerInterruptInterval at
        /// each stop-to-run change. EnableTimerInterrupt and DisableTimerInterrupt switch the timer
        /// and the relay 8144 status bit together.
        /// </summary>
        private Timer m_pTimerForTimerInterrupt;

        /// <summary>
        /// Reception timeout bookkeeping for the user protocol. firstDataReceived starts the
        /// timeout once the first usable byte arrives. previousReceivedDataSize shows whether more
        /// bytes arrived since the last tick. commTimeoutCounter holds the ring counter value from
        /// when the data last changed.
        /// </summary>
        private bool firstDataReceived = false;
        private uint previousReceivedDataSize = 0;
        private ushort commTimeoutCounter = 0;

        /// <summary>
        /// Clock kept by the simulator. RealTimeClockOperation copies its readings into D8008 to
        /// D8014, and sets it from D8015 to D8021 on a rising edge of relay 8016, 8017 or 8020.
        /// WriteNByteData also sets it when the calendar clock operand is written.
        /// </summary>
        private RealTimeClock m_pRTC = null;

        /// <summary>
        /// Limits how often UpdateCalenderClockDRValues copies the clock into data registers; it is
        /// created with a preset of 500.
        /// </summary>
        private Timer m_pTimerForUpdateClock;

        /// <summary>
        /// Two extra data register preset ranges. Each is initialized together with the operands
        /// and called on every run and stop scan to update its relays. SetExDataRegisterPresetRange
        /// replaces them by ID 0 or 1.
        /// </summary>
        SimulatorExDataRegister exDataRegisterPresetRange1, exDataRegisterPresetRange2 = null;
        /// <summary>
        /// Incremented by InitializePLC and exposed through RandomSeed, so users of the seed get a
        /// different value after each initialization.
        /// </summary>
        private long randomSeed;

        /// <summary>
        /// Free-running counter read through GetRingCounterValue. CommunicateUserProtocol measures
        /// reception timeouts as the difference between two of its readings.
        /// </summary>
        private RingCounter ringCounter;
        /// <summary>
        /// Set by WDTProcess after a watchdog timeout. The next InitializePLC or
        /// InitializeWatchDogSettings shows it as an error LED pulse and then clears it.
        /// </summary>
        private bool m_bWatchDog = false;
        /// <summary>
        /// Values of relays 8016, 8017 and 8020 seen on the previous call of
        /// RealTimeClockOperation. They make a new calendar or clock setting apply only on an
        /// off-to-on change, not on every scan while the relay stays on.
        /// </summary>
        private bool m_bM8016 = false;
        private bool m_bM8017 = false;
        private bool m_bM8020 = false;

        /// <summary>
        /// Clock pulse states latched once per scan by UpdateClockStates. For models where IsFc5a()
        /// or IsFT1A() is true, every instruction in one scan therefore sees the same values
        /// through GetClockState.
        /// </summary>
        private bool M8121 = false;
        private bool M8122 = false;
        private bool M8123 = false;

        /// <summary>
        /// Performance counter value at the start of the current scan interval, used by
        /// ScanTimeMeasure.
        /// </summary>
        private long m_ScanTimeCounter = 0;

        /// <summary>
        /// Last user program execution error code. UserProgramExecutionEror sets it together with
        /// D8006, and ClearErrorData and InitializePLC reset it. The error LED lights only while it
        /// is non-zero and relay 8004 is on.
        /// </summary>
        private ushort userError = 0;
        /// <summary>
        /// Subroutine nesting depth, maintained through IncSubRoutineNestedCount and
        /// DecSubRoutineNestedCount. RunProcess resets it to 0 each scan, and interrupt handling
        /// restores or resets it after the routine.
        /// </summary>
        private int m_iNestedCount;

        /// <summary>
        /// Source of the 1 s, 100 ms and 10 ms clock pulses read through UpdateClockStates and
        /// GetClockState.
        /// </summary>
        private PeriodicClock periodicClock = new PeriodicClock();

        /// <summary>
        /// Set when the calendar clock is written through WriteNByteData, and cleared after the
        /// next daylight saving calculation. DstManager.ApplyDST receives it as a sign that the
        /// clock was set by hand.
        /// </summary>
        private bool IsClockChanged = false;

        /// <summary>
        /// Ten FIFO descriptors addressed by ID 0 to 9. InitializeFIFOInformation replaces them
        /// with fresh objects at each stop-to-run change.
        /// </summary>
        private FIFOInfo[] fifoInformation = new FIFOInfo[10];

        /// <summary>
        /// Whether forced I/O has been suspended through SuspendForce. It only changes what
        /// GetForceStatus reports while some I/O is forced.
        /// </summary>
        private bool forceSuspended = false;

        // Force status
        private const int PlcNoForce = 0;
        /// <summary>
        /// Values returned by GetForceStatus and passed on as the ForceStatus character in
        /// ReadPLCStatusData.
        /// </summary>
        private const int PlcForceEnabled = 1;
        private const int PlcForceSuspended = 2;
        #endregion Data Member

        #region  - Singleton Implementation -

        /// <summary>
        /// Returns an object of SimPLC.
        /// </summary>
        private static SimPLC instance = null;

        /// <summary>
        /// Returns the raw configuration bytes of a PLC port, or null when there are none.
        /// Elsewhere in this class, byte 1 is the reception timeout in 10 ms units and byte 2 packs
        /// baud rate, parity, data bits and stop bits. Byte 3 selects the protocol and byte 4 is
        /// the maintenance device number.
        /// </summary>
        public byte[] GetCommunicationSetting(int p)
        {
            return m_FunctionAreaSettings.GetCommunicationSetting(p);
        }

        /// <summary>
        /// This is the private constructor for Singleton Implementation.
        /// </summary>
        /// <param name="iPLC"></param>
        private SimPLC(IPlc iPLC) : base(iPLC.GetPLCType())
        {
            // Order matters here. DeviceMemory, m_IPLC and both extra data register ranges must
            // exist before InitializePLC runs, because InitializeOperands writes through them. The
            // interrupt arrays are sized from the function area settings afterwards.
            m_lstInstructionImpl = new List<InstructionImpl>();
            m_iNumberOfInstructions = 0;
            m_DeviceMemory = new DeviceMemory(this);
            m_bInterruptProg = false;
            m_CalcRegister = new CalcRegister();
            m_GeneralError = new GeneralError();

            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_ePLCState = EnumPLCState.Stop;
            m_bJumpOperation = false;
            m_bWatchDog = false;
            m_IPLC = iPLC;
            m_Power = true;

            m_pTimerForTimerInterrupt = new Timer(100);
            m_pRTC = new RealTimeClock();
            m_pTimerForUpdateClock = new Timer(500);
            weekTable = new WeekTableData();

            m_FunctionAreaSettings = m_IPLC.GetFunctionAreaSettings();
            exDataRegisterPresetRange1 = new SimulatorExDataRegister();
            exDataRegisterPresetRange2 = new SimulatorExDataRegister();
            xyConversionTable = new List<XYFormatTable>();

            for (int counter = 0; counter < MAX_XYFORMATTABLES; counter++)
                xyConversionTable.Add(new XYFormatTable());

            ringCounter = new RingCounter();
            periodicClock = new PeriodicClock();
            // InitializePLC sleeps about 100 ms and leaves the state at Stop with cleared
            // operands. The watchdog timer is created only afterwards, which works because
            // InitializePLC does not use it.
            InitializePLC();
            watchDogTimer = new Timer(3000);

            // Relay 8000 is set after initialization. InitializeInternalRelay skips 8000 for every
            // model, so later initializations keep its value. RunStartCheck requires it to be on
            // before the simulator can leave stop.
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8000, true);

            timerForProcessCommunication = new Timer(250);

            // One slot per interrupt input group. UserInterruptOperation and StopRunProcess index
            // these arrays from 0 to GetSpecialInputGroupCount() - 1.
            m_bInterruptInputs = new bool[m_FunctionAreaSettings.GetSpecialInputGroupCount()];
            m_bInterruptsEnabled = new bool[m_FunctionAreaSettings.GetSpecialInputGroupCount()];
            forceSuspended = false;

            // runLEDTimer exists only when the model check is true. StopProcess and RunStopProcess
            // use it only under the same check.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                runLEDTimer = new Timer(500);
        }

        /// <summary>
        /// Returns the object of SimPLC
        /// </summary>
        /// <returns></returns>
        public static SimPLC GetInstance(IPlc plc)
        {
            // Builds a new simulator whenever none exists or no program is currently being
            // simulated, so each call outside simulation discards the previous instance and its
            // memory. During simulation the existing instance is returned whatever plc is passed.
            if (instance == null || !GlobalFunctions.IsProgramSimulated)
                instance = new SimPLC(plc);
            return instance;
        }

        #endregion - Singleton Implementation -

        #region - Program Execution Related Methods -

        /// <summary>
        /// This method Clears the FBImpl List. 
        /// </summary>
        public void PrepareForDownload()
        {
            // Empties the program before a download while holding the execution lock, so the
            // clearing cannot interleave with a running scan. AddInstruction and AddAnalogInputFB
            // then refill the lists.
            lock (syncObjectExecution)
            {
                m_lstInstructionImpl.Clear();
                m_iNumberOfInstructions = 0;
                analogFbImpl.Clear();
            }
        }

        /// <summary>
        /// This memebr clears timer and counter change flags.
        /// </summary>
        public void ClearTimCntChanges()
        {
            // Clears timer and counter change flags under the execution lock. ConfirmTimCntChanges
            // is the counterpart, called when a maintenance 'Q' request confirms changed presets.
            lock (syncObjectExecution)
            {
                m_DeviceMemory.ClearTimCntChanges();
            }
        }

        /// <summary>
        /// This memebr confirm timer and counter change.
        /// </summary>
        public void ConfirmTimCntChanges()
        {
            lock (syncObjectExecution)
            {
                m_DeviceMemory.ConfirmTimCntChanges();
            }
        }

        /// <summary>
        /// The initialization of CPU proc.
        /// Initialize an instance member.
        /// </summary>
        public void InitializePLC()
        {
            // Resets the controller to a cold stop. The general error word goes to D8005, the user
            // error and LEDs are cleared, the state is set to Stop, and operands are cleared
            // according to the model. A pending watchdog error is shown as a 100 ms error LED
            // pulse; otherwise the same 100 ms delay passes without it.
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8005, m_GeneralError.GetBinaryData());
            userError = 0;

            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_ePLCState = EnumPLCState.Stop;
            InitializeOperands();

            if (m_bWatchDog == true)
            {
                m_bErrorLED = true;
                System.Threading.Thread.Sleep(100);
                m_bErrorLED = false;
                m_bWatchDog = false;
            }
            else
            {
                System.Threading.Thread.Sleep(100);
            }
            // Drops any half-received maintenance frame, so communication restarts from the next
            // ENQ.
            maintenanceQueue = null;

            // we need to increment the random seed so that if 
            //the user refreshes the data, new random values are filled.
            randomSeed++;
        }

        /// <summary>
        /// This method initializes the operands before execution.
        /// </summary>
        private void InitializeOperands()
        {
            // Clears input and output relays up to the last number
            // GetLastOperandNumberForKeepClear reports, then resets special internal relays. When
            // IsFT1A() is false, the method also re-runs the extra data register initialization,
            // zeroes D8037 to D8044 and D8007, and clears link registers.
            ushort lastkeepOperandNum;

            lastkeepOperandNum = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InputRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay, 0, lastkeepOperandNum);

            lastkeepOperandNum = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, lastkeepOperandNum);

            if (m_IPLC.IsFT1A())
            {
                InitializeInternalRelay();
            }
            else
            {
                InitializeInternalRelay();

                exDataRegisterPresetRange1.ExecuteIntialization(this);
                exDataRegisterPresetRange2.ExecuteIntialization(this);

                for (int adress = 8037; adress <= 8044; adress++)
                {
                    m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, adress, 0);
                }

                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8007, 0);
                lastkeepOperandNum = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.LinkRegister);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.LinkRegister, 0, lastkeepOperandNum);
            }
        }

        /// <summary>
        /// This method initializes internal relays.
        /// </summary>
        private void InitializeInternalRelay()
        {
            // Clears the special internal relays in the 8000 range but leaves some untouched. When
            // IsFT1A() is true it covers 8000 to 8177 except 8000 and 8025. Otherwise it covers
            // 8000 to 8157 except 8000, 8006, 8024, 8026, 8027, 8050 to 8056 and 8124.
            if (m_IPLC.IsFT1A() == true)
            {
                int iExceptIndex = 0;
                // The skip list must be ascending and end with -1. The loop compares each address
                // only with the next pending entry, and -1 never matches, so the index stops at
                // the end. For example, 8000 matches entry 0, and the loop then waits for 8025.
                int[] exceptNumbers = {                    
                    8000,  //System control relay 1 
                    8025,  //System control relay 2
                    -1
                };
                for (int adress = 8000; adress <= 8177; adress++)
                {
                    if (adress == exceptNumbers[iExceptIndex])
                    {
                        iExceptIndex++;
                        continue;
                    }
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, adress, false);
                }
            }
            else
            {
                for (int adress = 8000; adress <= 8157; adress++)
                {
                    switch (adress)
                    {
                        case 8000: //System control relay 1 
                        case 8006: //PCDeviceMemory type code
                        case 8024: //DeX bus interrupt
                        case 8026: //No mask flag for Sub program of interrupt
                            continue;
                        case 8027: //Flag for DT32 special data register area(FC3A COMPACT)
                            continue;
                        default:
                            // Range and single exceptions that the switch cases do not list.
                            if (8050 <= adress && adress <= 8056)
                                continue;
                            if (adress == 8124)
                                continue;
                            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, adress, false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This method adds the Instructions to list of Instructions.
        /// After an upload from existing project, this is used to accumulate the list of instructions.
        /// </summary>
        /// <param name="a_InstructionImpl"></param>
        public void AddInstruction(InstructionImpl a_InstructionImpl)
        {
            // Appends one step and keeps m_iNumberOfInstructions equal to the list length. The
            // order of calls defines execution order and the indexes that label lookups return.
            if (m_lstInstructionImpl != null)
            {
                m_lstInstructionImpl.Add(a_InstructionImpl);
                m_iNumberOfInstructions++;
            }
        }

        /// <summary>
        /// Called during the download sequence, in the OnlineController.StartSimulation() method.
        /// The members are Initialized & the simulation mode is set to Run if previously in Simulation Mode.
        /// </summary>
        public void PrepareForExecution()
        {
            // Called when a downloaded program is about to run; it clears timer/counter change
            // flags and D8006. From Stop it only sets input relay 8000. From any other state it
            // runs a stop scan followed by the stop-to-run initialization, which leaves the state
            // at Run.
            m_DeviceMemory.ClearTimCntChanges();
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8006, 0);
            if (PLCState == EnumPLCState.Stop)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.InputRelay, 8000, true);
            }
            else
            {
                StopProcess();
                StopRunProcess();
            }
        }

        /// <summary>
        /// Returns whether in Interrupt program
        /// </summary>
        /// <returns></returns>
        public bool IsOperatingInterruptProg()
        {
            return m_bInterruptProg;
        }

        /// <summary>
        /// This method enales Interrupt execution on Interrupt Input Ports. 
        /// Can only term the Interrupt Input Function of input type. 
        /// </summary>
        /// <param name="group">1 or 2 number group of interrupt input</param>
        public void EnableInterruptInput(int group)
        {
            // Only groups configured as interrupt inputs can be switched; any other group raises
            // user execution error 26 and leaves the flags unchanged. The status relay for group n
            // is InterruptInputStatusBase + n.
            if (!m_FunctionAreaSettings.IsInterruptInput(group))
            {
                UserProgramExecutionEror(26);
                return;
            }
            m_bInterruptsEnabled[group] = true;
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, SimulationGlobals.InterruptInputStatusBase + group, true);
        }

        /// <summary>
        /// This method disables Interrupt execution on Interrupt Input Ports. 
        /// Can disable the Interrupt Input Function of input type.
        /// </summary>
        /// <param name="group">1 or 2 number group of interrupt input</param>
        public void DisableInterruptInput(int group)
        {
            if (!m_FunctionAreaSettings.IsInterruptInput(group))
            {
                UserProgramExecutionEror(26);
                return;
            }
            m_bInterruptsEnabled[group] = false;
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, SimulationGlobals.InterruptInputStatusBase + group, false);
        }

        /// <summary>
        /// This method function enables the Timer Interrupt.
        /// </summary>
        public void EnableTimerInterrupt()
        {
            // A timer interrupt preset of 0 means no timer interrupt is configured, so the request
            // raises user execution error 26 instead of starting the timer. Relay 8144 mirrors
            // whether the timer is running. DisableTimerInterrupt follows the same rule.
            if (m_FunctionAreaSettings.GetTimerInterruptPreset() == 0)
            {
                UserProgramExecutionEror(26);
                return;
            }
            m_pTimerForTimerInterrupt.Enable();
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, true);
        }

        /// <summary>
        /// This method function disables the Timer Interrupt.
        /// </summary>
        public void DisableTimerInterrupt()
        {
            if (m_FunctionAreaSettings.GetTimerInterruptPreset() == 0)
            {
                UserProgramExecutionEror(26);
                return;
            }
            m_pTimerForTimerInterrupt.Disable();
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, false);
        }

        public CalcRegister GetCalcRegister()
        {
            return m_CalcRegister;
        }

        /// <summary>
        /// returns correct Function Block state.
        /// </summary>
        /// <returns>m_bJumpOperation</returns>
        public bool GetJumpOperation()
        {
            return m_bJumpOperation;
        }

        /// <summary>
        /// sets the correspoding Function Block state.
        /// </summary>
        /// <param name="a_bData">true or false to be set.</param>
        public void SetJumpOperation(bool a_bData)
        {
            m_bJumpOperation = a_bData;
        }

        /// <summary>
        /// Function  to handle sim user program execution error argument type int..
        /// </summary>
        /// <param name="a_iErrorCode">ErrorCode</param>
        public void UserProgramExecutionEror(int a_iErrorCode)
        {
            // Records a user program execution error: relay 8004 turns on and D8006 receives the
            // code, which RunProcess then uses to light the error LED. A later error overwrites an
            // earlier code. For example, a missing interrupt label calls this with 14, so D8006
            // becomes 14.
            WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8004, true);
            userError = (ushort)a_iErrorCode;
            WriteWordOperand(EnumOperandTypes.DataRegister, 8006, userError);

            // To add special relay relating to USER PROGRAM EXECUTION ERROR,
            // SetUserExecutionError() is called here.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                m_GeneralError.SetUserExecutionError();
            }
        }

        /// <summary>
        /// Initialize Watch dog flags on Run.
        /// </summary>
        public void InitializeWatchDogSettings()
        {
            // Prepares for a new power-on: LEDs off and state Stop. A pending watchdog error from
            // WDTProcess is shown as a 100 ms error LED pulse before being cleared. Both branches
            // sleep 100 ms, so start-up always pauses this long.
            m_bRunLED = false;
            m_bErrorLED = false;
            m_bStatusLED = false;
            m_ePLCState = EnumPLCState.Stop;
            if (m_bWatchDog)
            {
                m_bErrorLED = true;
                System.Threading.Thread.Sleep(100);
                m_bErrorLED = false;
                m_bWatchDog = false;
            }
            else
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The simulation continue loop.
        /// </summary>
        public void Execute()
        {
            // Main loop of the simulation thread. The outer loop waits in 1 ms steps for power.
            // Each pass of the inner loop runs one stop scan; when the run conditions hold, it
            // switches to run and repeats run scans until RunStopCheck reports a stop. Power
            // failure and watchdog timeout leave the loops as exceptions, are handled, and the
            // outer loop starts again. Any other SimulationException ends Execute, and any other
            // exception is swallowed.
            for (; ; )
            {
                try
                {
                    // Test for power on
                    do
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    while (TurnOnCheck() == false);

                    // Both calls run on every power-on, including after a watchdog error, so the
                    // error LED pulse and the clearing of D1000 to D1999 on IsFT1A() models happen
                    // before the first stop scan.
                    InitializeWatchDogSettings();
                    ClearNonRetentiveDataRegister();

                    // Run=>Power off
                    for (; ; )
                    {
                        // Power supply check;
                        if (TurnOnCheck() == false)
                        {
                            // Power is checked before every stop scan and every run scan, so
                            // TurnOff takes effect within one scan.
                            throw new SimulationException(ExceptionType.PowerFailure);
                        }

                        // **** Stop Process
                        StopProcess();

                        // stop=>Run
                        if (RunStartCheck())
                        {
                            // **** Stop=>Run Process
                            StopRunProcess();

                            // Run loop
                            do
                            {
                                // Power supply check;
                                if (TurnOnCheck() == false)
                                {
                                    throw new SimulationException(ExceptionType.PowerFailure);
                                }

                                // **** Run Process
                                RunProcess();
                            }
                            // Run=>Stop
                            while (RunStopCheck() == false);

                            // **** Run=>Stop Process 
                            RunStopProcess();
                        }
                    }
                }
                catch (SimulationException simEx)
                {
                    if (simEx.GetExceptionType() == ExceptionType.PowerFailure)
                    {
                        // The exception has unwound out of RunProcess, releasing its locks. The
                        // state becomes Off, and the next pass of the outer loop waits for TurnOn.
                        PowerFailProcess();
                    }
                    else if (simEx.GetExceptionType() == ExceptionType.WatchDogErrorException)
                    {
                        // After WDTProcess, the outer loop goes back through the power check and
                        // InitializeWatchDogSettings, which shows the error and returns the
                        // simulator to stop. It runs again only when RunStartCheck passes.
                        WDTProcess();
                    }
                    else
                    {
                        // Any other simulation exception type ends the simulation thread.
                        break;
                    }
                }
                catch (Exception)
                {
                    // Ignore it; Possibly power stopped.
                }
            }
        }

        /// <summary>
        /// Watch dog timer error process
        /// </summary>
        private void WDTProcess()
        {
            // Marks the watchdog error in the general error word and remembers it for the error
            // LED pulse shown at the next initialization.
            m_GeneralError.SetWatchDogError();
            m_bWatchDog = true;
        }

        /// <summary>
        /// Memeber initializes the members associated during changeover Stop=>Run
        /// </summary>
        public void StopRunProcess()
        {
            // Stop-to-run initialization, done under the execution lock so monitor access cannot
            // see a half-initialized state. Relay 8120 set here stays on through the first run
            // scan: ScanTimeMeasure uses it to restart timing, and RunProcess clears it at the end
            // of that scan.
            lock (syncObjectExecution)
            {
                // Special operation
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8125, true);

                // Timer current value set
                InitializeTimerCurrentValues();

                // Operand that holds up at man-machine connection, action
                OperandKeepExe();

                // Clear operation on special IR
                if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A() == true)
                {
                    // Clears relay 8025 (8011 on other models). StopProcess checks this relay
                    // before clearing outputs, so its value from one stop does not carry over to
                    // the next.
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8025, false);
                }
                else
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8011, false);
                }

                // Initialize FIFO
                InitializeFIFOInformation();

                //  On operation on special IR
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8120, true);

                // Initialize the interrupt inputs
                for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
                {
                    // Each group starts with no previous input and is enabled exactly when it is
                    // configured as an interrupt input; its status relay is set to match.
                    m_bInterruptInputs[i] = false;
                    m_bInterruptsEnabled[i] = m_IPLC.GetFunctionAreaSettings().IsInterruptInput(i);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, SimulationGlobals.InterruptInputStatusBase + i, m_bInterruptsEnabled[i]);
                }

                // Initialize the Timer Interrupt
                ushort totalTime = m_IPLC.GetFunctionAreaSettings().TimerInterruptInterval;
                // An interval of 0 means no timer interrupt. Otherwise the timer restarts with the
                // configured interval and relay 8144 reports it running.
                if (totalTime == 0)
                {
                    m_pTimerForTimerInterrupt.Disable();
                }
                else
                {
                    m_pTimerForTimerInterrupt.SetPreset(totalTime);
                    m_pTimerForTimerInterrupt.Reset();
                    m_pTimerForTimerInterrupt.Enable();
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, true);
                }

                // Block relay clear
                ClearBlockRelay();

                // Run is published last, so readers that take this lock see Run only after
                // initialization is complete.
                m_ePLCState = EnumPLCState.Run;
            }
        }

        /// <summary>
        /// This method initialzes the members on RUN to STOP state change.
        /// </summary>
        public void RunStopProcess()
        {
            // Run-to-stop bookkeeping: interrupt status relays and relay 8144 are cleared and the
            // state becomes Stop. When the model check is true, the run LED timer is enabled so
            // StopProcess can blink the run LED. Output clearing is left to the following
            // StopProcess.
            for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, SimulationGlobals.InterruptInputStatusBase + i, false);
            }
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, false);

            m_ePLCState = EnumPLCState.Stop;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) == true)
                runLEDTimer.Enable();
        }

        /// <summary>
        /// This methods initialzes the timer values on STOP=>RUN transition.
        /// </summary>
        private void InitializeTimerCurrentValues()
        {
            // Loads the current value of timers 0 to 299 from their presets, so timers start from
            // the preset after each stop-to-run change, and clears the timer contacts.
            for (int i = 0; i < 300; i++)
            {
                ushort timerPresetValue = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.TimerPreset,
                                            i), "T000");
                m_DeviceMemory.WriteWord(EnumOperandTypes.TimerCurrent, i, timerPresetValue);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.TIMER_CONTACT);
            }
        }

        /// <summary>
        /// This method maintaines the continuity of data on STOP=>RUN transition.
        /// </summary>
        private void OperandKeepExe()
        {
            // Applies the keep and clear ranges from the function area settings in a fixed order:
            // internal relays, shift registers, counter current values, then data registers.
            InternalRelayKeepExe();
            ShiftRegisterKeepExe();
            CounterCurrentValueKeepExe();
            DataRegisterKeepExe();
        }

        /// <summary>
        /// This member is used for clearing internal relays on transition.
        /// </summary>
        private void InternalRelayKeepExe()
        {
            // Clears every internal relay outside the keep range. When both bounds are
            // ushort.MaxValue there is no keep range, so all relays up to the last keep/clear
            // number are cleared.
            ushort startInternalRelay = m_FunctionAreaSettings.GetKeepIRFrom();
            ushort endInternalRelay = m_FunctionAreaSettings.GetKeepIRTo();
            ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay);

            if (startInternalRelay == ushort.MaxValue && endInternalRelay == ushort.MaxValue)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, lastOperandNo);
                return;
            }

            if (startInternalRelay != 0)
            {
                // The bounds step over numbers whose last digit is 8 or 9. Example: keep range 100
                // to 207 clears 0 to 97 (100 - 1 = 99 ends in 9, so it becomes 97) and 210 up to
                // the last relay (207 + 1 = 208 ends in 8, so it becomes 210). A start of 0 leaves
                // nothing below the range to clear.
                startInternalRelay -= 1;
                if (startInternalRelay % 10 == 9)
                {
                    startInternalRelay -= 2;
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, startInternalRelay);
            }
            // When the range ends at or above the last relay number, nothing above it is cleared.
            if (endInternalRelay < lastOperandNo)
            {
                endInternalRelay += 1;
                if (endInternalRelay % 10 == 8)
                {
                    endInternalRelay += 2;
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, endInternalRelay, lastOperandNo);
            }
        }

        /// <summary>
        /// This member is used for clearing Shift register relays.
        /// </summary>
        private void ShiftRegisterKeepExe()
        {
            // Same scheme as InternalRelayKeepExe but with plain bounds. For example, a keep range
            // of 10 to 20 clears shift register bits 0 to 9 and 21 up to the last one.
            ushort startShiftReg = m_FunctionAreaSettings.GetKeepSFRFrom();
            ushort endShiftReg = m_FunctionAreaSettings.GetKeepSFRTo();
            ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister);

            if (startShiftReg == ushort.MaxValue && endShiftReg == ushort.MaxValue)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, lastOperandNo);
                return;
            }

            if (startShiftReg != 0)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, startShiftReg - 1);
            }
            if (endShiftReg < lastOperandNo)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, endShiftReg + 1, lastOperandNo);
            }
        }

        /// <summary>
        /// This member is used for clearing counter current value.
        /// </summary>
        private void CounterCurrentValueKeepExe()
        {
            // Here the range names what to clear, the opposite of the keep ranges. Both bounds
            // must be set (not ushort.MaxValue). The end is clamped to the last counter number,
            // and counter current values and contacts in the range are zeroed.
            ushort startCounter = m_FunctionAreaSettings.GetClearCNTFrom();
            ushort endCounter = m_FunctionAreaSettings.GetClearCNTTo();
            ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.COUNTER_CONTACT);

            if (startCounter != ushort.MaxValue && endCounter != ushort.MaxValue)
            {
                if (lastOperandNo < endCounter)
                {
                    endCounter = lastOperandNo;
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent,
                                                startCounter, endCounter);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.COUNTER_CONTACT,
                                                startCounter, endCounter);
            }
        }

        /// <summary>
        /// This memebrs is used for clearing data registes.
        /// </summary>
        private void DataRegisterKeepExe()
        {
            // Clears the configured data register range, with the end clamped to the last data
            // register. Nothing is cleared when either bound is ushort.MaxValue.
            ushort startDataReg = m_FunctionAreaSettings.GetClearDRFrom();
            ushort endDataReg = m_FunctionAreaSettings.GetClearDRTo();
            ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister);

            if (startDataReg != ushort.MaxValue && endDataReg != ushort.MaxValue)
            {
                if (lastOperandNo < endDataReg)
                {
                    endDataReg = lastOperandNo;
                }
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister,
                                                startDataReg, endDataReg);
            }
        }

        private void ClearNonRetentiveDataRegister()
        {
            // When IsFT1A() is true, D1000 to D1999 are cleared at every power-on, so they do not
            // survive a power cycle.
            if (m_IPLC.IsFT1A() == true)
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 1000, 1999);
            }
        }

        /// <summary>
        /// This member clears the Block relays.
        /// </summary>
        private void ClearBlockRelay()
        {
            // Clears all function block device data at each stop-to-run change.
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.FUNCTION_BLOCK_DEVICE);
        }

        /// <summary>
        /// This members clear the program from simulation.
        /// </summary>
        public void DeleteProgram()
        {
            // Empties both the instruction list and the analog function block list.
            m_lstInstructionImpl.Clear();
            analogFbImpl.Clear();
        }

        /// <summary>
        /// Returns whether the simulator power is on.
        /// </summary>
        /// <returns>m_Power true or false</returns>
        public bool TurnOnCheck()
        {
            // Power flag polled by Execute before each scan.
            return m_Power;
        }

        /// <summary>
        /// This method is used for checking the stop to run tranision
        /// </summary>
        /// <returns></returns>
        public bool RunStartCheck()
        {
            // Running may start only when neither the reset input nor the stop input is active and
            // relay 8000 is on. ResetInputExe, evaluated first, also clears operand data while the
            // reset input is on, so a held reset input clears memory on every check.
            if ((ResetInputExe() == EnumResetInput.Off) || (StopInputExe() == EnumStopInput.Off) || (ReadBitOperand(EnumOperandTypes.InternalRelay, 8000) == false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method is used for transition checking for Run to stop.
        /// </summary>
        /// <returns></returns>
        public bool RunStopCheck()
        {
            // Running stops when the reset or stop input is active, or when no stop input is
            // configured and relay 8000 is off. With a stop input configured, turning relay 8000
            // off does not stop a running program.
            if ((ResetInputExe() == EnumResetInput.Off) || (StopInputExe() == EnumStopInput.Off) || ((StopInputExe() == EnumStopInput.EXTERNAL_CONTACT_POINT) && (ReadBitOperand(EnumOperandTypes.InternalRelay, 8000) == false)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method fetches ring value of counter.
        /// </summary>
        /// <returns></returns>
        public ushort GetRingCounterValue()
        {
            return ringCounter.GetCurrentValue();
        }

        /// <summary>
        /// Return Reset states of Reset Input.
        /// </summary>
        /// <returns></returns>
        private EnumResetInput ResetInputExe()
        {
            // Returns Off when the configured reset input relay is on, after clearing operand data
            // through ResetInputDataClear, and NOT_OFF when it is off. Returns
            // EXTERNAL_CONTACT_POINT when GetResetInput gives 0xff, meaning no reset input is
            // assigned.
            byte resetInput = (byte)m_FunctionAreaSettings.GetResetInput();

            if (resetInput != 0xff)
            {
                // True or false whether the reset input is  
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, resetInput))
                {
                    ResetInputDataClear();
                    return EnumResetInput.Off;
                }
                else
                {
                    return EnumResetInput.NOT_OFF;
                }
            }
            return EnumResetInput.EXTERNAL_CONTACT_POINT;
        }

        /// <summary>
        /// Returns Stop states of Reset Input.
        /// </summary>
        /// <returns></returns>
        private EnumStopInput StopInputExe()
        {
            // Same mapping for the stop input, but without side effects: Off when the configured
            // input relay is on, NOT_OFF when it is off, and EXTERNAL_CONTACT_POINT when the
            // setting is 0xff.
            byte stopInput = (byte)m_FunctionAreaSettings.GetStopInput();

            if (stopInput != 0xff)
            {
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, stopInput))
                {
                    return EnumStopInput.Off;
                }
                else
                {
                    return EnumStopInput.NOT_OFF;
                }
            }
            return EnumStopInput.EXTERNAL_CONTACT_POINT;
        }

        /// <summary>
        /// On STOP to RUN transition clear the operands.
        /// </summary>
        private void ResetInputDataClear()
        {
            // Clears relays, shift registers, data registers and timer/counter values up to each
            // last keep/clear number, ignoring keep ranges. The extra data register blocks D2000
            // to D7999 and D10000 to D49999 are also cleared on the models whose checks below
            // match.
            ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 0, lastOperandNo);
            lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister, 0, lastOperandNo);
            lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 0, lastOperandNo);

            if (m_IPLC.IsFc4a() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc5aBook())
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 2000, 7999);
            }

            if (IsFc5aBook())
            {
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister, 10000, 49999);
            }

            lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.TIMER_CONTACT);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerCurrent, 0, lastOperandNo);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.TIMER_CONTACT, 0, lastOperandNo);
            lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.COUNTER_CONTACT);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent, 0, lastOperandNo);
            m_DeviceMemory.ClearOperandData(EnumOperandTypes.COUNTER_CONTACT, 0, lastOperandNo);
        }

        /// <summary>
        /// This member does the actual processing of RUn state.
        /// This method includes operation after writing User program executing Instruction Code.
        /// </summary>
        public void RunProcess()
        {
            // One run scan, done entirely under the execution lock, so monitor reads and writes
            // from other threads fall between scans. The order follows a controller cycle: input
            // refresh, status and special registers, the program with its interrupts, scan time,
            // output refresh, then communication and clock updates.
            lock (syncObjectExecution)
            {
                lock (syncObjectIO)
                {
                    m_DeviceMemory.InputRefresh();
                }

                // The error LED lights only when relay 8004 is on and a non-zero user error code
                // is stored; otherwise it is off.
                if ((ReadBitOperand(EnumOperandTypes.InternalRelay, 8004) == true) && (userError != 0))
                {
                    m_bErrorLED = true;
                }
                else
                {
                    m_bErrorLED = false;
                }

                RefreshSpecialDataRegister();

                // Analog function blocks run before the ladder program on each scan. Their
                // temporary results are copied into device memory by CopyToDeviceFromTemporary at
                // the very end of the scan.
                if (GlobalFunctions.ProgramType == FT1AProgramType.Analog)
                {
                    foreach (InstructionImpl instImpl in analogFbImpl)
                    {
                        instImpl.Execute(this);
                    }
                }

                // Relay 8125 is set on every run scan; ClearSpecialRelay turns it off in stop.
                m_bRunLED = true;
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8125, true);

                // Only on these models does relay 8010 drive the status LED; on other models the
                // status LED keeps its previous value.
                if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a())
                {
                    if (m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8010) == true)  //battery alarm
                        m_bStatusLED = true;
                    else
                        m_bStatusLED = false;
                }

                RealTimeClockOperation();
                // Restarting the watchdog here gives each scan the full watchdog preset.
                // RunUserProgram throws a WatchDogErrorException if the program runs past it.
                watchDogTimer.Reset();

                // The nesting count and pending jump are reset, so an unfinished subroutine or
                // jump from the previous scan cannot carry over.
                m_iNestedCount = 0;
                m_bJumpOperation = false;
                // Interrupt inputs are serviced once per scan, before the main program, using the
                // inputs just refreshed. Timer interrupts are instead checked between instructions
                // inside RunUserProgram.
                UserInterruptOperation();
                RunUserProgram(0);

                // Scan time measurement
                ScanTimeMeasure();

                exDataRegisterPresetRange1.ExecuteRelaysOperation(this);
                exDataRegisterPresetRange2.ExecuteRelaysOperation(this);

                // When relay 8002 is on, outputs are cleared before the output refresh, so the
                // refreshed outputs are off while the program keeps running.
                if (ReadBitOperand(EnumOperandTypes.InternalRelay, 8002))
                {
                    ushort lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, lastOperandNo);
                }

                lock (syncObjectIO)
                {
                    m_DeviceMemory.OutputRefresh();
                }

                // Communication runs after the outputs, with running set to true so user-protocol
                // DTR follows the configured mode.
                ProcessCommunication(true);

                UpdateClockStates();
                // Clearing relay 8120 here ends the first-scan signal that StopRunProcess set.
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8120, false);
                if (GlobalFunctions.ProgramType == FT1AProgramType.Analog)
                    CopyToDeviceFromTemporary();
            }

        }

        public void RunUserProgram(int startOffset)
        {
            // Runs instructions from startOffset until an instruction gives -1 as the next address
            // or the index runs past the end of the list. Used both for the main program (offset
            // 0) and for interrupt routines starting at a label.
            instructionIndex = startOffset;
            // An active master control left from the previous pass is reset, so each pass begins
            // outside it.
            if (GetCalcRegister().IsMCS() == true)
            {
                GetCalcRegister().ResetMasterControl();
            }

            // Script commands gathered during the previous pass are discarded. This also happens
            // for each interrupt routine, because interrupts call this method too.
            scriptCommands.Clear();
            do
            {
                // A timer interrupt that is due runs between two instructions.
                // TimerInterruptOperation saves and restores instructionIndex around it, so this
                // loop continues where it was.
                TimerInterruptOperation();
                if (instructionIndex >= m_iNumberOfInstructions)
                {
                    return;
                }


                // The watchdog is checked before every instruction, so an endless jump loop ends
                // in a WatchDogErrorException, which Execute turns into WDTProcess.
                if (watchDogTimer.IsTimeUp() == true)
                {
                    throw new SimulationException(ExceptionType.WatchDogErrorException);
                }
                // While a jump is pending, instructions are skipped but still asked for their next
                // address, so control keeps advancing until the jump state is cleared.
                if (GetJumpOperation() == false && instructionIndex != -1)
                {
                    m_lstInstructionImpl[instructionIndex].Execute(this);
                }
                if (instructionIndex != -1)
                {
                    instructionIndex = m_lstInstructionImpl[instructionIndex].GetNextMnemonicAddress(this, instructionIndex);
                }
            }
            while (instructionIndex != -1);
        }

        /// <summary>
        /// Members processes the real time clock.
        /// </summary>
        private void RealTimeClockOperation()
        {
            // Whenever m_pTimerForUpdateClock runs out, the clock readings are copied into D8008
            // to D8014; between copies those registers keep their last values.
            if (m_pTimerForUpdateClock.IsTimeUp())
            {
                UpdateCalenderClockDRValues();
                m_pTimerForUpdateClock.Reset();
            }

            // D8015 to D8021 hold a date and time entered by the program. They are applied to the
            // clock only on a rising edge of relay 8016 (date), 8017 (time) or 8020 (both).
            ushort year = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8015), ("D8015"));
            ushort month = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8016), ("D8016"));
            ushort day = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8017), ("D8017"));
            ushort dayOfTheWeek = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8018), ("D8018"));
            ushort hour = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8019), ("D8019"));
            ushort minute = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8020), ("D8020"));
            ushort second = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8021), ("D8021"));

            // Relays 8016 and 8017 are read only on the listed models; elsewhere they count as
            // off, and only relay 8020 can set the clock.
            bool m_M8016, m_M8017;
            if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A() == true)
            {
                m_M8016 = m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8016);
                m_M8017 = m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8017);
            }
            else
            {
                m_M8016 = false;
                m_M8017 = false;
            }

            bool m_M8020 = m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8020);

            // Edge detection: the value stored from the last call must be off and the current
            // value on. Example: relay 8016 held on for ten scans changes the date once, on the
            // first of those scans.
            if ((m_bM8016 == false && m_M8016 != false) || (m_bM8020 == false && m_M8020 != false))
            {
                m_pRTC.ChangeCalender(year, month, day, dayOfTheWeek);
            }
            if ((m_bM8017 == false && m_M8017 != false) || (m_bM8020 == false && m_M8020 != false))
            {
                m_pRTC.ChangeClock(hour, minute, second);
            }

            // Saved for the next call's edge test.
            m_bM8016 = m_M8016;
            m_bM8017 = m_M8017;
            m_bM8020 = m_M8020;

            // If PLC type is FT1
            // Just for calculating the Daylight Saving time, need to start the calculation
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                #region Daylight Saving Time
                // On models where the check is true, the daylight saving calculation works on the
                // clock copy in D8008 to D8014, with the year stored as an offset from 2000.
                ushort nYear = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8008), ("D8008"));
                ushort nMonth = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8009), ("D8009"));
                ushort nDay = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8010), ("D8010"));
                ushort nDayOfTheWeek = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8011), ("D8011"));
                ushort nHour = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8012), ("D8012"));
                ushort nMinute = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8013), ("D8013"));
                ushort nSecond = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8014), ("D8014"));

                // The calculation runs only when at least one of year, month, day, day of week,
                // minute or second is non-zero.
                if (nYear != 0 || nMonth != 0 || nDay != 0 || nDayOfTheWeek != 0 || nMinute != 0 || nSecond != 0)
                {
                    // Check if the DST setting is enabled.
                    if (((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)m_FunctionAreaSettings).DSTSetting.DstEnabled)
                    {
                        // isFirstStartUp and IsClockChanged tell DstManager whether this is the
                        // first calculation and whether the clock was set by hand; both are
                        // cleared once it has run.
                        this.daylightSavingTimeManager.ApplyDST(
                            this.isFirstStartUp,
                            this.m_pRTC,
                            m_FunctionAreaSettings,
                            2000 + nYear,
                            nMonth,
                            nDay,
                            nDayOfTheWeek,
                            nHour,
                            nMinute,
                            nSecond,
                            this.IsClockChanged);

                        // Update the first start up flag.
                        this.isFirstStartUp = false;
                        this.IsClockChanged = false;
                    }
                    else
                    {
                        // DST was running and just has been disabled. Then go back to non-DST time.
                        if (this.daylightSavingTimeManager.IsDSTOn)
                        {
                            // Leaving daylight saving time moves the clock back one hour and
                            // clears the manager's flag, so the step back happens only once.
                            this.m_pRTC.ChangeClock((ushort)(nHour - 1), nMinute, nSecond);
                            this.daylightSavingTimeManager.IsDSTOn = false;
                        }
                    }
                }
                #endregion // Daylight Saving Time
            }
        }

        /// <summary>
        /// Updates the DR Special Data registers with the current values extracted from the Clock.
        /// </summary>
        private void UpdateCalenderClockDRValues()
        {
            // Copies the seven clock fields, in the order GetData returns them, into D8008 to
            // D8014.
            for (int i = 0; i < 7; i++)
            {
                ushort temp = m_pRTC.GetData(i);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8008 + i, temp);
            }
        }

        /// <summary>
        /// Members updates the Special data registers.
        /// Note : This member is called for every scan in Diagnostics
        /// </summary>
        private void RefreshSpecialDataRegister()
        {
            // Publishes per-scan system data. D8029 receives a value chosen by model (0 for
            // unlisted models) and D8005 the general error word. On the models in the second
            // check, D8002 gets a model code, D8003 the memory cartridge value, and D8026, D8028
            // and D8031 fixed values. D8027 is zeroed for every model.
            ushort data = 0;
            EnumPLCTypes PLCType = m_IPLC.GetPLCType();
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_CPU_MODULE:
                    data = 200;
                    break;

                case EnumPLCTypes.FC5A_D1_S_AC:
                    data = 204;
                    break;

                case EnumPLCTypes.FC5A_D2_S_AC:
                case EnumPLCTypes.FC5A_D1_S_DC:
                case EnumPLCTypes.FC5A_D10S:
                case EnumPLCTypes.FC5A_D2_S_DC:
                case EnumPLCTypes.FC5A_D20S:
                case EnumPLCTypes.FC5A_D1_SIO_AC:
                case EnumPLCTypes.FC5A_D2_SIO_AC:
                case EnumPLCTypes.FC5A_D1_SIO_DC:
                case EnumPLCTypes.FC5A_D2_SIO_DC:
                case EnumPLCTypes.FC5A_D20_SIO:
                    data = 210;
                    break;

                case EnumPLCTypes.FC5A_D10_SIO:
                    data = 100;
                    break;

                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_14SH_E:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_24RH_B:
                    data = 100;
                    break;

                case EnumPLCTypes.FT1A_30RT_E:
                    data = 110;
                    break;
            }
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8029, data);

            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8005, m_GeneralError.GetBinaryData());

            if (m_IPLC.IsFc4a() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc5aBook() || m_IPLC.IsFT1A() == true)
            {
                // Model code written to D8002. For example, FC5A_D20S writes 4, and any unlisted
                // type writes 0.
                switch (PLCType)
                {
                    case EnumPLCTypes.FC5A_D1_S_AC:
                    case EnumPLCTypes.FC5A_D1_SIO_AC:
                        data = 0;
                        break;
                    case EnumPLCTypes.FC5A_D2_S_AC:
                    case EnumPLCTypes.FC5A_D2_SIO_AC:
                        data = 1;
                        break;
                    case EnumPLCTypes.FC5A_D1_S_DC:
                    case EnumPLCTypes.FC5A_D1_SIO_DC:
                        data = 3;
                        break;
                    case EnumPLCTypes.FC5A_D10S:
                    case EnumPLCTypes.FC5A_D10_SIO:
                        data = 2;
                        break;
                    case EnumPLCTypes.FC5A_D2_S_DC:
                    case EnumPLCTypes.FC5A_D2_SIO_DC:
                        data = 6;
                        break;
                    case EnumPLCTypes.FC5A_D20S:
                    case EnumPLCTypes.FC5A_D20_SIO:
                        data = 4;
                        break;

                    case EnumPLCTypes.FT1A_X12:
                        data = 0;
                        break;
                    case EnumPLCTypes.FT1A_14SH_E:
                        data = 1;
                        break;
                    case EnumPLCTypes.FT1A_X24:
                        data = 2;
                        break;
                    case EnumPLCTypes.FT1A_24RH_B:
                        data = 3;
                        break;
                    case EnumPLCTypes.FT1A_30RT_E:
                        data = 4;
                        break;

                    case EnumPLCTypes.FC5A_CPU_MODULE:
                    default:
                        data = 0;
                        break;
                }
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8002, data);

                uint aValue = (uint)(SimulationGlobals.MemoryCartridgeValue);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8003, aValue);

                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8031, 1);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8026, 0);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8028, 0);
            }
            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8027, 0);    //device memory type code
        }

        /// <summary>
        /// This members measures the scan time.
        /// </summary>
        private void ScanTimeMeasure()
        {
            // On the first run scan (relay 8120 on), only the start time is taken and D8023 to
            // D8025 are zeroed; measurement starts with the second scan.
            if (m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8120))
            {
                API.QueryPerformanceCounter(out m_ScanTimeCounter);

                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8023, 0);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8024, 0);
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8025, 0);
                return;
            }


            long counter;
            API.QueryPerformanceCounter(out counter);

            long freq;
            API.QueryPerformanceFrequency(out freq);

            // Elapsed milliseconds since the last measurement, at least 1. Example: 2,400 counts
            // at a frequency of 1,000,000 per second give 2 ms.
            ushort scanTime = (ushort)Math.Max(1, ((counter - m_ScanTimeCounter) * 1000 / freq));
            ushort tmp = GlobalFunctions.GetWordValue((uint)m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8022), ("D8022"));
            // D8022 sets a minimum scan time, capped at 1000 ms. While the elapsed time is at most
            // this value, the loop keeps servicing timer interrupts and re-reading the counter.
            // With D8022 = 10 and 4 ms of real work, the scan is stretched until more than 10 ms
            // have passed. With D8022 = 0 there is no wait, because the elapsed time is at least
            // 1.
            tmp = tmp > 1000 ? (ushort)1000 : tmp;
            while (scanTime <= tmp)
            {
                TimerInterruptOperation();
                API.QueryPerformanceCounter(out counter);
                scanTime = (ushort)(((counter - m_ScanTimeCounter) * 1000 / freq));
            }
            // The end of this scan becomes the start of the next one, so waiting time counts
            // toward the measured scan time.
            m_ScanTimeCounter = counter;

            ushort currentScanTime = GlobalFunctions.GetWordValue((uint)m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8024), ("D8024"));
            ushort minScanTime = GlobalFunctions.GetWordValue((uint)m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8025), ("D8025"));

            m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8023, scanTime);

            // D8024 keeps the largest scan time seen and D8025 the smallest, where 0 in D8025
            // means no value yet.
            if (currentScanTime < scanTime)
            {
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8024, scanTime);
            }
            if (scanTime < minScanTime || minScanTime == 0)
            {
                m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8025, scanTime);
            }
        }

        /// <summary>
        /// This method handles Timer Interrupt.
        /// </summary>
        private void TimerInterruptOperation()
        {
            // If this is currently executing interrupt no need to return as UEE may exist.

            if (m_bInterruptProg == true)
                return;

            // Fires when the interrupt timer has run out and no interrupt routine is active; the
            // routine starts at the label whose number is in D8036. A missing label raises user
            // execution error 14. Either way the timer restarts afterwards.
            if (m_pTimerForTimerInterrupt.IsTimeUp())
            {
                m_bInterruptProg = true;
                ushort labelNo = GlobalFunctions.GetWordValue((uint)m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8036), "D8036");
                int address = GetLabelAddress(labelNo);

                if (address == -1)
                {
                    UserProgramExecutionEror(14);
                }
                else
                {
                    // The interrupt runs between two instructions of the program it breaks into,
                    // which goes on from its own instruction index and nest count afterwards.
                    int savedInstructionIndex = instructionIndex;
                    int savedNestedCount = m_iNestedCount;
                    IncSubRoutineNestedCount();
                    // The routine gets its own CalcRegister, and the interrupted program's
                    // register is put back when it returns.
                    CalcRegister tmp = m_CalcRegister;
                    m_CalcRegister = new CalcRegister();
                    RunUserProgram(address);
                    m_CalcRegister = tmp;
                    m_iNestedCount = savedNestedCount;
                    instructionIndex = savedInstructionIndex;

                }
                // Cleared only after the routine ends. The timer restarts after the routine
                // returns, so the next interval counts from the end of the interrupt.
                m_bInterruptProg = false;
                m_pTimerForTimerInterrupt.Reset();
            }

        }

        /// <summary>
        /// Members handles Interrupt operation.
        /// </summary>
        private void UserInterruptOperation()
        {
            // Services interrupt input groups in order, once per scan; group i watches input relay
            // i + 2. The previous value is always updated, even for disabled groups, so enabling a
            // group later does not trigger on an old edge.
            for (int i = 0; i < m_FunctionAreaSettings.GetSpecialInputGroupCount(); i++)
            {
                bool prevInput = m_bInterruptInputs[i];
                bool currentInput = m_DeviceMemory.ReadBit(EnumOperandTypes.InputRelay, i + 2);

                m_bInterruptInputs[i] = currentInput;

                if (m_bInterruptsEnabled[i])
                {
                    if (m_FunctionAreaSettings.GetInterruptInput(i) == 0x83)   // Transitional Input ==0x83
                    {
                        if (prevInput == currentInput) // state changed?
                            continue;		   // not respond
                    }
                    else if (m_FunctionAreaSettings.GetInterruptInput(i) == 0x81) // Falling Input ==0x81
                    {
                        if (prevInput == false || currentInput != false) 	// ON?=>OFF ?
                            continue;		 	// not respond
                    }
                    else if (m_FunctionAreaSettings.GetInterruptInput(i) == 0x82) // Rising Input ==0x82
                    {
                        if (prevInput != false || currentInput == false)	// OFF?=>ON ?
                            continue;			// not respond
                    }
                    else
                    {
                        continue;
                    }

                    // The label number comes from D8032 + i, except that group 4 reads D8037 and
                    // group 5 reads D8038, skipping D8036, which TimerInterruptOperation uses.
                    // Groups 0 to 3 use D8032 to D8035.
                    int interruptLabelArrayNumber = ((i + 8032) == 8036) ? 8037 : //Two timer interrupts
                                                     ((i + 8032) == 8037) ? 8038 : i + 8032;

                    ushort labelNo = GlobalFunctions.GetWordValue((uint)m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, interruptLabelArrayNumber), "D8032");
                    int address = GetLabelAddress(labelNo);
                    if (address == -1)
                    {
                        UserProgramExecutionEror(14);
                    }
                    else
                    {
                        // No instruction index is saved, because this runs before
                        // RunUserProgram(0) sets the index anyway. Afterwards the nesting count is
                        // reset to 0 rather than restored.
                        IncSubRoutineNestedCount();

                        m_bInterruptProg = true;

                        // The routine runs with its own CalcRegister, and the main program's
                        // register is put back afterwards.
                        CalcRegister tmp = m_CalcRegister;
                        m_CalcRegister = new CalcRegister();

                        RunUserProgram(address);

                        m_CalcRegister = tmp;
                        m_iNestedCount = 0;

                        m_bInterruptProg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Power Fail Process
        /// </summary>
        public void PowerFailProcess()
        {
            // Set Power Supply Status
            m_GeneralError.SetPowerFailure();

            // Power failure: the general error records it and the state becomes Off, which makes
            // ReadNByteData, WriteOneBitOperand and the status readers refuse to work. When the
            // model check is true, the run LED is turned off and the execution error, watchdog
            // error and timer/counter changes are cleared.
            m_ePLCState = EnumPLCState.Off;

            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) == true)
            {
                m_bRunLED = false;

                // Initialize flags related User Program Execution Error and Watch Dog Tiemr Error;
                m_GeneralError.ResetUserExecutionError();
                m_GeneralError.ResetWatchDogError();

                ClearTimCntChanges();
            }
        }

        /// <summary>
        /// This members handles the Stop Process.
        /// </summary>
        public void StopProcess()
        {
            // One stop scan. When the model check is true, the run LED toggles each time
            // runLEDTimer runs out, so it blinks in stop; otherwise it is kept off.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (runLEDTimer.IsTimeUp())
                {
                    m_bRunLED = !m_bRunLED;
                    runLEDTimer.Reset();
                }
            }
            else
            {
                m_bRunLED = false;
            }
            ClearSpecialRelay();

            // The output relays are cleared unless a Switch To Stop keeps them intact.
            if ((m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a() || m_IPLC.IsFT1A() == true) && m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8025) == false || m_IPLC.IsFc3a() && m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8011) == false)
            {
                // Outputs are cleared before the refresh below unless relay 8025 is on (relay 8011
                // when IsFc3a() is true), so the outputs written by OutputRefresh are off in stop
                // by default.
                ushort lastOperandNo;
                lastOperandNo = m_IPLC.GetLastOperandNumberForKeepClear(EnumOperandTypes.OutputRelay);
                m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay, 0, lastOperandNo);
            }

            lock (syncObjectIO)
            {
                m_DeviceMemory.InputRefresh();
                m_DeviceMemory.OutputRefresh();
            }

            if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a())
            {
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8010) == true)  //battery alarm
                    m_bStatusLED = true;
                else
                    m_bStatusLED = false;
            }

            // Same LED rule as in RunProcess, so the error LED stays lit in stop while an error is
            // pending.
            if ((m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8004) == true) && (userError != 0))
            {
                m_bErrorLED = true;
            }
            else
            {
                m_bErrorLED = false;
            }

            // Clock states, special registers, extra data register relays and the real time clock
            // keep updating in stop. Active RXD entries are dropped on every stop scan before
            // communication runs with running false, which turns DTR off for the user protocol.
            UpdateClockStates();
            RefreshSpecialDataRegister();
            exDataRegisterPresetRange1.ExecuteRelaysOperation(this);
            exDataRegisterPresetRange2.ExecuteRelaysOperation(this);
            RealTimeClockOperation();
            ClearAllActiveRxd();
            ProcessCommunication(false);
        }

        private void UpdateClockStates()
        {
            // Latches the three periodic clock states once per scan for models where IsFc5a() or
            // IsFT1A() is true; other models read the periodic clock directly in GetClockState.
            if (IsFc5a() || IsFT1A())
            {
                M8121 = periodicClock.GetClockState(EnumClock.Clock1S);
                M8122 = periodicClock.GetClockState(EnumClock.Clock100Msec);
                M8123 = periodicClock.GetClockState(EnumClock.Clock10Msec);
            }
        }

        public bool GetClockState(EnumClock clockType)
        {
            // For latched models the value comes from the last UpdateClockStates call, so it
            // changes only between scans. An unknown clock type returns false.
            if (IsFc5a() || IsFT1A())
            {
                switch (clockType)
                {
                    case EnumClock.Clock1S:
                        return M8121;
                    case EnumClock.Clock100Msec:
                        return M8122;
                    case EnumClock.Clock10Msec:
                        return M8123;
                    default:
                        return false;
                }
            }
            else
            {
                return this.periodicClock.GetClockState(clockType);
            }
        }
        /// <summary>
        /// This methid clears the Special internal relay flags on Stop.
        /// </summary>
        private void ClearSpecialRelay()
        {
            // Turns off special relays that matter only in run, under the execution lock; the
            // extra relays cleared depend on the model checks below. When IsFT1A() is true, the
            // interrupt input status, edge and timer interrupt status relays are cleared as well.
            lock (syncObjectExecution)
            {
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8001, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8002, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8003, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8004, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8007, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8022, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8023, false);
                if (IsFc5aBook() || IsFc5aBrick() || IsFc4a())
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8030, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8034, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8040, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8044, false);
                }
                else if (IsFT1A() == true)
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8030, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8040, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8045, false);
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8055, false);
                }
                else
                {
                    m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8010, false);
                }
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8120, false);
                m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8125, false);

                if (m_IPLC.IsFc5aBook() || m_IPLC.IsFc5aBrick() || m_IPLC.IsFc4a())
                {
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay, 8140, 8147);
                }


                if (IsFT1A() == true)
                {
                    ClearInterruptInputStartusInSpecialReray();
                    ClearInterruptInputEdgeInSpecialReray();
                    ClearTimerInterruptStatusInSpecialReray();
                }
            }
        }

        /// <summary>
        /// Fixed blocks of interrupt-related special relays, cleared in stop when IsFT1A() is true.
        /// </summary>
        private void ClearInterruptInputStartusInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8070, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8071, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8072, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8073, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8074, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8075, false);
        }

        private void ClearInterruptInputEdgeInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8080, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8081, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8082, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8083, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8084, false);
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8085, false);
        }

        private void ClearTimerInterruptStatusInSpecialReray()
        {
            m_DeviceMemory.WriteBit(EnumOperandTypes.InternalRelay, 8144, false);
        }

        private void CopyToDeviceFromTemporary()
        {
            // For analog programs, each function block with at least one input connected to
            // another block copies one bit from its temporary device into real memory at the block
            // number. VARIABLE_DATA blocks copy into output relays and DIGITAL_INPUT blocks into
            // internal relays.
            foreach (InstructionImpl instImpl in m_lstInstructionImpl)
            {
                // Function blocks connected to another block copy their temporary device data
                // to the device memory.
                if (instImpl.FunctionBlock != null)
                {
                    bool isConnectedToInput = false;
                    foreach (IFBConnector connector in instImpl.FunctionBlock.InputConnectors)
                    {
                        if (connector.IsConnectedToBlock == true)
                        {
                            isConnectedToInput = true;
                            break;
                        }
                    }
                    if (isConnectedToInput)
                    {
                        EnumOperandTypes sourceOperandType = EnumOperandTypes.NOT_SET;
                        EnumOperandTypes targetOperandType = EnumOperandTypes.NOT_SET;
                        switch (((IFBEntity)instImpl.FunctionBlock).FunctionBlockType)
                        {
                            case FBD.CommonEnumerations.FBType.VARIABLE_DATA:
                                sourceOperandType = EnumOperandTypes.ADO_OUTPUT_RELAY;
                                targetOperandType = EnumOperandTypes.OutputRelay;
                                break;
                            case FBD.CommonEnumerations.FBType.DIGITAL_INPUT:
                                sourceOperandType = EnumOperandTypes.ADI_INTERNAL_RELAY;
                                targetOperandType = EnumOperandTypes.InternalRelay;
                                break;
                        }
                        // GetDevice receives the allocation number by reference, and the value it
                        // leaves there is used for both the read and the write. Blocks of other
                        // types keep both operand types at NOT_SET and write only if GetDevice
                        // returns a device.
                        int allocationNumber = instImpl.FunctionBlock.BlockNumber;
                        Device sourceDevice = m_DeviceMemory.GetDevice(sourceOperandType, ref allocationNumber);
                        if (sourceDevice != null)
                        {
                            m_DeviceMemory.WriteBit(targetOperandType, allocationNumber, sourceDevice.ReadBit(allocationNumber));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get or sets the PLCState.
        /// </summary>
        public EnumPLCState PLCState
        {
            get
            {
                return m_ePLCState;
            }
            set
            {
                m_ePLCState = value;
            }
        }

        /// <summary>
        /// This method increments the subroutinenested count.
        /// </summary>
        public void IncSubRoutineNestedCount()
        {
            // Nesting depth used by subroutine instructions. Interrupts add one level before their
            // routine, and the count is reset at the start of each scan.
            m_iNestedCount++;
        }

        /// <summary>
        /// This method decrements the subroutinenested count.
        /// </summary>
        public void DecSubRoutineNestedCount()
        {
            m_iNestedCount--;
        }

        /// <summary>
        /// This method returns the subroutinenested count.
        /// </summary>
        public int GetSubRoutineNestedCount()
        {
            return m_iNestedCount;
        }

        /// <summary>
        /// Function to retrieve the system program version of the simulated PLC.
        /// </summary>
        /// <returns>Version</returns>
        private int GetFirmwareVersion()
        {
            // Supplies the system program version for the maintenance version reply and the status
            // data. Returns 0 when the PLC is off or the model is unknown, which
            // ProcessReadPLCSysProgVerCommand treats as no data.
            if (PLCState == EnumPLCState.Off)
                return 0;

            int Version;
            lock (syncObjectExecution)
            {
                Version = 0;
                try
                {
                    switch (m_IPLC.GetPLCType())
                    {
                        case EnumPLCTypes.FC5A_CPU_MODULE:
                            Version = 200;
                            break;
                        case EnumPLCTypes.FC5A_D1_S_AC:
                        case EnumPLCTypes.FC5A_D2_S_AC:
                        case EnumPLCTypes.FC5A_D1_S_DC:
                        case EnumPLCTypes.FC5A_D10S:
                            Version = 0x204;
                            break;
                        case EnumPLCTypes.FC5A_D2_S_DC:
                        case EnumPLCTypes.FC5A_D20S:
                            Version = 0x203;
                            break;
                        case EnumPLCTypes.FC5A_D1_SIO_AC:
                        case EnumPLCTypes.FC5A_D2_SIO_AC:
                        case EnumPLCTypes.FC5A_D1_SIO_DC:
                        case EnumPLCTypes.FC5A_D2_SIO_DC:
                        case EnumPLCTypes.FC5A_D20_SIO:
                            Version = 0x210;
                            break;
                        case EnumPLCTypes.FC5A_D10_SIO:
                            Version = 0x100;
                            break;

                        case EnumPLCTypes.FT1A_X12:
                        case EnumPLCTypes.FT1A_14SH_E:
                        case EnumPLCTypes.FT1A_X24:
                        case EnumPLCTypes.FT1A_24RH_B:
                            {
                                // The decimal digits are reinterpreted as hexadecimal: "100" in
                                // base 16 gives 0x100 (256) and "110" gives 0x110 (272), so the
                                // reply shows the characters 0100 and 0110.
                                int hexValue = 100;
                                Version = Convert.ToUInt16(hexValue.ToString(), 16);
                            }
                            break;
                        case EnumPLCTypes.FT1A_30RT_E:
                            {
                                int hexValue = 110;
                                Version = Convert.ToUInt16(hexValue.ToString(), 16);
                            }
                            break;

                        default:
                            Version = 0;
                            break;
                    }
                }
                catch
                {
                    // Ignore it
                }
                return Version;
            }
        }

        /// <summary>
        /// This method returns the instruction following the current one.
        /// </summary>
        /// <returns></returns>
        public InstructionImpl GetNextInstruction()
        {
            // Looks one step past the instruction currently executing; returns null at the end of
            // the program.
            if ((instructionIndex + 1) < m_lstInstructionImpl.Count)
                return m_lstInstructionImpl[instructionIndex + 1] as InstructionImpl;
            return null;
        }
        /// <summary>
        /// This method returns address of the label in the Instruction List.
        /// </summary>
        /// <param name="labelNumber">Number of the label.</param>
        /// <returns></returns>
        public int GetLabelAddress(int labelNumber)
        {
            // Linear search for the first instruction that reports the label. Returns -1 when none
            // does, which interrupt handling turns into user execution error 14.
            for (int i = 0; i < m_lstInstructionImpl.Count; i++)
            {
                if (m_lstInstructionImpl[i].IsLabelPresent(this, labelNumber))
                {
                    return i;
                }
            }
            return -1;
        }

        public void SetExDataRegisterPresetRange(int ID, SimulatorExDataRegister exDataRegister)
        {
            // Only IDs 0 and 1 exist; any other ID is ignored.
            if (ID == 0)
                exDataRegisterPresetRange1 = exDataRegister;
            else if (ID == 1)
                exDataRegisterPresetRange2 = exDataRegister;
        }

        public void InitializeFIFOInformation()
        {
            // Replaces all ten FIFO descriptors with new, empty ones.
            fifoInformation = new FIFOInfo[10];
            for (int iCount = 0; iCount < 10; iCount++)
            {
                fifoInformation[iCount] = new FIFOInfo();
            }
        }

        public FIFOInfo GetFIFOInformation(int ID)
        {
            // Valid IDs are 0 to 9; any other ID returns null.
            if (ID < 0 || ID > 9)
                return null;
            return fifoInformation[ID];
        }


        #endregion - Program Execution Related Methods -
        #region - Other Methods -

        public void ClearTemporaryDevice()
        {
            m_DeviceMemory.ClearTemporaryDevice();
        }

        public bool GetForceStatus(out int status)
        {
            // Reports PlcNoForce when no I/O is forced, otherwise PlcForceSuspended or
            // PlcForceEnabled depending on forceSuspended. The return value is true in every case.
            lock (syncObjectIO)
            {
                if (m_DeviceMemory.IsIOForced() == true)
                {
                    if (forceSuspended)
                        status = PlcForceSuspended;
                    else
                        status = PlcForceEnabled;
                }
                else
                {
                    status = PlcNoForce;
                }
                return true;

            }
        }

        public bool SuspendForce()
        {
            lock (syncObjectIO)
            {
                // Only the flag changes; RestartForce sets it back.
                forceSuspended = true;
                return true;
            }
        }

        public bool RestartForce()
        {
            lock (syncObjectIO)
            {
                forceSuspended = false;
                return true;
            }
        }
        #endregion

        #region - Simualtion Communication -

        /// <summary>
        /// When false, PutCommunicationLogData discards entries and the monitor callback is not
        /// called.
        /// </summary>
        public bool LoggingEnabled
        {
            get { return loggingEnabled; }
            set { loggingEnabled = value; }
        }

        public Timer TimerForProcessCommunication
        {
            get { return timerForProcessCommunication; }
            set { timerForProcessCommunication = value; }
        }

        public int GetCommunicationProtocolType()
        {
            // When IsFc3a() is true, the port's SetTxdRxdForOpenNet flag chooses the protocol.
            // Otherwise byte 3 of the port settings decides: 0 means maintenance and 16 user
            // protocol. A missing configuration or any other byte value gives UNKNOWN_PROTOCOL.
            if (IsFc3a())
            {
                if (txdRxdForOpenNet[simulatePortNo] == true)
                    return USER_PROTOCOL;

                return MAINTENANCE_PROTOCOL;
            }
            else
            {
                byte[] portConfig = m_FunctionAreaSettings.GetCommunicationSetting(simulatePortNo);

                if (portConfig == null)
                    return UNKNOWN_PROTOCOL;

                switch (portConfig[3])
                {
                    case 0:
                        return MAINTENANCE_PROTOCOL;

                    case 16:
                        return USER_PROTOCOL;
                }
            }
            // Any unknown type of protocol
            return UNKNOWN_PROTOCOL;
        }

        private void GetDSRStatusAndSetting(ref bool DSR, ref ushort dsrSetting)
        {
            // Ports 1 to 5 share D8104 and D8105. Each port has two bits in D8104, whose low bit
            // is the DSR state, and three bits in D8105 for the DSR setting. Example for port 3:
            // shiftCount = 2, so DSR is bit 4 of D8104 and the setting is bits 6 to 8 of D8105.
            // Port 6 uses bit 0 of D8204 and all of D8205. Other ports leave DSR unchanged and
            // report setting 0.
            if (1 <= simulatePortNo && simulatePortNo <= 5)
            {
                int shiftCount = simulatePortNo - 1;
                // Port numbers start with 1.

                // D8104 (Port 1 to Port 5)
                string qualifier = "D8104";
                ushort D8104 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8104), qualifier);
                ushort data = (ushort)((D8104 >> (shiftCount * 2)) & 3);
                DSR = ((data & 1) != 0);

                // D8105 (Port 1 to Port 5)
                qualifier = "D8105";
                ushort D8105 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8105), qualifier);
                dsrSetting = (ushort)((D8105 >> (shiftCount * 3)) & 7);
            }
            else if (simulatePortNo == 6)
            {
                // D8204   (Port 6)
                ushort D8204 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8204), "D8204");
                DSR = ((D8204 & 1) != 0);

                // D8205  (Port 6)
                dsrSetting = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8205), "D8205");
            }
            else
            {
                dsrSetting = 0;
            }
        }

        public int GetNumberOfActiveRxd()
        {
            return activeRxdList.Count;
        }

        private int GetDTRSetting()
        {
            ushort dtrSetting;
            // Ports 1 to 5 each hold two DTR mode bits in D8106, starting at bit 2 × (port - 1).
            // Port 6 uses the low two bits of D8206, and any other port uses mode 0.
            if (1 <= simulatePortNo && simulatePortNo <= 5)
            {
                int shiftCount = simulatePortNo - 1; // Port numbers start with 1.
                // D8106 (Port 1 to Port 5)
                string qualifier = "D8106";
                dtrSetting = (ushort)((GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8106),
                                                        qualifier) >> shiftCount * 2) & 3);
            }
            else if (simulatePortNo == 6)
            {

                string qualifier = "D8206";
                // D8206   (Port 6)
                dtrSetting = (ushort)(GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.DataRegister, 8206),
                                                        qualifier) & 3);
            }
            else
            {
                dtrSetting = DTR_MODE_0;
            }
            return dtrSetting;
        }

        private void UpdateControlSignalStatus(bool running)
        {
            // Works out DSR, DTR and RTS for the simulated port, drives the real lines in
            // USER_COMMUNICATION mode and stores the states in a status register. DSR comes from
            // the real port in that mode and from the status registers otherwise. It starts as on,
            // and stays on for ports without a register.
            bool DSR = true;
            if (USER_COMMUNICATION == communicationMode)
            {
                DSR = simSerialConnection.IsDSRSet();
            }
            else
            {
                ushort setting = 0;
                GetDSRStatusAndSetting(ref DSR, ref setting);
            }

            // DTR is on for the maintenance protocol. For the user protocol it follows the DTR
            // mode while running and is off in stop. For an unknown protocol it is off.
            bool DTR = false;

            // TXD, RXD are not controlled by DTR and RTS, so DTR OFF is default setting.
            if (GetCommunicationProtocolType() == MAINTENANCE_PROTOCOL)
            {
                DTR = true;
            }
            else if (GetCommunicationProtocolType() == USER_PROTOCOL)
            {
                if (running)
                {
                    switch (GetDTRSetting())
                    {
                        case DTR_MODE_0:
                            DTR = true;
                            break;

                        case DTR_MODE_1:
                            DTR = false;
                            break;

                        case DTR_MODE_2:
                            DTR = (0 < GetNumberOfActiveRxd());
                            break;

                        default:
                            DTR = true;
                            break;
                    }
                }
                else
                {
                    DTR = false;
                }
            }

            if (USER_COMMUNICATION == communicationMode)
            {
                if (DTR)
                {
                    simSerialConnection.SetDTR();
                }
                else
                {
                    simSerialConnection.ClearDTR();
                }
            }

            // RTS is always ON
            bool RTS = true;
            if (USER_COMMUNICATION == communicationMode)
            {
                if (RTS)
                {
                    simSerialConnection.SetRTS();
                }
                else
                {
                    simSerialConnection.ClearRTS();
                }
            }

            // store the latest control bits on D8104, D8204 or D8304.

            ushort data = 0;	// Control Signal Status set data

            // DSR
            if (DSR) // set?
                data |= 1;

            // DTR
            if (DTR) // ON?
                data |= 2;

            // Packed layout: DSR in bit 0 and DTR in bit 1. When IsFc3a() is true both move up one
            // bit and RTS goes in bit 0.
            if (IsFc3a())
            {
                data <<= 1;		// position is B1
                if (RTS)
                    data |= 1;
            }

            int destinationAddress = -1;
            // Ports 1 to 5 write D8104 with the bits shifted by 2 × (port - 1), so port 4 lands in
            // bits 6 and 7; port 6 writes D8204. When IsFc3a() is true, port 0 writes D8204 and
            // port 1 writes D8304. Any other combination writes nothing.
            switch (simulatePortNo)
            {
                case 0: // Maintenance port
                    if (IsFc3a())
                    {
                        destinationAddress = 8204;
                    }
                    break;
                case 1:
                    if (IsFc3a())
                    {
                        destinationAddress = 8304; // FC3A only
                        break;
                    }
                    destinationAddress = 8104;
                    data <<= ((simulatePortNo - 1) * 2);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    destinationAddress = 8104;
                    data <<= ((simulatePortNo - 1) * 2);
                    break;
                case 6:
                    destinationAddress = 8204;
                    break;
            }

            if (0 <= destinationAddress)
            {
                WriteWordOperand(EnumOperandTypes.DataRegister, destinationAddress, data);
            }
        }
        #endregion

        #region Update Serial COM Port Monitor Member
        private MonitorSimulationMgr.UpdateSerialPortMonitor updateSerialPortMonitorDlg = null;
        /// <summary>
        /// Callback for the serial port monitor, invoked with each logged entry.
        /// </summary>
        public MonitorSimulationMgr.UpdateSerialPortMonitor UpdateSerialPortMonitorDlg
        {
            get { return updateSerialPortMonitorDlg; }
            set { updateSerialPortMonitorDlg = value; }
        }

        #endregion

        #region Data communication in ENG mode - Public methods -

        /// <summary>
        /// This method puts the data in the List of bytes used for communication.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="data"></param>
        public void PutCommunicationData(int num, byte[] data)
        {
            // Appends the first num bytes of data to receivedData, or does nothing when the
            // simulated port is not enabled. num must not exceed data's length.
            if (!m_FunctionAreaSettings.IsEnablePort(simulatePortNo))
                return;
            for (int i = 0; i < num; ++i)
            {
                receivedData.Add(data[i]);
            }
        }

        /// <summary>
        /// This is main member of communication.
        /// Both maintanance and user protocols use this.
        /// </summary>
        /// <param name="running"></param>
        private void ProcessCommunication(bool running)
        {
            // Test for tick over
            if (!timerForProcessCommunication.IsTimeUp())
                return;

            // Called on every scan but works only once per communication timer period. The timer
            // restarts at once, so the period does not depend on how long processing takes.
            timerForProcessCommunication.Reset();

            if (m_FunctionAreaSettings.IsEnablePort(simulatePortNo))
            {
                // Control lines are updated before any data is handled, so DTR mode 2 reflects the
                // RXD entries active at this point.
                UpdateControlSignalStatus(running);
                int protocol = GetCommunicationProtocolType();

                if (protocol != MAINTENANCE_PROTOCOL && protocol != USER_PROTOCOL)
                    return;

                // In USER_COMMUNICATION mode up to 256 bytes (half the 512-byte buffer) are taken
                // from the real port per tick and queued like any other received data.
                if (USER_COMMUNICATION == communicationMode)
                {
                    const int BUFFER_SIZE = 512;
                    byte[] buf = new byte[BUFFER_SIZE];
                    int buf_len = simSerialConnection.Read(ref buf, BUFFER_SIZE / 2);
                    if (0 < buf_len)
                    {
                        PutCommunicationData(buf_len, buf);
                    }
                }

                // Maintenance frames and user-protocol transfers both consume receivedData; only
                // the one matching the port's protocol runs.
                switch (protocol)
                {
                    case MAINTENANCE_PROTOCOL:
                        CommunicateMaintenance();
                        break;
                    case USER_PROTOCOL:
                        CommunicateUserProtocol();
                        break;
                }
            }
        }

        private void PutCommunicationLogData(SerialData data)
        {
            // Keeps only the latest 100 entries by dropping the oldest, then hands the entry to
            // the monitor callback if one is set.
            if (!loggingEnabled)
                return;
            communicationLog.Add(data);

            while (100 < communicationLog.Count)
                communicationLog.RemoveAt(0);

            if (updateSerialPortMonitorDlg != null)
                updateSerialPortMonitorDlg.Invoke(data);
        }

        private EnumPLCState GetSimulatorState()
        {
            // The state is read under the execution lock, so it is never read in the middle of a
            // scan.
            lock (syncObjectExecution)
            {
                return m_ePLCState;
            }
        }

        private bool ReadStatus(byte[] buf)
        {
            bool status = false;

            // Fills buf in the layout the operating status reply copies. Byte 0 is '1' in run and
            // '0' otherwise, byte 1 the timer/counter change flag, byte 2 '0', and byte 3 the raw
            // PLC type code. Bytes 4 to 7 hold the CRC and bytes 8 to 39 the sum check, both as
            // hex text. Returns false when the PLC is off or a write fails; buf must hold at least
            // 40 bytes.
            lock (this)
            {
                if (GetSimulatorState() == EnumPLCState.Off)
                    return false;

                try
                {
                    // Operating Mode 0th char 0 for stop 1 for run
                    if (m_ePLCState == EnumPLCState.Run)
                    {
                        buf[0] = (int)'1';
                    }
                    else
                    {
                        buf[0] = (int)'0';
                    }
                    // Timer/Counter Value Change 0. Clear 1. Change
                    if (IsTimCntChanged())
                    {
                        buf[1] = (int)'1';
                    }
                    else
                    {
                        buf[1] = (int)'0';
                    }
                    // Program Execution Format 
                    buf[2] = (int)'0';
                    // PLC type code
                    buf[3] = (byte)GetPlcTypeCode();
                    // CRC code 
                    for (int i = 0; i < 2; ++i)
                    {
                        string hexString = string.Format("{0:X2}", crcCode[i]);
                        buf[i * 2 + 4] = (byte)hexString[0];
                        buf[i * 2 + 5] = (byte)hexString[1];
                    }
                    // SUM check code 
                    for (int i = 0; i < 16; ++i)
                    {
                        string hexString = string.Format("{0:X2}", sumCheck[i]);
                        buf[i * 2 + 8] = (byte)hexString[0];
                        buf[i * 2 + 9] = (byte)hexString[1];
                    }
                    status = true;
                }
                catch
                {
                    status = false;
                }
            }
            return status;
        }
        #endregion

        #region Data communication - Main Processing methods -

        /// <summary>
        /// Returns a copy of buffer shifted left by offset, keeping the original length, with zeros
        /// after the copied part. Example: a 15-byte frame at offset 6 gives its last 9 bytes
        /// followed by 6 zero bytes.
        /// </summary>
        private byte[] GetZeroIndexedData(byte[] buffer, int offset)
        {
            byte[] retVal = new byte[buffer.Length];
            Array.Copy(buffer, offset, retVal, 0, buffer.Length - offset);
            return retVal;
        }

        /// <summary>
        /// Data types that take a four-digit operand number and a hex byte count, handled by
        /// ProcessNByteReadData or ProcessNByteWriteData. Includes the clock 'W', which those
        /// handlers rewrite into a data register request.
        /// </summary>
        private bool IsNByteReadWriteCommand(char cmd)
        {
            switch (cmd)
            {
                case InternalDataType.InputRelay:
                case InternalDataType.OutputRelay:
                case InternalDataType.InternalRelay:
                case InternalDataType.ShiftRegister:
                case InternalDataType.TimerPreset:
                case InternalDataType.TimerCurrent:
                case InternalDataType.CounterPreset:
                case InternalDataType.CounterCurrent:
                case InternalDataType.DataRegister:
                case InternalDataType.LinkRegister:
                case InternalDataType.ExtraDataRegister:
                case InternalDataType.Clock:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Data types that address a single bit, handled by the one-bit read and write handlers.
        /// </summary>
        private bool IsOneBitReadWriteCommand(char cmd)
        {
            switch (cmd)
            {
                case InternalDataType.DataOrLinkRegisterBit:
                case InternalDataType.OneBitInternalRelay:
                case InternalDataType.OneBitOutputRelay:
                case InternalDataType.OneBitLinkRelay:
                case InternalDataType.OneBitInputRelay:
                case InternalDataType.OneBitShiftRegister:
                    return true;
            }
            return false;
        }

        private bool IsConfirmTimerCounterPresetCommand(char cmd)
        {
            if (cmd == InternalDataType.ConfirmTimerCounterPreset)
                return true;
            return false;
        }

        /// <summary>
        /// '_' requests timer status blocks and '`' counter status blocks, read through
        /// ProcessReadNTimerCounterValues.
        /// </summary>
        private bool IsReadNTimerCounterCommand(char cmd)
        {
            if ((cmd == '_') || (cmd == '`'))
                return true;
            return false;
        }
        /// <summary>
        /// Handles a one-bit write. For relay types the frame has the type at byte 5, a decimal
        /// operand number at bytes 6 to 9, the value at byte 10 and the BCC at 11 and 12, at least
        /// 14 bytes in all. Checks run in order (BCC, operand digits, operand range, value digit),
        /// and the first failure's reply is returned. A short frame gets no reply (null).
        /// </summary>
        private byte[] ProcessOneBitWriteData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;

            switch ((char)rcvBuff[5])
            {
                case InternalDataType.OneBitOutputRelay:
                case InternalDataType.OneBitInputRelay:
                case InternalDataType.OneBitInternalRelay:
                case InternalDataType.OneBitLinkRelay:
                case InternalDataType.OneBitShiftRegister:
                    if (rcvBuffLeng >= 14)
                    {
                        edits = CheckBCC(rcvBuff, 11, revDevNo);
                        if (edits == null)
                        {
                            string operand = string.Empty;

                            byte[] opeBytes = new byte[rcvBuff.Length];
                            Array.Copy(rcvBuff, 6, opeBytes, 0, rcvBuff.Length - 6);
                            edits = CheckASCII(opeBytes, 4, revDevNo, 10);
                            if (edits == null)
                            {
                                // The operand string is the type character plus four digits, for
                                // example "y0012". A link relay ('o') number is first converted
                                // into L register.bit form by DecodeLinkRegister.
                                opeBytes = new byte[9];
                                Array.Copy(rcvBuff, 5, opeBytes, 0, 5);
                                operand = GlobalFunctions.ByteArrayToString(opeBytes);

                                if (Convert.ToChar(rcvBuff[5]).Equals(InternalDataType.OneBitLinkRelay))
                                {
                                    operand = DecodeLinkRegister(opeBytes);
                                }

                                MonitorOperand monOperand = new MonitorOperand(operand);
                                char opType = Convert.ToChar(rcvBuff[5]);
                                char opNo = Convert.ToChar(rcvBuff[9]);

                                // Besides the range check, for x, y, m and o the last digit must
                                // be 0 to 7, so "m0018" gets the operand error reply while "m0017"
                                // is accepted.
                                if (!monOperand.IsValidOperandRange(EnumDataTypes.Bit, 0, EnumPLCTypes.FT1A_X40) ||
                                    ((opType.Equals(InternalDataType.OneBitInputRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitOutputRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitInternalRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitLinkRelay) && opNo >= '8')))
                                {
                                    edits = SetOperandVailedError(revDevNo);
                                }
                                else
                                {
                                    opeBytes = new byte[] { rcvBuff[10], 0 };
                                    edits = CheckASCII(opeBytes, 1, revDevNo, 16);
                                    if (edits == null)
                                    {
                                        // Any non-zero value digit turns the bit on. A link
                                        // register bit is written with its bit number; other
                                        // operands are written as a whole bit.
                                        int iData = Convert.ToInt32(GlobalFunctions.ByteArrayToString(opeBytes));
                                        if (monOperand.OperandType == EnumOperandTypes.LinkRegisterBit)
                                            WriteOneBitOperand(monOperand.GetTimCntType(EnumOperandTypes.TIMER_COUNTER_PRESET), monOperand.AllocationNumber,
                                                (iData != 0) ? true : false, monOperand.BitNumber);
                                        else
                                            WriteOneBitOperand(monOperand.GetTimCntType(EnumOperandTypes.TIMER_COUNTER_PRESET), monOperand.AllocationNumber, (iData != 0) ? true : false);

                                        // Positive reply: ACK, the device number, '0', two BCC
                                        // characters over those bytes, CR and a trailing zero
                                        // byte, which CommunicateMaintenance leaves out of the
                                        // log.
                                        int j = 0;
                                        edits = new byte[8];
                                        edits[j++] = 0x06;
                                        edits[j++] = revDevNo[0];
                                        edits[j++] = revDevNo[1];
                                        edits[j++] = (int)'0';
                                        string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                        edits[j++] = (byte)tempBuf[0];
                                        edits[j++] = (byte)tempBuf[1];
                                        edits[j++] = 0x0d;
                                        edits[j++] = (int)'\0';
                                    }
                                }
                            }
                        }
                    }
                    break;

                case InternalDataType.DataOrLinkRegisterBit:
                    // Data register bit writes are refused with the command error reply when
                    // IsFc3a() or IsFc4a() is true.
                    if (IsFc3a() || IsFc4a())
                    {
                        edits = SetCommandError(revDevNo);
                    }
                    else
                    {
                        // Frame layout: bytes 6 to 9 hold the data register number in hex, byte 10
                        // the bit number in hex, byte 11 the value, and bytes 12 and 13 the BCC.
                        // Example: "0064" with bit "A" addresses D00100.10.
                        if (rcvBuffLeng >= 15)
                        {
                            edits = CheckBCC(rcvBuff, 12, revDevNo);
                            if (edits == null)
                            {
                                byte[] opeBytes = new byte[rcvBuff.Length];
                                Array.Copy(rcvBuff, 6, opeBytes, 0, rcvBuff.Length - 6);
                                edits = CheckASCII(opeBytes, 4, revDevNo, 16);
                                if (edits == null)
                                {
                                    opeBytes = new byte[rcvBuff.Length];
                                    Array.Copy(rcvBuff, 10, opeBytes, 0, rcvBuff.Length - 10);
                                    edits = CheckASCII(opeBytes, 2, revDevNo, 16);
                                    if (edits == null)
                                    {
                                        opeBytes = new byte[5];
                                        Array.Copy(rcvBuff, 6, opeBytes, 0, 4);
                                        
                                        byte[] bitData = new byte[] { rcvBuff[10], 0 };
                                        uint allocNo = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(opeBytes), 16);
                                        uint bitNo = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(bitData), 16);

                                        MonitorOperand monOperand = new MonitorOperand(string.Format("D{0:d5}.{1}", allocNo, bitNo));
                                        if (!monOperand.IsValidOperandRange(EnumDataTypes.Bit, 0, EnumPLCTypes.FT1A_X40))
                                        {
                                            edits = SetOperandVailedError(revDevNo);
                                        }
                                        else
                                        {
                                            opeBytes = new byte[] { rcvBuff[11], 0 };
                                            edits = CheckASCII(opeBytes, 1, revDevNo, 16);
                                            if (edits == null)
                                            {
                                                int iData = Convert.ToInt32(GlobalFunctions.ByteArrayToString(opeBytes));
                                                WriteOneBitOperand(EnumOperandTypes.DataRegister, monOperand.AllocationNumber,
                                                    (iData != 0) ? true : false, monOperand.BitNumber);

                                                int j = 0;
                                                edits = new byte[8];
                                                edits[j++] = 0x06;
                                                edits[j++] = revDevNo[0];
                                                edits[j++] = revDevNo[1];
                                                edits[j++] = (int)'0';
                                                string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                                edits[j++] = (byte)tempBuf[0];
                                                edits[j++] = (byte)tempBuf[1];
                                                edits[j++] = 0x0d;
                                                edits[j++] = (int)'\0';
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return edits;
        }

        /// <summary>
        /// Handles an N-byte write. Byte 5 is the type, bytes 6 to 9 the operand number, bytes 10
        /// and 11 the byte count n in hex, then 2n hex data characters and a BCC, so the frame
        /// needs at least 2n + 15 bytes. Each check returns its own error reply at the first
        /// failure, and a frame too short for its count gets no reply.
        /// </summary>
        private byte[] ProcessNByteWriteData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            switch ((char)rcvBuff[5])
            {
                case InternalDataType.OutputRelay:
                case InternalDataType.InputRelay:
                case InternalDataType.InternalRelay:
                case InternalDataType.LinkRegister:
                case InternalDataType.ShiftRegister:
                case InternalDataType.TimerPreset:
                case InternalDataType.TimerCurrent:
                case InternalDataType.CounterPreset:
                case InternalDataType.CounterCurrent:
                case InternalDataType.DataRegister:
                case InternalDataType.Clock:
                    if (rcvBuffLeng >= 12)
                    {
                        byte[] opeBytes = new byte[rcvBuff.Length];

                        Array.Copy(rcvBuff, 10, opeBytes, 0, rcvBuff.Length - 10);
                        edits = CheckASCII(opeBytes, 2, revDevNo, 16);
                        if (edits == null)
                        {
                            opeBytes = new byte[3];
                            Array.Copy(rcvBuff, 10, opeBytes, 0, 2);
                            int temp = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));
                            if (rcvBuffLeng >= temp * 2 + 15)
                            {
                                // The BCC position follows the count. With n = 4, the data
                                // occupies bytes 12 to 19 and the BCC bytes 20 and 21.
                                edits = CheckBCC(rcvBuff, temp * 2 + 12, revDevNo);
                                if (edits == null)
                                {
                                    opeBytes = new byte[rcvBuff.Length];
                                    Array.Copy(rcvBuff,6, opeBytes, 0, rcvBuff.Length - 6);

                                    edits = CheckASCII(opeBytes, 4, revDevNo, 10);
                                    if (edits == null)
                                    {
                                        // Clock writes ('W') become data register writes. The type
                                        // byte becomes 'D', and bytes 6 to 9 are replaced by four
                                        // digits: 8015 plus the number parsed from the five bytes
                                        // starting at byte 6.
                                        if (rcvBuff[5] == WRITE_REQUEST)
                                        {
                                            rcvBuff[5] = 0x44;
                                            byte[] data = new byte[5];
                                            Array.Copy(rcvBuff, 6, data, 0, 5);
                                            uint iTmp = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(data));
                                            Array.Copy(GlobalFunctions.StrToByteArray(string.Format("{0:d4}", iTmp + 8015)), 0, rcvBuff, 6, 4);
                                        }

                                        opeBytes = new byte[6];
                                        Array.Copy(rcvBuff, 5, opeBytes, 0, 5);
                                        MonitorOperand monOperand = new MonitorOperand(GlobalFunctions.ByteArrayToString(opeBytes));

                                        switch ((char)rcvBuff[5])
                                        {
                                            case InternalDataType.InputRelay:
                                            case InternalDataType.OutputRelay:
                                            case InternalDataType.InternalRelay:
                                            case InternalDataType.ShiftRegister:
                                                // For bit areas n counts bytes, from 1 up to the
                                                // maximum. For word areas n must be even, at least 2
                                                // and within the maximum, since two bytes form one
                                                // word. The range check covers the last bit or word
                                                // the write touches.
                                                if (temp < 1 || temp > numByteDataSizeMax)
                                                {
                                                    edits = SetOperandVailedError(revDevNo);
                                                }
                                                else if (!monOperand.IsValidOperandRange(EnumDataTypes.BOOLEAN, temp - 1, EnumPLCTypes.FT1A_X40))
                                                {
                                                    edits = SetOperandVailedError(revDevNo);
                                                }
                                                break;

                                            default:
                                                if (temp % 2 != 0 || temp < 2 || temp > numByteDataSizeMax)
                                                {
                                                    edits = SetOperandVailedError(revDevNo);
                                                }
                                                else if (!monOperand.IsValidOperandRange(EnumDataTypes.ETC, (temp - 1) / 2, EnumPLCTypes.FT1A_X40))
                                                {
                                                    edits = SetOperandVailedError(revDevNo);
                                                }
                                                break;
                                        }

                                        if (edits == null)
                                        {
                                            List<int> dataList = new List<int>();

                                            // Each pass builds one 16-bit word from four hex
                                            // characters. Bit areas send the low byte first, so
                                            // "A1B2C3" with n = 3 becomes 0xB2A1 and then 0x00C3.
                                            // Word areas are taken in order, so "12345678" becomes
                                            // 0x1234 and 0x5678.
                                            for (int i = 0; i < temp * 2; i += 4)
                                            {
                                                byte[] dataBytes = new byte[] { (int)'0', (int)'0', (byte)'0', (byte)'0', (byte)'\0' };
                                                switch ((char)rcvBuff[5])
                                                {
                                                    case InternalDataType.InputRelay:
                                                    case InternalDataType.OutputRelay:
                                                    case InternalDataType.InternalRelay:
                                                    case InternalDataType.ShiftRegister:
                                                        dataBytes[2] = rcvBuff[12 + i];
                                                        dataBytes[3] = rcvBuff[12 + i + 1];
                                                        if ((i + 2) < (temp * 2))
                                                        {
                                                            dataBytes[0] = rcvBuff[12 + i + 2];
                                                            dataBytes[1] = rcvBuff[12 + i + 3];
                                                        }
                                                        break;

                                                    default:
                                                        dataBytes[0] = rcvBuff[12 + i];
                                                        dataBytes[1] = rcvBuff[12 + i + 1];
                                                        dataBytes[2] = rcvBuff[12 + i + 2];
                                                        dataBytes[3] = rcvBuff[12 + i + 3];
                                                        break;
                                                }

                                                if ((edits = CheckASCII(dataBytes, 4, revDevNo, 16)) != null)
                                                    break;
                                                dataList.Add(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(dataBytes)));
                                            }
                                            if (edits == null)
                                            {
                                                EnumOperandTypes operType;
                                                // 't' (116) and 'c' (99) select current values and
                                                // every other type selects presets; GetTimCntType
                                                // then chooses the final operand type from the
                                                // operand itself.
                                                if (rcvBuff[5] == 116 || rcvBuff[5] == 99)
                                                {
                                                    operType = EnumOperandTypes.TIMER_COUNTER_CURRENT;
                                                }
                                                else
                                                {
                                                    operType = EnumOperandTypes.TIMER_COUNTER_PRESET;
                                                }
                                                operType = monOperand.GetTimCntType(operType);

                                                // Words go to consecutive word addresses, starting
                                                // at the requested operand.
                                                for (int index = 0; index < dataList.Count; index++)
                                                {
                                                    WriteWordOperand(operType, monOperand.AllocationNumber, (ushort)dataList[index]);
                                                    monOperand.IncrementWordAdress(1);
                                                }

                                                int j = 0;
                                                edits = new byte[8];
                                                edits[j++] = 0x06;
                                                edits[j++] = revDevNo[0];
                                                edits[j++] = revDevNo[1];
                                                edits[j++] = (int)'0';
                                                byte[] tempBuf = new byte[3];
                                                tempBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j)));
                                                edits[j++] = tempBuf[0];
                                                edits[j++] = tempBuf[1];
                                                edits[j++] = 0x0d;
                                                edits[j++] = (int)'\0';
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case InternalDataType.ExtraDataRegister:
                    // Extended data register writes use a hex register number, so "2710" at bytes
                    // 6 to 9 addresses D10000. Numbers of 10000 and above are rejected unless
                    // IsD10000Enabled() is true. When IsFc3a() or IsFc4a() is true, the request
                    // gets the command error reply.
                    if (IsFc3a() || IsFc4a())
                    {
                        edits = SetCommandError(revDevNo);
                    }
                    else
                    {
                        if (rcvBuffLeng >= 12)
                        {
                            byte[] opeBytes = new byte[rcvBuff.Length];
                            Array.Copy(rcvBuff, 10, opeBytes, 0, rcvBuff.Length - 10);
                            edits = CheckASCII(opeBytes, 2, revDevNo, 16);
                            if (edits == null)
                            {
                                opeBytes = new byte[3];
                                Array.Copy(rcvBuff, 10, opeBytes, 0, 2);
                                int temp = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));
                                if (rcvBuffLeng >= temp * 2 + 15)
                                {
                                    edits = CheckBCC(rcvBuff, temp * 2 + 12, revDevNo);
                                    if (edits == null)
                                    {
                                        opeBytes = new byte[rcvBuff.Length];
                                        Array.Copy(rcvBuff,6, opeBytes, 0, rcvBuff.Length  - 6);
                                        edits = CheckASCII(opeBytes, 4, revDevNo, 16);
                                        if (edits == null)
                                        {
                                            opeBytes = new byte[5];
                                            Array.Copy(rcvBuff, 6, opeBytes, 0, 4);
                                            int temp2 = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));

                                            MonitorOperand monOperand = new MonitorOperand(string.Format("D{0:d5}", temp2));

                                            if (temp % 2 != 0 || temp < 2 || temp > numByteDataSizeMax)
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            else if (!monOperand.IsValidOperandRange(EnumDataTypes.ETC, (temp - 1) / 2, EnumPLCTypes.FT1A_X40))
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            else if (!m_IPLC.IsD10000Enabled() && monOperand.AllocationNumber >= 10000)
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            else
                                            {
                                                List<int> dataList = new List<int>();
                                                // Each word is taken as four hex characters in the
                                                // order sent, without the byte swap used for
                                                // bit-area writes.
                                                for (int i = 0; i < temp * 2; i += 4)
                                                {
                                                    opeBytes = new byte[5];
                                                    opeBytes[0] = rcvBuff[12 + i];
                                                    opeBytes[1] = rcvBuff[12 + i + 1];
                                                    if ((i + 2) < (temp * 2))
                                                    {
                                                        opeBytes[2] = rcvBuff[12 + i + 2];
                                                        opeBytes[3] = rcvBuff[12 + i + 3];
                                                    }
                                                    if ((edits = CheckASCII(opeBytes, 4, revDevNo, 16)) != null)
                                                        break;
                                                    dataList.Add(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes)));
                                                }
                                                if (edits == null)
                                                {
                                                    for (int index = 0; index < dataList.Count; index++)
                                                    {
                                                        WriteWordOperand(monOperand.OperandType, monOperand.AllocationNumber, (ushort)dataList[index]);
                                                        monOperand.IncrementWordAdress(1);
                                                    }

                                                    int j = 0;
                                                    edits = new byte[8];
                                                    edits[j++] = 0x06;
                                                    edits[j++] = revDevNo[0];
                                                    edits[j++] = revDevNo[1];
                                                    edits[j++] = (int)'0';
                                                    byte[] tempBuf = new byte[3];
                                                    tempBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j)));
                                                    edits[j++] = tempBuf[0];
                                                    edits[j++] = tempBuf[1];
                                                    edits[j++] = 0x0d;
                                                    edits[j++] = (int)'\0';
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return edits;
        }

        private byte[] ProcessConfirmTimerCounterPresetChange(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            // 'Q' confirms pending timer/counter preset changes. The frame needs at least 17
            // bytes, with its BCC at byte 14. When IsFc3a() is true the command error reply is
            // returned; a short frame gets no reply.
            if (rcvBuff[5] == 0x51)
            {
                if (IsFc3a())
                {
                    edits = SetCommandError(revDevNo);
                    return edits;
                }
                else
                {
                    if (rcvBuffLeng < 17)
                        return null;
                    edits = CheckBCC(rcvBuff, 14, revDevNo);
                    if (edits != null)
                        return edits;

                    ConfirmTimCntChanges();
                    int j = 0;
                    edits = new byte[8];
                    edits[j++] = 0x06;
                    edits[j++] = revDevNo[0];
                    edits[j++] = revDevNo[1];
                    edits[j++] = (int)'0';
                    string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                    edits[j++] = (byte)tempBuf[0];
                    edits[j++] = (byte)tempBuf[1];
                    edits[j++] = 0x0d;
                    edits[j++] = (int)'\0';
                }
            }
            return edits;
        }
        /// <summary>
        /// This method is the first method called based on a Write request.
        /// The request is dispatched by its data type to the matching write handler.
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        /// <returns></returns>
        private byte[] ProcessWriteRequest(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            // Dispatches on byte 5: one-bit types first, then N-byte types, then the preset
            // confirmation. Anything else, including the forcing characters, gets the command
            // error reply.
            if (IsOneBitReadWriteCommand((char)rcvBuff[5]))
            {
                edits = ProcessOneBitWriteData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsNByteReadWriteCommand((char)rcvBuff[5]))	//NByte Write Oparation
            {
                edits = ProcessNByteWriteData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsConfirmTimerCounterPresetCommand((char)rcvBuff[5]))
            {
                edits = ProcessConfirmTimerCounterPresetChange(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else
            {
                edits = SetCommandError(revDevNo);
            }
            return edits;
        }
        private byte[] ProcessOneBitReadData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            byte[] opeBytes;
            switch ((char)rcvBuff[5])
            {
                case InternalDataType.OneBitOutputRelay:
                case InternalDataType.OneBitInputRelay:
                case InternalDataType.OneBitInternalRelay:
                case InternalDataType.OneBitLinkRelay:
                case InternalDataType.OneBitShiftRegister:
                    // One-bit read frame: bytes 6 to 9 hold the decimal number and bytes 10 and 11
                    // the BCC, at least 13 bytes. Validation matches the one-bit write.
                    if (rcvBuffLeng >= 13)
                    {
                        edits = CheckBCC(rcvBuff, 10, revDevNo);
                        if (edits == null)
                        {
                            opeBytes = GetZeroIndexedData(rcvBuff,6);
                            edits = CheckASCII(opeBytes, 4, revDevNo, 10);
                            if (edits == null)
                            {
                                byte[] operandBytes = new byte[9];
                                opeBytes = GetZeroIndexedData(rcvBuff,5);
                                Array.Copy(opeBytes, operandBytes, 5);
                                string operand = GlobalFunctions.ByteArrayToString(operandBytes);

                                if (Convert.ToChar(opeBytes[0]).Equals(InternalDataType.OneBitLinkRelay))
                                {
                                    operand = DecodeLinkRegister(operandBytes);
                                }

                                MonitorOperand monOperand = new MonitorOperand(operand);
                                char opType = Convert.ToChar(rcvBuff[5]);
                                char opNo = Convert.ToChar(rcvBuff[9]);

                                if (!monOperand.IsValidOperandRange(EnumDataTypes.Bit, 0, EnumPLCTypes.FT1A_X40) ||
                                    ((opType.Equals(InternalDataType.OneBitInputRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitOutputRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitInternalRelay) && opNo >= '8') ||
                                    (opType.Equals(InternalDataType.OneBitLinkRelay) && opNo >= '8')))
                                {
                                    edits = SetOperandVailedError(revDevNo);
                                }
                                else
                                {
                                    int j = 0;
                                    // The reply carries a single '1' or '0' for the bit, between
                                    // the '0' status character and the BCC.
                                    edits = new byte[9];
                                    edits[j++] = 0x06;
                                    edits[j++] = revDevNo[0];
                                    edits[j++] = revDevNo[1];
                                    edits[j++] = (int)'0';
                                    if (ReadBitOperand(monOperand.GetTimCntType(EnumOperandTypes.TIMER_COUNTER_CURRENT), monOperand.AllocationNumber, monOperand.BitNumber))
                                    {
                                        edits[j++] = (int)'1';
                                    }
                                    else
                                    {
                                        edits[j++] = (int)'0';
                                    }
                                    string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                    edits[j++] = (byte)tempBuf[0];
                                    edits[j++] = (byte)tempBuf[1];
                                    edits[j++] = 0x0d;
                                    edits[j++] = (int)'\0';
                                }
                            }
                        }
                    }
                    break;
            }
            return edits;
        }

        private byte[] ProcessNByteReadData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            string operand = string.Empty;
            byte[] opeBytes;
            switch ((char)rcvBuff[5])
            {
                case InternalDataType.OutputRelay:
                case InternalDataType.InputRelay:
                case InternalDataType.InternalRelay:
                case InternalDataType.LinkRegister:
                case InternalDataType.ShiftRegister:
                case InternalDataType.TimerPreset:
                case InternalDataType.TimerCurrent:
                case InternalDataType.CounterPreset:
                case InternalDataType.CounterCurrent:
                case InternalDataType.DataRegister:
                case InternalDataType.Clock:
                    // N-byte read frame: bytes 6 to 9 hold the decimal number, bytes 10 and 11 the
                    // hex byte count n, and bytes 12 and 13 the BCC.
                    if (rcvBuffLeng >= 15)
                    {
                        edits = CheckBCC(rcvBuff, 12, revDevNo);
                        if (edits == null)
                        {
                            byte[] data = new byte[rcvBuff.Length];
                            Array.Copy(rcvBuff, 6, data, 0, rcvBuff.Length - 6);
                            edits = CheckASCII(data, 4, revDevNo, 10);
                            if (edits == null)
                            {
                                data = new byte[rcvBuff.Length];
                                Array.Copy(rcvBuff, 10, data, 0, rcvBuff.Length - 10);
                                edits = CheckASCII(data, 2, revDevNo, 16);
                                if (edits == null)
                                {
                                    // Clock reads become data register reads offset by 8008, where
                                    // UpdateCalenderClockDRValues keeps the clock copy; for
                                    // example, W0002 reads D8010.
                                    if (rcvBuff[5] == WRITE_REQUEST)
                                    {
                                        rcvBuff[5] = 0x44;
                                        byte[] data1 = new byte[5];
                                        Array.Copy(rcvBuff, 6, data1, 0, 4);
                                        uint iTmp = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(data1));
                                        data1 = GlobalFunctions.StrToByteArray(string.Format("{0:d4}", iTmp + 8008));
                                        Array.Copy(data1, 0, rcvBuff, 6, 4);
                                    }

                                    opeBytes = new byte[5];
                                    Array.Copy(rcvBuff, 5, opeBytes, 0, 5);
                                    MonitorOperand monOperand = new MonitorOperand(GlobalFunctions.ByteArrayToString(opeBytes));

                                    opeBytes = new byte[2];
                                    Array.Copy(rcvBuff, 10, opeBytes, 0, 2);
                                    int temp = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));

                                    switch ((char)rcvBuff[5])
                                    {
                                        case InternalDataType.InputRelay:
                                        case InternalDataType.OutputRelay:
                                        case InternalDataType.InternalRelay:
                                        case InternalDataType.ShiftRegister:
                                            if (temp < 1 || temp > numByteDataSizeMax)
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            else if (!monOperand.IsValidOperandRange(EnumDataTypes.BOOLEAN, temp - 1, EnumPLCTypes.FT1A_X40))
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            break;

                                        default:
                                            if (temp % 2 != 0 || temp < 2 || temp > numByteDataSizeMax)
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            else if (!monOperand.IsValidOperandRange(EnumDataTypes.ETC, (temp - 1) / 2, EnumPLCTypes.FT1A_X40))
                                            {
                                                edits = SetOperandVailedError(revDevNo);
                                            }
                                            break;
                                    }

                                    if (edits == null)
                                    {
                                        int j = 0;
                                        // Reply length is 7 + 2n: ACK, device number and status
                                        // character (4), 2n data characters, the BCC (2) and CR,
                                        // with no trailing zero byte.
                                        edits = new byte[7 + temp * 2];
                                        edits[j++] = 0x06;
                                        edits[j++] = revDevNo[0];
                                        edits[j++] = revDevNo[1];
                                        edits[j++] = (int)'0';

                                        char readData = Convert.ToChar(rcvBuff[5]);
                                        EnumOperandTypes operType;
                                        // 'T' and 'C' read presets; every other type reads current
                                        // values through GetTimCntType.
                                        if (readData.Equals(InternalDataType.TimerPreset) || readData.Equals(InternalDataType.CounterPreset))
                                        {
                                            operType = EnumOperandTypes.TIMER_COUNTER_PRESET;
                                        }
                                        else
                                        {
                                            operType = EnumOperandTypes.TIMER_COUNTER_CURRENT;
                                        }

                                        for (int i = 0; i < temp; i += 2)
                                        {
                                            ushort regValue = GlobalFunctions.GetWordValue((uint)ReadWordOperand(monOperand.GetTimCntType(operType),
                                                monOperand.AllocationNumber), monOperand.OperandString);

                                            string tempBuf = string.Format("{0:X4}", regValue);
                                            switch (readData)
                                            {
                                                case InternalDataType.InputRelay:
                                                case InternalDataType.InternalRelay:
                                                case InternalDataType.OutputRelay:
                                                case InternalDataType.ShiftRegister:
                                                    // Bit areas return the low byte first and leave out
                                                    // the high byte of the last word when n is odd, so a
                                                    // word 0xB2A1 with n = 1 sends only "A1". Word areas
                                                    // send all four hex characters in order.
                                                    edits[j++] = (byte)tempBuf[2];
                                                    edits[j++] = (byte)tempBuf[3];

                                                    if ((i + 1) < temp)
                                                    {
                                                        edits[j++] = (byte)tempBuf[0];
                                                        edits[j++] = (byte)tempBuf[1];
                                                    }
                                                    break;

                                                default:
                                                    edits[j++] = (byte)tempBuf[0];
                                                    edits[j++] = (byte)tempBuf[1];
                                                    edits[j++] = (byte)tempBuf[2];
                                                    edits[j++] = (byte)tempBuf[3];
                                                    break;
                                            }
                                            monOperand.IncrementWordAdress(1);
                                        }
                                        string dummyBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                        edits[j++] = (byte)dummyBuf[0];
                                        edits[j++] = (byte)dummyBuf[1];
                                        edits[j++] = 0x0d;
                                    }
                                }
                            }
                        }
                    }
                    break;

                case InternalDataType.ExtraDataRegister:
                    if (IsFc3a() || IsFc4a())
                    {
                        edits = SetCommandError(revDevNo);
                    }
                    else
                    {
                        // Extended data register read: bytes 6 to 9 hold a hex register number and
                        // bytes 10 and 11 an even byte count, at least 15 bytes. Numbers of 10000
                        // and above need IsD10000Enabled().
                        if (rcvBuffLeng >= 15)
                        {
                            edits = CheckBCC(rcvBuff, 12, revDevNo);
                            if (edits == null)
                            {
                                byte[] opeBytes1 = new byte[rcvBuff.Length];
                                Array.Copy(rcvBuff, 6, opeBytes1, 0, rcvBuff.Length - 6);
                                edits = CheckASCII(opeBytes1, 4, revDevNo, 16);
                                if (edits == null)
                                {
                                    opeBytes1 = new byte[rcvBuff.Length];
                                    Array.Copy(rcvBuff, 10, opeBytes1, 0, rcvBuff.Length - 10);
                                    edits = CheckASCII(opeBytes1, 2, revDevNo, 16);
                                    if (edits == null)
                                    {
                                        opeBytes = new byte[5];
                                        Array.Copy(GetZeroIndexedData(rcvBuff, 6), opeBytes, 4);

                                        int temp = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));
                                        operand = string.Format("{0:d5}", temp);

                                        MonitorOperand monOperand = new MonitorOperand("D" + operand);

                                        opeBytes = new byte[3];
                                        Array.Copy(GetZeroIndexedData(rcvBuff, 10), opeBytes, 2);

                                        int temp2 = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(opeBytes));

                                        if (temp2 % 2 != 0 || temp2 < 2 || temp2 > numByteDataSizeMax)
                                        {
                                            edits = SetOperandVailedError(revDevNo);
                                        }
                                        else if (!monOperand.IsValidOperandRange(EnumDataTypes.ETC, (temp2 - 1) / 2, EnumPLCTypes.FT1A_X40))
                                        {
                                            edits = SetOperandVailedError(revDevNo);
                                        }
                                        else if (!m_IPLC.IsD10000Enabled() && monOperand.AllocationNumber >= 10000)
                                        {
                                            edits = SetOperandVailedError(revDevNo);
                                        }
                                        else
                                        {
                                            int j = 0;
                                            // Reply length is 8 + 2n, one more than the other
                                            // N-byte reply, because it ends with a zero byte after
                                            // the CR.
                                            edits = new byte[8 + temp2 * 2];
                                            edits[j++] = 0x06;
                                            edits[j++] = revDevNo[0];
                                            edits[j++] = revDevNo[1];
                                            edits[j++] = (int)'0';
                                            for (int i = 0; i < temp2; i += 2)
                                            {
                                                ushort regValue = GlobalFunctions.GetWordValue((uint)ReadWordOperand(monOperand.GetTimCntType(EnumOperandTypes.TIMER_COUNTER_CURRENT),
                                                    monOperand.AllocationNumber), monOperand.OperandString);

                                                byte[] byteArray = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", regValue));
                                                edits[j++] = byteArray[0];
                                                edits[j++] = byteArray[1];
                                                edits[j++] = byteArray[2];
                                                edits[j++] = byteArray[3];
                                                monOperand.IncrementWordAdress(1);
                                            }
                                            string dummyBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                            edits[j++] = (byte)dummyBuf[0];
                                            edits[j++] = (byte)dummyBuf[1];
                                            edits[j++] = 0x0d;
                                            edits[j++] = (int)'\0';
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return edits;
        }

        private byte[] ProcessReadNTimerCounterValues(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            int rcvBuffLeng = rcvBuff.Length;
            byte[] opeBytes;
            char command = (char)rcvBuff[5];
            // Timer ('_') or counter ('`') status block read. Bytes 6 to 9 hold the first number
            // in decimal and bytes 10 and 11 the number of entries in hex: 1 to 48 when IsFc3a()
            // is true, 1 to 20 otherwise.
            if (command == '_' || command == '`')
            {
                if (rcvBuffLeng >= 15)
                {
                    edits = CheckBCC(rcvBuff, 12, revDevNo);
                    if (edits == null)
                    {
                        opeBytes = GetZeroIndexedData(rcvBuff,6);
                        edits = CheckASCII(opeBytes, 4, revDevNo, 10);
                        if (edits == null)
                        {
                            opeBytes = GetZeroIndexedData(rcvBuff,10);
                            edits = CheckASCII(opeBytes, 2, revDevNo, 16);
                            if (edits == null)
                            {
                                byte[] operandBytes = new byte[5];
                                opeBytes = GetZeroIndexedData(rcvBuff,5);
                                Array.Copy(opeBytes, operandBytes, 5);
                                int temp = Convert.ToInt32(GlobalFunctions.ByteArrayToString(GetZeroIndexedData(operandBytes, 1)));
                                EnumOperandTypes Type;

                                if (rcvBuff[5] == '_')
                                {
                                    Type = EnumOperandTypes.TIMER_CONTACT;
                                    operandBytes[0] = (byte)InternalDataType.TimerPreset;
                                }
                                else
                                {
                                    Type = EnumOperandTypes.COUNTER_CONTACT;
                                    operandBytes[0] = (byte)InternalDataType.CounterPreset;
                                }

                                MonitorOperand monOperand = new MonitorOperand(GlobalFunctions.ByteArrayToString(operandBytes));

                                byte[] countBytes = new byte[3];
                                opeBytes = GetZeroIndexedData(rcvBuff,10);
                                Array.Copy(opeBytes, countBytes, 2);
                                int temp2 = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(countBytes));

                                bool isCountValid;
                                if (IsFc3a())
                                {
                                    isCountValid = (1 <= temp2 && temp2 <= 48);
                                }
                                else
                                {
                                    isCountValid = (1 <= temp2 && temp2 <= 20);
                                }

                                if (!isCountValid)
                                {
                                    edits = SetOperandVailedError(revDevNo);
                                }
                                else if (!monOperand.IsValidOperandRange(EnumDataTypes.ETC, temp2 - 1, EnumPLCTypes.FT1A_X40))
                                {
                                    edits = SetOperandVailedError(revDevNo);
                                }
                                else
                                {
                                    int j = 0;
                                    // Each entry takes ten characters: current value and preset,
                                    // each as four hex characters with the low byte first, then a
                                    // two-character flag byte. Example: a current value of 0x0123
                                    // is sent as "2301".
                                    edits = new byte[8 + temp2 * 10];
                                    edits[j++] = 0x06;
                                    edits[j++] = revDevNo[0];
                                    edits[j++] = revDevNo[1];
                                    edits[j++] = (int)'0';
                                    bool isEnabled = false;
                                    bool isCountUp = false;
                                    ushort current = 0;
                                    ushort preset = 0;
                                    bool isConst = false;
                                    int instCode = 0;

                                    // The change flag (relay 8124) is read once, so every entry in
                                    // one reply reports the same value.
                                    bool isTimCntChanged = IsTimCntChanged();

                                    byte[] dummyBuf = new byte[5];
                                    for (int i = 0; i < temp2; ++i)
                                    {
                                        ReadTimCntInfo(Type, temp, ref isEnabled, ref isCountUp, ref current, ref preset, ref isConst, ref instCode);
                                        dummyBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", current));
                                        edits[j++] = dummyBuf[2];
                                        edits[j++] = dummyBuf[3];
                                        edits[j++] = dummyBuf[0];
                                        edits[j++] = dummyBuf[1];
                                        dummyBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", preset));
                                        edits[j++] = dummyBuf[2];
                                        edits[j++] = dummyBuf[3];
                                        edits[j++] = dummyBuf[0];
                                        edits[j++] = dummyBuf[1];
                                        // Flag byte: 0x80 when the instruction code is non-zero,
                                        // 0x40 for a constant preset, 0x20 when no timer/counter
                                        // change is pending, and 0x01 when the contact bit is on.
                                        // The instruction codes listed below add 0x08, 0x10 or
                                        // 0x18.
                                        byte b = 0;
                                        b |= isEnabled ? (byte)0x80 : (byte)0;
                                        b |= isConst ? (byte)0x40 : (byte)0;
                                        b |= !isTimCntChanged ? (byte)0x20 : (byte)0;
                                        b |= isCountUp != false ? (byte)0x01 : (byte)0;
                                        // Instruction code of the timer / counter coil
                                        switch (instCode)
                                        {
                                            case 1019:
                                            case 1033:
                                                b |= 0x08;
                                                break;
                                            case 1020:
                                            case 1034:
                                                b |= 0x10;
                                                break;
                                            case 1022:
                                                b |= 0x18;
                                                break;
                                        }
                                        dummyBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", b));
                                        edits[j++] = dummyBuf[0];
                                        edits[j++] = dummyBuf[1];
                                        // Entries are consecutive timer or counter numbers,
                                        // starting at the requested one.
                                        ++temp;
                                    }
                                    string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                                    edits[j++] = (byte)tempBuf[0];
                                    edits[j++] = (byte)tempBuf[1];
                                    edits[j++] = 0x0d;		// <CR>		
                                    edits[j++] = 0;
                                }
                            }
                        }
                    }
                }
            }
            return edits;
        }

        /// <summary>
        /// Member handles Error code Command in ENG (Maintananece mode)
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        /// <returns></returns>
        private byte[] ProcessReadErrorCodeCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            // Error code read: bytes 6 to 9 give the starting word (0 to 5) and bytes 10 and 11
            // the byte count. The count must be even and end within the 12-byte error block.
            // Example: word 4 with count 2 returns bytes 8 and 9, which hold the user execution
            // error code.
            byte[] edits = null;
            if (rcvBuff.Length < 15)
                return null;
            edits = CheckBCC(rcvBuff, 12, revDevNo);
            if (edits != null)
                return edits;
            byte[] opeBytes = GetZeroIndexedData(rcvBuff,6);
            edits = CheckASCII(opeBytes, 4, revDevNo, 10);
            if (edits != null)
                return edits;
            opeBytes = GetZeroIndexedData(rcvBuff,10);
            edits = CheckASCII(opeBytes, 2, revDevNo, 16);
            if (edits != null)
                return edits;
            byte[] numberBytes = new byte[5];
            opeBytes = GetZeroIndexedData(rcvBuff,6);
            Array.Copy(opeBytes, numberBytes, 4);
            int numOperand = Convert.ToInt32(GlobalFunctions.ByteArrayToString(numberBytes));
            if (numOperand > 5)
            {
                edits = SetOperandVailedError(revDevNo);
                return edits;
            }
            byte[] operandBytes = new byte[9];
            Array.Copy(GetZeroIndexedData(rcvBuff,5), operandBytes, 5);

            byte[] countBytes = new byte[3];
            Array.Copy(GetZeroIndexedData(rcvBuff, 10), countBytes, 2);

            int numberElems = Convert.ToInt32(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(countBytes)));
            if (numberElems % 2 != 0 || (numOperand * 2 + numberElems) > 12)
            {
                edits = SetOperandVailedError(revDevNo);
                return edits;
            }
            int j = 0;
            edits = new byte[8 + numberElems * 2];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';

            // The list starts with 12 zero bytes, so the indexes below stay valid if ReadNByteData
            // returns without filling it, as it does when the PLC is off.
            List<byte> edit = new List<byte>(new byte[12]);
            ReadNByteData(new MonitorOperand(GlobalFunctions.ByteArrayToString(operandBytes)), 12, edit);
            for (int i = numOperand * 2; i < (numOperand * 2 + numberElems); ++i)
            {
                string Data = string.Format("{0:X2}", edit[i]);
                edits[j++] = (byte)Data[0];
                edits[j++] = (byte)Data[1];
            }
            string Buffer = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)Buffer[0];
            edits[j++] = (byte)Buffer[1];
            edits[j++] = 0x0d;		// <CR>		
            return edits;
        }

        private byte[] ProcessReadPLCOperatingStatusCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {			
            // Operating status read: only a BCC at bytes 6 and 7 follows the type. The reply
            // carries the run state, the timer/counter change flag and the execution format.
            // Except for FC5A_CPU_MODULE, it also carries the raw type code plus the CRC and
            // sum-check text copied from ReadStatus.
            byte[] edits = null;
            if (rcvBuff.Length < 9)
                return null;
            edits = CheckBCC(rcvBuff, 6, revDevNo);
            if (edits != null)
                return edits;

            int j = 0;
            edits = new byte[48];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';

            byte[] status = new byte[40];
            // When ReadStatus fails, for example while the PLC is off, the 48-byte buffer is
            // returned with only its four header bytes set.
            if (!ReadStatus(status))
                return edits;

            // The run state character is inverted from ReadStatus: '0' is sent while running and
            // '1' while stopped.
            edits[j++] = (byte)((status[0] == (int)'0') ? '1' : '0');
            edits[j++] = status[1];
            edits[j++] = status[2];
            // The 37 bytes are 1 type code byte, 4 CRC characters and 32 sum-check characters.
            // FC5A_CPU_MODULE instead sends the type code as two hex characters; its code is '0'
            // (0x30), so it goes out as "30".
            if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_CPU_MODULE)
            {
                Array.Copy(status, 3, edits, j, 37);
                j += 37;
            }
            else
            {
                string tempBuf = string.Format("{0:X2}", status[3]);
                edits[j++] = (byte)tempBuf[0];
                edits[j++] = (byte)tempBuf[1];
            }
            string tempBuf1 = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)tempBuf1[0];
            edits[j++] = (byte)tempBuf1[1];
            edits[j++] = 0x0d;
            edits[j++] = (int)'\0';
            // Cutting the buffer at the last written index removes the trailing zero byte, so the
            // reply ends with CR.
            Array.Resize(ref edits,j - 1);
            return edits;
        }

        /// <summary>
        /// Scan time read: a 16-byte reply with the current (D8023) and maximum (D8024) scan times
        /// as four hex characters each. When the PLC is off, only the header bytes are filled.
        /// </summary>
        private byte[] ProcessReadScanTimeCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            if (rcvBuff.Length < 9)
                return null;
            edits = CheckBCC(rcvBuff, 6, revDevNo);
            if (edits != null)
                return edits;

            int j = 0;
            edits = new byte[16];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';
            ushort current;
            ushort max;
            if (!ReadScanTime(out current, out max))
                return edits;

            byte[] tempBuf = new byte[5];
            tempBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", current));
            edits[j++] = tempBuf[0];
            edits[j++] = tempBuf[1];
            edits[j++] = tempBuf[2];
            edits[j++] = tempBuf[3];
            byte[] dummyBuf = new byte[5];
            dummyBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", max));
            edits[j++] = dummyBuf[0];
            edits[j++] = dummyBuf[1];
            edits[j++] = dummyBuf[2];
            edits[j++] = dummyBuf[3];
            string Buff = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)Buff[0];
            edits[j++] = (byte)Buff[1];
            edits[j++] = 0x0d;
            edits[j++] = (int)'\0';

            return edits;
        }

        private byte[] ProcessReadPLCSysProgVerCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] edits = null;
            if (rcvBuff.Length < 9)
                return edits;
            edits = CheckBCC(rcvBuff, 6, revDevNo);
            if (edits != null)
                return edits;

            int j = 0;
            edits = new byte[12];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';
            // A version of 0 (PLC off or unknown model) returns the 12-byte buffer with only the
            // header filled; otherwise the version is sent as four hex characters.
            int ver = GetFirmwareVersion();
            if (ver == 0)
                return edits;
            byte[] tempBuf = new byte[5];
            tempBuf = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", ver));
            edits[j++] = tempBuf[0];
            edits[j++] = tempBuf[1];
            edits[j++] = tempBuf[2];
            edits[j++] = tempBuf[3];
            string Buff = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)Buff[0];
            edits[j++] = (byte)Buff[1];
            edits[j++] = 0x0d;
            edits[j++] = (int)'\0';
            return edits;
        }

        /// <summary>
        /// Read dispatch on byte 5: N-byte types, one-bit types and timer/counter blocks first,
        /// then the error, status, scan time and version commands. Anything else gets the command
        /// error reply.
        /// </summary>
        private byte[] ProcessReadRequest(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            int rcvBuffLeng = rcvBuff.Length;
            byte[] edits = null;
            if (IsNByteReadWriteCommand((char)rcvBuff[5]))
            {
                edits = ProcessNByteReadData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsOneBitReadWriteCommand((char)rcvBuff[5]))
            {
                edits = ProcessOneBitReadData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsReadNTimerCounterCommand((char)rcvBuff[5]))
            {
                edits = ProcessReadNTimerCounterValues(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (Convert.ToChar(rcvBuff[5]).Equals(ERROR_CODE_COMMAND))
            {
                edits = ProcessReadErrorCodeCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (Convert.ToChar(rcvBuff[5]).Equals(PLC_OPERATING_STATUS_COMMAND))
            {
                edits = ProcessReadPLCOperatingStatusCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (Convert.ToChar(rcvBuff[5]).Equals(SCAN_TIME_COMMAND))
            {
                edits = ProcessReadScanTimeCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (Convert.ToChar(rcvBuff[5]).Equals(PLC_SYSTEM_PROG_VER_COMMAND))
            {
                edits = ProcessReadPLCSysProgVerCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else
            {
                edits = SetCommandError(revDevNo);
            }
            return edits;
        }

        /// <summary>
        /// This method processes the clear operand data request message.
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <returns></returns>
        private byte[] ProcessClearOperandDataRequest(byte[] rcvBuff, byte[] revDevNo)
        {
            // Clear request: byte 5 names the area and only a BCC follows. 'L' is accepted only
            // when IsFc3a() is true, 'E' clears error data, and 'I' is acknowledged without
            // clearing anything. 'Z' clears inputs, outputs, relays, shift registers, current
            // values, and data and link registers, but leaves presets. Unknown letters get the
            // command error reply.
            byte[] edits = null;
            if (rcvBuff.Length < 9)
                return edits;
            edits = CheckBCC(rcvBuff, 6, revDevNo);
            if (edits != null)
                return edits;

            switch ((char)rcvBuff[5])
            {
                case 'X':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay);
                    break;
                case 'Y':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay);
                    break;
                case 'M':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay);
                    break;
                case 'R':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister);
                    break;
                case 'T':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerPreset);
                    break;
                case 't':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerCurrent);
                    break;
                case 'C':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterPreset);
                    break;
                case 'c':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent);
                    break;
                case 'D':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister);
                    break;
                case 'L':
                    if (IsFc3a())
                    {
                        m_DeviceMemory.ClearOperandData(EnumOperandTypes.LinkRegister);
                        break;
                    }
                    else
                    {
                        return SetCommandError(revDevNo);
                    }
                case 'E':
                    // Clear error code
                    ClearErrorData();
                    break;
                case 'I':
                    // Clear I/O verify. Nothing to clear in the simulator.
                    edits = null;
                    break;
                case 'Z':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerCurrent);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterCurrent);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.DataRegister);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.LinkRegister);
                    break;
                default:
                    return SetCommandError(revDevNo);
            }

            int j = 0;
            edits = new byte[8];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';
            string temp = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)temp[0];
            edits[j++] = (byte)temp[1];
            edits[j++] = 0x0d;		// <CR>		
            edits[j++] = (int)'\0';
            return (edits);
        }

        /// <summary>
        /// Turns one complete maintenance frame into a reply, or null for no reply. A frame must
        /// start with ENQ and be at least 6 bytes long; bytes 1 and 2 are the device number and
        /// byte 4 is the request code.
        /// </summary>
        private byte[] GetReplyData(byte[] rcvBuff)
        {
            byte[] edits = null;
            uint numByteDataSizeMax;
            if (IsFc3a())
            {
                // Largest byte count accepted by N-byte requests: 200 when IsFc3a() is true, 240
                // otherwise.
                numByteDataSizeMax = 200;
            }
            else
            {
                numByteDataSizeMax = 240;
            }
            if (rcvBuff[0] == (int)PLCCommunication.CtrlChar.ENQ)
            {
                if (rcvBuff.Length < 6)
                {
                    return edits;
                }

                byte[] revDevNo = new byte[]{ rcvBuff[1], rcvBuff[2] };

                byte[] portConfig = m_FunctionAreaSettings.GetCommunicationSetting(simulatePortNo);
                if (portConfig == null)
                    return edits;
                // A frame is answered only if its device number equals the configured number (byte
                // 4 of the port settings as two hex characters) or is "FF". Replies always carry
                // the configured number. Example: a configured 0x05 accepts "05" and "FF" and
                // answers as "05".
                string portAdjustString = string.Format("{0:X2}", portConfig[4]);
                if ((GlobalFunctions.ByteArrayToString(revDevNo) == portAdjustString) ||
                    (GlobalFunctions.ByteArrayToString(revDevNo).Equals("FF")))
                {
                    revDevNo = GlobalFunctions.StrToByteArray(portAdjustString);
                }
                else
                {
                    return edits;
                }

                if (rcvBuff[4] == WRITE_REQUEST)
                {
                    edits = ProcessWriteRequest(rcvBuff, revDevNo, numByteDataSizeMax);
                }
                else if (rcvBuff[4] == READ_REQUEST)
                {
                    edits = ProcessReadRequest(rcvBuff, revDevNo, numByteDataSizeMax);
                }
                else if (rcvBuff[4] == CLEAR_OPERAND_DATA_REQUEST)
                {
                    edits = ProcessClearOperandDataRequest(rcvBuff, revDevNo);
                }
                else
                {
                    edits = SetCommandError(revDevNo);
                }
            }
            return edits;
        }
        #endregion

        #region Data communication - Helper methods -

        /// <summary>
        /// Converts a link relay number into L register.bit form. Numbers from 3360 up map from
        /// L1000 onward; lower numbers use blocks of 480 starting at L100. Within a block, each 160
        /// adds 10 to the register and each 20 adds 1. The last digit is the bit, and the second
        /// half of each 20 adds 8. Examples: 15 gives "L100.13", 500 gives "L201.0" and 3385 gives
        /// "L1001.5". An unparsable number counts as 0, and opeBytes[0] is overwritten with 'L'.
        /// </summary>
        private string DecodeLinkRegister(byte[] opeBytes)
        {
            string opString = GlobalFunctions.ByteArrayToString(opeBytes).Substring(1);

            int opnum = 0;
            try
            {
                opnum = Convert.ToInt32(opString);
            }
            catch
            {
            }

            int allocNum = 0;
            int bitNum = 0;
            if (opnum >= 3360)
            {
                allocNum = 1000;

                opnum -= 3360;
                allocNum += (opnum / 160) * 10;
                allocNum += (opnum % 160) / 20;
                bitNum += opnum % 10;
                bitNum += ((opnum % 20) >= 10) ? 8 : 0;
            }
            else
            {
                allocNum += ((opnum / 480) + 1) * 100;
                opnum -= 480 * (opnum / 480);
                allocNum += (opnum / 160) * 10;
                allocNum += (opnum % 160) / 20;
                bitNum += (opnum) % 10;
                bitNum += ((opnum) % 20) >= 10 ? 8 : 0;
            }
            opeBytes[0] = (byte)'L';
            return string.Format("L{0}.{1}", allocNum, bitNum);
        }

        /// <summary>
        /// Operand error reply: ACK followed by the code characters "206".
        /// </summary>
        private byte[] SetOperandVailedError(byte[] revDevNo)
        {
            int j = 0;
            byte[] edits = new byte[10];
            edits[j++] = 0x06;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'2';
            edits[j++] = (int)'0';
            edits[j++] = (int)'6';
            string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)tempBuf[0];
            edits[j++] = (byte)tempBuf[1];
            edits[j++] = 0x0d;
            edits[j++] = (int)'\0';
            return edits;
        }

        /// <summary>
        /// Checks the first length bytes. With dim 16 only '0'-'9' and upper-case 'A'-'F' pass;
        /// otherwise only '0'-'9'. Returns null when all pass, or an ACK reply with the code "210".
        /// </summary>
        private byte[] CheckASCII(byte[] rcvBuff, int length, byte[] revDevNo, int dim)
        {
            byte[] edits = null;
            bool hasInvalidCharacter = false;
            for (int i = 0; i < length; i++)
            {
                if (dim == 16)
                {
                    if ((rcvBuff[i] >= 0x30 && rcvBuff[i] <= 0x39) ||
                        (rcvBuff[i] >= 0x41 && rcvBuff[i] <= 0x46))
                    {
                        continue;
                    }
                    else
                    {
                        hasInvalidCharacter = true;
                        break;
                    }
                }
                else
                {
                    if (rcvBuff[i] < (int)'0' || rcvBuff[i] > (int)'9')
                    {
                        hasInvalidCharacter = true;
                        break;
                    }
                }
            }

            if (true == hasInvalidCharacter)
            {
                int j = 0;
                edits = new byte[10];
                edits[j++] = 0x06;
                edits[j++] = revDevNo[0];
                edits[j++] = revDevNo[1];
                edits[j++] = (int)'2';
                edits[j++] = (int)'1';
                edits[j++] = (int)'0';
                string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                edits[j++] = (byte)tempBuf[0];
                edits[j++] = (byte)tempBuf[1];
                edits[j++] = 0x0d;
                edits[j++] = (int)'\0';
            }
            return edits;
        }

        /// <summary>
        /// Computes the BCC over bytes 0 to length - 1 and compares it with the two hex characters
        /// at length and length + 1. Returns null on a match and a NAK reply with code "000"
        /// otherwise. An unparsable field leaves 0xFFFF, which counts as a mismatch unless the
        /// computed value equals it.
        /// </summary>
        private byte[] CheckBCC(byte[] rcvBuff, int length, byte[] revDevNo)
        {
            byte[] edits = null;
            uint bcc = GlobalFunctions.CalculateBCC(rcvBuff, length);
            byte[] BCC = new byte[2];
            Array.Copy(rcvBuff, length, BCC, 0, 2);
            string StrBCC = GlobalFunctions.ByteArrayToString(BCC);
            StrBCC = StrBCC.Trim();
            uint rcvBCC = 0xFFFF;

            try
            {
                rcvBCC = uint.Parse(StrBCC, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
            }

            if (bcc != rcvBCC)
            {
                int j = 0;
                edits = new byte[10];
                edits[j++] = 0x15;
                edits[j++] = revDevNo[0];
                edits[j++] = revDevNo[1];
                edits[j++] = (int)'0';
                edits[j++] = (int)'0';
                edits[j++] = (int)'0';
                string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
                edits[j++] = (byte)tempBuf[0];
                edits[j++] = (byte)tempBuf[1];
                edits[j++] = 0x0d;
                edits[j++] = (int)'\0';
            }
            return edits;
        }

        /// <summary>
        /// Command error reply: NAK followed by the code characters "003".
        /// </summary>
        private byte[] SetCommandError(byte[] revDevNo)
        {
            int j = 0;
            byte[] edits = new byte[10];
            edits[j++] = 0x15;
            edits[j++] = revDevNo[0];
            edits[j++] = revDevNo[1];
            edits[j++] = (int)'0';
            edits[j++] = (int)'0';
            edits[j++] = (int)'3';
            string tempBuf = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(edits, j));
            edits[j++] = (byte)tempBuf[0];
            edits[j++] = (byte)tempBuf[1];
            edits[j++] = 0x0d;
            edits[j++] = (int)'\0';
            return edits;
        }

        /// <summary>
        /// Extracts at most one maintenance frame per tick from receivedData. ENQ starts a fresh
        /// frame, logging any stray bytes before it as garbage, and CR completes it. Bytes outside
        /// a frame are collected as garbage. If no stray bytes were found, an unfinished frame
        /// stays in receivedData and is rebuilt from its ENQ on the next tick.
        /// </summary>
        private void CommunicateMaintenance()
        {
            if (receivedData == null || receivedData.Count == 0)
                return;

            List<byte> remained = new List<byte>();
            int received_len = receivedData.Count;
            int i = 0;

            for (; i < received_len; i++)
            {
                byte Data = receivedData[i];
                switch ((CtrlChar)Data)
                {
                    case CtrlChar.ENQ:
                        {
                            int remained_len = remained.Count;
                            if (0 < remained_len)
                            {
                                if (loggingEnabled)
                                    PutCommunicationLogData(new SerialData(SerialData.GARBAGE, remained_len, remained));
                                remained.Clear();
                            }
                            maintenanceQueue = new MaintenanceQueue(simulatePortNo);
                            maintenanceQueue.Status = MaintenanceQueue.COMMUNICATION;
                        }
                        break;

                    case CtrlChar.CR:
                        {
                            if (maintenanceQueue == null)
                            {
                                remained.Add(Data);
                                continue;
                            }
                            maintenanceQueue.Status = MaintenanceQueue.COMPLETE;
                        }
                        break;

                    default:
                        if (maintenanceQueue == null)
                        {
                            remained.Add(Data);
                            continue;
                        }
                        break;
                }

                if (maintenanceQueue != null)
                {
                    maintenanceQueue.AddData(Data);
                    if (maintenanceQueue.Status == MaintenanceQueue.COMPLETE)
                    {
                        break;			// Operation end
                    }
                }
            }

            // Stray bytes are logged, and the whole receive buffer is then cleared.
            int remained_len1 = remained.Count;
            if (0 < remained_len1)
            {
                if (loggingEnabled)
                    PutCommunicationLogData(new SerialData(SerialData.GARBAGE, remained_len1, remained));
                receivedData.Clear();
                remained.Clear();
            }

            if (maintenanceQueue == null)
                return;

            if (maintenanceQueue.Status != MaintenanceQueue.COMPLETE)
                return;

            if (loggingEnabled)
                PutCommunicationLogData(new SerialData(SerialData.RXD, maintenanceQueue.GetDataLength(), maintenanceQueue.serialPortData));

            // The reply is written to the real port only in USER_COMMUNICATION mode, but it is
            // logged in every mode.
            byte[] edits = GetReplyData(maintenanceQueue.serialPortData.ToArray());
            if (edits != null)
            {
                if (communicationMode == SimPLC.USER_COMMUNICATION)
                {
                    simSerialConnection.Write(edits, edits.Length);
                }
                if (loggingEnabled)
                {
                    List<byte> aData = new List<byte>(edits);
                    int aDataLen = edits.Length;
                    // Remove NULL from the data before adding to log
                    if (edits[aDataLen - 1] == 0)
                        aDataLen--;
                    PutCommunicationLogData(new SerialData(SerialData.TXD, aDataLen, aData));
                }
            }

            // after analyzing serial data,
            // If unexecutable commands are added in commnad queue,
            // need to remove them.
            maintenanceQueue = null;

            // Removes the frame's bytes up to and including the CR at index i. Anything received
            // after it is logged as garbage and dropped, so only one frame is answered per tick.
            for (int pop_data = 0; pop_data <= i; ++pop_data)
                receivedData.RemoveAt(0);

            if (0 < receivedData.Count)
            {
                if (loggingEnabled)
                    PutCommunicationLogData(new SerialData(SerialData.GARBAGE, receivedData));
                receivedData.Clear();
            }
        }

        private int GetTxdRxdControlStatus()
        {
            // Combines the DSR state with the port's DSR setting. Setting 1 blocks sending and
            // reception while DSR is off, and setting 2 while it is on. Setting 3 blocks sending
            // only while DSR is off, and setting 4 while it is on. Any other setting has no
            // effect.
            bool DSR = false;
            ushort dsrSetting = 0;
            GetDSRStatusAndSetting(ref DSR, ref dsrSetting);

            int iRetVal;
            if (((1 == dsrSetting) && (false == DSR)) ||
                ((2 == dsrSetting) && (true == DSR)))
            {
                iRetVal = DISABLE_TXD_RXD;
            }
            else if (((3 == dsrSetting) && (false == DSR)) ||
                    ((4 == dsrSetting) && (true == DSR)))
            {
                iRetVal = DISABLE_TXD;
            }
            else
            {
                iRetVal = NO_EFFECT;
            }

            return iRetVal;
        }

        /// <summary>
        /// Bounds-checked access that returns null for an index out of range. Callers treat null as
        /// a reason to drop all active RXD entries.
        /// </summary>
        public UserProtocolQueue GetActiveRxd(int index)
        {
            try
            {
                int active_rxd_count = activeRxdList.Count;
                if (0 <= index && index < active_rxd_count)
                {
                    return activeRxdList[index];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Forgets every waiting RXD, the primary RXD and the reception-started flag; called on
        /// every stop scan and before the port is reconfigured.
        /// </summary>
        public void ClearAllActiveRxd()
        {
            this.activeRxdList.Clear();
            this.primaryRxd = null;
            this.firstDataReceived = false;
        }

        /// <summary>
        /// One user-protocol tick. The head of the TXD queue may be sent, RXD entries in the
        /// sending-error state are advanced, and received bytes are dropped if DSR blocks
        /// reception. Then a reception timeout is checked. Finally, received bytes are matched
        /// against RXD start delimiters and copied into the primary RXD until its expected length
        /// is reached.
        /// </summary>
        private void CommunicateUserProtocol()
        {
            if (0 < txdList.Count)
            {
                // The head TXD is sent only when the high nibble of its status is 0x20 or lower,
                // DSR allows sending, and its counter data register reads 0. After sending, the
                // length goes into that register and the status becomes 0x40, so the entry is not
                // sent again.
                UserProtocolQueue aTxd = txdList[0];
                // Determine if TXD area is available area
                if ((aTxd.Status & 0xF0) <= 0x20 &&
                    GetTxdRxdControlStatus() != DISABLE_TXD_RXD &&
                    GetTxdRxdControlStatus() != DISABLE_TXD)
                {
                    string qualifier = "D" + aTxd.CounterDR.ToString();
                    if (GlobalFunctions.GetWordValue((uint)ReadWordOperand(EnumOperandTypes.DataRegister, aTxd.CounterDR), qualifier) == 0)
                    {
                        int aTxdLeng = aTxd.GetDataLength();
                        List<byte> t = new List<byte>();//final Data
                        for (int i = 0; i < aTxdLeng; ++i)
                        {
                            t.Add(aTxd.GetData(i));
                        }
                        if (communicationMode == USER_COMMUNICATION)
                        {
                            simSerialConnection.Write(t.ToArray(), aTxdLeng);
                        }
                        WriteWordOperand(EnumOperandTypes.DataRegister, aTxd.CounterDR, (ushort)aTxdLeng);
                        aTxd.Status = 0x40; // sending in progress
                        if (loggingEnabled)
                            PutCommunicationLogData(new SerialData(SerialData.TXD, aTxdLeng, t));
                    }
                }
            }

            int active_rxd_count = GetNumberOfActiveRxd();
            for (int i = 0; i < active_rxd_count; ++i)
            {
                UserProtocolQueue pActiveRxd = GetActiveRxd(i);
                if (pActiveRxd == null)
                {
                    ClearAllActiveRxd();
                    return;
                }

                // An RXD marked 0x10 becomes 0x20, and its status register receives its error code
                // with 0x20 set.
                if (pActiveRxd.Status == 0x10) // error on sending
                {
                    pActiveRxd.Status = 0x20;
                    WriteWordOperand(EnumOperandTypes.DataRegister,
                                                pActiveRxd.StatusDR,
                                                (ushort)(pActiveRxd.ErrorStatus | 0x20));
                }
            }

            if (DISABLE_TXD_RXD == GetTxdRxdControlStatus()) // Currently RXD is disabled
            {
                if (0 < receivedData.Count)	// receivedData exist
                {
                    if (loggingEnabled)
                        PutCommunicationLogData(new SerialData(SerialData.GARBAGE, receivedData));
                    receivedData.Clear();
                }
            }

            // Timeout check. Whenever the byte count has changed, the ring counter value is
            // stored. When it has not, the elapsed counter difference is compared with byte 1 of
            // the port settings times 10. Example: byte 1 = 5 gives a limit of 50; a byte value of
            // 255 turns the timeout off.
            if (firstDataReceived)
            {
                if (receivedData.Count != (int)previousReceivedDataSize)
                {
                    commTimeoutCounter = this.GetRingCounterValue();
                    previousReceivedDataSize = (uint)receivedData.Count;
                }
                else
                {
                    int diff = (int)(this.GetRingCounterValue() - commTimeoutCounter);
                    byte[] portConfig = m_FunctionAreaSettings.GetCommunicationSetting(simulatePortNo);
                    if (portConfig == null)
                        return;
                    int comLength = portConfig[1] * 10;	// milli second
                    if (comLength != (255 * 10) && comLength < diff) // no RTC
                    {
                        int timeout_rxd_count = GetNumberOfActiveRxd();
                        for (int i = 0; i < timeout_rxd_count; ++i)
                        {
                            UserProtocolQueue pActiveRxd = GetActiveRxd(i);
                            if (pActiveRxd == null)
                            {
                                ClearAllActiveRxd();
                                return;
                            }

                            // On timeout, entries whose start delimiter did not match are left
                            // alone, and entries with a matched delimiter finish with error 11 and
                            // status 0x30. Entries still waiting for a delimiter get their
                            // completion output set, 75 in their status register and the current
                            // byte count in their counter register.
                            if (2 == pActiveRxd.StartDelimiterStatus)
                            {
                                // start delimiter did not match
                                continue;
                            }
                            else if (1 == pActiveRxd.StartDelimiterStatus)
                            {
                                // start delimiter fixed
                                pActiveRxd.ErrorStatus = USER_COM_ERR_11;
                                pActiveRxd.Status = 0x30;

                                WriteWordOperand(EnumOperandTypes.DataRegister, pActiveRxd.StatusDR,
                                    (ushort)(pActiveRxd.ErrorStatus | 0x30));

                            }
                            else // start delimiter is not determined yet
                            {
                                // set flag for execution end
                                WriteOneBitOperand(pActiveRxd.CompletionOutType, pActiveRxd.CompletionOutNo, true);

                                WriteWordOperand(EnumOperandTypes.DataRegister,
                                                    pActiveRxd.StatusDR,
                                                    75);

                                WriteWordOperand(EnumOperandTypes.DataRegister,
                                                    pActiveRxd.CounterDR,
                                                    (ushort)(receivedData.Count));
                            }
                        }

                        // Afterwards the received bytes are logged (when logging is on) and
                        // cleared, and reception starts over. Without a primary RXD all active
                        // entries are dropped too; an existing primary is only released.
                        if (primaryRxd == null)
                        {
                            if (loggingEnabled)
                                PutCommunicationLogData(new SerialData(SerialData.RXD, receivedData));

                            ClearAllActiveRxd();
                        }
                        else
                        {
                            if (loggingEnabled)
                                PutCommunicationLogData(new SerialData(SerialData.RXD, primaryRxd.GetDataLength(), primaryRxd.serialPortData));
                            primaryRxd = null;
                        }

                        receivedData.Clear();
                        firstDataReceived = false;
                        previousReceivedDataSize = 0;

                        return;
                    }
                }
            }

            // No primary yet, so each active RXD is checked in turn. An entry with no start
            // delimiter claims the data at once, and an entry already matched becomes primary. An
            // entry already mismatched counts as inactive. Otherwise its delimiter is compared
            // byte by byte with the start of receivedData.
            if (0 < receivedData.Count) // Data present
            {
                if (primaryRxd == null) // No Primary RXD found yet
                {
                    int numOfInactiveRxd = 0;
                    active_rxd_count = GetNumberOfActiveRxd();
                    for (int i = 0; i < active_rxd_count; ++i)
                    {
                        UserProtocolQueue pActiveRxd = GetActiveRxd(i);
                        if (pActiveRxd == null)
                        {
                            ClearAllActiveRxd();
                            return;
                        }
                        if (pActiveRxd.StartDelimiterLength == 0)
                        {
                            // if STXD is 0bytes, previous data has nothing to do.
                            primaryRxd = pActiveRxd;
                            firstDataReceived = true;
                            commTimeoutCounter = this.GetRingCounterValue();
                            break;
                        }

                        if (1 == pActiveRxd.StartDelimiterStatus) // fixed
                        {
                            primaryRxd = pActiveRxd;
                        }
                        else if (2 == pActiveRxd.StartDelimiterStatus) // not matched
                        {
                            ++numOfInactiveRxd;
                        }
                        else
                        {
                            int sizeOfSTXD = 0;
                            int recvDataBufSize = receivedData.Count;
                            for (i = 0; i < recvDataBufSize; ++i)
                            {
                                if (sizeOfSTXD >= pActiveRxd.StartDelimiterLength || pActiveRxd.StartDelimiterStatus != 0)
                                {
                                    break;
                                }

                                // A byte that does not match puts error 7 in the entry's status
                                // register and marks the entry as not matched. Matching bytes
                                // start the timeout on the first one and write the number matched
                                // so far to the counter register.
                                if (pActiveRxd.StartDelimiter[sizeOfSTXD++] != receivedData[i])
                                {
                                    pActiveRxd.ErrorStatus = USER_COM_ERR_7;
                                    WriteWordOperand(EnumOperandTypes.DataRegister, pActiveRxd.StatusDR, USER_COM_ERR_7);
                                    pActiveRxd.StartDelimiterStatus = 2;
                                    ++numOfInactiveRxd;
                                }
                                else
                                {
                                    if (!this.firstDataReceived)
                                    {
                                        this.firstDataReceived = true;
                                        commTimeoutCounter = this.GetRingCounterValue();
                                    }

                                    if (sizeOfSTXD == pActiveRxd.StartDelimiterLength)
                                    {
                                        // start delimiter received completely
                                        pActiveRxd.StartDelimiterStatus = 1;
                                        primaryRxd = pActiveRxd;
                                    }

                                    WriteWordOperand(EnumOperandTypes.DataRegister,
                                                        pActiveRxd.CounterDR,
                                                        (ushort)sizeOfSTXD);
                                }
                            }

                        }

                    }
                    /*
                    * number of RXD command in use == executed RXD command ?
                    */
                    if (numOfInactiveRxd == GetNumberOfActiveRxd())
                    {
                        // When every active RXD has failed to match, all are reset for the next
                        // data, the bytes are logged as garbage, and reception starts over.
                        for (int i = 0; i < GetNumberOfActiveRxd(); ++i)
                        {
                            UserProtocolQueue pActiveRxd = GetActiveRxd(i);
                            if (pActiveRxd == null)
                            {
                                ClearAllActiveRxd();
                                return;
                            }
                            // cancel RXD command
                            pActiveRxd.ResetForNextData();
                        }

                        if (loggingEnabled)
                            PutCommunicationLogData(new SerialData(SerialData.GARBAGE, receivedData));
                        receivedData.Clear();
                        //
                        // start over data reception
                        //
                        firstDataReceived = false;
                        previousReceivedDataSize = 0;
                        primaryRxd = null;
                        return;
                    }

                    if (primaryRxd != null) //  Start delimiter in FIXED
                    {
                        // The delimiter bytes move into the primary RXD, and remainingDataBytes
                        // becomes the total length minus the delimiter length. Example: a total of
                        // 10 with a 2-byte delimiter leaves 8 bytes to receive.
                        for (int i = 0; i < primaryRxd.StartDelimiterLength; ++i)
                        {
                            primaryRxd.AddData(receivedData[0]);
                            receivedData.RemoveAt(0);
                        }
                        previousReceivedDataSize = (uint)receivedData.Count;
                        primaryRxd.remainingDataBytes = primaryRxd.TotalLength
                                                         - primaryRxd.StartDelimiterLength;
                    }
                    else
                    {
                        return;
                    }
                }
                /*
                * Store receivedData's Data in primaryRxd until the expected length is received.
                * When the end delimiter is found, only LengthAfterEndDelimiter bytes follow.
                */
                int receivedData_len = receivedData.Count;
                // Copies bytes until remainingDataBytes reaches 0. When the end delimiter is
                // enabled and seen, the count is set to LengthAfterEndDelimiter and then
                // decremented for the delimiter itself. With a value of 3, the delimiter and two
                // more bytes end reception.
                for (int receivedList_counter = 0; receivedList_counter < receivedData_len; ++receivedList_counter)
                {
                    if (primaryRxd.remainingDataBytes == 0)
                    {// remained Data bytes = 0
                        break;
                    }
                    byte aData = receivedData[0];//receivedData = original Data
                    if (primaryRxd.EndDelimiterEnabled
                        && aData == primaryRxd.EndDelimiter
                        )// end Data exist
                    {
                        primaryRxd.remainingDataBytes = primaryRxd.LengthAfterEndDelimiter;
                    }
                    receivedData.RemoveAt(0);
                    primaryRxd.AddData(aData);
                    primaryRxd.remainingDataBytes--;
                }

                previousReceivedDataSize = (uint)receivedData.Count;
                // Write currently received data
                WriteWordOperand(EnumOperandTypes.DataRegister, primaryRxd.CounterDR, (ushort)primaryRxd.GetDataLength());
                // Completion writes status 0x30, combined with the error bits, to the status
                // register, logs the frame and clears firstDataReceived. The 0x30 check stops this
                // from repeating on later ticks.
                if (primaryRxd.remainingDataBytes == 0 && primaryRxd.Status != 0x30)
                {
                    // Normal end
                    primaryRxd.Status = 0x30;
                    // Write status Data
                    WriteWordOperand(EnumOperandTypes.DataRegister, primaryRxd.StatusDR, (ushort)(primaryRxd.ErrorStatus | 0x30));

                    if (loggingEnabled)
                        PutCommunicationLogData(new SerialData(SerialData.RXD, primaryRxd.GetDataLength(), primaryRxd.serialPortData));
                    // transition flag for reception
                    firstDataReceived = false;
                }
                // Bytes left over after this tick are logged as garbage and dropped.
                if (0 < receivedData.Count)
                {
                    // surplus Data exists
                    if (loggingEnabled)
                        PutCommunicationLogData(new SerialData(SerialData.GARBAGE, receivedData));
                    receivedData.Clear();
                }
            }
        }

        #endregion

        #region - Simulation Connection & Diagnostics related Methods -

        /// <summary>
        /// This method configures the simulation COM port between PLC COM port and the configuration COM port.
        /// </summary>
        /// <param name="plcPortNo">PLC's Maintenance Port by which communication is established.</param>
        /// <param name="pcPortNo">PC's COM port where device is connected.</param>
        /// <returns>Error string.</returns>
        internal string ConfigureCommunicationPort(ushort plcPortNo, ushort pcPortNo)
        {
            // Selects the PLC port to simulate and, in USER_COMMUNICATION mode, opens the PC COM
            // port with settings taken from that port's configuration. Returns null on success or
            // when no port needs opening, otherwise an error message. A port number beyond the
            // port count falls back to port 0.
            string error = null;
            ClearAllActiveRxd();

            // A connection left in the error state is replaced before use.
            if (simSerialConnection.GetConnectionStatus == ConnectionStatus.Error)
                simSerialConnection = new SimSerialConnection();

            // port set
            simulatePortNo = -1;
            if (plcPortNo < 0) plcPortNo = 0;
            if (m_FunctionAreaSettings.GetPlcComPortCount() - 1 < plcPortNo)
                plcPortNo = 0;

            if (false == m_FunctionAreaSettings.IsEnablePort(plcPortNo))
            {
                error = "Invalid communication port.";
                return error;
            }

            simulatePortNo = (int)plcPortNo;

            byte[] portConfig = m_FunctionAreaSettings.GetCommunicationSetting(plcPortNo);
            uint baudrate;
            // Baud rate comes from the low three bits of byte 2: 0 → 1200, 1 → 2400, 2 → 4800, 4 →
            // 19200, 5 → 38400, 6 → 57600, and 3 or 7 → 9600.
            switch ((portConfig[2] & 0x07))
            {
                case 0:
                    baudrate = 1200;
                    break;

                case 1:
                    baudrate = 2400;
                    break;

                case 2:
                    baudrate = 4800;
                    break;

                case 4:
                    baudrate = 19200;
                    break;

                case 5:
                    baudrate = 38400;
                    break;

                case 6:
                    baudrate = 57600;
                    break;

                // case 3:
                default:
                    baudrate = 9600;
                    break;
            }
            // The Simulator SIO is made available to both Maintainance and Monitor Communication ports.
            // ParityType, DataBits and StopBits are taken from the port settings.
            const ushort PARITY_MASK = 0x18;
            const ushort STOP_BITS_MASK = 0x20;
            const ushort DATA_BITS_MASK = 0x40;

            // Parity comes from bits 0x18: 0 gives parity value 0, 0x08 gives 1, and 0x10 or 0x18
            // give 2.
            ushort parityType;
            switch (portConfig[2] & PARITY_MASK)
            {
                case 0:
                    parityType = 0;
                    break;

                case 8:
                    parityType = 1;
                    break;

                case 16:
                default:
                    parityType = 2;
                    break;
            }
            // Bit 0x20 selects 8 data bits instead of 7, and bit 0x40 selects a stop bits value of
            // 2 instead of 0.
            ushort dataBits;
            if ((portConfig[2] & STOP_BITS_MASK) == STOP_BITS_MASK)
            {
                dataBits = 8;
            }
            else
            {
                dataBits = 7;
            }
            ushort stopBits;
            if ((portConfig[2] & DATA_BITS_MASK) == DATA_BITS_MASK)
            {
                stopBits = 2;
            }
            else
            {
                stopBits = 0;
            }
            // Byte 1 of the port settings times 10, the same timeout the user protocol uses.
            uint timeout = (uint)(portConfig[1] * 10);

            SimulationGlobals.COMPortSettings simComPortSettings = new SimulationGlobals.COMPortSettings();
            simComPortSettings.ComPortId = pcPortNo;
            simComPortSettings.BaudRate = baudrate;
            simComPortSettings.DataBits = dataBits;
            simComPortSettings.Parity = parityType;
            simComPortSettings.StopBits = stopBits;
            simComPortSettings.Timeout = timeout;

            // MAINTENANCE_COMMUNICATION is not controlled by the simulator.
            if (communicationMode != USER_COMMUNICATION)
                return null;

            // The message numbers COM ports from 1, so pcPortNo 0 is reported as COM1.
            if (!simSerialConnection.Open(simComPortSettings))
            {
                error = string.Format("Unable to open COM{0}", (pcPortNo + 1));
            }
            return error;
        }

        /// <summary>
        /// This method closes the Simulation Serial Port Connection.
        /// </summary>
        internal void ToManualMode()
        {
            // Closes the simulated serial connection; lock(this) keeps it from overlapping
            // ToAutoMode.
            lock (this)
            {
                if (this.simSerialConnection != null)
                {
                    this.simSerialConnection.Close();
                }
            }
        }

        /// <summary>
        /// This method opens the Simulation Serial Port Connection.
        /// </summary>
        internal void ToAutoMode()
        {
            lock (this)
            {
                if (this.simSerialConnection != null)
                {
                    SimulationGlobals.COMPortSettings simComPortSettings = new SimulationGlobals.COMPortSettings();
                    // Reopens the connection with fixed settings rather than the configured port
                    // values.
                    simComPortSettings.SetPortSettings(0, 9600, 2, 7, 0, 300);
                    this.simSerialConnection.Open(simComPortSettings);
                }
            }
        }

        /// <summary>
        /// Returns the CRC Code.
        /// </summary>
        public byte[] CrcCode
        {
            // Set from outside. ReadStatus formats 2 CRC bytes and 16 sum-check bytes, so shorter
            // arrays make ReadStatus fail.
            get
            {
                return crcCode;
            }
            set
            {
                crcCode = value;
            }
        }

        /// <summary>
        /// Returns the Sum Check.
        /// </summary>
        public byte[] SumCheck
        {
            get
            {
                return sumCheck;
            }
            set
            {
                sumCheck = value;
            }
        }

        /// <summary>
        /// Returns the currect simulation port.
        /// </summary>
        public int SimulatedPortNo
        {
            get
            {
                return this.simulatePortNo;
            }
        }

        /// <summary>
        /// Exposes the TXD queue and the active RXD list that CommunicateUserProtocol works on.
        /// </summary>
        internal List<UserProtocolQueue> TxdList
        {
            get
            {
                return txdList;
            }
            set
            {
                txdList = value;
            }
        }

        internal List<UserProtocolQueue> ActiveRxdList
        {
            get
            {
                return activeRxdList;
            }
            set
            {
                activeRxdList = value;
            }
        }

        /// <summary>
        /// Marks a port as using the user protocol when IsFc3a() is true; only ports 0 and 1 fit
        /// the two-element array.
        /// </summary>
        public void SetTxdRxdForOpenNet(int portNumber)
        {
            txdRxdForOpenNet[portNumber] = true;
        }

        #endregion

        #region - Analog Input member handling functions -

        public bool IsInWeekTable(ushort date)
        {
            return weekTable.IsDateInTable(date);
        }

        public void AddNewDateToWeekTable(ushort date)
        {
            weekTable.AddNewDate(date);
        }

        public void InitializeWeekTable()
        {
            weekTable.Initialize();
        }

        public bool IsWeeKTableExecuted()
        {
            return weekTable.IsDateRegistered();
        }

        /// <summary>
        /// The XYFS helpers check only the upper bound: an index at or above the table count is
        /// ignored or returns the default -1, 0 or false.
        /// </summary>
        public void SetXYFSTableDataType(int index, int dataType)
        {
            if (index < xyConversionTable.Count)
                xyConversionTable[index].DataType = dataType;

        }

        public int GetXYFSTableDataType(int index)
        {
            if (index < xyConversionTable.Count)
                return xyConversionTable[index].DataType;
            return -1;
        }

        public void AddNewPointToXYFSTable(int index, Point newPoint)
        {
            if (index < xyConversionTable.Count)
            {
                xyConversionTable[index].AddNewPoint(newPoint);
            }
        }

        public void InitializeXYFSTable(int index)
        {
            if (index < xyConversionTable.Count)
                xyConversionTable[index].Initialize();
        }

        public void InitializeAllXYFSTables()
        {
            for (int index = 0; index < xyConversionTable.Count; index++)
            {
                xyConversionTable[index].Initialize();
            }
        }

        /// <summary>
        /// This method used to check the flag of initializing table.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsXYFSExecuted(int index)
        {
            return ((index < xyConversionTable.Count) && (xyConversionTable[index].IsDefined));
        }

        /// <summary>
        /// This  method returns a value x after linear inerpolationg  y value.
        /// y1,x1,y2,x2 are two extremes between which the y value
        /// should lay b/w.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="yValue"></param>
        /// <returns></returns>
        public int GetXValue(int index, int yValue)
        {
            if (index < xyConversionTable.Count)
                return xyConversionTable[index].GetXValue(yValue);
            return 0;
        }

        /// <summary>
        /// This method returns a value y after linear inerpolationg  x value.
        /// y1,x1,y2,x2 are two extremes between which the x value
        /// should lay b/w.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public int GetYValue(int index, int xValue)
        {
            if (index < xyConversionTable.Count)
                return xyConversionTable[index].GetYValue(xValue);
            return 0;
        }

        /// <summary>
        /// This method to be used after the above two method for checkking
        /// if the conversion was successful.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsLastConversionSuccessful(int index)
        {
            return ((index < xyConversionTable.Count) && (xyConversionTable[index].IsLastConversionSuccessful));
        }

        #endregion - Analog Input member handling functions -

        #region - Operands Read Write Methods -

        /// <summary>
        /// This method is used to read one bit address.
        /// </summary>
        /// <param name="a_eOperandType">OperandType</param>
        /// <param name="a_iAllocationNumber">Address number to read.</param>
        /// <returns></returns>
        public bool ReadOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            // Single-bit reads under the I/O lock; ReadBitOperand reads the same memory without
            // locking.
            lock (syncObjectIO)
            {
                return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber);
            }
        }

        /// <summary>
        /// This method is used to read one bit address in a word.
        /// </summary>
        /// <param name="a_eOperandType">OperandType</param>
        /// <param name="a_iAllocationNumber">Address number.</param>
        /// <param name="a_iOffset">Bit position in that word.</param>
        /// <returns>The bit value.</returns>
        public bool ReadOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {
            lock (syncObjectIO)
            {
                return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber, a_iOffset);
            }
        }


        /// <summary>
        /// This method is used to read a word address.
        /// </summary>
        /// <param name="a_eOperandType">Operand to read from.</param>
        /// <param name="a_iAllocationNumber">Address number to read from.</param>
        /// <returns></returns>
        public ushort ReadWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            // Word reads take the execution lock, so a read from another thread waits for the
            // current scan to finish and sees memory between scans.
            lock (syncObjectExecution)
            {
                return m_DeviceMemory.ReadWord(a_eOperandType, a_iAllocationNumber);
            }
        }

        /// <summary>
        /// This is similar to word address read but returns a uint type.
        /// </summary>
        /// <param name="a_eOperandType">Operand to read from.</param>
        /// <param name="a_iAllocationNumber">Address to read from.</param>
        /// <returns></returns>
        public uint ReadDoubleWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            lock (syncObjectExecution)
            {
                return m_DeviceMemory.ReadDouble(a_eOperandType, a_iAllocationNumber);
            }
        }


        /// <summary>
        /// This method reads a wide range of data.
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        /// <param name="a_iDataSize"></param>
        /// <param name="a_lstData"></param>
        /// <returns></returns>
        public bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            // Returns false without touching the list while the PLC is off. The Error operand
            // produces a 12-byte block: general error high and low byte, six zero bytes, user
            // error high and low byte, and two zero bytes. Other operands read a_iDataSize bytes
            // from device memory.
            if (EnumPLCState.Off == m_ePLCState)
                return false;

            if (EnumOperandTypes.Error == a_MonitorOperand.OperandType)
            {
                a_lstData.Clear();
                ushort iData = m_GeneralError.GetBinaryData();
                a_lstData.Add(Convert.ToByte((iData >> 8) & 0xff));
                a_lstData.Add(Convert.ToByte(iData & 0xff));
                a_lstData.Add(0);
                a_lstData.Add(0);
                a_lstData.Add(0);
                a_lstData.Add(0);
                a_lstData.Add(0);
                a_lstData.Add(0);
                a_lstData.Add(Convert.ToByte((userError >> 8) & 0xff));
                a_lstData.Add(Convert.ToByte(userError & 0xff));
                a_lstData.Add(0);
                a_lstData.Add(0);
            }
            else
            {
                lock (syncObjectExecution)
                {
                    m_DeviceMemory.ReadNByte(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_iDataSize, a_lstData);
                }
            }
            return true;
        }


        /// <summary>
        /// This method determines the value of a bit at location given by operand type
        /// for ref (x, y, m) and word address of the relay and offset address.
        /// Converts the offset to word address and bit offset of that bit in the word.
        /// </summary>
        /// <param name="a_eOperandType"></param>
        /// <param name="a_iAllocationNumber"></param>
        /// <param name="a_iOffset"></param>
        /// <returns></returns>
        public bool ReadBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {
            return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber, a_iOffset);
        }

        /// <summary>
        /// This method determines the value of a bit at location given by operand type
        /// and bit address of the relay in word.
        /// </summary>
        /// <param name="a_eOperandType"></param>
        /// <param name="a_iAllocationNumber"></param>
        /// <returns></returns>
        public bool ReadBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber);
        }

        /// <summary>
        /// This method is used to write one bit to the simulator device memory.
        /// Does some additional handling of other disguised relays.
        /// Internal relays from 8080 are read only in FC4A model.
        /// </summary>
        /// <param name="a_eOperandType"></param>
        /// <param name="a_iAllocationNumber"></param>
        /// <param name="a_bData"></param>
        /// <returns></returns>
        public bool WriteOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {
            // Refuses writes while off. Input and output relays are written both to the relay and
            // to its one-bit view, so the two stay in step. On IsFc4a() models internal relays
            // from 8080 are read-only and the write returns false. An exception from device memory
            // also gives false.
            if (EnumPLCState.Off == m_ePLCState)
                return false;

            bool isSuccess = true;
            try
            {
                lock (syncObjectIO)
                {
                    if (a_eOperandType == EnumOperandTypes.InputRelay)
                    {
                        // X0-X15 sets X0.0-X15.7, also X0.0-X0.7 sets X0,offset0--,X15.0-8 sets X15,offset15
                        m_DeviceMemory.WriteBit(EnumOperandTypes.ONE_BIT_INPUT_RELAY, a_iAllocationNumber, a_bData);
                        m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
                        return true;
                    }
                    if (a_eOperandType == EnumOperandTypes.OutputRelay)
                    {	// Y0-Y15 sets y0.0-Y15.7, also Y0.0-Y0.7
                        m_DeviceMemory.WriteBit(EnumOperandTypes.OutputRelay, a_iAllocationNumber, a_bData);
                        m_DeviceMemory.WriteBit(EnumOperandTypes.ONE_BIT_OUTPUT_RELAY, a_iAllocationNumber, a_bData);
                        return true;
                    }
                    if ((a_eOperandType == EnumOperandTypes.InternalRelay) && (m_IPLC.IsFc4a() && (8080 <= a_iAllocationNumber)))
                    {
                        return false;
                    }
                    m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
                }
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Writes straight to device memory, without the off check, locking or relay mirroring that
        /// WriteOneBitOperand performs.
        /// </summary>
        public void WriteBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {
            m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
        }

        public void WriteOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData, int a_iOffset)
        {
            m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData, a_iOffset);
        }

        /// <summary>
        /// For input and output relays the word goes to the one-bit view and then, since no branch
        /// returns, to the relay itself. Internal relays from 8080 on IsFc4a() models are silently
        /// ignored, and exceptions are swallowed.
        /// </summary>
        public void WriteWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, ushort a_nData)
        {
            try
            {
                if (a_eOperandType == EnumOperandTypes.InputRelay)
                {	// X0--X15 sets X0.0-15.7
                    // also X0.0-X0.7 sets X0--OFFSET0-and X15.0-8 sets X15--OFFSET15
                    m_DeviceMemory.WriteWord(EnumOperandTypes.ONE_BIT_INPUT_RELAY, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == EnumOperandTypes.OutputRelay)
                {	// Y0-Y15 sets Y0.0-Y15.7
                    // also Y0.0-Y0.7 sets Y0,offset0--,Y15.0-8 sets Y15--offset15
                    m_DeviceMemory.WriteWord(EnumOperandTypes.ONE_BIT_OUTPUT_RELAY, a_iAllocationNumber, a_nData);
                }
                else if ((a_eOperandType == EnumOperandTypes.InternalRelay) && (m_IPLC.IsFc4a() && (8080 <= a_iAllocationNumber)))
                {
                    return;
                }
                m_DeviceMemory.WriteWord(a_eOperandType, a_iAllocationNumber, a_nData);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same mirroring and protection as WriteWordOperand, for 32-bit values.
        /// </summary>
        public void WriteDoubleWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_nData)
        {
            try
            {
                if (a_eOperandType == EnumOperandTypes.InputRelay)
                {	// X0--X15 sets X0.0-15.7  also X0.0-X0.7 sets X0,
                    // --OFFSET0-and X15.0-8 sets X15--OFFSET15
                    m_DeviceMemory.WriteDouble(EnumOperandTypes.ONE_BIT_INPUT_RELAY, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == EnumOperandTypes.OutputRelay)
                {	// Y0-Y15 sets Y0.0-Y15.7
                    // also Y0.0-Y0.7 sets Y0,offset0--,Y15.0-8 sets Y15--offset15
                    m_DeviceMemory.WriteDouble(EnumOperandTypes.ONE_BIT_OUTPUT_RELAY, a_iAllocationNumber, a_nData);
                }
                else if ((a_eOperandType == EnumOperandTypes.InternalRelay) && (m_IPLC.IsFc4a() && (8080 <= a_iAllocationNumber)))
                {
                    return;
                }
                m_DeviceMemory.WriteDouble(a_eOperandType, a_iAllocationNumber, a_nData);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Bulk write under the execution lock, ignored while off. Writing the calendar clock also
        /// sets the real time clock, refreshes D8008 to D8014 at once and flags the change for the
        /// daylight saving calculation.
        /// </summary>
        public void WriteNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            if (EnumPLCState.Off == m_ePLCState)
                return;
            lock (syncObjectExecution)
            {
                m_DeviceMemory.WriteNByte(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_iDataSize, a_lstData);
                if (a_MonitorOperand.OperandType == EnumOperandTypes.CalendarClock)
                {
                    byte[] tmp = new byte[a_lstData.Count];
                    a_lstData.CopyTo(tmp);
                    m_pRTC.WriteRTCData(tmp);
                    UpdateCalenderClockDRValues();
                    IsClockChanged = true;
                }
            }
        }

        public void WriteTimCntTableData(EnumOperandTypes a_eOperandType, int a_iAllocationNumber,
            ushort a_nData, EnumTimerCounterType a_iPresetType, int coilType)
        {
            m_DeviceMemory.WriteTimCntTableData(a_eOperandType, a_iAllocationNumber, a_nData, a_iPresetType, coilType);
        }

        public void ClearTimCntTableData()
        {
            m_DeviceMemory.ClearTimCntTableData();
        }

        public void WriteTimCntTable32BitData(EnumOperandTypes operandType, int allocationNumber,
            uint data, EnumTimerCounterType timerCounterType, int coilType)
        {
            m_DeviceMemory.WriteTimCntTable32BitData(operandType, allocationNumber,
                data, timerCounterType, coilType);
        }

        #endregion - Operands Read Write Methods -

        #region - Monitor Specific, Diagnostics and Simulation communication - Methods -
        /// <summary>
        /// This method reads the IP Address range allocation for diagnostics
        /// </summary>
        /// <param name="networkConnectionSettingData"></param>
        /// <returns></returns>
        public bool ReadNetworkConnectionSettingData(global::CommonInterfaces.INetworkConnectionSettingData networkConnectionSettingData)
        {
            // Fills the network diagnostics object from data registers and relays. On models where
            // the check is true it reads D8078 to D8095, D8107 to D8109 (values 1 to 8 mark an
            // address as used) and D8110 to D8121. Other models read D8303, D8278, D8279 and the
            // ranges from D8324 to D8405, plus status relays in 8212 to 8227.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                networkConnectionSettingData.NetIPAddressSettings.Clear();
                GetIPAddressFromRangeOfDR(8078, 8083, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8084, 8087, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8088, 8091, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8092, 8095, networkConnectionSettingData.NetIPAddressSettings);

                networkConnectionSettingData.ClientServerMixedCommunicationMode.Clear();
                networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Clear();
                for (int iTemp = 8107; iTemp < 8110; iTemp++)
                {
                    string OPERAND = "D" + iTemp.ToString();
                    ushort data = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, iTemp), OPERAND);
                    networkConnectionSettingData.ClientServerMixedCommunicationMode.Add(data);
                    if ((1 <= data) && (data <= 8))
                    {
                        networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true);
                    }
                    else
                    {
                        networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                    }
                }

                networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
                GetIPAddressFromRangeOfDR(8110, 8113, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                GetIPAddressFromRangeOfDR(8114, 8117, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                GetIPAddressFromRangeOfDR(8118, 8121, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
            }
            else
            {
                //Network Connection Settting Type(D8303)
                int nAddress = 0;

                networkConnectionSettingData.NetIPAddressSettings.Clear();
                networkConnectionSettingData.NetworkSettingType = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(
                        EnumOperandTypes.DataRegister, 8303), ("D8303"));
                GetIPAddressFromRangeOfDR(8324, 8329, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8330, 8333, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8334, 8337, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8338, 8341, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8342, 8345, networkConnectionSettingData.NetIPAddressSettings);
                GetIPAddressFromRangeOfDR(8346, 8349, networkConnectionSettingData.NetIPAddressSettings);

                //PLC TCP/IP Initialization settings Maintenance Server IP Address status
                networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Clear();
                for (nAddress = 8212; nAddress <= 8214; nAddress++)
                {
                    networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Add(
                            m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, nAddress));
                }

                //Maintenance Server IP Address settings
                nAddress = 8350;
                networkConnectionSettingData.MaintenanceServerIPAddressSettigns.Clear();
                for (int iLoopCount = 1; iLoopCount <= 3; iLoopCount++)
                {
                    GetIPAddressFromRangeOfDR(nAddress, nAddress + 3, networkConnectionSettingData.MaintenanceServerIPAddressSettigns);
                    nAddress += 4;
                }

                //Server Connection Settings
                networkConnectionSettingData.ServerCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister
                                                                       , 8279), ("D8279"));
                //PLC TCP/IP Initialization settings Server Connection IP Address status
                networkConnectionSettingData.IsIPAddressUsedForServerConnection.Clear();
                for (nAddress = 8220; nAddress <= 8227; nAddress++)
                {
                    networkConnectionSettingData.IsIPAddressUsedForServerConnection.Add(
                            m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, nAddress));
                }


                //Server-Client Connection Settings
                nAddress = 8362;
                networkConnectionSettingData.ServerConnectionIPAddressSettigns.Clear();

                networkConnectionSettingData.ClientCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(
                    EnumOperandTypes.DataRegister, 8278), ("D8278"));//Client Connection Settting Type(D8278)

                for (int iLoopCount = 1; iLoopCount <= 8; iLoopCount++)
                {
                    GetIPAddressFromRangeOfDR(nAddress, nAddress + 3, networkConnectionSettingData.ServerConnectionIPAddressSettigns);
                    nAddress += 4;
                }

                //Server-Client Connection Settings
                //Client Connection Settting Type(D8278)
                networkConnectionSettingData.ClientCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8278)
                                                                        , ("D8278"));

                //PLC TCP/IP Initialization settings Client Connection IP Address status
                networkConnectionSettingData.IsIPAddressUsedForClientConnection.Clear();
                for (nAddress = 8215; nAddress <= 8217; nAddress++)
                {
                    networkConnectionSettingData.IsIPAddressUsedForClientConnection.Add(
                            m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, nAddress));
                }

                //Client Connection Settings
                nAddress = 8394;
                networkConnectionSettingData.ClientConnectionIPAddressSettigns.Clear();


                for (int iLoopCount = 1; iLoopCount <= 3; iLoopCount++)
                {
                    GetIPAddressFromRangeOfDR(nAddress, nAddress + 3, networkConnectionSettingData.ClientConnectionIPAddressSettigns);
                    nAddress += 4;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends each data register from startAddress to endAddress inclusive, in order.
        /// </summary>
        private void GetIPAddressFromRangeOfDR(int startAddress, int endAddress, List<ushort> ipAddressList)
        {
            ushort data;
            string OPERAND = string.Empty;

            for (int nIndex = startAddress; nIndex <= endAddress; nIndex++)
            {
                OPERAND = "D" + nIndex.ToString();
                data = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, nIndex), OPERAND);
                ipAddressList.Add(data);
            }
        }

        /// <summary>
        /// This method reads the PLC's states values.
        /// </summary>
        /// <param name="plcStatusData"></param>
        /// <returns></returns>
        public bool ReadPLCStatusData(IPLCStatusData plcStatusData)
        {
            // Fills the status data object. LEDs, state and force status are set first, then the
            // error codes. Scan time, date/time, type code and firmware version are read only when
            // RefreshPLCStatus is set. Returns false when the error codes or scan times cannot be
            // read, for example while off.
            plcStatusData.RunLED = m_bRunLED;
            plcStatusData.ErrorLED = m_bErrorLED;
            plcStatusData.StatusLED = m_bStatusLED;
            plcStatusData.PreviousPlcType = (uint)GlobalFunctions.GetPLCExtensionTypeCode(GlobalFunctions.PLCType);
            plcStatusData.PreviousRunStopState = (byte)m_ePLCState;
            string status = string.Empty;
            int forceStatus;
            GetForceStatus(out forceStatus);
            plcStatusData.ForceStatus = (char)forceStatus;
            plcStatusData.PreviousTimCntChangeState = Convert.ToByte(IsTimCntChanged());
            plcStatusData.PreviousProtectState = Convert.ToByte(m_FunctionAreaSettings.GetProtectProgram());

            List<ushort> errorCodes = new List<ushort>();
            if (ReadErrorStatus(errorCodes))
            {
                plcStatusData.CurrentErrorCodes = errorCodes;
            }
            else
            {
                return false;
            }
            if (plcStatusData.RefreshPLCStatus)
            {
                lock (syncObjectExecution)
                {
                    ushort currentInt = 0;
                    uint currentDec = 0;
                    ushort maximumInt = 0;
                    uint maximumDec = 0;
                    if (ReadScanTime(out currentInt, out maximumInt))
                    {
                        plcStatusData.PreviousCurrentInt = currentInt;
                        // The decimal parts of the scan times are reported as 0.
                        plcStatusData.PreviousCurrentDec = currentDec;
                        plcStatusData.PreviousMaximumInt = maximumInt;
                        plcStatusData.PreviousMaximumDec = maximumDec;
                    }
                    else
                    {
                        return false;
                    }

                    if (ReadCalendarClock(out status))
                    {
                        plcStatusData.PreviousDateTime = status;
                    }

                    // On refresh, the extension type code set earlier is replaced by the plain
                    // type code.
                    plcStatusData.PreviousPlcType = GetPlcTypeCode();
                    plcStatusData.PreviousFirmwareVersion = (uint)GetFirmwareVersion();
                }
            }
            return true;
        }

        /// <summary>
        /// This method gets the timer information about the instruction code.
        /// </summary>
        /// <param name="operandType"></param>
        /// <param name="allocNum"></param>
        /// <param name="isEnabled"></param>
        /// <param name="isCountUp"></param>
        /// <param name="current"></param>
        /// <param name="preset"></param>
        /// <param name="isConst"></param>
        /// <param name="instCode"></param>
        /// <returns></returns>
        private bool ReadTimCntInfo(EnumOperandTypes operandType, int allocNum, ref bool isEnabled, ref bool isCountUp,
                                                                ref ushort current, ref ushort preset, ref bool isConst, ref int instCode
        )
        {
            // Reads one timer or counter: the contact bit, current value and preset, plus the
            // coil's instruction code and preset kind from the timer/counter table. A non-zero
            // instruction code counts as enabled. Returns false while off or on an exception.
            if (GetSimulatorState() == EnumPLCState.Off)
                return false;

            lock (syncObjectExecution)
            {
                bool status = true;
                try
                {
                    EnumOperandTypes curType, prsType;
                    if (operandType == EnumOperandTypes.TIMER_CONTACT)
                    {
                        curType = EnumOperandTypes.TimerCurrent;
                        prsType = EnumOperandTypes.TimerPreset;
                    }
                    else
                    {
                        curType = EnumOperandTypes.CounterCurrent;
                        prsType = EnumOperandTypes.CounterPreset;
                    }
                    isCountUp = m_DeviceMemory.ReadBit(operandType, allocNum);
                    current = m_DeviceMemory.ReadWord(curType, allocNum);
                    preset = m_DeviceMemory.ReadWord(prsType, allocNum);

                    ushort dummyPreset = 0;
                    EnumTimerCounterType dummyTimCntType = EnumTimerCounterType.Variable;
                    m_DeviceMemory.ReadTimCntTableData(prsType, allocNum, ref dummyPreset, ref dummyTimCntType, ref instCode);

                    isEnabled = (instCode != 0);
                    isConst = (dummyTimCntType == EnumTimerCounterType.Constant);
                }
                catch
                {
                    status = false;
                }

                return status;
            }
        }
        /// <summary>
        /// This method reads if the timer counter is changed.
        /// </summary>
        /// <returns></returns>
        private bool IsTimCntChanged()
        {
            // Relay 8124 carries the timer/counter change flag that the status replies report.
            lock (syncObjectExecution)
            {
                return m_DeviceMemory.ReadBit(EnumOperandTypes.InternalRelay, 8124);
            }
        }
        /// <summary>
        /// This method reads the Error status Register
        /// </summary>
        /// <param name="errorCodes"></param>
        /// <returns></returns>
        private bool ReadErrorStatus(List<ushort> errorCodes)
        {
            // Reads the 12-byte error block. On models where the check is true it returns two
            // codes, the general error (bytes 0 and 1) and the user execution error (bytes 8 and
            // 9); other models return all six words. Each code is read high byte first.
            List<byte> lstErrorStatus = new List<byte>();
            if (ReadNByteData(new MonitorOperand("E0"), 12, lstErrorStatus))
            {
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    errorCodes.Add((ushort)(lstErrorStatus[1] | (lstErrorStatus[0] << 8)));
                    errorCodes.Add((ushort)(lstErrorStatus[9] | (lstErrorStatus[8] << 8)));
                }
                else
                {
                    for (int i = 0; i < 6; i++)
                        errorCodes.Add((ushort)(lstErrorStatus[i * 2 + 1] | (lstErrorStatus[i * 2] << 8)));
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// This method clears the general error and the user program execution error.
        /// </summary>
        /// <returns></returns>
        public bool ClearErrorData()
        {
            // Clears the general error and the user error code; requires power on. Only when the
            // model check is true is D8006 cleared here as well.
            if (!TurnOnCheck())
                return false;

            lock (syncObjectExecution)
            {
                bool status;
                try
                {
                    m_GeneralError.Initialize();
                    userError = 0;
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        m_DeviceMemory.WriteWord(EnumOperandTypes.DataRegister, 8006, userError);
                    }
                    status = true;

                }
                catch
                {
                    status = false;
                }
                return status;
            }
        }
        /// <summary>
        /// This method clears the error if the error clearing bit of D8005 is on.
        /// </summary>
        public void ClearErrorDataWithLadder()
        {
            // Lets the program clear errors by setting bit 15 of D8005, except on FC5A_CPU_MODULE
            // and IsFC4A models.
            if (EnumPLCTypes.FC5A_CPU_MODULE != GlobalFunctions.PLCType &&
                !GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) &&
                ReadOneBitOperand(EnumOperandTypes.USER_ERROR, 8005, 15))
            {
                ClearErrorData();
            }
        }

        /// <summary>
        /// This method reads the calendar clock as a display string.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private bool ReadCalendarClock(out string dateTime)
        {
            // Builds a display string from seven clock words: year, month, day, day of week, hour,
            // minute, second. The two-digit year goes into the 1900s if that date falls on the
            // stored day of week, otherwise into the 2000s. The strings are parsed with the
            // current culture, and a value that cannot be parsed throws.
            List<ushort> clockData = new List<ushort>();
            dateTime = string.Empty;
            if (m_DeviceMemory.ReadNWord(EnumOperandTypes.CalendarClock, 0, 7, clockData))
            {
                string dateString;
                string timePart = " " + clockData[4].ToString() + ":" + clockData[5].ToString() + ":" + clockData[6].ToString();
                string datePart = clockData[0].ToString("00") + "/" + clockData[1].ToString("00") + "/" + clockData[2].ToString("00");
                string date1900 = "19" + datePart + timePart;
                string date2000 = "20" + datePart + timePart;

                DateTime oldDate = Convert.ToDateTime(date1900);
                if ((int)oldDate.DayOfWeek == Convert.ToInt32(clockData[3].ToString()))
                {
                    dateString = date1900;
                }
                else
                {
                    dateString = date2000;
                }

                DateTime clockDate = DateTime.Parse(dateString);
                string date = clockDate.ToString(GlobalFunctions.GetSystemDateFormat());
                string time = clockDate.ToString(GlobalFunctions.SetSystemTimeFormat());
                dateTime = date + " " + time;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method function reads the scan time.
        /// </summary>
        /// <param name="a_current"></param>
        /// <param name="a_max"></param>
        /// <returns></returns>
        private bool ReadScanTime(out ushort a_current, out ushort a_max)
        {
            // Current and maximum scan time in ms, from D8023 and D8024; returns false while off.
            a_current = 0;
            a_max = 0;
            if (PLCState == EnumPLCState.Off)
                return false;
            lock (syncObjectExecution)
            {
                bool status;
                try
                {
                    a_current = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8023), ("D8023"));
                    a_max = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(EnumOperandTypes.DataRegister, 8024), ("D8024"));
                    status = true;
                }
                catch
                {
                    status = false;
                }

                return status;
            }
        }
        /// <summary>
        /// returns the PlcTypeCode
        /// </summary>
        /// <returns></returns>
        private uint GetPlcTypeCode()
        {
            // Type code by model. FC5A_CPU_MODULE, unknown models, the off state and exceptions
            // all give the character '0' (48) rather than a small number.
            if (PLCState == EnumPLCState.Off)
                return (uint)'0';
            lock (syncObjectExecution)
            {
                uint Code;
                try
                {
                    switch (m_IPLC.GetPLCType())
                    {
                        case EnumPLCTypes.FC5A_CPU_MODULE:
                            Code = (uint)'0';
                            break;
                        case EnumPLCTypes.FC5A_D1_S_AC:
                            Code = 0;
                            break;
                        case EnumPLCTypes.FC5A_D2_S_AC:
                            Code = 1;
                            break;
                        case EnumPLCTypes.FC5A_D1_S_DC:
                            Code = 3;
                            break;
                        case EnumPLCTypes.FC5A_D10S:
                            Code = 2;
                            break;
                        case EnumPLCTypes.FC5A_D2_S_DC:
                            Code = 6;
                            break;
                        case EnumPLCTypes.FC5A_D20S:
                            Code = 4;
                            break;
                        case EnumPLCTypes.FC5A_D1_SIO_AC:
                            Code = 8;
                            break;
                        case EnumPLCTypes.FC5A_D2_SIO_AC:
                            Code = 9;
                            break;
                        case EnumPLCTypes.FC5A_D10_SIO:
                            Code = 10;
                            break;
                        case EnumPLCTypes.FC5A_D1_SIO_DC:
                            Code = 11;
                            break;
                        case EnumPLCTypes.FC5A_D20_SIO:
                            Code = 12;
                            break;
                        case EnumPLCTypes.FC5A_D2_SIO_DC:
                            Code = 14;
                            break;
                        case EnumPLCTypes.FT1A_X12:
                            Code = 32;
                            break;
                        case EnumPLCTypes.FT1A_14SH_E:
                            Code = 33;
                            break;
                        case EnumPLCTypes.FT1A_X24:
                            Code = 34;
                            break;
                        case EnumPLCTypes.FT1A_24RH_B:
                            Code = 35;
                            break;
                        case EnumPLCTypes.FT1A_30RT_E:
                            Code = 36;
                            break;
                        default:
                            Code = (uint)'0';
                            break;
                    }
                }
                catch
                {
                    Code = (uint)'0';
                }
                return Code;
            }
        }
        /// <summary>
        /// Clears the data of one operand type.
        /// </summary>
        public bool ClearOperandData(char type)
        {
            // Clears the area named by a type letter; returns false while off or when the
            // conversion or clearing throws.
            if (PLCState == EnumPLCState.Off)
                return false;
            lock (syncObjectExecution)
            {
                bool status;
                try
                {
                    m_DeviceMemory.ClearOperandData(GlobalFunctions.GetOperandType(type.ToString()));
                    status = true;
                }
                catch
                {
                    status = false;
                }
                return status;
            }
        }
        /// <summary>
        /// Clears all Operand types.
        /// </summary>
        public void ClearAllOperandData()
        {
            lock (syncObjectExecution)
            {
                m_DeviceMemory.ClearAllOperandData();
            }
        }

        #endregion

        #region _Class Data members & Methods related to the instruction handling _
        /// <summary>
        /// This method returns the CalculationRegister object
        /// which is holds the result of mathematical and Logical operation which are performed
        /// as part of the ladder execution.
        /// </summary>
        public CalcRegister CalcRegister
        {
            get
            {
                return m_CalcRegister;
            }
            set
            {
                m_CalcRegister = value;
            }
        }

        /// <summary>
        /// The list of analog function block implementation objects.
        /// </summary>
        List<InstructionImpl> analogFbImpl = new List<InstructionImpl>();
        #endregion

        /// <summary>
        /// Watch dog preset 
        /// </summary>
        public int WatchDogPreset
        {
            // Preset of the watchdog timer that RunUserProgram checks before each instruction.
            get
            {
                return watchDogTimer.GetPreset();
            }
            set
            {
                watchDogTimer.SetPreset(value);
            }
        }
        /// <summary>
        /// Watch dog Timer
        /// </summary>
        public Timer WatchDogTimer
        {
            get
            {
                return this.watchDogTimer;
            }
        }

        /// <summary>
        /// This method function resets the watch dog timer.
        /// </summary>
        public void ResetWatchDogTimer()
        {
            watchDogTimer.Reset();
        }
        /// <summary>
        /// Turns the simulator off.
        /// </summary>
        public void TurnOff()
        {
            // Only clears the flag; Execute notices it at its next power check and performs the
            // power failure handling.
            lock (syncObjectExecution)
            {
                m_Power = false;
            }
        }
        /// <summary>
        /// Turns the simulator on.
        /// </summary>
        public void TurnOn()
        {
            // Turning power back on clears input, output and special relays at once. Execute then
            // leaves its wait loop and runs its own power-on initialization.
            lock (syncObjectExecution)
            {
                m_Power = true;
                InitializeOperands();
            }

        }

        /// <summary>
        /// Returns the maintenance or simulation communication mode.
        /// </summary>
        public int CommunicationMode
        {
            get
            {
                return this.communicationMode;
            }
            set
            {
                this.communicationMode = value;
            }
        }

        public bool ForceSuspended
        {
            get
            {
                return forceSuspended;
            }
        }
        /// <summary>
        /// This method gets the random seed.
        /// </summary>
        public long RandomSeed
        {
            get
            {
                return this.randomSeed;
            }
            set
            {
                this.randomSeed = value;
            }
        }

        #region Scripting simulation
        private Stack<string> scriptStack = new Stack<string>();

        public Stack<string> ScriptStack
        {
            get { return scriptStack; }
        }

        /// <summary>
        /// Script commands per id, filled during a program pass and emptied by RunUserProgram at
        /// the start of each pass. SetScriptCommands uses Dictionary.Add, so a second call with the
        /// same id in one pass throws ArgumentException.
        /// </summary>
        private Dictionary<int, List<SimScriptCommand>> scriptCommands = new Dictionary<int, List<SimScriptCommand>>();

        public List<SimScriptCommand> GetScriptCommands(int id)
        {
            if (scriptCommands.ContainsKey(id))
            {
                return scriptCommands[id];
            }

            return null;
        }

        public void SetScriptCommands(int id, List<SimScriptCommand> commands)
        {
            scriptCommands.Add(id, commands);
        }
        #endregion

        /// <summary>
        /// Analog function blocks run at the start of each run scan, in the order they were added;
        /// PrepareForDownload and DeleteProgram empty the list.
        /// </summary>
        public void AddAnalogInputFB(InstructionImpl fbImpl)
        {
            if (analogFbImpl != null)
                analogFbImpl.Add(fbImpl);
        }

        #region Class Data Member

        /// <summary>
        /// runLEDTimer is created with a preset of 500, only when the model check in the
        /// constructor is true. watchDogTimer is created with 3000 and reset at the start of each
        /// run scan.
        /// </summary>
        private Timer runLEDTimer;
        private Timer watchDogTimer;
        /// <summary>
        /// Daylight saving state; isFirstStartUp stays true until the first daylight saving
        /// calculation has run.
        /// </summary>
        private DstManager daylightSavingTimeManager = new DstManager();
        private bool isFirstStartUp = true;

        #endregion
    }
}
