using System.ComponentModel;
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using GlobalPropertySheetManager.GridProperties;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace FBDPropertySheetManager.GridProperties
{
    /// <summary>
    /// This class generates the InitialTemplete for the property grids 
    /// for all the function blocks. Here the properties which will be the same for
    /// all function blocks are added 
    /// </summary>
    public class FBDPropertyGridItem : PropertyGridItem
    {
        #region Fields

        /// <summary>
        /// Starts as null in the constructor, so no property is selected by default.
        /// </summary>
        private string defaultProperty;
        private PropertySpecCollection properties;
        private IFunctionBlock functionBlock;
        private ISymbolTable symbolTable;
        /// <summary>
        /// Keyed by instruction name, holding that instruction's cursor type for the editor.
        /// </summary>
        private Dictionary<string, int> instrutCursorTypeKeyValuePair = new Dictionary<string, int>();
        private List<string> listOfDataType = new List<string>();
        private List<string> listOfRepeatResult = new List<string>();
        /// <summary>
        /// Replaced by the constructor argument, so this default instance is only seen if a caller
        /// later reads it before setting.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
       
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Constructor
        /// Initiaizes all the member variables
        /// </summary>
        public FBDPropertyGridItem(IFunctionBlock element,ITagProvider tagManagerProvider,ISymbolTable symbolTable)
        {
            defaultProperty = null;
            properties = new PropertySpecCollection();
            // The in-place editor reads FunctionBlock, TagManager and SymbolTable from this item,
            // so all three are stored here.
            this.FunctionBlock = element;
            this.TagManager = tagManagerProvider;
            this.SymbolTable = symbolTable;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Symbol table
        /// Get/Set: Getter/setter for the symbol table
        /// </summary>
        [Browsable(false)]
        public ISymbolTable SymbolTable
        {
            set
            {
                symbolTable = value;
            }
            get
            {
                return symbolTable;
            }
        }

        [Browsable(false)]
        public ITagProvider TagManager
        {
            set
            {
                this.tagManager = value;
            }
            get
            {
                return this.tagManager;
            }
        }
        /// <summary>
        /// This property is an Key value pair maintains the instructions
        /// and teh curosr type  fro each class used in editor for storing
        /// key- instruction value -corresponding cursor type 
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, int> Instrutions
        {
            set
            {
                instrutCursorTypeKeyValuePair = value;
            }
            get
            {
                return this.instrutCursorTypeKeyValuePair;
            }
        }
        /// <summary>
        /// List of data types
		/// </summary>
        [Browsable(false)]
        public List<string> ListOfDataTypes
        {
            set { listOfDataType = value; }
            get
            {
                return this.listOfDataType;
            }
        }
        /// <summary>
        /// List of repeat results
		/// </summary> 
        public List<string> ListOfRepeatResult
        {
            set { listOfRepeatResult = value; }
            get
            {
                return this.listOfRepeatResult;
            }
        }
        /// <summary>
        /// Function block
        /// Get/Set: Getter/setter for function block
        /// </summary>
        public IFunctionBlock FunctionBlock
        {
            set
            {
                functionBlock = value;
            }
            get
            {
                return functionBlock;
            }
        }
        /// <summary>
        /// The circuit the function block stands in.
        /// </summary>
        [Browsable(false)]
        public ICircuitDiagram Circuit { get; set; }
        #endregion Properties
    }
}
