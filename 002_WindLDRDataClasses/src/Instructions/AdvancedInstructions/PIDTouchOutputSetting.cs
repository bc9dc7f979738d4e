/*
 * Holds the output-side parameters of the PID Touch instruction as plain serializable values.
 * PIDTouch reads them to list the output type, analog channel, output range, MV limit mode and
 * limits, manual MV, rate of change, proportional band offset and control period. Defaults come
 * from the field initializers and are set again in the parameterless constructor. The copy
 * constructor and DeepClone both copy all fifteen fields, and since each is a value type or
 * string, a copy shares no mutable state with its source.
 */
using System;
using System.Linq;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This object contains PID Touch's output configuration settings
    /// </summary>
    [Serializable]
    public class PIDTouchOutputSetting
    {
        private Boolean dataRregisterOutput;

        private string txtoutputDeviceAddress = string.Empty;

        /// <summary>
        /// True selects the analog branch in PIDTouch: the channel number is printed, and the
        /// output range comes from MaxValueMV/MinValueMV instead of MaxValueOutput/MinValueOutput.
        /// </summary>
        private bool analogOutput = true;
        /// <summary>
        /// The analog output channel printed when analogOutput is true; otherwise PIDTouch prints a
        /// dash.
        /// </summary>
        private int cmbAnalogOutput;
        /// <summary>
        /// The defaults span the full signed 16-bit range, -32768 to 32767, and are printed only
        /// for a data register output.
        /// </summary>
        private int maxValueOutput = 32767;
        private int minValueOutput = -32768;
        /// <summary>
        /// 0 disables the limits, 1 prints UpperLimit and LowerLimit as stored, and 2 prints
        /// UpperLimit plus 10000, so the default 100 appears as 10100. PIDTouch prints Percentage
        /// as the mode text for every value other than 0 or 1.
        /// </summary>
        private int manipulatedVariableLimit;
        private int upperLimit = 100;
        private int lowerLimit;
        /// <summary>
        /// Printed with two decimals, so the default 0 appears as Manual MV 0.00.
        /// </summary>
        private Double manualModeOutputMV;
        private int outputMVRateOfChange = 100;
        private int proportionalBandOffset;
        /// <summary>
        /// Printed with one decimal, so the default 3.00 appears as 3.0.
        /// </summary>
        private double controlPeriod = 3.00;
        /// <summary>
        /// The analog output range, with defaults 0 and 1000. Unlike the other fields, the
        /// parameterless constructor does not reassign these two, so only the initializers set
        /// them.
        /// </summary>
        private int minValueMV;
        private int maxValueMV = 1000;
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public string TxtoutputDeviceAddress
        {
            get
            {
                return txtoutputDeviceAddress;
            }
            set
            {
                txtoutputDeviceAddress = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public bool AnalogOutput
        {
            get
            {
                return analogOutput;
            }
            set
            {
                analogOutput = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public bool DataRregisterOutput
        {
            get
            {
                return dataRregisterOutput;
            }
            set
            {
                dataRregisterOutput = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int CmbAnalogOutput
        {
            get
            {
                return cmbAnalogOutput;
            }
            set
            {
                cmbAnalogOutput = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int MaxValueOutput
        {
            get
            {
                return maxValueOutput;
            }
            set
            {
                maxValueOutput = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int MinValueOutput
        {
            get
            {
                return minValueOutput;
            }
            set
            {
                minValueOutput = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int ManipulatedVariableLimit
        {
            get
            {
                return manipulatedVariableLimit;
            }
            set
            {
                manipulatedVariableLimit = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int UpperLimit
        {
            get
            {
                return upperLimit;
            }
            set
            {
                upperLimit = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int LowerLimit
        {
            get
            {
                return lowerLimit;
            }
            set
            {
                lowerLimit = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public Double ManualModeOutputMV
        {
            get
            {
                return manualModeOutputMV;
            }
            set
            {
                manualModeOutputMV = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int OutputMVRateOfChange
        {
            get
            {
                return outputMVRateOfChange;
            }
            set
            {
                outputMVRateOfChange = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int ProportionalBandOffset
        {
            get
            {
                return proportionalBandOffset;
            }
            set
            {
                proportionalBandOffset = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public double ControlPeriod
        {
            get
            {
                return controlPeriod;
            }
            set
            {
                controlPeriod = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int MinValueMV
        {
            get
            {
                return minValueMV;
            }
            set
            {
                minValueMV = value;
            }
        }
        /// <summary>
        /// Parameter from XML file
        /// </summary>
        public int MaxValueMV
        {
            get
            {
                return maxValueMV;
            }
            set
            {
                maxValueMV = value;
            }
        }

        #region Constructor
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public PIDTouchOutputSetting()
        {
            // Every value here matches its field initializer, so a default has to be changed in
            // both places to take effect.
            txtoutputDeviceAddress = string.Empty;
            analogOutput = true;
            dataRregisterOutput = false ;
            cmbAnalogOutput = 0;
            maxValueOutput = 32767;
            minValueOutput = -32768;
            manipulatedVariableLimit = 0;
            upperLimit = 100;
            lowerLimit = 0;
            manualModeOutputMV = 0;
            outputMVRateOfChange = 100;
            proportionalBandOffset = 0;
            controlPeriod = 3.00;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="pIDTouchOutputSetting"></param>
        public PIDTouchOutputSetting(PIDTouchOutputSetting pIDTouchOutputSetting)
        {
            // A null source copies nothing and leaves every field at its initializer default, for
            // example analogOutput true and maxValueOutput 32767, because field initializers run
            // before this body.
            if (pIDTouchOutputSetting != null)
            {
                txtoutputDeviceAddress = pIDTouchOutputSetting.TxtoutputDeviceAddress;
                 analogOutput = pIDTouchOutputSetting.analogOutput;
                 dataRregisterOutput = pIDTouchOutputSetting.dataRregisterOutput;
                 cmbAnalogOutput = pIDTouchOutputSetting.cmbAnalogOutput;
                 maxValueOutput = pIDTouchOutputSetting.maxValueOutput;
                 minValueOutput = pIDTouchOutputSetting.minValueOutput;
                 manipulatedVariableLimit = pIDTouchOutputSetting.manipulatedVariableLimit;
                 upperLimit = pIDTouchOutputSetting.upperLimit;
                 lowerLimit = pIDTouchOutputSetting.lowerLimit;
                 manualModeOutputMV = pIDTouchOutputSetting.manualModeOutputMV;
                 outputMVRateOfChange = pIDTouchOutputSetting.outputMVRateOfChange;
                 proportionalBandOffset = pIDTouchOutputSetting.proportionalBandOffset;
                 controlPeriod = pIDTouchOutputSetting.controlPeriod;
                 minValueMV = pIDTouchOutputSetting.minValueMV;
                maxValueMV = pIDTouchOutputSetting.maxValueMV;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// To clone an object value type
        /// </summary>
        /// <returns></returns>
        public PIDTouchOutputSetting DeepClone()
        {
            // The parameterless constructor runs first, and then the object initializer overwrites
            // each of the fifteen fields, so the clone matches the source in every field, just as
            // the copy constructor does.
            return new PIDTouchOutputSetting()
            {
                txtoutputDeviceAddress = this.TxtoutputDeviceAddress,
                AnalogOutput = this.AnalogOutput,
                ControlPeriod = this.ControlPeriod,
                cmbAnalogOutput = this.cmbAnalogOutput,
                DataRregisterOutput = this.DataRregisterOutput,
                LowerLimit = this.LowerLimit,
                ManipulatedVariableLimit = this.ManipulatedVariableLimit,
                ManualModeOutputMV = this.ManualModeOutputMV,
                MaxValueOutput = this.MaxValueOutput,
                MinValueOutput = this.MinValueOutput,
                OutputMVRateOfChange = this.OutputMVRateOfChange,
                ProportionalBandOffset = this.ProportionalBandOffset,
                UpperLimit = this.UpperLimit,
                minValueMV = this.MinValueMV,
                maxValueMV = this.MaxValueMV
            };
        }
        #endregion
    }
}
