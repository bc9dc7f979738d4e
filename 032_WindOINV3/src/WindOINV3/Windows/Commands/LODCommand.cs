using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes LODCommand class
    /// </summary>
    public class LODCommand : CalculationCommand
    {
        private MonitorDeviceData monitorDevice;
        /// <summary>
        /// LOD COMMAND
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        /// <param name="monitorDevice"></param>
        public LODCommand(string operand, eDataType dataType, MonitorDeviceData monitorDevice) : base(operand, dataType)
        {
            this.monitorDevice = monitorDevice;
        }

        /// <summary>
        /// This is the entry function used for the execution of the LOD command.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // Pushes the loaded literal or device value, already converted to the encoding of this
            // command's data type.
            long operandValue = GetOperandValueAsFloatStyle(deviceList, operand, isBit, monitorDevice);
            PushToScriptStack(operandValue, stack);
            return 0;
        }
    }
}
