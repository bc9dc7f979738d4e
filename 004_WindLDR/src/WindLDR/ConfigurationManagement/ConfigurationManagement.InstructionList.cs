namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Holds the instruction entries. It has no XML attributes, so XmlSerializer maps each public
    /// read/write property to an element with the same name, and the private fields are not
    /// written.
    /// </summary>
    public class InstructionList
    {
        /// <summary>
        /// Stays null until something assigns it. Readers must check for null before they iterate.
        /// </summary>
        private System.Collections.Generic.List<InstructionListInstruction> InstructionField;
        /// <summary>
        /// Gets or sets the instruction.
        /// </summary>
        /// <value>The instruction.</value>
        public
        System.Collections.Generic.List<InstructionListInstruction> Instruction
        {
            get
                {
                return InstructionField;
            }
            set
                {
                InstructionField = value;
            }
        }
    }

    /// <summary>
    /// One instruction definition. Each public property maps to an element named after it, so
    /// renaming a property (MaxQuanity included, spelling as is) changes which XML element it reads
    /// and writes.
    /// </summary>
    public class InstructionListInstruction
    {
        /// <summary>
        /// Default is 0 when the element is absent. The shown code does not enforce uniqueness
        /// across entries.
        /// </summary>
        private int instructionIdField;

        private string instructionNameField;

        private string mnemonicSymbolField;

        private string symbolNameField;

        private string instructionTypeField;

        private string instructionCategoryField;

        private string toolTipField;

        /// <summary>
        /// Ints default to 0 when their element is missing, so 0 cannot tell "absent" apart from
        /// "explicitly zero".
        /// </summary>
        private int iconIDField;

        private int cursorIDField;

        /// <summary>
        /// Defaults to false when absent.
        /// </summary>
        private bool showInToolBarField;

        private string cursorName;

        private string iconName;

        /// <summary>
        /// Starts as an empty list, so a new instance never returns null here. A later set can
        /// still replace it with null.
        /// </summary>
        private System.Collections.Generic.List<string> dataTypes = new System.Collections.Generic.List<string>();

        private int ports;

        private int outputs;

        /// <summary>
        /// The name is spelled as it stands. Keep that spelling, or existing XML elements named the
        /// same way stop binding.
        /// </summary>
        private int maxQuanity;

        private int helpID;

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
        ///     Gets or sets the name of the instruction.
        /// </summary>
        /// <value>The name of the instruction.</value>
        public
        string InstructionName
        {
            get
                {
                return instructionNameField;
            }
            set
                {
                instructionNameField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the mnemonic symbol.
        /// </summary>
        /// <value>The mnemonic symbol.</value>
        public
        string MnemonicSymbol
        {
            get
                {
                return mnemonicSymbolField;
            }
            set
                {
                mnemonicSymbolField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the symbol.
        /// </summary>
        /// <value>The name of the symbol.</value>
        public
        string SymbolName
        {
            get
                {
                return symbolNameField;
            }
            set
                {
                symbolNameField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the type of the instruction.
        /// </summary>
        /// <value>The type of the instruction.</value>
        public
        string InstructionType
        {
            get
                {
                return instructionTypeField;
            }
            set
                {
                instructionTypeField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the instruction category.
        /// </summary>
        /// <value>The instruction category.</value>
        public
        string InstructionCategory
        {
            get
                {
                return instructionCategoryField;
            }
            set
                {
                instructionCategoryField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        public
        string ToolTip
        {
            get
                {
                return toolTipField;
            }
            set
                {
                toolTipField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the icon id.
        /// </summary>
        /// <value>The icon id.</value>
        public
        int IconId
        {
            get
                {
                return iconIDField;
            }
            set
                {
                iconIDField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the cursor id.
        /// </summary>
        /// <value>The cursor id.</value>
        public
        int CursorId
        {
            get
                {
                return cursorIDField;
            }
            set
                {
                cursorIDField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the show in tool bar.
        /// </summary>
        /// <value>The show in tool bar.</value>
        public
        bool ShowInToolBar
        {
            get
                {
                return showInToolBarField;
            }
            set
                {
                showInToolBarField = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the cursor.
        /// </summary>
        /// <value>The name of the cursor.</value>
        public
        string CursorName
        {
            get
                {
                return cursorName;
            }
            set
                {
                cursorName = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the icon.
        /// </summary>
        /// <value>The name of the icon.</value>
        public
        string IconName
        {
            get
                {
                return iconName;
            }
            set
                {
                iconName = value;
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
            // Takes the caller's list reference as is, so later changes to that list show up here.
            // A null value is accepted.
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

        /// <summary>
        ///     Gets or sets the help ID.
        /// </summary>
        /// <value>The help ID.</value>
        public
        int HelpID
        {
            get
                {
                return helpID;
            }
            set
                {
                helpID = value;
            }
        }
    }
}
