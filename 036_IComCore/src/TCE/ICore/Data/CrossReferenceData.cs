using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One use of a symbol as the programs hand it to the tag editor: a ladder rung or function
    /// block position, or a screen and part of an operator panel.
    /// </summary>
    [Serializable]
    public class CrossReferenceData
    {
        public int programID;
        public string programName;
        public string rungNo;
        public string lineNo;
        public string instName;
        public string operandValue;
        public string dataType;
        public string repeatIndex;
        public string commentedValue;
        public string location;

        public string FBDProgramName { get; set; }

        public string BlockType { get; set; }

        public string DeviceAddress { get; set; }

        public string ParameterName { get; set; }

        public string FBDDataType { get; set; }

        public string ScreenType { get; set; }

        public string ScreenNumber { get; set; }

        public string PartName { get; set; }
    }
}
