/*
 * Defines an up/down counter function block on top of CounterFB. It maps connector and secondary
 * operand indexes to parameter names and to localized display text. It keeps the initial value and
 * the ON and OFF thresholds as plain strings. It reports its output bit from the current values
 * and picks a monitor type by block type. Input connection checks go through the base validation
 * helper.
 */
using System;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using FBCommonInterfaces;

namespace FBDDataClasses.Counters
{
    [Serializable]
    public class UpDownCounter : CounterFB
    {
        #region Construction and Destruction
        private string onThreshold = string.Empty;
        private string offThreshold = string.Empty;
        private string initialValue = string.Empty;
        public UpDownCounter(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Reserves three secondary operand slots, which line up with the CP1 to CP3 names
            // given by GetParameterNameForSecondaryOperands.
            InitSecondryOperandList(3);
        }
        #endregion

        #region Base Class Implementation
        /// <summary>
        /// Index 1 is PRST and 2 is CLK, and every other index falls through to U/D, including 0
        /// and 3.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string name = string.Empty;
            if (1 == index)
            {
                name = "PRST";
            }
            else if (2 == index)
            {
                name = "CLK";
            }
            else
            {
                name = "U/D";
            }
            return name;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Indexes 0 to 2 give CP1 to CP3, and anything else gives "-".
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    return "CP1";
                case 1:
                    return "CP2";
                case 2:
                    return "CP3";
                default:
                    return "-";
            }
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // On only when the first current value is exactly 1. An empty list is treated as
                // off rather than read at index 0.
                return (CurrentValue.Count != 0 && CurrentValue[0] == 1) ? true : false;
            }
        }

        public override int GetActualMonitorTypeForFB()
        {
            // The base class works out the monitor type from the operand's allocation number at
            // block index 0.
            string operandText = OperandStructure.AllocationNumber;
            int monType = base.GetBlockMonitorType(0, operandText);
            // The data-register variant always uses the DFUpDnCounter monitor type, whatever the
            // base lookup returned.
            if (this.FunctionBlockType == FBD.CommonEnumerations.FBType.UpDownCounterWithDataRegister)
            {
                monType = (int)FBD.CommonEnumerations.MonitorType.DFUpDnCounter;
            }
            return monType;
        }
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            // Starts as true and is passed by reference to the validator, which may set it to
            // false.
            Boolean result = true;
            // Each call appends three entries to the inherited inputInfoList before validating it.
            // Only PRST is created with true as its flag, and CLK and U/D with false.
            this.inputInfoList.Add(CreateInputInfoList("PRST", (int)CounterFBConnector.Preset, true));
            this.inputInfoList.Add(CreateInputInfoList("CLK", (int)CounterFBConnector.Clock, false));
            this.inputInfoList.Add(CreateInputInfoList("U/D", (int)CounterFBConnector.UpDowm, false));
            ValidateInputConnectorsUnconnectedState(block, ref result, this.inputInfoList);
            return result;
        }
        #endregion

        #region Properties
        public string OnThreshold
        {
            get
            {
                return onThreshold;
            }
            set
            {
                onThreshold = value;
            }
        }
        public string OffThreshold
        {
            get
            {
                return offThreshold;
            }
            set
            {
                offThreshold = value;
            }
        }
        public string InitialValue
        {
            get
            {
                return initialValue;
            }
            set
            {
                initialValue = value;
            }
        }

        /// <summary>
        /// Connector 0 is preset, 1 is clock and 2 is up/down selection. Any other number returns
        /// an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string displayString = string.Empty;
            if (connectorNumber == 0)
            {
                displayString = XMLResourceManager.Default.GetMLString("PRESET_INPUT_CUD");
            }
            else if (connectorNumber == 1)
            {
                displayString = XMLResourceManager.Default.GetMLString("CLOCK_INPUT_0");
            }
            else if (connectorNumber == 2)
            {
                displayString = XMLResourceManager.Default.GetMLString("UP_DOWN_SELECTION_INPUT_0");
            }
            return displayString;
        }

        /// <summary>
        /// Index 0 is the initial value, 1 is the ON threshold and 2 is the OFF threshold. Other
        /// indexes return an empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
                case 1:
                    return XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
                case 2:
                    return XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
                default:
                    return "";
            }
        }
        #endregion
    }
}
