namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Per-instruction operand rules. Each field is kept as raw text, and any parsing into numbers
    /// or ranges happens elsewhere.
    /// </summary>
    public class InstructionTagRangeList
    {
        /// <summary>
        /// An array rather than a list. It stays null until assigned, and an empty array and null
        /// must both be handled by readers.
        /// </summary>
        private InstructionTagRangeListInstruction[] instructionField;

        /// <summary>
        ///     Gets or sets the instruction.
        /// </summary>
        /// <value>The instruction.</value>
        public
        InstructionTagRangeListInstruction[] Instruction
        {
            get
                {
                return instructionField;
            }
            set
                {
                instructionField = value;
            }
        }
    }

    /// <summary>
    /// Each operand-area property holds a string for one device type. A missing element leaves that
    /// property null, not empty, so callers must treat null as "no entry for this area".
    /// </summary>
    public class InstructionTagRangeListInstruction
    {
        /// <summary>
        /// Used as the text key that links this entry to an instruction. Matching is whatever the
        /// caller applies; this class does no normalisation.
        /// </summary>
        private string instructionName;

        private string input;

        private string output;

        private string internalRelay;

        private string asiInternalRelay;

        private string specialInternalRelay;

        private string readOnlySpecialInternalRelay;

        private string shiftRegister;

        private string timer;

        private string counter;

        private string dataRegister;

        private string asiDataRegister;

        private string specialDataRegister;

        private string extraDataRegister;

        private string linkRegister;

        private string nonRetentiveDataRegister;

        /// <summary>
        /// Catch-all operand column. It is a plain string like the others, with no special handling
        /// in this class.
        /// </summary>
        private string unknown;

        /// <summary>
        /// Kept as text. Numeric limits, if encoded here, are only interpreted by the consumer.
        /// </summary>
        private string constant;

        private string dataType;

        /// <summary>
        /// The field name differs from the property name NoOfOccupiedOperands. Under default
        /// serialization the element name follows the property, not the field.
        /// </summary>
        private string noOccupiedOperands;

        /// <summary>
        /// Free text with no format checked here.
        /// </summary>
        private string dependency;

        /// <summary>
        /// Free text with no format checked here.
        /// </summary>
        private string monitor;

        /// <summary>
        ///     Gets or sets the name of the instruction.
        /// </summary>
        /// <value>The name of the instruction.</value>
        public
        string InstructionName
        {
            get
                {
                return instructionName;
            }
            set
                {
                instructionName = value;
            }
        }

        /// <summary>
        ///     Gets or sets the input.
        /// </summary>
        /// <value>The input.</value>
        public
        string Input
        {
            get
                {
                return input;
            }
            set
                {
                input = value;
            }
        }

        /// <summary>
        ///     Gets or sets the output.
        /// </summary>
        /// <value>The output.</value>
        public
        string Output
        {
            get
                {
                return output;
            }
            set
                {
                output = value;
            }
        }

        /// <summary>
        ///     Gets or sets the internal relay.
        /// </summary>
        /// <value>The internal relay.</value>
        public
        string InternalRelay
        {
            get
                {
                return internalRelay;
            }
            set
                {
                internalRelay = value;
            }
        }

        /// <summary>
        ///     Gets or sets the ASIR operand.
        /// </summary>
        /// <value>The ASIR operand.</value>
        public
        string AsiInternalRelay
        {
            get
                {
                return asiInternalRelay;
            }
            set
                {
                asiInternalRelay = value;
            }
        }

        /// <summary>
        ///     Gets or sets the special internal relay.
        /// </summary>
        /// <value>The special internal relay.</value>
        public
        string SpecialInternalRelay
        {
            get
                {
                return specialInternalRelay;
            }
            set
                {
                specialInternalRelay = value;
            }
        }

        /// <summary>
        ///     Gets or sets the read only special internal relay.
        /// </summary>
        /// <value>The read only special internal relay.</value>
        public
        string ReadOnlySpecialInternalRelay
        {
            get
                {
                return readOnlySpecialInternalRelay;
            }
            set
                {
                readOnlySpecialInternalRelay = value;
            }
        }

        /// <summary>
        ///     Gets or sets the shift register.
        /// </summary>
        /// <value>The shift register.</value>
        public
        string ShiftRegister
        {
            get
                {
                return shiftRegister;
            }
            set
                {
                shiftRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the timer.
        /// </summary>
        /// <value>The timer.</value>
        public
        string Timer
        {
            get
                {
                return timer;
            }
            set
                {
                timer = value;
            }
        }

        /// <summary>
        ///     Gets or sets the counter.
        /// </summary>
        /// <value>The counter.</value>
        public
        string Counter
        {
            get
                {
                return counter;
            }
            set
                {
                counter = value;
            }
        }

        /// <summary>
        ///     Gets or sets the data register.
        /// </summary>
        /// <value>The data register.</value>
        public
        string DataRegister
        {
            get
                {
                return dataRegister;
            }
            set
                {
                dataRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the ASI data register.
        /// </summary>
        /// <value>The ASI data register.</value>
        public
        string AsiDataRegister
        {
            get
                {
                return asiDataRegister;
            }
            set
                {
                asiDataRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the special data register.
        /// </summary>
        /// <value>The special data register.</value>
        public
        string SpecialDataRegister
        {
            get
                {
                return specialDataRegister;
            }
            set
                {
                specialDataRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the extra data register.
        /// </summary>
        /// <value>The extra data register.</value>
        public
        string ExtraDataRegister
        {
            get
                {
                return extraDataRegister;
            }
            set
                {
                extraDataRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the link register.
        /// </summary>
        /// <value>The link register.</value>
        public
        string LinkRegister
        {
            get
                {
                return linkRegister;
            }
            set
                {
                linkRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the non retentive data register.
        /// </summary>
        /// <value>The non retentive data register.</value>
        public
        string NonRetentiveDataRegister
        {
            get
                {
                return nonRetentiveDataRegister;
            }
            set
                {
                nonRetentiveDataRegister = value;
            }
        }

        /// <summary>
        ///     Gets or sets the unknown.
        /// </summary>
        /// <value>The unknown.</value>
        public
        string Unknown
        {
            get
                {
                return unknown;
            }
            set
                {
                unknown = value;
            }
        }

        /// <summary>
        ///     Gets or sets the constant.
        /// </summary>
        /// <value>The constant.</value>
        public
        string Constant
        {
            get
                {
                return constant;
            }
            set
                {
                constant = value;
            }
        }

        /// <summary>
        ///     Gets or sets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public
        string DataType
        {
            get
                {
                return dataType;
            }
            set
                {
                dataType = value;
            }
        }

        /// <summary>
        ///     Gets or sets the number of occupied operands.
        /// </summary>
        /// <value>The occupied operands.</value>
        public
        string NoOfOccupiedOperands
        {
            get
                {
                return noOccupiedOperands;
            }
            set
                {
                noOccupiedOperands = value;
            }
        }

        /// <summary>
        ///     Gets or sets the dependency.
        /// </summary>
        /// <value>The dependency.</value>
        public
        string Dependency
        {
            get
                {
                return dependency;
            }
            set
                {
                dependency = value;
            }
        }

        /// <summary>
        ///     Gets or sets the monitor.
        /// </summary>
        /// <value>The monitor.</value>
        public
        string Monitor
        {
            get
                {
                return monitor;
            }
            set
                {
                monitor = value;
            }
        }
    }
}
