using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using System.Collections.Generic;
using System.ComponentModel;

namespace PropertySheetManager.GirdProperties
{
    /// <summary>
    /// This class will store the properties of instructions
    /// </summary>
    public class LDRPropertyGridItem : PropertyGridItem
    {
        /// <summary>
        /// Stays null in both constructors.
        /// </summary>
        private string defaultProperty;

        private GlobalPropertySheetManager.GridProperties.PropertySpecCollection properties;


        private IRungElement rungElement;
        /// <summary>
        /// Holds instruction names mapped to cursor type IDs; the entries are filled by whoever
        /// assigns this property.
        /// </summary>
        private Dictionary<string, int> instrutCursorTypeKeyValuePair = new Dictionary<string, int>();
        private List<string> listOfDataType = new List<string>();
        private List<string> listOfRepeatResult = new List<string>();
        /// <summary>
        /// A new tag provider is made for each item but is replaced whenever the TagManager
        /// property is set, as the element constructor always does.
        /// </summary>
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();

        private ISymbolTable symbolTable;
        private ILadder ladder;

        /// <summary>
        /// Default Constructor, which will call the base class
        /// constructor
        /// </summary>
        public LDRPropertyGridItem()
            : base()
        {
            // The default constructor leaves the rung element, symbol table and communication data
            // list unset, so the ellipsis editor's dialogs need an item built with the element
            // constructor.
            this.defaultProperty = null;
            this.properties = new GlobalPropertySheetManager.GridProperties.PropertySpecCollection();
        }

        /// <summary>
        /// Constructor which takes the selected IRungElement, TagProvider and SymbolTable
        /// and Store them
        /// </summary>
        /// <param name="element">IRungElement selected</param>
        /// <param name="tagManagerProvider">TagProvider</param>
        /// <param name="symbolTable">SymbolTable</param>
        public LDRPropertyGridItem(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base()
        {
            this.defaultProperty = null;
            this.properties = new GlobalPropertySheetManager.GridProperties.PropertySpecCollection();
            this.RungElement = element;
            this.TagManager = tagManagerProvider;
            this.SymbolTable = symbolTable;
            // The communication dialog reads and refills this list, so it must exist before that
            // dialog opens.
            this.communicationDataList = new List<string>();
        }


        /// <summary>
        /// Gets or sets the SymbolTable
        /// </summary>
        [Browsable(false)]
        public ISymbolTable SymbolTable
        {
            get { return this.symbolTable; }
            set { this.symbolTable = value; }
        }

        /// <summary>
        /// Gets or sets the IRungElement object
        /// </summary>
        [Browsable(false)]
        public IRungElement RungElement
        {
            get
            {
                return this.rungElement;
            }
            set
            {
                this.rungElement = value;
            }
        }

        /// <summary>
        ///  Gets or sets the TagProvider object
        /// </summary>
        [Browsable(false)]
        public ITagProvider TagManager
        {
            get
            {
                return this.tagManager;
            }
            set
            {
                this.tagManager = value;
            }
        }

        /// <summary>
        /// Dictionary object contains the all the instruction per PLC
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, int> Instrutions
        {
            get { return this.instrutCursorTypeKeyValuePair; }
            set { this.instrutCursorTypeKeyValuePair = value; }
        }


        /// <summary>
        /// Contains the datatypes of an instruction present in the list combo box
        /// </summary>
        [Browsable(false)]
        public List<string> ListOfDataTypes
        {
            get
            { return this.listOfDataType; }
            set
            { this.listOfDataType = value; }
        }




        /// <summary>
        /// Unlike the members above, these two properties carry no Browsable(false), so a property
        /// grid shows them.
        /// </summary>
        public List<string> ListOfRepeatResult
        {
            get { return this.listOfRepeatResult; }
            set { this.listOfRepeatResult = value; }
        }

        public ILadder LadderObject { get { return ladder; } set { ladder = value; } }

    }
}
