/*
 * Holds one cross-reference entry: the program, rung and grid point where a tag or symbol is used,
 * plus display text such as data type, repeat count and comment state, and extra fields for
 * function block diagram entries. Nearly every property just reads or writes its field. The
 * exception is Point, whose setter also rebuilds the read-only Location text, so Location stays
 * null until Point is assigned. Clone gives a field-by-field copy, and CompareTo orders entries by
 * symbol name alone.
 */
using System;
using System.Drawing;

namespace WindLDR.DataClasses.Online
{
    public class CrossReferenceData : WindLDR.CommonInterfaces.RungManagement.ICrossReferenceData, IComparable<WindLDR.CommonInterfaces.RungManagement.ICrossReferenceData>
    {
        private int programID;
        private String programName;
        /// <summary>
        /// Rung number, used as the second sort key after symbol name when
        /// CrossReferenceInformation sorts its entries.
        /// </summary>
        private int rungIndex;
        private String lineNumber;
        private String tagName;
        private String symbol;
        private String operandPrompt;
        private String dataType;
        private String repeatCount;
        /// <summary>
        /// An entry counts as uncommented in CrossReferenceInformation.GetUncommentedCrossReference
        /// only when this is exactly "-".
        /// </summary>
        private String commented;
        private String symbolName;
        /// <summary>
        /// Text form of referencePoint, written only by the Point setter; for example, point (3,12)
        /// gives "3,12".
        /// </summary>
        private String location;
        /// <summary>
        /// Grid position of the reference; within one symbol and rung, entries sort by its Y, then
        /// by its X.
        /// </summary>
        private Point referencePoint;
        private int operandIndex;
        private string comment;

        private string fbdProgramName; //fbd program name
        private string blockType;      //block type -> Operation, Function, FunctionBlock.
        private string fbdDataType;   //datatype for Output, Function & FB
        private string parameter;    // "X", "I", etc. ->> for the input , output dataype combination
        private string deviceAddress; // "0", "2"  ->> for the input , output device address combination

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public int OperandIndex
        {
            get { return operandIndex; }
            set { operandIndex = value; }
        }

        public String Location
        {
            get { return location; }
        }
        
        public Point Point
        {
            get { return referencePoint; }
            // Location has no setter of its own, so this is the only place that keeps it in step
            // with the point.
            set 
            {
                referencePoint = value;
                location = String.Format("{0},{1}", value.X, value.Y);
            }
        }

        public String Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        public String SymbolName
        {
            get { return symbolName; }
            set { symbolName = value; }
        }

        public String Commented
        {
            get { return commented; }
            set { commented = value; }
        }

        public String RepeatCount
        {
            get { return repeatCount; }
            set { repeatCount = value; }
        }

        public String DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public String OperandPrompt
        {
            get { return operandPrompt; }
            set { operandPrompt = value; }
        }

        public String TagName
        {
            get { return tagName; }
            set { tagName = value; }
        }

        public String LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        public int RungIndex
        {
            get { return rungIndex; }
            set { rungIndex = value; }
        }
        
        public int ProgramID
        {
            get { return programID; }
            set { programID = value; }
        }
        
        public String ProgramName
        {
            get { return programName; }
            set { programName = value; }
        }

        /// <summary>
        /// Gets or sets Function block diagram name.
        /// </summary>
        public string FBDProgramName
        {
            get { return fbdProgramName; }
            set { fbdProgramName = value; }
        }

        /// <summary>
        /// Gets or sets fbed block type ->> Operation, Function, FunctionBlock.
        /// </summary>
        public string BlockType
        {
            get { return blockType; }
            set { blockType = value; }
        }

        public string FBDDataType
        {
            get { return fbdDataType; }
            set { fbdDataType = value; } 
        }

        /// <summary>
        /// Gets or sets Parameter name<"X", "I", "FB", etc.>.
        /// </summary>
        public string Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        /// <summary>
        /// Gets or sets Device address for the tag.
        /// </summary>
        public string DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        /// <summary>
        /// Every field is a string or a Point struct, so the copy holds no mutable object shared
        /// with the original.
        /// </summary>
        public CommonInterfaces.RungManagement.ICrossReferenceData Clone()
        {
            return (CommonInterfaces.RungManagement.ICrossReferenceData)this.MemberwiseClone();
        }

        #region IComparable<ICrossReferenceData> Members

        /// <summary>
        /// Compares only symbol names, using culture-sensitive string comparison, so entries with
        /// equal names compare as 0 whatever their rung or point, unlike
        /// CrossReferenceInformation.CompareBySymbolName. A null symbolName on this entry throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(WindLDR.CommonInterfaces.RungManagement.ICrossReferenceData other)
        {
            return symbolName.CompareTo(other.SymbolName);
        }


        #endregion
    }
}
