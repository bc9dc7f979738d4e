/*
 * Serializable record describing one function block: its type, display text, symbol, category,
 * name, input and output counts, a byte ID, binary code size, help and cursor IDs, and a
 * comparison flag. The three constructors fill different subsets of fields, and anything left
 * unset keeps its field initializer. Only the symbol, category, name and comparison flag can
 * change after construction.
 */
using System;

using FBD.CommonEnumerations;
using WindLDR.Globals.ResourceManagement;

namespace FBConfigurationManagement
{
    [Serializable]
    public class FunctionBlockInfo : FBCommonInterfaces.IFunctionBlockInfo
    {
        #region Private Members
        int fbID=-1;
        FBType fbType;
        string multilingualString = string.Empty;

        string blockSymbol = string.Empty;
        string mainCatrgory = string.Empty;
        string functionBlockName = string.Empty;

        int totalInputs;
        int totalOutputs;
        /// <summary>
        /// Stays 255 unless the full constructor supplies a code, since no setter exists.
        /// </summary>
        byte functionblokID = 255;

        ushort binayCodeTotalBytes = 0;
        int helpID=0;
        int cursorID=0;
        /// <summary>
        /// True for every constructor; only the CanCompareFunctionBlock setter changes it.
        /// </summary>
        bool compareBlock = true;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Leaves fbType at the enum's default value, all strings empty and the ID at 255.
        /// </summary>
        public FunctionBlockInfo()
        {
            totalOutputs = 0;
            totalInputs = 0;
        }

        /// <summary>
        /// Display text comes from the resource manager's lookup of fbName, while functionBlockName
        /// stays empty and both counts stay zero.
        /// </summary>
        public FunctionBlockInfo(FBType fbType,String fbName)
        {
            this.fbType = fbType;
            multilingualString = XMLResourceManager.Default.GetMLString(fbName);
        }

        /// <summary>
        /// Stores fbName as the display text with no resource lookup, so the display text and the
        /// name start out equal.
        /// </summary>
        public FunctionBlockInfo(FBType fbType, String fbName, int noOfInputs, int noOfOutputs, String blockSymbol, byte code, ushort totalBytes, int help,int cursor)
        {
            this.fbType = fbType;
            this.multilingualString = fbName;
            this.functionBlockName = fbName;
            totalInputs = noOfInputs;
            totalOutputs = noOfOutputs;
            this.blockSymbol = blockSymbol;
            functionblokID = code;
            binayCodeTotalBytes = totalBytes;
            helpID = help;
            cursorID = cursor;
        }
        #endregion

        #region IFunctionBlockInfo Members
        public int TotalInputs
        {
            get { return totalInputs; }
        }

        public int TotalOutputs
        {
            get { return totalOutputs; }
        }

        public FBD.CommonEnumerations.FBType FunctionBlockType
        {
            get { return fbType; }
        }        

        /// <summary>
        /// Holds looked-up text from the two-argument constructor, the raw name from the full
        /// constructor, or empty text from the parameterless one.
        /// </summary>
        public string FunctionBlockDisplayText
        {
            get { return multilingualString; }
        }

        public string BlockSymbol
        {
            get
            {
                return blockSymbol;
            }
            set
            {
                blockSymbol = value;
            }
        }

        public string MainCategory
        {
            get
            {
                return this.mainCatrgory;
            }
            set
            {
                this.mainCatrgory = value;
            }
        }

        public string FunctionBlockName
        {
            get
            {
                return this.functionBlockName;
            }
            // Changing the name later does not update FunctionBlockDisplayText.
            set
            {
                this.functionBlockName = value;
            }
        }

        public byte FunctionBlockID
        {
            get
            {
                return this.functionblokID;
            }
        }

        public ushort BinaryCodeTotalBytes
        {
            get
            {
                return binayCodeTotalBytes;
            }
        }

        public int HelpID
        {
            get
            {
                return helpID;
            }
        }

        public int CursorID
        {
            get
            {
                return cursorID;
            }
        }
        public bool CanCompareFunctionBlock
        {
            get
            {
                return this.compareBlock;
            }
            set
            {
                this.compareBlock = value;
            }
        }
        #endregion

       
    }
}
