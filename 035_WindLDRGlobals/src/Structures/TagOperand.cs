/*
 * Holds one operand's number, its allocation number, a repeat choice and a repeat count, plus an
 * optional TextBox linked to the operand. The three constructors differ only in which of these
 * values they fill.
 */
using System.Windows.Forms;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    public class TagOperand
    {
        #region Members

        private int m_iOperandNo;
        private string m_sAllocationNumber;
        private bool m_bIsRepeatChecked;
        private int m_iRepeatCount;
        private TextBox m_txtTag;
        private EnumOperandSettingDataType dataType;
        #endregion

        #region Constructor

        /// <summary>
        /// The defaults are operand 0, an empty allocation number, repeat off, RepeatCount -1 and
        /// no TextBox.
        /// </summary>
        public TagOperand()
        {
            m_iOperandNo = 0;
            m_sAllocationNumber = string.Empty;
            m_bIsRepeatChecked = false;
            m_iRepeatCount = -1;
            m_txtTag = null;
        }

        /// <summary>
        /// Keeps a reference to the given TextBox, so TagNameTextBox returns that same control.
        /// </summary>
        public TagOperand(int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount, TextBox txtTag)
        {
            m_iOperandNo = operandNumber;
            m_sAllocationNumber = allocationNumber;
            m_bIsRepeatChecked = isRepeatChecked;
            m_iRepeatCount = repeatCount;
            m_txtTag = txtTag;
        }
        /// <summary>
        /// Leaves the TextBox null and stores the allocation number exactly as passed, so it can be
        /// null.
        /// </summary>
        public TagOperand(int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount)
        {
            m_iOperandNo = operandNumber;
            m_sAllocationNumber = allocationNumber;
            m_bIsRepeatChecked = isRepeatChecked;
            m_iRepeatCount = repeatCount;
           
        }
        #endregion

        #region Properties

        public int OperandNumber
        {
            get { return m_iOperandNo; }
            set { m_iOperandNo = value; }
        }

        public string AllocationNumber
        {
            get { return m_sAllocationNumber; }
            set { m_sAllocationNumber = value; }
        }

        public bool IsRepeatChecked
        {
            get { return m_bIsRepeatChecked; }
            set { m_bIsRepeatChecked = value; }
        }

        /// <summary>
        /// The parameterless constructor sets -1; the other constructors accept any value.
        /// </summary>
        public int RepeatCount
        {
            get { return m_iRepeatCount; }
            set { m_iRepeatCount = value; }
        }

        /// <summary>
        /// Null unless it was set by the five-argument constructor or by this setter.
        /// </summary>
        public TextBox TagNameTextBox
        {
            get { return m_txtTag; }
            set { m_txtTag = value; }
        }
        #endregion
    }
}
