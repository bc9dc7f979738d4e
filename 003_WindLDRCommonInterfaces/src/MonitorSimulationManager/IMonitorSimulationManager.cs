/*
 * Declares the manager that runs monitoring and simulation. Callers register operands in read
 * lists, read their current values, write new ones and format them for display. A separate family
 * of calls registers, forces and releases operands, which are tracked in ForceData. Results reach
 * the UI through delegate properties that the host assigns, so the manager can refresh the ladder
 * view, PLC status, force IO table and PID monitor.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using System.Collections;


namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    public delegate void UpdateView();

    public delegate void UpdatePLCStatusData(object a_Object, object networkConnectionSetting);

    public delegate void UpdateForceIODialog(string operand);
    public delegate void UpdatePIDMonitorDialog(object sender, EventArgs e);

    public interface IMonitorSimulationManager
    {
        bool StartMonitorSimulation();

        void HandleDoublClickEvent();

        bool StopMonitorSimulation();
        
        string GetNextOperand(string a_sOperand, int DataType, int a_iDirection);

        string GetMonitorOperandString(string tagName);

        bool IsWordAccess(string operandString);

        bool WriteOperandNewValue(string operand, int monitorType, string newValuebool, bool writeToDevice);

        void AddToReadMonitorList(List<IMonitorOperand>  readList,bool isInLadderProgram);

        void RemoveFromReadMonitorList(List<IMonitorOperand> removeList,bool isInLadderProgram);
        
        /// <summary>
        /// Returns long values, while the ASI reader below returns uint, so callers of the two
        /// paths handle different widths.
        /// </summary>
        long[] ReadOperandCurrentValue(IMonitorOperand[] arrOperand);

        string GetMonitorValueToDisplay(uint monitorValue, int monitorDataType, string operand);

        int[] GetDataTypeTable(EnumOperandTypes operandType);

        global::CommonInterfaces.IProgramEditor GetLadder();

        void SuspendMonitoring();

        void ResumeMonitoring();

        object MonitorHandler{ get; }

        /// <summary>
        /// Stack&lt;object&gt; gives items back last in, first out, so they are popped in the
        /// reverse of the order they were pushed, and each one needs a cast.
        /// </summary>
        Stack<object> RegisterItemsToWrite { get; set; }

        int WatchDogPreset { get; set; }

        /// <summary>
        /// Returns an int; DeleteDialogStatus takes the same dialog type plus an int index, the
        /// kind of value returned here.
        /// </summary>
        int AddDialogStatus(EnumMonitorDialogType dialogType);
        void DeleteDialogStatus(EnumMonitorDialogType dialogType, int index);

        UpdateView UpdateLadderView { get; set; }

        UpdatePLCStatusData UpdatePLCStatusData { get; set; }

        UpdateForceIODialog UpdateForceIOTable { get; set; }
        UpdatePIDMonitorDialog UpdatePIDMonitorDialog { get; set; }

        bool ScreenRectangleChanged { get; set; }

        ISymbolTable SymbolTable { get; }

        void BuildReadMonitorList();

        void AddASIOperandsToReadMonitorList(List<String> readList);

        void RemoveASIOperandsFromReadMonitorList(List<String> removeList);

        uint[] ReadASIOperandCurrentValue(String[] operand);

        void RegisterForceOperand(string operand, ForceStatus forceStatus);

        void UnregisterForceOperand(string operand);

        void UnregisterAllForceOperands();

        bool ForceDataContains(string operand);
        
        ForceStatus GetForceStatus(string operand);

        /// <summary>
        /// The dictionary is keyed by string, just as RegisterForceOperand, ForceDataContains and
        /// GetForceStatus each take an operand string.
        /// </summary>
        System.Collections.Generic.Dictionary<string, ForceStatus> ForceData { get; }

        void UpdateForceIO();

        /// <summary>
        /// ForceOn, ForceOff and ForceRelease take an allocation number string, while the register
        /// calls above take an operand string.
        /// </summary>
        void ForceOn(string allocationNumber);

        void ForceOff(string allocationNumber);

        void ForceRelease(string allocationNumber);

        /// <summary>
        /// GetForceSuspend reads the state, while SuspendForce and RestartForce each report success
        /// as a bool.
        /// </summary>
        bool GetForceSuspend();

        bool SuspendForce();

        bool RestartForce();

        void ForceAllRelease();

        void SetCRCandSumCheck(byte[] CRC, byte[] sumCheck);

        void UpdateProgramIDReference(int programID);

        IPLCStatusData PlcStatus { get; }

        IUnReadOperands ListOfUnreadOperands { get; set; }

        global::CommonInterfaces.INetworkConnectionSettingData NetworkConnectionSettingData { get; }
    }
}
