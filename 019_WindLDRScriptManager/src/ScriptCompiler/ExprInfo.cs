/*
 * Per-expression state the compiler passes around while parsing. It holds signedness, device type,
 * bit and NOT flags, operator and bracket counts inside a condition, and an attribute value as
 * sbyte, int and double. It also holds the device indices that feed the compiler's device filter
 * table and the device names gathered for offset functions.
 */
using System.Collections.Generic;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class ExprInfo
    {
        public int m_nAtribTip;
        public int m_nAtribLValue;
        public int m_bSigned;
        public int m_bOperatorLogical;
        public eDeviceType m_eDeviceType;
        public int m_bIsBitValue;
        public int m_bCanUseNot;
        public bool m_bIsMemcmp;
        public int m_nOperatorCountInCond;
        public int m_nBracketCountInCond;
        public sbyte m_cAttribValue;
        public int m_nAttribValue;
        public double m_dAttribValue;

        /// <summary>
        /// The setter replaces the list reference, so an assigned list is shared with wherever it
        /// came from.
        /// </summary>
        public List<int> DeviceIndexList
        {
            get { return deviceIndexList; }
            set { deviceIndexList = value; }
        }

        private List<int> deviceIndexList = new List<int>();
        public List<string> m_OffsetDevFuncDevices = new List<string>();

        public ExprInfo(int a_bSigned)
        {
            m_nAtribTip = 0;
            m_nAtribLValue = 0;
            m_bSigned = a_bSigned;
            // A new expression may take a comparison or "!" until an arithmetic or XOR operator
            // clears this.
            m_bOperatorLogical = 1;
            m_eDeviceType = eDeviceType.E_INVALID_DEVICETYPE;
            m_bIsBitValue = 0;
            m_bCanUseNot = 1;
            m_cAttribValue = 0;
            m_nAttribValue = 0;
            m_dAttribValue = 0d;
            m_bIsMemcmp = false;
            m_nOperatorCountInCond = 0;
            m_nBracketCountInCond = 0;
            m_OffsetDevFuncDevices = new List<string>();
        }

        /// <summary>
        /// Copies the type and flag fields, plus the offset device names by content so that list is
        /// not shared. The three attribute values, m_bIsMemcmp and DeviceIndexList stay as they
        /// were on this object.
        /// </summary>
        public ExprInfo CopyFrom(ExprInfo a_ExprInfo)
        {
            if (this != a_ExprInfo)
            {
                m_bOperatorLogical = a_ExprInfo.m_bOperatorLogical;
                m_nAtribTip = a_ExprInfo.m_nAtribTip;
                m_nAtribLValue = a_ExprInfo.m_nAtribLValue;
                m_bSigned = a_ExprInfo.m_bSigned;
                m_eDeviceType = a_ExprInfo.m_eDeviceType;
                m_bIsBitValue = a_ExprInfo.m_bIsBitValue;
                m_bCanUseNot = a_ExprInfo.m_bCanUseNot;
                m_nOperatorCountInCond = a_ExprInfo.m_nOperatorCountInCond;
                m_nBracketCountInCond = a_ExprInfo.m_nBracketCountInCond;
                m_OffsetDevFuncDevices.Clear();
                m_OffsetDevFuncDevices.AddRange(a_ExprInfo.m_OffsetDevFuncDevices);
            }
            return this;
        }
    }
}
