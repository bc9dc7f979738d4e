using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    ///  This Class ise used to get the information of the Tabs.
    /// </summary>
    public class TabInformation : ITabInformation
    {
        //Member Variable Declaration
        //Name of the Program
        private string programName;
        //Rung from where rung Display Starts
        private int startRungNo;
        //Rung from where Rung Display ENds
        private int endRungNo;

        //line number from where rung  of a program starts displaying
        //End Line for a program ENds Displaying

        private int startLineNo;

        private int endLineNo;

        private int currentLineNo;
        private int currentRungNo;
        /// <summary>
        /// Not set in the constructor, so it keeps the int default of 0, the same as the other
        /// counters.
        /// </summary>
        private int subroutineNo;
        /// <summary>
        /// Constructor
        /// </summary>
        public TabInformation()
        {
            //Default Values
            programName = null;
            // All counters start at 0, so a fresh tab reports rung 0 and line 0 until a caller
            // sets real positions.
            startRungNo = 0;
            endRungNo = 0;
            startLineNo = 0;
            endLineNo = 0;
            currentLineNo = 0;
            currentRungNo = 0;
        }
        //Property
        /// <summary>
        /// To/From Name of the Program for a particular Tab
        /// </summary>
        public string ProgramName
        {
            // The setter stores any value as given, including null; nothing checks the name.
            set
            {
                programName = value;
            }
            get
            {
                return programName;
            }
        }
        /// <summary>
        /// To/From Rungno from where the Ladder Logic Text being displayed for a Program.
        /// </summary>
        public int StartRungNo
        {
            // No check ties this to EndRungNo, so a start rung above the end rung is accepted and
            // kept as is.
            set
            {
                startRungNo = value;
            }
            get
            {
                return startRungNo;
            }
        }
        /// <summary>
        /// To/From Rungno till where the Ladder Logic Text being displayed for a Program.
        /// </summary>
        public int EndRungNo
        {
            set
            {
                endRungNo = value;
            }
            get
            {
                return endRungNo;
            }
        }

        //Line No from where rung of a program starts to dispaly in LD Editor

        public int StartLineNo
        {
            // Stored without range checks; negative values and a start line past EndLineNo are
            // kept unchanged.
            set { startLineNo = value; }
            get { return startLineNo; }
        }
        //Line No till where rung of a program starts to dispaly in LD Editor
        public int EndLineNo
        {
            set { endLineNo = value; }
            get { return endLineNo; }
        }
        //Current Line No from where Error or warning is to be displyed
        public int CurrentLineNo
        {
            // The current line and rung are set independently, so callers must update both
            // together to keep them pointing at the same error or warning.
            set
            {
                currentLineNo = value;
            }
            get
            {
                return currentLineNo;
            }
        }
        //current Rung no from where Error or warning is to be displyed
        public int CurrentRungNo
        {
            set
            {
                currentRungNo = value;
            }
            get
            {
                return currentRungNo;
            }
        }
        public int SubroutineNo
        {
            set { subroutineNo = value; }
            get { return subroutineNo; }
        }
    }
}
