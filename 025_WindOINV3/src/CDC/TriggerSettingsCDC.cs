/*
 * Defines serializable value types for the parts of a trigger expression: format tokens, operands,
 * operators and parentheses characters. A settings class holds an input set and a visible set of
 * these, each with condition text, data type, trigger type, token lists and a byte list. The copy
 * constructor and Clone build copies with new lists, so editing a copy's lists leaves the source
 * untouched. GetCrossReferenceInformation collects operand device ID strings from both sets, or
 * falls back to each set's condition text.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    #region struct sFormatInfo
    /// <summary>
    /// Pairs a token type with an integer index. Both constructors are private, so other code
    /// creates instances by default initialization and then assigns the public fields.
    /// </summary>
    [Serializable]
    public struct sFormatInfo
    {
        public eTokenType m_eTokenType;
        public int m_iIndex;

        private sFormatInfo(eTokenType a_eTokenType, int iIndex)
        {
            m_eTokenType = a_eTokenType;
            m_iIndex = iIndex;
        }

        private sFormatInfo(sFormatInfo a_SrcFormatInfo)
        {
            m_eTokenType = a_SrcFormatInfo.m_eTokenType;
            m_iIndex = a_SrcFormatInfo.m_iIndex;
        }
    }
    #endregion

    #region struct sTriggerOperandInfo
    /// <summary>
    /// Describes one operand: a text value, a numeric device ID, a double value, the operand kind,
    /// a NOT check state and a device ID as a string. GetCrossReferenceInformation reads only
    /// strDeviceID.
    /// </summary>
    [Serializable]
    public struct sTriggerOperandInfo
    {
        public string m_sVal;
        public UInt64 m_dwDeviceID;
        public double m_dValue;
        public eTriggerOperandType m_eTriggerOperand;
        public eCheckState m_eNotOperator;
        public string strDeviceID;

        /// <summary>
        /// Copies all six fields. For a struct this matches plain assignment; the two strings are
        /// shared by reference but cannot be modified.
        /// </summary>
        public sTriggerOperandInfo(sTriggerOperandInfo a_SrcTriggerOperandInfo)
        {
            m_sVal = a_SrcTriggerOperandInfo.m_sVal;
            m_dValue = a_SrcTriggerOperandInfo.m_dValue;
            m_eTriggerOperand = a_SrcTriggerOperandInfo.m_eTriggerOperand;
            m_dwDeviceID = a_SrcTriggerOperandInfo.m_dwDeviceID;
            m_eNotOperator = a_SrcTriggerOperandInfo.m_eNotOperator;
            strDeviceID = a_SrcTriggerOperandInfo.strDeviceID;
        }
    }
    #endregion

    #region struct sTriggerOperatorInfo
    /// <summary>
    /// Holds an operator as both an enum and a string. Nothing in this struct keeps the two in
    /// agreement.
    /// </summary>
    [Serializable]
    public struct sTriggerOperatorInfo
    {
        public eOperator m_eOperator;
        public string m_sOperator;

        private sTriggerOperatorInfo(sTriggerOperatorInfo a_SrcTriggerOperatorInfo)
        {
            m_eOperator = a_SrcTriggerOperatorInfo.m_eOperator;
            m_sOperator = a_SrcTriggerOperatorInfo.m_sOperator;
        }
    }
    #endregion

    #region struct sParenthesesInfo
    /// <summary>
    /// Holds a single char. Its only constructor is private, so instances come from default
    /// initialization plus field assignment.
    /// </summary>
    [Serializable]
    public struct sParenthesesInfo
    {
        public char m_cChar;

        private sParenthesesInfo(sParenthesesInfo a_SrcParenthesesInfo)
        {
            m_cChar = a_SrcParenthesesInfo.m_cChar;
        }
    }
    #endregion

    /// <summary>
    /// Serializable and ICloneable, so every field type here must also be serializable. That holds
    /// for the marked structs and lists shown.
    /// </summary>
    [Serializable]
    public class TriggerConditionSettingCDC : ICloneable
    {
        #region TriggerOperands Member Fields
        /// <summary>
        /// Input-side token lists. They are public and replaceable, so a caller may set them to
        /// null. The copy constructor tolerates null, but GetCrossReferenceInformation reads
        /// arrInputOperands.Count without a check.
        /// </summary>
        public List<sTriggerOperandInfo> arrInputOperands = new List<sTriggerOperandInfo>();
        public List<sTriggerOperatorInfo> arrInputOperators = new List<sTriggerOperatorInfo>();

        public List<sParenthesesInfo> arrInputParentheses = new List<sParenthesesInfo>();

        /// <summary>
        /// Visible-side token lists, with the same shape and rules as the input lists.
        /// </summary>
        public List<sTriggerOperandInfo> arrVisibleOperands = new List<sTriggerOperandInfo>();
        public List<sTriggerOperatorInfo> arrVisibleOperators = new List<sTriggerOperatorInfo>();
        public List<sParenthesesInfo> arrVisibleParentheses = new List<sParenthesesInfo>();
        #endregion

        #region TriggerFormat Member Fields
        /// <summary>
        /// Format token lists, one per side, copied by value in the copy constructor.
        /// </summary>
        public List<sFormatInfo> arrInputFormatInfo = new List<sFormatInfo>();
        public List<sFormatInfo> arrVisibleFormatInfo = new List<sFormatInfo>();
        /// <summary>
        /// Unlike the lists above, the byte lists have no field initializer. They exist only once a
        /// constructor or the property setter assigns them.
        /// </summary>
        private List<byte> arrInputByteCode;
        private List<byte> arrVisibleByteCode;
        #endregion

        #region Member Fields

        private string inputCondition;
        private eDataType inputDataType;
        private string visibleCondition;
        private eDataType visibleDataType;
        private eTriggerType visibleTriggerType;
        private eTriggerType inputTriggerType;
        private bool onlyWriteChanged;
                #region Output Only Write When Changed
              /// <summary>
              /// True after the parameterless constructor. The copy constructor reads the source's
              /// field directly rather than this property.
              /// </summary>
              public bool OnlyWriteChanged
        {
            set { onlyWriteChanged = value; }
            get { return onlyWriteChanged; }
        }
        
              #endregion


        #endregion
        #region Condition Properties
        /// <summary>
        /// Both condition strings start as String.Empty. GetCrossReferenceInformation returns the
        /// matching one when that side's operand list is empty.
        /// </summary>
        public String InputCondition
        {
            get { return inputCondition; }
            set { inputCondition = value; }
        }

        /// <summary>
        /// Both data types default to E_DT_BIN16_PLUS.
        /// </summary>
        public eDataType InputDataType
        {
            get { return inputDataType; }
            set { inputDataType = value; }
        }

        public String VisibleCondition
        {
            get { return visibleCondition; }
            set { visibleCondition = value; }
        }

        public eDataType VisibleDataType
        {
            get { return visibleDataType; }
            set { visibleDataType = value; }
        }
        /// <summary>
        /// Defaults to E_ALWAYS_VISIBLE, while InputTriggerType defaults to E_ALWAYS_ON.
        /// </summary>
        public eTriggerType VisibleTriggerType
        {
            get { return visibleTriggerType; }
            set { visibleTriggerType = value; }
        }
        public eTriggerType InputTriggerType
        {
            get { return inputTriggerType; }
            set { inputTriggerType = value; }
        }

        #endregion


        #region Sugar Script
        /// <summary>
        /// The getter returns the live list, so caller edits change this object. The setter stores
        /// the reference as given, even null.
        /// </summary>
        public List<byte> ArrInputByteCode
        {
            get { return arrInputByteCode; }
            set { arrInputByteCode = value; }
        }

        public List<byte> ArrVisibleByteCode
        {
            get { return arrVisibleByteCode; }
            set { arrVisibleByteCode = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The field initializers have already created the public lists, and this constructor
        /// replaces them with new empty ones. This is the only constructor that is sure to create
        /// both byte lists.
        /// </summary>
        public TriggerConditionSettingCDC()
        {
            inputDataType = eDataType.E_DT_BIN16_PLUS;
            visibleDataType = eDataType.E_DT_BIN16_PLUS;
            visibleTriggerType = eTriggerType.E_ALWAYS_VISIBLE;
            inputTriggerType = eTriggerType.E_ALWAYS_ON;
            inputCondition = String.Empty;
            visibleCondition = String.Empty;
            onlyWriteChanged= true;

            arrInputOperands = new List<sTriggerOperandInfo>();
            arrInputOperators = new List<sTriggerOperatorInfo>();
            arrInputParentheses = new List<sParenthesesInfo>();
            arrInputFormatInfo = new List<sFormatInfo>();
            arrInputByteCode = new List<byte>();

            arrVisibleFormatInfo = new List<sFormatInfo>();
            arrVisibleOperands = new List<sTriggerOperandInfo>();
            arrVisibleOperators = new List<sTriggerOperatorInfo>();
            arrVisibleParentheses = new List<sParenthesesInfo>();
            arrVisibleByteCode = new List<byte>();
        }

        /// <summary>
        /// Throws NullReferenceException for a null argument, because it reads the argument's
        /// properties immediately. Field initializers run before this body, so a null public list
        /// in the source leaves the copy with its own empty list. A null byte list leaves the
        /// copy's byte list null, since those fields have no initializer.
        /// </summary>
        public TriggerConditionSettingCDC(TriggerConditionSettingCDC triggerConditionSettingsCDC)
        {
            inputDataType = triggerConditionSettingsCDC.InputDataType;
            visibleDataType = triggerConditionSettingsCDC.VisibleDataType;
            inputCondition = triggerConditionSettingsCDC.InputCondition;
            visibleCondition = triggerConditionSettingsCDC.VisibleCondition;
            visibleTriggerType = triggerConditionSettingsCDC.VisibleTriggerType;
            inputTriggerType = triggerConditionSettingsCDC.InputTriggerType;
            onlyWriteChanged = triggerConditionSettingsCDC.onlyWriteChanged;

            if (triggerConditionSettingsCDC.arrInputFormatInfo != null)
            {
                // new List copies the elements, and the elements are structs, so each is copied by
                // value. Later edits to either object's lists do not affect the other.
                arrInputFormatInfo = new List<sFormatInfo>(triggerConditionSettingsCDC.arrInputFormatInfo);
            }
            if (triggerConditionSettingsCDC.arrInputOperands != null)
            {
                arrInputOperands = new List<sTriggerOperandInfo>(triggerConditionSettingsCDC.arrInputOperands);
            }
            if (triggerConditionSettingsCDC.arrInputOperators != null)
            {
                arrInputOperators = new List<sTriggerOperatorInfo>(triggerConditionSettingsCDC.arrInputOperators);
            }
            if (triggerConditionSettingsCDC.arrInputParentheses != null)
            {
                arrInputParentheses = new List<sParenthesesInfo>(triggerConditionSettingsCDC.arrInputParentheses);
            }

            if (triggerConditionSettingsCDC.arrVisibleFormatInfo != null)
            {
                arrVisibleFormatInfo = new List<sFormatInfo>(triggerConditionSettingsCDC.arrVisibleFormatInfo);
            }
            if (triggerConditionSettingsCDC.arrVisibleOperands != null)
            {
                arrVisibleOperands = new List<sTriggerOperandInfo>(triggerConditionSettingsCDC.arrVisibleOperands);
            }
            if (triggerConditionSettingsCDC.arrVisibleOperators != null)
            {
                arrVisibleOperators = new List<sTriggerOperatorInfo>(triggerConditionSettingsCDC.arrVisibleOperators);
            }
            if (triggerConditionSettingsCDC.arrVisibleParentheses != null)
            {
                arrVisibleParentheses = new List<sParenthesesInfo>(triggerConditionSettingsCDC.arrVisibleParentheses);
            }
            // The source's byte lists are read through their properties, which return the same
            // references as the fields.
            if (triggerConditionSettingsCDC.ArrInputByteCode != null)
            {
                arrInputByteCode = new List<byte>(triggerConditionSettingsCDC.ArrInputByteCode);
            }
            if (triggerConditionSettingsCDC.ArrVisibleByteCode != null)
            {
                arrVisibleByteCode = new List<byte>(triggerConditionSettingsCDC.ArrVisibleByteCode);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can return its own type. This base version always builds a
        /// TriggerConditionSettingCDC through the copy constructor.
        /// </summary>
        public virtual object Clone()
        {
            return new TriggerConditionSettingCDC(this);
        }

        #endregion

        /// <summary>
        /// Builds the result from the input side first, then the visible side. Duplicate entries
        /// are kept. Example: input operands whose strDeviceID values are "D1", null and "D2", with
        /// no visible operands and VisibleCondition "X", give ["D1", "D2", "X"].
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            List<string> szCrrossInformation = new List<string>();
            // When the list has entries, each non-null strDeviceID is added in list order. If
            // every ID is null, this side adds nothing.
            if (arrInputOperands.Count > 0)
            {
                for (int i = 0; i < arrInputOperands.Count; i++)
                {
                    if (arrInputOperands[i].strDeviceID != null)
                        szCrrossInformation.Add(arrInputOperands[i].strDeviceID);
                }
            }
            else
            {
                // With no operands, the raw condition text is added instead. That text may be null
                // if it was set to null through the property.
                szCrrossInformation.Add(InputCondition);
            }

            // Same rule for the visible side. This throws if arrVisibleOperands has been set to
            // null.
            if (arrVisibleOperands.Count > 0)
            {
                for (int i = 0; i < arrVisibleOperands.Count; i++)
                {
                    if (arrVisibleOperands[i].strDeviceID != null)
                        szCrrossInformation.Add(arrVisibleOperands[i].strDeviceID);
                }
            }
            else
            {
                szCrrossInformation.Add(VisibleCondition);
            }
            return szCrrossInformation;
        }
    }
}
