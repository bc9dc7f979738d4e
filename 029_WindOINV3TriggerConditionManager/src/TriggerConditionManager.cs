/*
 * Keeps a registry of trigger condition settings keyed by a numeric ID, gives each new
 * registration the lowest free ID, and rebuilds condition text from each setting's token lists.
 * Registration, lookup and formatting each have a Common* form that takes the map as an argument.
 * The same logic can therefore run against m_RegTrigCondtnMap, through the short wrapper methods,
 * or against any other map such as TempRegTrigCondtnMap. Validation goes to a TrigCondtnParser
 * built per call. CheckTriggerConditionText wraps that validation with warning dialogs and caches
 * the data type and CDC that TriggerCondition_ValidateOnOKClick later reuses, so that method
 * relies on CheckTriggerConditionText having run first on the same instance. A shared instance is
 * reachable through Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using WindLDR.Globals.ResourceManagement;

using WindOINV3.CDC;
using WindOINV4.TagManager;

namespace WindOINV3.TriggerConditionManager
{
    /// <summary>
    /// Instance fields, including both maps and the values cached by CheckTriggerConditionText,
    /// make up the object's serialized state; the static Default instance is not part of it.
    /// </summary>
    [Serializable]
    public class TriggerConditionManager
    {
        #region Data Members
        /// <summary>
        /// Created when the type initializes; the setter on Default lets callers swap in another
        /// instance, after which every Default-based call works on that instance's maps.
        /// </summary>
        private static TriggerConditionManager _default = new TriggerConditionManager();
        /// <summary>
        /// Registry of settings keyed by trigger condition ID.
        /// CommonRegisterOrUpdateDeleteTriggerCondtn assigns IDs from 1 upward and reuses the
        /// lowest gap, so keys are expected to be distinct positive numbers.
        /// </summary>
        private Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> m_RegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>();
        /// <summary>
        /// Maps operator text such as "&gt;=" to its eOperator value; filled by LoadOperators in
        /// the parameterless constructor.
        /// </summary>
        private Dictionary<string, eOperator> m_OperatorToEnumMap = new Dictionary<string, eOperator>();

        //Parsing operators
        private const char OP_DOT = '.';
        private const char OP_LOG = 'e';
        /// <summary>
        /// Exponent markers that CanConvertToFloatData looks for after lowercasing its input, so
        /// "E+" and "E-" match as well.
        /// </summary>
        private const string OP_POSITIVELOG = "e+";
        private const string OP_NEGATIVELOG = "e-";
        /// <summary>
        /// CanConvertToFloatData accepts a minus only as the first character; a leading plus is
        /// never accepted as a sign there.
        /// </summary>
        private const char OP_MINUS = '-';
        private const char OP_PLUS = '+';
        #endregion

        #region Properties
        public static TriggerConditionManager Default
        {
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers that add or remove entries
        /// directly bypass the ID allocation done on registration.
        /// </summary>
        public Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> RegTrigCondtnMap
        {
            get { return m_RegTrigCondtnMap; }
        }

        public Dictionary<string, eOperator> OperatorToEnumMap
        {
            get { return m_OperatorToEnumMap; }
        }

        /// <summary>
        /// A second registry of the same shape; because the Common* methods take the map as a
        /// parameter, the same register, lookup and format logic can run on it without touching
        /// m_RegTrigCondtnMap.
        /// </summary>
        public Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> TempRegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>();

        /// <summary>
        /// Cached by CheckTriggerConditionText and read back by TriggerCondition_ValidateOnOKClick;
        /// until the first such call it holds the enum's default value.
        /// </summary>
        private eDataType tcDataType;
        /// <summary>
        /// Cached together with tcDataType; it stays null until CheckTriggerConditionText has run,
        /// and that null is what TriggerCondition_ValidateOnOKClick would then hand to the parser.
        /// </summary>
        private TriggerConditionCDC triggerConditionCDC;
        #endregion

        public TriggerConditionManager()
        {
            // Dictionary.Add throws on a repeated key, so the map has to be empty before
            // LoadOperators runs.
            OperatorToEnumMap.Clear();
            LoadOperators();
        }

        /// <summary>
        /// Adopts the caller's dictionary as the registry itself, so later registrations through
        /// this instance change the caller's map. LoadOperators is not called here, so
        /// OperatorToEnumMap stays empty on instances built this way.
        /// </summary>
        public TriggerConditionManager(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> m_RegTrigCondtnMaplocal,
            int TriggerIDGeneratorlocal)
        {
            m_RegTrigCondtnMap = m_RegTrigCondtnMaplocal;
        }

        /// <summary>
        /// Adds, updates or removes one entry in the given map, keyed by the CDC's
        /// DeviceORTriggerCondtnID. Nothing happens when either object is null, or when deleting an
        /// ID that is not in the map. A new entry always gets a freshly allocated ID written back
        /// into the CDC, replacing whatever ID it carried before.
        /// </summary>
        public void CommonRegisterOrUpdateDeleteTriggerCondtn(TriggerConditionCDC objTriggerConditionCDC,
            TriggerConditionSettingCDC objTriggerConditionSettingCDC, bool isDelete,
            Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> localRegTrigCondtnMap)
        {
            if (null != objTriggerConditionCDC && null != objTriggerConditionSettingCDC)
            {
                
                if (localRegTrigCondtnMap.TryGetValue(objTriggerConditionCDC.DeviceORTriggerCondtnID,
                    out RegCondtnOccuranceData.sRegCondtnOccuranceData existingProperty))
                {
                    if (!isDelete)
                    {
                        // The entry was read out through TryGetValue into a local, so it is stored
                        // back under the same key; for a value-type entry the change would
                        // otherwise stay on the local copy only.
                        existingProperty.m_TriggerCondtnSettingCDC = objTriggerConditionSettingCDC;
                        localRegTrigCondtnMap[objTriggerConditionCDC.DeviceORTriggerCondtnID] = existingProperty;
                                            
                    }
                    else
                    {
                        localRegTrigCondtnMap.Remove(objTriggerConditionCDC.DeviceORTriggerCondtnID);
                        // Resetting the ID to 0 marks the CDC as unregistered; 0 is never handed
                        // out, since allocation starts at 1.
                        objTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                    }
                }
                else
                {
                    if (!isDelete)
                    {
                        // Keys are sorted ascending so that position i can be compared with ID
                        // i+1, the value it would hold if the IDs ran 1..n with no gaps.
                        var Keys = new List<UInt64>(localRegTrigCondtnMap.Keys).OrderBy(key => key);
                        List<ulong> sortedKeys = Keys.ToList();
                        // When the largest key differs from the count, some number in 1..n is
                        // missing, and the search below finds the lowest one.
                        if (sortedKeys.Count > 0 &&
                            ((ulong)sortedKeys[sortedKeys.Count -1]) != (ulong)localRegTrigCondtnMap.Count)
                        {
                            ulong low = 0;
                            // high starts at the last index, n-1, and the search narrows to the
                            // first index whose key is not index+1.
                            ulong high = (ulong)localRegTrigCondtnMap.Count - 1;
                            // Every index before low still matches its ID. Example with keys {1,
                            // 2, 4, 5}: low 0, high 3; mid 1 holds 2, so low becomes 2; mid 2
                            // holds 4 rather than 3, so high becomes 2; the loop stops at low 2
                            // and the new ID is 3.
                            while (low < high)
                            {
                                ulong mid = (low + high) / 2;
                                if (sortedKeys[(int)mid] == mid + 1)
                                    low = mid + 1;
                                else if (sortedKeys[(int)mid] != mid + 1)
                                    high = mid;
                            }
                            // low is the index of the first gap, and IDs are one-based, hence the
                            // +1.
                            objTriggerConditionCDC.DeviceORTriggerCondtnID = low + 1;
                        }
                        else
                        {
                            // No gap, so the keys are exactly 1..n and the next ID is n+1; an
                            // empty map gives ID 1, and keys {1, 2, 3} give 4.
                            objTriggerConditionCDC.DeviceORTriggerCondtnID = (ulong)sortedKeys.Count + 1;
                        }


                        // Dictionary.Add throws on a duplicate key; with distinct positive keys,
                        // the ID chosen above is never already present.
                        localRegTrigCondtnMap.Add(objTriggerConditionCDC.DeviceORTriggerCondtnID,
                            new RegCondtnOccuranceData.sRegCondtnOccuranceData(objTriggerConditionSettingCDC));
                    }
                }
            }
        }

        /// <summary>
        /// Works on the instance's own registry; isDelete defaults to false, so a plain call adds
        /// or updates.
        /// </summary>
        public void RegisterTriggerCondtn(TriggerConditionCDC objTriggerConditionCDC,TriggerConditionSettingCDC objTriggerConditionSettingCDC,
            bool isDelete = false)
        {
            CommonRegisterOrUpdateDeleteTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingCDC, isDelete, m_RegTrigCondtnMap);
        }

        /// <summary>
        /// Function added to Clear for While On/While Off enable. The mechanism used to preserve these 15, 11 etc
        /// fields data in CDC is the hex numbers added in binaryIO.
        /// Since for Rising Edge and Falling edge, 15 and 11 have been introduced so these fields have to be initialized
        /// when trigger condition is changed previously frm while on/while off to Rising Eddge.
        /// </summary>
        public void ClearInputTriggerCondition(TriggerConditionSettingCDC objTriggerConditionSettingsCDC)
        {
            // Only the five Input lists are emptied; the Visible lists and the InputCondition text
            // are left as they are.
            objTriggerConditionSettingsCDC.ArrInputByteCode.Clear();
            objTriggerConditionSettingsCDC.arrInputFormatInfo.Clear();
            objTriggerConditionSettingsCDC.arrInputOperands.Clear();
            objTriggerConditionSettingsCDC.arrInputOperators.Clear();
            objTriggerConditionSettingsCDC.arrInputParentheses.Clear();
        }

        /// <summary>
        /// Visible counterpart of ClearInputTriggerCondition: it empties the five Visible lists and
        /// leaves the Input lists and the VisibleCondition text untouched.
        /// </summary>
        public void ClearVisibleTriggerCondition(TriggerConditionSettingCDC objTriggerConditionSettingsCDC)
        {
            objTriggerConditionSettingsCDC.ArrVisibleByteCode.Clear();
            objTriggerConditionSettingsCDC.arrVisibleFormatInfo.Clear();
            objTriggerConditionSettingsCDC.arrVisibleOperands.Clear();
            objTriggerConditionSettingsCDC.arrVisibleOperators.Clear();
            objTriggerConditionSettingsCDC.arrVisibleParentheses.Clear();
        }

        /// <summary>
        /// Returns the condition text for an ID, or an empty string if the ID is not registered in
        /// the given map.
        /// </summary>
        public string CommonGetTriggerConditionScript(ulong TriggerID,bool isForDisplay,
           Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> localRegTrigCondtnMap)
        {
            string szCondtion = string.Empty;

            if (localRegTrigCondtnMap.TryGetValue(TriggerID,
                out RegCondtnOccuranceData.sRegCondtnOccuranceData existingProperty))
            {
                // This stored text is returned only if the setting object is null; otherwise
                // FormatTriggerCondition discards it and rebuilds the text from the token lists.
                szCondtion = existingProperty.m_TriggerCondtnSettingCDC.InputCondition;
                FormatTriggerCondition(ref szCondtion, isForDisplay, existingProperty.m_TriggerCondtnSettingCDC);
            }
            return szCondtion;
        }
        /// <summary>
        /// isForDisplay defaults to true, which selects the display form of device addresses.
        /// </summary>
        public string GetTriggerConditionScript(ulong TriggerID,bool isForDisplay = true)
        {
            return CommonGetTriggerConditionScript(TriggerID, isForDisplay, m_RegTrigCondtnMap);
        }

        public string CommonGetVisibleTriggerConditionScript(ulong TriggerID, bool isForDisplay,
           Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> localRegTrigCondtnMap)
        {
            string szCondtion = string.Empty;

            if (localRegTrigCondtnMap.TryGetValue(TriggerID,
                out RegCondtnOccuranceData.sRegCondtnOccuranceData existingProperty))
            {
                // Same pattern as the Input lookup: the stored VisibleCondition is replaced by
                // text rebuilt from the Visible token lists unless the setting object is null.
                szCondtion = existingProperty.m_TriggerCondtnSettingCDC.VisibleCondition;
                FormatTriggerConditionForVisibleCondition(ref szCondtion, isForDisplay,
                    existingProperty.m_TriggerCondtnSettingCDC);
            }
            return szCondtion;
        }
        public string GetTriggerVisibleConditionScript(ulong TriggerID, bool isForDisplay = true)
        {
            return CommonGetVisibleTriggerConditionScript(TriggerID, isForDisplay, m_RegTrigCondtnMap);
        }


        /// <summary>
        /// Validate the condition.
        /// </summary>
        public bool ValidateCondition(ref TriggerConditionCDC objTriggerConditionCDC,
            ref TriggerConditionSettingCDC objTriggerConditionSettingCDC, ref string errMessage, bool isVisibleCondition = false,bool ignoreCompileError = false,bool isInternalOnly = false)
        {
            // A new parser is built on every call from the CDC, the settings and the
            // ignoreCompileError flag; the other two flags go to the parser's ValidateCondition.
            TrigCondtnParser tgcParser = new TrigCondtnParser(objTriggerConditionCDC, objTriggerConditionSettingCDC, ignoreCompileError);

            return tgcParser.ValidateCondition(ref errMessage, isVisibleCondition,isInternalOnly);
        }

        /// <summary>
        /// Maps a trigger type to its localized label from XMLResourceManager; any type without a
        /// case here yields an empty string.
        /// </summary>
        public string GetTriggerTypeString(eTriggerType triggerType)
        {
            string strType = string.Empty;

            switch (triggerType)
            {
                case eTriggerType.E_ALWAYS_ON:
                    strType = XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50");
                    break;

                case eTriggerType.E_WHILE_ON:
                    strType = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_ON_50");
                    break;

                case eTriggerType.E_WHILE_OFF:
                    strType = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_OFF_50");
                    break;

                case eTriggerType.E_SATISFY_THE_CONDITION:
                    strType = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50");
                    break;

                case eTriggerType.E_RISING_EDGE:
                    strType = XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50");
                    break;

                case eTriggerType.E_FALLING_EDGE:
                    strType = XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50");
                    break;

                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    strType = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_SATISFYING_THE_CONDITION_50");
                    break;

                case eTriggerType.E_TIMER_CONDITION:
                    strType = XMLResourceManager.Default.GetMLString("WNV_FIXED_PERIOD_50");
                    break;
            }

            return strType;
        }

        public TriggerConditionSettingCDC GetTriggerConditionSettingCDC(ulong TriggerID)
        {
            return CommonGetTriggerConditionSettingCDC(TriggerID, m_RegTrigCondtnMap);
        }

        /// <summary>
        /// An unregistered ID yields a freshly constructed setting object rather than null, so
        /// callers can read the result without a null check.
        /// </summary>
        public TriggerConditionSettingCDC CommonGetTriggerConditionSettingCDC(ulong TriggerID,
            Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> LocalRegTrigCondtnMap)
        {
            TriggerConditionSettingCDC retObj = new TriggerConditionSettingCDC();

            if (LocalRegTrigCondtnMap.TryGetValue(TriggerID,
                out RegCondtnOccuranceData.sRegCondtnOccuranceData existingProperty))
            {
                retObj = existingProperty.m_TriggerCondtnSettingCDC;
            }

            return retObj;
        }


        #region Methods
        /// <summary>
        /// Rebuilds condition text from the Input token lists. arrInputFormatInfo gives the token
        /// order, and each entry's m_iIndex points into the operand, operator or parentheses list
        /// chosen by its token type. A null setting object returns with condtion unchanged;
        /// otherwise the incoming text is discarded. Tokens with an out-of-range index, operators
        /// marked invalid or Nothing, and unknown token types produce no text.
        /// </summary>
        public void FormatTriggerCondition(ref string condtion, bool isForDisplay, TriggerConditionSettingCDC objTriggerConditionSettingCDC)
        {
            string szNotOperator = "~";

            if (null == objTriggerConditionSettingCDC)
                return;

            condtion = string.Empty;
            for (int i = 0; i < objTriggerConditionSettingCDC.arrInputFormatInfo.Count; i++)
            {
                string strData = string.Empty;
                sFormatInfo objFormatInfo = objTriggerConditionSettingCDC.arrInputFormatInfo[i];

                // Tokens are joined by single spaces. The space is added before the token is
                // checked, so a token skipped further down still leaves a space behind.
                if (!string.IsNullOrEmpty(condtion))
                    condtion += " ";

                switch (objFormatInfo.m_eTokenType)
                {
                    case eTokenType.E_DEVICE_OR_VAL:
                        {
                            if (objFormatInfo.m_iIndex < 0 || objFormatInfo.m_iIndex >= objTriggerConditionSettingCDC.arrInputOperands.Count)
                                continue;

                            sTriggerOperandInfo objTriggerOperandInfo = objTriggerConditionSettingCDC.arrInputOperands[objFormatInfo.m_iIndex];

                            if (objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_VALUE || 
                                objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_TIMER_PERIOD)
                            {
                                // Float32 conditions print the number with invariant culture, so
                                // the decimal separator is always '.', and
                                // Helper.FormTextForFloat32 then adjusts that text.
                                if (eDataType.E_DT_FLOAT32 == objTriggerConditionSettingCDC.InputDataType)
                                {
                                    strData = objTriggerOperandInfo.m_dValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    Helper.FormTextForFloat32(ref strData, "0");
                                }
                                else
                                {
                                    // Other data types print a whole number; Convert.ToInt64
                                    // rounds halves to even, so 2.5 prints as 2 and 3.5 as 4.
                                    strData = string.Format("{0:D}", Convert.ToInt64(objTriggerOperandInfo.m_dValue));
                                }
                            }
                            else if (objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                            {
                                if (!string.IsNullOrEmpty(objTriggerOperandInfo.m_sVal))
                                {
                                    // The '@' operand is kept as is, without brackets.
                                    if (objTriggerOperandInfo.m_sVal.Equals("@"))
                                    {
                                        strData = objTriggerOperandInfo.m_sVal;
                                    }
                                    else
                                    {
                                        // Display mode resolves the address from strDeviceID,
                                        // while the other mode converts m_sVal; both results are
                                        // wrapped in square brackets.
                                        if (isForDisplay)
                                            strData = Convert.ToString("[" + NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                                objTriggerOperandInfo.strDeviceID, true) + "]");
                                        else
                                            strData = Convert.ToString("[" + NV3HelperFunctions.GetDeviceAddressForCDCValues(
                                                objTriggerOperandInfo.m_sVal) + "]");
                                    }
                                }
                                else
                                {
                                    // With no m_sVal, a lone operand is shown as a bare display
                                    // address. Two or more operands get brackets, in display or
                                    // CDC form according to isForDisplay.
                                    if (isForDisplay && objTriggerConditionSettingCDC.arrInputOperands.Count > 1)
                                        strData = "[" + NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                            objTriggerOperandInfo.strDeviceID, true) + "]";
                                    else if(objTriggerConditionSettingCDC.arrInputOperands.Count > 1)
                                        strData = "[" + NV3HelperFunctions.GetDeviceAddressForCDCValues(
                                            objTriggerOperandInfo.strDeviceID) + "]";
                                    else
                                        strData = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                            objTriggerOperandInfo.strDeviceID, true);
                                }
                            }

                            // A checked NOT adds a '~' prefix; for operand types not handled above
                            // only that prefix is added, since strData stays empty.
                            condtion +=
                                ((eCheckState.E_CHECKED == objTriggerOperandInfo.m_eNotOperator) ? szNotOperator : string.Empty) + strData;

                            continue;
                        }
                    case eTokenType.E_BINARY_OPERATOR:
                        {
                            if (objFormatInfo.m_iIndex < 0 || objFormatInfo.m_iIndex >= objTriggerConditionSettingCDC.arrInputOperators.Count)
                                continue;

                            sTriggerOperatorInfo objTriggerOperatorInfo = objTriggerConditionSettingCDC.arrInputOperators[objFormatInfo.m_iIndex];

                            if (eOperator.E_INVALID_Operator == objTriggerOperatorInfo.m_eOperator || eOperator.E_NOTHING == objTriggerOperatorInfo.m_eOperator)
                                continue;

                            // The stored operator text is appended as is, not a string derived
                            // from the enum.
                            condtion += objTriggerOperatorInfo.m_sOperator;

                            continue;
                        }
                    case eTokenType.E_PARENTHESES:
                        if (objFormatInfo.m_iIndex >= 0 && objFormatInfo.m_iIndex < objTriggerConditionSettingCDC.arrInputParentheses.Count)
                        {
                            sParenthesesInfo objTriggerParenthesesInfo = objTriggerConditionSettingCDC.arrInputParentheses[objFormatInfo.m_iIndex];
                            condtion += objTriggerParenthesesInfo.m_cChar.ToString();
                        }
                        // break and continue have the same effect here, because nothing follows
                        // the switch in the loop body.
                        break;
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Same token walk as FormatTriggerCondition, but it reads the Visible lists and
        /// VisibleDataType instead of the Input ones.
        /// </summary>
        public void FormatTriggerConditionForVisibleCondition(ref string condtion, bool isForDisplay, 
            TriggerConditionSettingCDC objTriggerConditionSettingCDC)
        {
            string szNotOperator = "~";

            if (null == objTriggerConditionSettingCDC)
                return;

            condtion = string.Empty;
            for (int i = 0; i < objTriggerConditionSettingCDC.arrVisibleFormatInfo.Count; i++)
            {
                string strData = string.Empty;
                sFormatInfo objFormatInfo = objTriggerConditionSettingCDC.arrVisibleFormatInfo[i];

                if (!string.IsNullOrEmpty(condtion))
                    condtion += " ";

                switch (objFormatInfo.m_eTokenType)
                {
                    case eTokenType.E_DEVICE_OR_VAL:
                        {
                            if (objFormatInfo.m_iIndex < 0 || objFormatInfo.m_iIndex >= 
                                objTriggerConditionSettingCDC.arrVisibleOperands.Count)
                                continue;

                            sTriggerOperandInfo objTriggerOperandInfo = objTriggerConditionSettingCDC.arrVisibleOperands[objFormatInfo.m_iIndex];

                            if (objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_VALUE ||
                                objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_TIMER_PERIOD)
                            {
                                if (eDataType.E_DT_FLOAT32 == objTriggerConditionSettingCDC.VisibleDataType)
                                {
                                    strData = objTriggerOperandInfo.m_dValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    Helper.FormTextForFloat32(ref strData, "0");
                                }
                                else
                                {
                                    // Same rounding as the Input version: Convert.ToInt64 rounds
                                    // halves to even before the whole number is printed.
                                    strData = string.Format("{0:D}", Convert.ToInt64(objTriggerOperandInfo.m_dValue));
                                }
                            }
                            else if (objTriggerOperandInfo.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                            {
                                if (!string.IsNullOrEmpty(objTriggerOperandInfo.m_sVal))
                                {
                                    if (objTriggerOperandInfo.m_sVal.Equals("@"))
                                    {
                                        strData = objTriggerOperandInfo.m_sVal;
                                    }
                                    else
                                    {
                                        if (isForDisplay)
                                            strData = Convert.ToString("[" + NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                                objTriggerOperandInfo.strDeviceID, true) + "]");
                                        else
                                            strData = Convert.ToString("[" + NV3HelperFunctions.GetDeviceAddressForCDCValues(
                                                objTriggerOperandInfo.m_sVal) + "]");
                                    }
                                }
                                else
                                {
                                    // Unlike the Input version, a multi-operand condition without
                                    // m_sVal is bracketed only in display mode. Otherwise the bare
                                    // display address is used, never the CDC form.
                                    if (isForDisplay && 
                                        objTriggerConditionSettingCDC.arrVisibleOperands.Count > 1)
                                        strData = Convert.ToString("[" + NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                            objTriggerOperandInfo.strDeviceID, true) + "]");
                                    else
                                        strData = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objTriggerOperandInfo.strDeviceID, true);
                                }
                            }

                            condtion +=
                                ((eCheckState.E_CHECKED == objTriggerOperandInfo.m_eNotOperator) ? szNotOperator : string.Empty) + strData;

                            continue;
                        }
                    case eTokenType.E_BINARY_OPERATOR:
                        {
                            if (objFormatInfo.m_iIndex < 0 || objFormatInfo.m_iIndex >= 
                                objTriggerConditionSettingCDC.arrVisibleOperators.Count)
                                continue;

                            sTriggerOperatorInfo objTriggerOperatorInfo = objTriggerConditionSettingCDC.arrVisibleOperators[objFormatInfo.m_iIndex];

                            if (eOperator.E_INVALID_Operator == objTriggerOperatorInfo.m_eOperator || 
                                eOperator.E_NOTHING == objTriggerOperatorInfo.m_eOperator)
                                continue;

                            condtion += objTriggerOperatorInfo.m_sOperator;

                            continue;
                        }
                    case eTokenType.E_PARENTHESES:
                        if( objFormatInfo.m_iIndex >= 0 && objFormatInfo.m_iIndex < 
                            objTriggerConditionSettingCDC.arrVisibleParentheses.Count)
                        {
                            sParenthesesInfo objTriggerParenthesesInfo = objTriggerConditionSettingCDC.arrVisibleParentheses[objFormatInfo.m_iIndex];
                            // Parentheses are appended as their single stored character.
                            condtion += objTriggerParenthesesInfo.m_cChar.ToString();
                        }
                        break;
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Strips one leading '[' and one trailing ']' only when both are present, then trims.
        /// Because trimming comes last, " [D0] " keeps its brackets and becomes "[D0]", while
        /// "[D0]" becomes "D0".
        /// </summary>
        public void DeleteBracketsFromTriggerCondition(ref string m_sCondition)
        {
            if (m_sCondition.StartsWith('['.ToString()))
            {
                if (m_sCondition.EndsWith(']'.ToString()))
                {
                    m_sCondition = m_sCondition.Remove(0, 1);
                    m_sCondition = m_sCondition.Remove((m_sCondition.Length - 1), 1);
                }
            }
            m_sCondition = m_sCondition.Trim();
        }
 
        private void DeleteZerosFromDecimalPart(ref string Data)
        {
            float value = 0.0f;
            // Text that float.TryParse rejects under the current culture is treated as 0.
            if(!float.TryParse(Data, out value))
                value = 0.0f;

            int length = Data.Length;
            string FormatLength = string.Empty;

            // Finds the radix of Double point.
            int RadixIndex = Data.IndexOf('.');

            // If dosen't find the radix then return.
            if(-1 == RadixIndex)
                return;

            string DecimalData = Data.Substring(RadixIndex + 1,length - 2);
            int DecimalLength  = DecimalData.Length;

            if(DecimalLength > 1)
            {
                int count = 0; // Counts the number of zero's.

                for(int i = (DecimalLength - 1); i >= 0; i--)
                {
                    if(('0' != DecimalData[i]))
                        break;

                    count++;
                }
                
                DecimalData = DecimalData.Substring(0,DecimalLength); 
                int Length  = DecimalData.Length;

                FormatLength = string.Format("{0:d}", Length);

                string format = "0:F";

                format = format + FormatLength;
                Data = string.Format(format, value);
            }
           
        }

        /// <summary>
        /// Checks character by character that the text has the shape of a decimal number, without
        /// parsing it. Allowed are digits, an optional leading '-', at most one '.', and one
        /// exponent marker "e+" or "e-" in either case. Only the characters present are checked, so
        /// an empty string, or a lone '-' or '.', returns true.
        /// </summary>
        public bool CanConvertToFloatData(string DataToConvert)
        {
            bool bStatus = true;
            int length = DataToConvert.Length;
            int indexPlus = 0;
            int iRadix = 0;
            string strValueString = DataToConvert;
            
            strValueString = strValueString.ToLowerInvariant();
            // Only the first "e+" is searched for, and "e-" only when there is no "e+"; this
            // position is where the scan later skips two characters.
            indexPlus = strValueString.IndexOf(OP_POSITIVELOG);
            if (-1 == indexPlus)
                indexPlus = strValueString.IndexOf(OP_NEGATIVELOG);

            int i = 0;
            bool result = false;

            // length limits the number of passes while i can jump by two at the exponent marker;
            // the index check below ends the scan when i runs past the end.
            while(length-- != 0)
            {
                result = false;

                if (i >= strValueString.Length)
                    break;

                result = Char.IsDigit(strValueString[i]);
                if(!result)
                {
                    // At index 0 only '-' or '.' may stand in for a digit; the exponent marker is
                    // not accepted there, so "e+5" fails.
                    if(0 == i)
                    {
                        if(strValueString[i] == OP_MINUS)
                        {
                            i++;
                            continue;
                        }
                        else if (strValueString[i] == OP_DOT)
                        {
                            iRadix++;
                            if (iRadix > 1)
                            {
                                bStatus = false;
                                break;
                            }
                            i++;
                            continue;
                        }
                    }
                    else
                    {
                        // Skips both the 'e' and its sign. Example "-1.5e+3": '-' at 0 passes, the
                        // '.' at 2 counts one radix, the marker at 4 moves i to 6, and '3' is a
                        // digit, so the result is true.
                        if (indexPlus == i)
                        {
                            i++;
                            i++;
                            continue;
                        }
                        else if (strValueString[i] == OP_DOT)
                        {
                            // The radix count is shared with the exponent part, so "1.5e+2.5"
                            // fails on its second '.'.
                            iRadix++;
                            if (iRadix > 1)
                            {
                                bStatus = false;
                                break;
                            }
                            i++;
                            continue;
                        }
                    }

                    // Any other character fails the check, for example a plain 'e' in "1e5", a '+'
                    // sign, or a '-' after the first position other than inside the marker.
                    bStatus = false;
                    break;
                }
                
                i++;
            }

            return bStatus;
        }

        /// <summary>
        /// Lookups are by exact string, so two-character keys such as "&gt;=" and "&amp;&amp;" sit
        /// alongside their one-character prefixes without clashing. "Nothing" maps to E_NOTHING,
        /// which both formatters skip.
        /// </summary>
        private void LoadOperators()
        {
            OperatorToEnumMap.Add("==", eOperator.E_EQUALS);
            OperatorToEnumMap.Add(">=", eOperator.E_GREATER_THAN_OR_EQUALS);
            OperatorToEnumMap.Add("<=", eOperator.E_LESS_THAN_OR_EQUALS);
            OperatorToEnumMap.Add(">", eOperator.E_GREATER_THAN);
            OperatorToEnumMap.Add("<", eOperator.E_LESS_THAN);
            OperatorToEnumMap.Add("!=", eOperator.E_NOT_EQUALS);
            OperatorToEnumMap.Add("+", eOperator.E_PLUS);
            OperatorToEnumMap.Add("-", eOperator.E_MINUS);
            OperatorToEnumMap.Add("*", eOperator.E_MULTIPLY);
            OperatorToEnumMap.Add("/", eOperator.E_DIVIDE);
            OperatorToEnumMap.Add("%", eOperator.E_PERCENT);
            OperatorToEnumMap.Add("&", eOperator.E_BIT_AND);
            OperatorToEnumMap.Add("|", eOperator.E_BIT_OR);
            OperatorToEnumMap.Add("^", eOperator.E_BIT_XOR);
            OperatorToEnumMap.Add("Nothing", eOperator.E_NOTHING);
            OperatorToEnumMap.Add(">>", eOperator.E_RIGHT_SHIFT);
            OperatorToEnumMap.Add("<<", eOperator.E_LEFT_SHIFT);
            OperatorToEnumMap.Add("@", eOperator.E_ATTHERATE);
            OperatorToEnumMap.Add("&&", eOperator.E_AND);
            OperatorToEnumMap.Add("||", eOperator.E_OR);
            OperatorToEnumMap.Add("!", eOperator.E_LOGICAL_NOT);
        }

        /// <summary>
        /// Checks the condition text typed for a trigger and warns through message boxes. It
        /// returns Cancel only when the user cancels one of the OKCancel warnings; every other path
        /// returns OK.
        /// </summary>
        public System.Windows.Forms.DialogResult CheckTriggerConditionText(ref string triggerCondition, eTriggerType triggerType, 
            eDataType dataType, System.Windows.Forms.TextBox textBox, TriggerConditionCDC objTriggerConditionCDC,
            ref TriggerConditionSettingCDC objTriggerConditionSettingCDC, 
            string dialogName, bool ifInternalOnly = true)
        {
            // Cached for TriggerCondition_ValidateOnOKClick, which builds its own setting object
            // from these values.
            tcDataType = dataType;
            triggerConditionCDC = objTriggerConditionCDC;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            // Condition-type triggers are validated as expressions; every other trigger type edits
            // a single bit device through a dialog.
            if (eTriggerType.E_SATISFY_THE_CONDITION == triggerType || eTriggerType.E_WHILE_SATISFYING_THE_CONDITION == triggerType)
            {
                TriggerConditionCDC CondtnCDC = new TriggerConditionCDC();
                // The caller's setting object is replaced through ref by a fresh one that starts
                // with only the data type, the text and the trigger type set.
                objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
                objTriggerConditionSettingCDC.InputDataType = tcDataType;
                objTriggerConditionSettingCDC.InputCondition = triggerCondition;
                // Both condition types are validated as E_SATISFY_THE_CONDITION.
                objTriggerConditionSettingCDC.InputTriggerType = eTriggerType.E_SATISFY_THE_CONDITION;
                string message = string.Empty;
                // Validation runs against a new TriggerConditionCDC rather than the one passed in,
                // with isVisibleCondition false.
                if (ValidateCondition(ref CondtnCDC, ref objTriggerConditionSettingCDC, ref message, false))
                {
                    bool externalresult = true;
                    if (ifInternalOnly == true)
                    {
                        // externalresult stays true unless a device operand fails the host check.
                        CheckTriggerConditionForHostDevices(objTriggerConditionSettingCDC, ref message, ref externalresult);

                    }
                    if (externalresult == false)
                    {
                        System.Windows.Forms.MessageBox.Show(message,
                                   dialogName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        // A rejected device resets the text to "0 == 0".
                        triggerCondition = "0 == 0";
                    }
                    else if (objTriggerConditionSettingCDC.arrInputOperands.Count > 5 || 
                        objTriggerConditionSettingCDC.arrInputOperators.Count > 4)
                    {
                        // A valid condition with more than five operands or more than four
                        // operators asks the user to confirm, and the dialog's answer becomes the
                        // return value.
                        message = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS");
                        result = System.Windows.Forms.MessageBox.Show(message, dialogName,
                                           System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    
                }
                else if (!string.IsNullOrEmpty(triggerCondition))
                {
                    // An invalid non-empty condition shows the parser's message; an empty invalid
                    // one passes with no dialog and returns OK.
                    System.Windows.Forms.MessageBox.Show(message, 
                        dialogName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    // Parentheses trigger a second OKCancel warning whose answer is returned, but
                    // the text is replaced by "0 == 0" whichever button the user picks.
                    if (triggerCondition.Contains("(") || triggerCondition.Contains(")"))
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS");
                        result = System.Windows.Forms.MessageBox.Show(message, dialogName,
                                           System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                    triggerCondition = "0 == 0";
                }
            }
            else
            {
                // For other trigger types the text box holds a device address: its brackets are
                // removed before the device dialog opens, and only a non-empty result from the
                // dialog replaces the text box contents.
                string logicalDevice = textBox.Text;
                logicalDevice = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(logicalDevice, false);
                string szTempAddress = NV3HelperFunctions.ShowTCEDialogForInternal(logicalDevice, "BIT_R_RW");
                if (!string.IsNullOrEmpty(szTempAddress))
                    textBox.Text = szTempAddress;
            }

            return result;
        }

        /// <summary>
        /// Stops at the first device operand whose non-null m_sVal fails CheckForHostDevice,
        /// setting result to false and filling the message. It never sets result to true, so the
        /// caller must initialize it; CheckTriggerConditionText starts it at true. Operands with a
        /// null m_sVal or of another operand type are skipped.
        /// </summary>
        public void CheckTriggerConditionForHostDevices(TriggerConditionSettingCDC triggerConditionSettingsCDC, ref string errMessage, ref bool result)
        {
            for (int index = 0; index < triggerConditionSettingsCDC.arrInputOperands.Count; index++)
            {
                if (triggerConditionSettingsCDC.arrInputOperands[index].m_sVal != null && 
                    triggerConditionSettingsCDC.arrInputOperands[index].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE &&
                    (NV3HelperFunctions.CheckForHostDevice(triggerConditionSettingsCDC.arrInputOperands[index].m_sVal) == false))
                {
                    result = false;
                    errMessage = XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
                    return;//If return value is false, ending the checking.
                }
            }
        }

        /// <summary>
        /// Revalidates the text using the data type and CDC cached by the last
        /// CheckTriggerConditionText call. On success, the InputCondition held by the setting
        /// object after validation is passed back through triggerCondition; on failure the text is
        /// left as passed and errMessage holds whatever the parser set.
        /// </summary>
        public bool TriggerCondition_ValidateOnOKClick(ref string triggerCondition, ref string errMessage, bool isVisibleCondition)
        {
            TriggerConditionSettingCDC objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();

            objTriggerConditionSettingCDC.InputDataType = tcDataType;
            objTriggerConditionSettingCDC.InputCondition = triggerCondition;
            objTriggerConditionSettingCDC.InputTriggerType = eTriggerType.E_SATISFY_THE_CONDITION;

            // This is the cached CDC itself, which is null if CheckTriggerConditionText has not
            // yet run on this instance.
            TriggerConditionCDC CondtnCDC = triggerConditionCDC;
            bool result = ValidateCondition(ref CondtnCDC,
                ref objTriggerConditionSettingCDC, ref errMessage, false);

            if (result)
            {
                triggerCondition = objTriggerConditionSettingCDC.InputCondition;
            }

            return result;
        }
        #endregion
    }
}
