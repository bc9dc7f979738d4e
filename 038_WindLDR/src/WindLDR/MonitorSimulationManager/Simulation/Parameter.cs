using System;
using System.Collections.Generic;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// This class stores a coil type, its data type and the list of its operands.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Opaque coil code; this class stores and returns it without checking its range.
        /// </summary>
        int m_iCoilType;
        /// <summary>
        /// Initialised here, so every constructor starts with an empty list that is never null
        /// unless something else assigns null.
        /// </summary>
        List<MonitorOperand> m_arrlstOperands = new List<MonitorOperand>();
        EnumDataTypes m_eDataType;

        public bool m_RepS1 = false;
        public bool m_RepS2 = false;
        public bool m_RepD1 = false;
        /// <summary>
        /// These repeat fields are public and are not read or written anywhere in this class.
        /// </summary>
        public int m_RepCnt = 0;
        bool repeatMode = false;

        /// <summary>
        /// This is the default constructor
        /// </summary>
        public Parameter()
        {
        }

        /// <summary>
        /// This is a constructor
        /// </summary>
        /// <param name="a_iCoilType"></param>
        /// <param name="a_OperandStruct"></param>
        public Parameter(int a_iCoilType, MonitorOperand a_OperandStruct)
        {
            this.m_iCoilType = a_iCoilType;

            // The field initialiser has already run, so this branch only matters if the field is
            // reset elsewhere.
            if (this.m_arrlstOperands == null)
            {
                this.m_arrlstOperands = new List<MonitorOperand>();
            }

            // The first operand goes in at index 0; later Add calls append after it, so operand
            // numbers follow insertion order.
            this.m_arrlstOperands.Add(a_OperandStruct);
        }

        /// <summary>
        /// This is another constructor
        /// </summary>
        /// <param name="a_iCoilType"></param>
        public Parameter(int a_iCoilType)
        {
            // The operand list stays empty, so GetOperand returns null for any index until Add is
            // called.
            this.m_iCoilType = a_iCoilType;
        }

        /// <summary>
        /// This is another constructor
        /// </summary>
        /// <param name="a_iCoilType"></param>
        /// <param name="a_dataType"></param>
        /// <param name="a_OperandStruct"></param>
        public Parameter(int a_iCoilType, EnumDataTypes a_dataType, MonitorOperand a_OperandStruct)
        {
            this.m_iCoilType = a_iCoilType;

            // Only this constructor sets the data type; the others leave it at the enum's default
            // value.
            this.m_eDataType = a_dataType;

            if (this.m_arrlstOperands == null)
            {
                this.m_arrlstOperands = new List<MonitorOperand>();
            }

            this.m_arrlstOperands.Add(a_OperandStruct);
        }

        /// <summary>
        /// Gets/Sets Coil Type
        /// </summary>
        public int CoilType
        {
            get { return this.m_iCoilType; }
            set { this.m_iCoilType = value; }
        }

        /// <summary>
        /// Gets/Sets DataType
        /// </summary>
        public EnumDataTypes DataType
        {
            get { return this.m_eDataType; }
            set { this.m_eDataType = value; }
        }

        public bool RepeatMode
        {
            get
            {
                return repeatMode;
            }

            set
            {
                repeatMode = value;
            }
        }
        /// <summary>
        /// This method is to add the MonitorOperand structure into
        /// the arrylist
        /// </summary>
        /// <param name="a_MonitorOperand"></param>
        public void Add(MonitorOperand a_MonitorOperand)
        {
            if (this.m_arrlstOperands == null)
            {
                this.m_arrlstOperands = new List<MonitorOperand>();
            }

            // Duplicates and null are accepted; no check is made here.
            this.m_arrlstOperands.Add(a_MonitorOperand);
        }

        /// <summary>
        /// This method returns the Monitoroperand structure.
        /// </summary>
        /// <param name="a_iOperandNumber"></param>
        /// <returns></returns>
        public MonitorOperand GetOperand(int a_iOperandNumber)
        {
            // An out-of-range index, negative or past the end, gives null instead of throwing.
            if (a_iOperandNumber >= 0 && a_iOperandNumber < this.m_arrlstOperands.Count)
            {
                // A new MonitorOperand is built from the stored operand string rather than
                // returning the stored instance.
                return new MonitorOperand(this.m_arrlstOperands[a_iOperandNumber].OperandString); 
            }
            else
            {
                return null;
            }

        }

    }

}
