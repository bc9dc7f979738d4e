namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using FBCommonInterfaces;
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// Represents AnalogInput function block.
    /// </summary>
    [Serializable]
    public class AnalogInput : FunctionBlock
    {
        /// <summary>
        /// Holds the MinValue.
        /// </summary>
        private string minValue;

        /// <summary>
        /// Holds the MaxValue.
        /// </summary>
        private string maxValue;

        /// <summary>
        /// DefaultMinValue
        /// </summary>
        private const string defaultMinValue = "0";
        
        /// <summary>
        /// DefaultMaxValue
        /// </summary>
        private const string defaultMaxValue = "1000";

        /// <summary>
        /// Initializes a new instance of the AnalogInput class
        /// </summary>
        /// <param name="startPos">Holds the startPos.</param>
        /// <param name="fbInfo">Holds the fb information.</param>
        public AnalogInput(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // New blocks start with the range 0 to 1000.
            this.minValue = AnalogInput.defaultMinValue;
            this.maxValue = AnalogInput.defaultMaxValue;
        }

        #region VALIDATE FUCTIONBLOCK PARAMETERS

        /// <summary>
        /// This function will validate block settings
        /// </summary>
        /// <param name="circuitDiagram">Holds the circuit diagram information</param>
        /// <returns>returns true if data is valid else false</returns>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;

            string minValueData = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
            string maxValueData = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");
            string errorText = string.Empty;

            // An empty or null value reports a not-configured error; the values are never parsed
            // or compared to each other here.
            if (string.IsNullOrEmpty(this.minValue))
            {
                errorText = string.Format(this.xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), minValueData);
                this.AddErrorToErrorMessageHandler(this.errorMessagetype, errorText, string.Empty);
                this.errorCount++;
            }

            if (string.IsNullOrEmpty(this.maxValue))
            {
                errorText = string.Format(this.xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), maxValueData);
                this.AddErrorToErrorMessageHandler(this.errorMessagetype, errorText, string.Empty);
                this.errorCount++;
            }

            // Tests the shared error count, so errors counted before this call also make this
            // block invalid.
            if (this.errorCount > 0)
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region AnalogInput Properties

        /// <summary>
        /// Gets the BlockSymbol
        /// </summary>
        public override string BlockSymbol
        {
            get
            {
                return "AI";
            }
        }

        /// <summary>
        /// Gets the DefaultMinValue
        /// </summary>
        public string DefaultMinValue
        {
            get
            {
                return AnalogInput.defaultMinValue;
            }
        }

        /// <summary>
        /// Gets the DefaultMaxValue
        /// </summary>
        public string DefaultMaxValue
        {
            get
            {
                return AnalogInput.defaultMaxValue;
            }
        }

        /// <summary>
        /// Gets or sets the MinValue
        /// </summary>
        public string MinValue
        {
            get
            {
                return this.minValue;
            }

            set
            {
                this.minValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxValue
        /// </summary>
        public string MaxValue
        {
            get
            {
                return this.maxValue;
            }

            set
            {
                this.maxValue = value;
            }
        }
        #endregion

        #region Symulation Values

        /// <summary>
        /// This function will return linewidth value in which  output terminal should render 
        /// </summary>
        /// <returns> Returns the float value</returns>
        public override float GetDrawingLineWidthOfOutConnenctor()
        {
            // The output line is drawn one unit wider than the base width.
            return base.GetDrawingLineWidthOfOutConnenctor() + 1;
        }
        #endregion

        #region Simulation Specific

        /// <summary>
        /// Gets Block monitor type
        /// </summary>
        /// <returns>returns block monitor type</returns>
        public override int GetBlockMonitorType()
        {
            // Both monitor queries return 15 regardless of operand.
            return 15;
        }

        /// <summary>
        /// Gets Block monitor type
        /// </summary>
        /// <returns>returns block monitor type</returns>
        public override int GetActualMonitorTypeForFB()
        {
            return 15;
        }
        #endregion

        /// <summary>
        /// Gets the out parameter name
        /// </summary>
        /// <returns>Returns parameter name</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "AOUT";
        }

        /// <summary>
        /// This will pass the data to TagExport string specific to blocktype
        /// </summary>
        /// <param name="functionBlock">Holds the iFunctionBlock instnace</param>
        /// <param name="compareColumnsNames">Holds the compareColumnsNames instnace</param>
        /// <param name="compareData">Holds the compareData instnace</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            // The ref lists are replaced, not appended to, so the caller's earlier entries are
            // dropped; the maximum is listed before the minimum.
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0"));
            // Casts without checking, so functionBlock must be an AnalogInput or
            // InvalidCastException is thrown.
            compareData.Add((((AnalogInput)functionBlock).MaxValue).ToString());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0"));
            compareData.Add((((AnalogInput)functionBlock).MinValue).ToString());
        }
    }
}
