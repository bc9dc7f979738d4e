namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Root holding the per-controller instruction entries, stored as an array that is null until
    /// assigned.
    /// </summary>
    public class PLCInstructionsSet
    {
        private PLCInstructionsSetPLCInstructions[] PLCInstructionsField;

        /// <summary>
        ///     Gets or sets the PLC instructions.
        /// </summary>
        /// <value>The PLC instructions.</value>
        public
        PLCInstructionsSetPLCInstructions[] PLCInstructions
        {
            get
                {
                return PLCInstructionsField;
            }
            set
                {
                PLCInstructionsField = value;
            }
        }
    }

    /// <summary>
    /// Carries the per-controller values for an instruction, keyed by InstructionId. It repeats the
    /// DataTypes, Ports, Outputs and MaxQuanity members of InstructionListInstruction with the same
    /// names and types.
    /// </summary>
    public class PLCInstructionsSetPLCInstructions
    {
        private int instructionIdField;

        /// <summary>
        /// Starts empty, never null, until a setter replaces it.
        /// </summary>
        private System.Collections.Generic.List<string> dataTypes = new System.Collections.Generic.List<string>();

        private int ports;

        private int outputs;

        /// <summary>
        /// Keep the spelling in step with InstructionListInstruction.MaxQuanity, since both map by
        /// property name.
        /// </summary>
        private int maxQuanity;

        /// <summary>
        ///     Gets or sets the instruction id.
        /// </summary>
        /// <value>The instruction id.</value>
        public
        int InstructionId
        {
            get
                {
                return instructionIdField;
            }
            set
                {
                instructionIdField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the data types.
        /// </summary>
        /// <value>The data types.</value>
        public
        System.Collections.Generic.List<string> DataTypes
        {
            get
                {
                return dataTypes;
            }
            set
                {
                dataTypes = value;
            }
        }

        /// <summary>
        ///     Gets or sets the ports.
        /// </summary>
        /// <value>The ports.</value>
        public
        int Ports
        {
            get
                {
                return ports;
            }
            set
                {
                ports = value;
            }
        }

        /// <summary>
        ///     Gets or sets the outputs.
        /// </summary>
        /// <value>The outputs.</value>
        public
        int Outputs
        {
            get
                {
                return outputs;
            }
            set
                {
                outputs = value;
            }
        }

        /// <summary>
        ///     Gets or sets the max quanity.
        /// </summary>
        /// <value>The max quanity.</value>
        public
        int MaxQuanity
        {
            get
                {
                return maxQuanity;
            }
            set
                {
                maxQuanity = value;
            }
        }
    }
}
