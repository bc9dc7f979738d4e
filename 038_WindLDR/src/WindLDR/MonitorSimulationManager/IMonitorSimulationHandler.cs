using WindLDR.DataClasses.Online;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using CommonInterfaces;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Monitor Simulation Interface.
    /// </summary>
    public interface IMonitorSimulationHandler
    {
        /// <summary>
        /// To confirms the timer/counter changes.
        /// </summary>
        /// <returns>true if confirmation is succesfull.</returns>
        bool ConfirmTimCntChanges();
        /// <summary>
        /// To Clear the Timer/Counter changes.
        /// </summary>
        /// <returns>true if clear operation is successful.</returns>
        bool ClearTimCntChanges();

        /// <summary>
        /// To clear all errors data from the PLC.
        /// </summary>
        /// <returns>true if clear operation is successful.</returns>
        bool ClearErrorData();

        /// <summary>
        /// To clear all operand memory from the PLC.
        /// </summary>
        /// <returns>true if clear operation is successful.</returns>
        bool ClearAllOperandData();

        /// <summary>
        /// To start the PLC.
        /// </summary>
        /// <returns>true if it succeeded.</returns>
        bool StartPLC();

        /// <summary>
        /// To stop the PLC.
        /// </summary>
        /// <returns>true if it succeeded.</returns>
        bool StopPLC();

        /// <summary>
        /// Function to read the PLc status.
        /// </summary>
        /// <param name="a_PLCStatusData">PLC status.</param>
        bool ReadPLCStatusData(IPLCStatusData a_PLCStatusData,bool forceSupported,INetworkConnectionSettingData networkConnectionSettingData);


        /// <summary>
        /// To check the connection is still exist between PLC and the application.
        /// </summary>
        /// <returns>Returns true if connection is exist.</returns>
        bool IsPLCConnceted();

        /// <summary>
        /// Read One bit operand from online.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <returns>data value.</returns>
        bool ReadOneBitOperand(MonitorOperand a_MonitorOperand);

        /// <summary>
        /// Read One word operand from online.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand</param>
        /// <returns>data value</returns>
        ushort ReadWordOperand(MonitorOperand a_MonitorOperand);

        /// <summary>
        /// To Read the DWord value from the PLC.
        /// </summary>
        /// <param name="monitorOperand">Device to read</param>
        /// <param name="operandNumber">Operand number</param>
        /// <returns>DWord value</returns>
        uint ReadDoubleWordOperand(MonitorOperand monitorOperand, int operandNumber);

        /// <summary>
        /// Read N bytes from the PLC. Background function to implement read file register, text and WL.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand</param>
        /// <param name="a_iDataSize">Number of bytes to be read.</param>
        /// <param name="a_lstData">List of byte to be filled after reading.</param>
        /// <returns>true value if read is successful.</returns>
        bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData);
        
        /// <summary>
        /// To read timer/cntr device values from the PLC.
        /// </summary>
        /// <param name="a_monitorOperand">Monitoring operand</param>
        /// <param name="a_iNoOfOperands">No of operands to read</param>
        /// <returns>list of values</returns>
        List<uint> ReadTimerCounterValues(MonitorOperand a_monitorOperand, int a_iNoOfOperands);
        
        /// <summary>
        /// Read N words from the PLC. Background function to implement read data register, Index register, etc.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <param name="a_iDataSize">Number of words to be read.</param>
        /// <param name="a_lstData">List of byte to be filled after reading.</param>
        /// <returns>true value if read is successful.</returns>
        bool ReadNWordData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<ushort> a_lstData);

        /// <summary>
        /// Write one bit operand into online.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <param name="a_bData">One bit data.</param>
        void WriteOneBitOperand(MonitorOperand a_MonitorOperand, bool a_bData);

        /// <summary>
        /// Write N bytes into PLC memory. Background function to implement reading of file register,text and WL.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <param name="a_iDataSize">Number of bytes to be read.</param>
        /// <param name="a_lstData">List of byte to be filled after reading.</param>
        void WriteNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData);

        /// <summary>
        /// Write one word operand into online.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <param name="a_iData">One Word data.</param>
        void WriteWordOperand(MonitorOperand a_MonitorOperand, ushort a_iData);

        /// <summary>
        /// To Write the DWord value into the PLC.
        /// </summary>
        /// <param name="monitorOperand">Device</param>
        /// <param name="data">Data to be written</param>
        void WriteDoubleWordOperand(MonitorOperand monitorOperand, uint data);

        /// <summary>
        /// Write N words into PLC memory. Background function to implement writing of file register,text and WL.
        /// </summary>
        /// <param name="a_MonitorOperand">Monitoring operand.</param>
        /// <param name="a_lstData">List of words to be filled after reading.</param>
        void WriteNWordOperand(MonitorOperand a_MonitorOperand, List<ushort> a_lstData);

        /// <summary>
        /// Adjust Calendar clock for FT1A display. (The Hour data should be adjusted to add with it 0x80 value)
        /// </summary>
        /// <param name="a_lstData">Modified Data</param>
        void AdjustCalendarClockForFT1ADisplay(List<ushort> a_lstData);
    }
}
