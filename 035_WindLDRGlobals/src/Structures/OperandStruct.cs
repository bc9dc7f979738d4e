/*
 * Serializable description of one operand: its field type, a repeat flag, an allocation number
 * string and an index. Clone copies all four into a new base-type instance.
 */
using System;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    [Serializable]
    public class OperandStruct
    {
        #region Members

        EnumOperandFieldType m_eOperandFieldType;
        bool m_bRepeatFlag;
        string allocationNumber=string.Empty;
        private int operandIndex=-1;
        #endregion

        #region Constructor

        /// <summary>
        /// Defaults to EmptyField, no repeat and an empty allocation number; Index is -1 from its
        /// field initializer.
        /// </summary>
        public OperandStruct()
        {
            m_eOperandFieldType = EnumOperandFieldType.EmptyField;
            m_bRepeatFlag = false;
            allocationNumber = string.Empty;
        }

        /// <summary>
        /// Stores the values as given. allocationNumber may be null here, and Clone cannot copy a
        /// null.
        /// </summary>
        public OperandStruct(EnumOperandFieldType enumOperandFieldType, bool hasRepeatCount, string allocationNumber)
        {
            m_eOperandFieldType = enumOperandFieldType;
            m_bRepeatFlag = hasRepeatCount;
            this.allocationNumber = allocationNumber;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Always returns a plain OperandStruct, so cloning an OperandSetting this way drops its
        /// data type. String.Copy throws ArgumentNullException when the allocation number is null.
        /// </summary>
        public OperandStruct Clone()
        {
            OperandStruct opsStruct = new OperandStruct(this.m_eOperandFieldType, this.m_bRepeatFlag,String.Copy(this.allocationNumber));
            opsStruct.Index = this.operandIndex;
            return opsStruct;
        }

        #endregion

        #region Properties

        public EnumOperandFieldType EnumOperandFieldType
        {
            get { return m_eOperandFieldType; }
            set { m_eOperandFieldType = value; }
        }

        public bool RepeatFlag
        {
            get { return m_bRepeatFlag; }
            set { m_bRepeatFlag = value; }
        }

        public string AllocationNumber
        {
            get { return allocationNumber; }
            set { allocationNumber = value; }
        }

        /// <summary>
        /// Stays -1 until it is set; neither constructor assigns it.
        /// </summary>
        public int Index
        {
            get { return operandIndex; }
            set { operandIndex = value; }
        }

        #endregion
    }
}
