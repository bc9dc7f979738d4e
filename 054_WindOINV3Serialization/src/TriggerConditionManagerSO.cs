/*
 * Converts a control's input trigger and visible trigger between the editor's TriggerConditionCDC
 * objects and a packed binary record, keeping two parallel sets of fields, one for each condition.
 * On save, SetInputTriggerData or SetVisibleTriggerData fills the TRIGGERDATA, script text, byte
 * code and text size from the settings held by TriggerConditionManager.Default.
 * GetTriggerObjectSize or GetVisibleTriggerObjectSize then computes the record size and the padded
 * comment size, and WriteTriggerData or WriteVisibleTriggerData emits the record. On load,
 * ReadTriggerData or ReadVisibleTriggerData refills the fields from the stream, and
 * GetInputTriggerData or GetVisibleTriggerData turns them back into settings, validates them and
 * registers them with the manager. Outside reading and backup restore, the size methods are the
 * only code here that sets the comment sizes the write methods emit, so they need to run before
 * writing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// This class will be used to Serialize/Deserialzie the TriggerCondition In file 
    /// </summary>
    public class TriggerConditionManagerSO
    {
        /// <summary>
        /// Trigger Condition
        /// </summary>
        internal TRIGGERDATA m_TriggerData;
        /// <summary>
        /// Visible-condition counterpart of m_TriggerData. Each input field below has a Visible
        /// twin, and the visible methods use it in the same way as the input methods use the
        /// original.
        /// </summary>
        protected TRIGGERDATA m_VisibleTriggerData;

        /// <summary>
        /// Condition Text Inside the Device Brackets
        /// </summary>
        string m_sTriggerConditionText;
        /// <summary>
        /// Comment kept with the condition. A non-empty value sets bit 0 of ByOption, and that bit
        /// decides whether the comment block is written and read for non-script records.
        /// </summary>
        string m_sTriggerConditionComment;
        /// <summary>
        /// Byte count written just before the condition text. It is the text length rounded up to
        /// the next multiple of 4 with at least one extra byte, as computed in
        /// SetTriggerDataForWHILESATISFYINGCondition.
        /// </summary>
        short m_nTriggerConditionTextSize;
        /// <summary>
        /// Padded comment byte count. GetTriggerObjectSize sets it, and WriteTriggerData then emits
        /// it unchanged.
        /// </summary>
        short m_nTriggerConditionCommentSize;

        /// <summary>
        /// Condition code list
        /// </summary>
        List<byte> m_byBinaryCodeList;
        /// <summary>
        /// This class only initialises, backs up and restores it; no read or write path here
        /// touches its contents.
        /// </summary>
        internal TRIGGER_INFO m_TriggerInfo;

        string m_sVisibleTriggerConditionText;
        string m_sVisibleTriggerConditionComment;

        short m_nVisibleTriggerConditionTextSize;
        short m_nVisibleTriggerConditionCommentSize;

        List<byte> m_byVisibleBinaryCodeList;
        internal TRIGGER_INFO m_VisibleTriggerInfo;

        /// <summary>
        /// Condition ID used to fetch the settings from TriggerConditionManager.Default when
        /// building the read table. SetInputTriggerData sets it, and restoring a backup replaces
        /// it.
        /// </summary>
        ulong m_dwTriggerID;
        /// <summary>
        /// Visible counterpart, filled by SetVisibleTriggerData and read by
        /// SetVisibleTriggerDeviceDataForReadTable.
        /// </summary>
        ulong m_dwVisibleTriggerID;
        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerConditionManagerSO()
        {
            // Strings start empty and sizes start at zero, so text and comment are not null before
            // any Set, read or restore runs.
            m_sTriggerConditionComment = string.Empty;
            m_sTriggerConditionText = string.Empty;
            m_nTriggerConditionTextSize = 0;
            m_nTriggerConditionCommentSize = 0;
            m_dwTriggerID = 0;
            m_TriggerInfo.m_nSizeOfTriggerCondition = 0;
            m_TriggerInfo.m_nDummy = 0;
            m_VisibleTriggerInfo.m_nSizeOfTriggerCondition = 0;
            m_VisibleTriggerInfo.m_nDummy = 0;
            m_dwVisibleTriggerID = 0;

            m_sVisibleTriggerConditionText = string.Empty;
            m_sVisibleTriggerConditionComment = string.Empty;

            m_nVisibleTriggerConditionTextSize = 0;
            m_nVisibleTriggerConditionCommentSize = 0;

            m_TriggerData = new TRIGGERDATA(false);
            m_VisibleTriggerData = new TRIGGERDATA(false);
            m_byBinaryCodeList = new List<byte>();
            m_byVisibleBinaryCodeList = new List<byte>();
            // These two assignments replace the whole TRIGGER_INFO values whose fields were zeroed
            // one by one above.
            m_TriggerInfo = new TRIGGER_INFO(true);
            m_VisibleTriggerInfo = new TRIGGER_INFO(true);
        }

        /// <summary>
        /// This method is used to set the Input Data
        /// </summary>
        /// <param name="objTriggerConditionCDC"></param>
        public void SetInputTriggerData(TriggerConditionCDC objTriggerConditionCDC, string componentType = "")
        {
            int iNoOfBytesToPad = 0;

            // The ID is kept so SetTriggerDeviceDataForReadTable can look up the same settings
            // later.
            m_dwTriggerID = objTriggerConditionCDC.DeviceORTriggerCondtnID;
            // The lookup result is used below without a null check, so this method needs settings
            // registered under this ID.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(objTriggerConditionCDC.DeviceORTriggerCondtnID);

            // componentType matters here only for timers: SCRIPTCOMMAND encodes E_TIMER_CONDITION
            // as 9, and any other component encodes it as 7.
            m_TriggerData.TriggerType = GetTriggerType(objTriggerConditionCDC.InputSelectedTriggerType, componentType);
            // DataType and ByOption are reset so no bits survive from an earlier call. Script
            // triggers get DataType set again in SetTriggerDataForWHILESATISFYINGCondition.
            m_TriggerData.DataType = 0;
            m_TriggerData.ByOption = 0;
            m_sTriggerConditionComment = objTriggerConditionCDC.InputComment;
            if (!string.IsNullOrEmpty(m_sTriggerConditionComment))
            {
                // Bit 0 of ByOption is the comment flag that WriteTriggerData, ReadTriggerData and
                // GetTriggerObjectSize test for non-script records.
                BitOperations.SetBitAtPosition(ref m_TriggerData.ByOption, 0, true);
            }
            if (componentType == "SCRIPTCOMMAND" && objTriggerConditionSettingsCDC.OnlyWriteChanged)
            {
                // Bit 1 carries the OnlyWriteChanged setting and is set only for SCRIPTCOMMAND.
                // GetInputTriggerData reads it back only for that component type as well.
                BitOperations.SetBitAtPosition(ref m_TriggerData.ByOption, 1, true);
            }

            // Only a condition equal to string.Empty clears the manager's input condition first,
            // because a null string does not match this comparison.
            if (objTriggerConditionSettingsCDC.InputCondition == string.Empty)
            {
                TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingsCDC);
            }

            // Device, value or script data is filled last, after TriggerType and ByOption, and is
            // driven by the input selection.
            SetTriggerDataByTriggerType(objTriggerConditionCDC, ref m_TriggerData, objTriggerConditionSettingsCDC, false, ref iNoOfBytesToPad, componentType);   
         }

        /// <summary>
        /// This method will set the trigger data by trigger type
        /// </summary>
        /// <param name="objTriggerConditionCDC"></param>
        /// <param name="triggerData"></param>
        /// <param name="triggerConditionSettingsCDC"></param>
        private void SetTriggerDataByTriggerType(TriggerConditionCDC objTriggerConditionCDC, ref TRIGGERDATA triggerData, 
                                                 TriggerConditionSettingCDC triggerConditionSettingsCDC, bool IsVisibleCondition,
                                                 ref int iNoOfBytesToPad, string componentType = "")
        {
            eTriggerType triggerType;
            // IsVisibleCondition picks which selected trigger type and which operand list drive
            // the data, so this one dispatcher serves both conditions.
            if (IsVisibleCondition)
                triggerType = objTriggerConditionCDC.VisibleSelectedTriggerType;
            else
                triggerType = objTriggerConditionCDC.InputSelectedTriggerType;
            switch (triggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_FALLING_EDGE:
                    {
                        // Edge and level types on a bit store a device address rather than a
                        // value.
                        SetTriggerDataForWHILECondition(triggerConditionSettingsCDC, IsVisibleCondition, ref triggerData);
                        break;
                    }
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    {
                        SetTriggerDataForWHILESATISFYINGCondition(objTriggerConditionCDC, ref triggerData, triggerConditionSettingsCDC
                                                                  , IsVisibleCondition, ref iNoOfBytesToPad);
                        break;
                    }
                case eTriggerType.E_TIMER_CONDITION:
                    {
                        if (IsVisibleCondition)
                        {
                            if (triggerConditionSettingsCDC.arrVisibleOperands.Count >= 1)
                            {
                                // Visible timers store ten times the operand, truncated to int, so
                                // 2.5 becomes 25. With no operands the value array keeps its
                                // earlier content.
                                triggerData.TriggerDeviceOrValue.ValueArray[0] = (int)(triggerConditionSettingsCDC.arrVisibleOperands[0].m_dValue * 10);
                                triggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                            }
                        }
                        else
                        {
                            if (triggerConditionSettingsCDC.arrInputOperands.Count >= 1)
                            {
                                if (componentType == "SCRIPTCOMMAND")
                                {
                                    // SCRIPTCOMMAND timers keep the operand unscaled, matching the
                                    // unscaled load in GetInputTriggerData. The cast drops any
                                    // fraction, so 2.7 becomes 2.
                                    triggerData.TriggerDeviceOrValue.ValueArray[0] = (int)(triggerConditionSettingsCDC.arrInputOperands[0].m_dValue);
                                }
                                else
                                {
                                    // Other components store ten times the operand, truncated, so
                                    // 2.57 becomes 25. GetInputTriggerData divides by 10 again on
                                    // load.
                                    triggerData.TriggerDeviceOrValue.ValueArray[0] = (int)(triggerConditionSettingsCDC.arrInputOperands[0].m_dValue * 10);
                                }
                                triggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                            }                            
                        }
                        break;
                    }

                case eTriggerType.E_ALWAYS_ON:
                case eTriggerType.eNoTrigger:
                    {
                        // Always-on and no-trigger records carry zeros in both value slots.
                        // E_ALWAYS_VISIBLE and any type not listed leave triggerData as it was.
                        triggerData.TriggerDeviceOrValue.ValueArray[0] = 0;
                        triggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                        break;
                    }
            }
         }


        /// <summary>
        /// This method will set the trigger data if trigger type is WHILE condition, UNTIL
        /// WHILE_ON, UNTIL_OFF
        /// </summary>
        /// <param name="triggerData"></param>
        /// <param name="triggerConditionSettingsCDC"></param>
        private void SetTriggerDataForWHILECondition(TriggerConditionSettingCDC triggerConditionSettingsCDC, bool IsVisibileCondition,
                                                     ref TRIGGERDATA triggerData)
        {
            if (triggerConditionSettingsCDC != null)
            {
                int numOperands = 0;
                if (IsVisibileCondition)
                    numOperands = triggerConditionSettingsCDC.arrVisibleOperands.Count;
                else
                    numOperands = triggerConditionSettingsCDC.arrInputOperands.Count;
                if (triggerConditionSettingsCDC != null && numOperands >= 1)
                {
                    // Only operand 0 is used; any further operands have no effect on the stored
                    // device.
                    string sOperandDeviceID;
                    if (IsVisibileCondition)
                    {
                        sOperandDeviceID = triggerConditionSettingsCDC.arrVisibleOperands[0].strDeviceID;
                        // An empty device ID leaves DeviceStruct as it was, instead of taking the
                        // invalid marker used by the branches below.
                        if (!string.IsNullOrEmpty(sOperandDeviceID))
                        {
                            // GetDeviceInfo fills the device struct in place through the ref
                            // argument.
                            SerializationManager.Default.GetDeviceInfo(sOperandDeviceID, ref triggerData.TriggerDeviceOrValue.DeviceStruct);
                        }
                    }
                    else
                    {
                        sOperandDeviceID = triggerConditionSettingsCDC.arrInputOperands[0].strDeviceID;
                        if (!string.IsNullOrEmpty(sOperandDeviceID))
                        {
                            SerializationManager.Default.GetDeviceInfo(sOperandDeviceID, ref triggerData.TriggerDeviceOrValue.DeviceStruct);
                        }
                    }
                }
                else
                {
                    // Reached when settings exist but the chosen operand list is empty. It uses
                    // the same marker values as the branch for null settings further down.
                    triggerData.TriggerDeviceOrValue.DeviceStruct.Bit = 0xFF; //set to invalid operand
                    triggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID = 0;
                    triggerData.TriggerDeviceOrValue.DeviceStruct.PortNo = 0;
                    triggerData.TriggerDeviceOrValue.DeviceStruct.Address = 0;
                    triggerData.TriggerDeviceOrValue.DeviceStruct.Dummy = 0;
                }
            }
            else
            {
                triggerData.TriggerDeviceOrValue.DeviceStruct.Bit = 0xFF; //set to invalid operand
                triggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID = 0;
                triggerData.TriggerDeviceOrValue.DeviceStruct.PortNo = 0;
                triggerData.TriggerDeviceOrValue.DeviceStruct.Address = 0;
                triggerData.TriggerDeviceOrValue.DeviceStruct.Dummy = 0;
            }
            // A null ValueArray marks the record as device-based: WriteVisibleTriggerData writes
            // DeviceStruct instead of two values when it finds ValueArray null.
            triggerData.TriggerDeviceOrValue.ValueArray = null;
        }


        /// <summary>
        /// This method ill set the trigger data if tirgger type is WHILE Satisfying / UNTIL Satisfyingz
        /// </summary>
        /// <param name="objTriggerConditionCDC"></param>
        /// <param name="triggerData"></param>
        /// <param name="triggerConditionSettingsCDC"></param>
        private void SetTriggerDataForWHILESATISFYINGCondition(TriggerConditionCDC objTriggerConditionCDC, ref TRIGGERDATA triggerData
                                                       , TriggerConditionSettingCDC triggerConditionSettingsCDC, bool IsVisibleCondition,
                                                       ref int iNoOfBytesToPad)
        {
            // IsVisibleCondition selects which member set is filled: data type, script text, byte
            // code and text size. Both halves follow the same steps.
            if (IsVisibleCondition)
            {
                m_VisibleTriggerData.DataType = GetDataType(triggerConditionSettingsCDC.VisibleDataType);
                // The script text is fetched from the manager, converted from display addresses to
                // stored form, then stripped of spaces outside brackets. This is the text that is
                // written and later counted in the text size.
                m_sVisibleTriggerConditionText = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(objTriggerConditionCDC.DeviceORTriggerCondtnID, true);
                m_sVisibleTriggerConditionText = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(m_sVisibleTriggerConditionText);
                m_sVisibleTriggerConditionText = RemoveSpacefromCondition(m_sVisibleTriggerConditionText);
                // A new List copies the settings' byte code, so the padding appended below does
                // not change the settings object.
                m_byVisibleBinaryCodeList = new List<byte>(triggerConditionSettingsCDC.ArrVisibleByteCode);

                // Pads the code to a multiple of 4 bytes. For example, 5 bytes give 4 - 1 = 3
                // padding bytes, for 8 in all. A length already divisible by 4 gives 4, which the
                // check below treats as no padding, so 0 bytes stay 0.
                iNoOfBytesToPad = 4 - m_byVisibleBinaryCodeList.Count() % 4;

                // this will make sure to align it to 4 byte boundary
                if (iNoOfBytesToPad != 4)
                {
                    for (int nCnt = 0; nCnt < iNoOfBytesToPad; nCnt++)
                    {
                        m_byVisibleBinaryCodeList.Add(0x00);
                    }
                }
                // The padded code length goes into ValueArray[0]. ReadVisibleTriggerData reads
                // exactly that many code bytes back, and GetVisibleTriggerObjectSize adds it to
                // the record size.
                m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0] = (short)m_byVisibleBinaryCodeList.Count;
                m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
            }
            else
            {
                m_TriggerData.DataType = GetDataType(triggerConditionSettingsCDC.InputDataType);
                m_sTriggerConditionText = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(objTriggerConditionCDC.DeviceORTriggerCondtnID, true);
                m_sTriggerConditionText = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(m_sTriggerConditionText);
                m_sTriggerConditionText = RemoveSpacefromCondition(m_sTriggerConditionText);
                m_byBinaryCodeList = new List<byte>(triggerConditionSettingsCDC.ArrInputByteCode);

                iNoOfBytesToPad = 4 - m_byBinaryCodeList.Count() % 4;

                // this will make sure to align it to 4 byte boundary
                if (iNoOfBytesToPad != 4)
                {
                    for (int nCnt = 0; nCnt < iNoOfBytesToPad; nCnt++)
                    {
                        m_byBinaryCodeList.Add(0x00);
                    }
                }
                // As on the visible side, ReadTriggerData and GetTriggerObjectSize take the number
                // of code bytes from this slot.
                m_TriggerData.TriggerDeviceOrValue.ValueArray[0] = (short)m_byBinaryCodeList.Count;
                m_TriggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
            }

            // The variable is reused here for text padding, which is computed differently from the
            // code padding: it comes to 4 - length % 4 and is never 0.
            iNoOfBytesToPad = 0;
            if (IsVisibleCondition)
            {
                m_nVisibleTriggerConditionTextSize = (short)m_sVisibleTriggerConditionText.Length;
                // Here 3 - length % 4 plus the increment below gives 1 to 4 bytes. Length 8 gives
                // 4, for a size of 12. Length 5 gives 3, for a size of 8.
                iNoOfBytesToPad = 3 - m_nVisibleTriggerConditionTextSize % 4;
            }
            else
            {
                // Length counts characters, not encoded bytes, while the comment size in
                // GetTriggerObjectSize comes from Helper.GetByteCount.
                m_nTriggerConditionTextSize = (short)m_sTriggerConditionText.Length;
                iNoOfBytesToPad = 3 - m_nTriggerConditionTextSize % 4;
            }

            iNoOfBytesToPad += 1;
            if (IsVisibleCondition)
                m_nVisibleTriggerConditionTextSize = System.Convert.ToInt16(m_nVisibleTriggerConditionTextSize + iNoOfBytesToPad);
            else
                m_nTriggerConditionTextSize = System.Convert.ToInt16(m_nTriggerConditionTextSize + iNoOfBytesToPad);
        }

        /// <summary>
        /// Removes space characters outside square brackets and keeps everything inside them, so X
        /// [D 1] &gt; 3 becomes X[D 1]&gt;3. Only the plain space character is dropped; tabs stay.
        /// Brackets do not nest: the first ] ends the protected span, and a [ that is never closed
        /// protects the rest of the string.
        /// </summary>
        private string RemoveSpacefromCondition(string condition)
        {
            System.Text.StringBuilder expressionBuilder = new System.Text.StringBuilder();
            bool insideOfDevice = false;
            for (int i = 0; i < condition.Length; i++)
            {
                if (string.Equals(condition[i].ToString(), "["))
                {
                    expressionBuilder.Append(condition[i]);
                    insideOfDevice = true;
                }
                else if (string.Equals(condition[i].ToString(), "]"))
                {
                    expressionBuilder.Append(condition[i]);
                    insideOfDevice = false;
                }
                else
                {
                    if (insideOfDevice)
                    {
                        expressionBuilder.Append(condition[i]);
                    }
                    else
                    {
                        if (!string.Equals(condition[i].ToString(), " "))
                            expressionBuilder.Append(condition[i]);
                    }
                }
            }

            return expressionBuilder.ToString();
        }
        /// <summary>
        /// This method will return the Trigger type based on byte paramter
        /// </summary>
        /// <param name="aTriggerType"></param>
        /// <returns></returns>
        public eTriggerType GetTriggerType(byte a_byTriggerType, bool IsvisibleCondition)
        {
            // The result starts as E_INVALID_TRIGGER_TYPE, and any byte outside the cases, such as
            // 8 or 255, returns that value.
            eTriggerType TriggType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            switch (a_byTriggerType)
            {
                // Code 3 is shared: it is read as E_ALWAYS_VISIBLE for a visible condition and as
                // eNoTrigger for an input condition. Both enum values write back as 3.
                case 3:
                    if (IsvisibleCondition)
                        TriggType = eTriggerType.E_ALWAYS_VISIBLE;
                    else
                        TriggType = eTriggerType.eNoTrigger;
                    break;
                case 4:
                    TriggType = eTriggerType.E_WHILE_ON;
                    break;
                case 5:
                    TriggType = eTriggerType.E_WHILE_OFF;
                    break;
                case 0:
                    TriggType = eTriggerType.E_RISING_EDGE;
                    break;
                case 1:
                    TriggType = eTriggerType.E_FALLING_EDGE;
                    break;
                case 2:
                    TriggType = eTriggerType.E_SATISFY_THE_CONDITION;
                    break;
                case 6:
                    TriggType = eTriggerType.E_WHILE_SATISFYING_THE_CONDITION;
                    break;
                case 7:
                // Both 7 and 9 decode to E_TIMER_CONDITION, so the stored code is lost here.
                // GetInputTriggerData relies on componentType instead to choose the timer scaling.
                case 9:
                    TriggType = eTriggerType.E_TIMER_CONDITION;
                    break;
                case 64:
                    TriggType = eTriggerType.E_ALWAYS_ON;
                    break;
            }
            return TriggType;
        }

        /// <summary>
        /// This method will return the DataType based on parameter passed
        /// </summary>
        /// <param name="aDataType"></param>
        /// <returns></returns>
        public short GetDataType(eDataType a_eDataType)
        {
            // Encodes the data type as bit positions in a short. GetDataType(short) decodes the
            // low four bits as 1, 2, 3, 9, 10, 11 and 13, so both switches need to change
            // together. A type not listed encodes as 0, which decodes to E_INVALID_DATATYPE.
            short iDataType = 0;
            switch (a_eDataType)
            {
                case eDataType.BYTE:
                    BitOperations.SetBitAtPosition(ref iDataType, 1, true);
                    break;
                case eDataType.E_DT_WORD:
                    BitOperations.SetBitAtPosition(ref iDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 1, true);
                    break;
                case eDataType.Long:
                    BitOperations.SetBitAtPosition(ref iDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 3, true);
                    break;
                case eDataType.eLongLong:
                    BitOperations.SetBitAtPosition(ref iDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 3, true);
                    break;
                case eDataType.eFloat:
                    BitOperations.SetBitAtPosition(ref iDataType, 0, true);
                    break;
                case eDataType.DOUBLE:
                    BitOperations.SetBitAtPosition(ref iDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 3, true);
                    break;
                case eDataType.eScript:
                    BitOperations.SetBitAtPosition(ref iDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 1, false);
                    BitOperations.SetBitAtPosition(ref iDataType, 2, true);
                    BitOperations.SetBitAtPosition(ref iDataType, 3, true);
                    break;

            }
            return iDataType;
        }

        /// <summary>
        /// Encoder used on save, the inverse of GetTriggerType(byte, bool). eNoTrigger and
        /// E_ALWAYS_VISIBLE both encode as 3. A type not listed, such as E_INVALID_TRIGGER_TYPE,
        /// encodes as 0, the same code as E_RISING_EDGE.
        /// </summary>
        public byte GetTriggerType(eTriggerType a_eTriggerType, string componentType = "")
        {
            byte byTriggerType = 0;
            switch (a_eTriggerType)
            {
                case eTriggerType.eNoTrigger:
                    byTriggerType = 3;
                    break;
                case eTriggerType.E_WHILE_ON:
                    byTriggerType = 4;
                    break;
                case eTriggerType.E_RISING_EDGE:
                    byTriggerType = 0;
                    break;
                case eTriggerType.E_WHILE_OFF:
                    byTriggerType = 5;
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    byTriggerType = 1;
                    break;
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    byTriggerType = 6;
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    byTriggerType = 2;
                    break;
                case eTriggerType.E_TIMER_CONDITION:
                    // Only SCRIPTCOMMAND timers use 9; the decoder accepts both 7 and 9.
                    if (componentType == "SCRIPTCOMMAND")
                    {
                        byTriggerType = 9;
                    }
                    else
                    {
                        byTriggerType = 7;
                    }
                    break;
                case eTriggerType.E_ALWAYS_ON:
                    byTriggerType = 64;
                    break;
                case eTriggerType.E_ALWAYS_VISIBLE:
                    byTriggerType = 3;
                    break;
            }

            return byTriggerType;
        }

        /// <summary>
        /// This method will get the trigger CDC data from the data
        /// </summary>
        /// <param name="objTriggerConditionCDC"></param>
        public void GetInputTriggerData(TriggerConditionCDC objTriggerConditionCDC, string componentType = "")
        {
            // Builds a fresh settings object rather than fetching the registered one.
            // GetVisibleTriggerData fetches the existing one instead.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = new TriggerConditionSettingCDC();
            // The type is decoded with IsvisibleCondition false, so a stored 3 becomes eNoTrigger.
            objTriggerConditionCDC.InputSelectedTriggerType = GetTriggerType(m_TriggerData.TriggerType, false);
            objTriggerConditionCDC.InputComment = m_sTriggerConditionComment;
            objTriggerConditionSettingsCDC.InputTriggerType = GetTriggerType(m_TriggerData.TriggerType, false);
            // The data type is decoded from the low four bits of the stored short.
            objTriggerConditionSettingsCDC.InputDataType = GetDataType(m_TriggerData.DataType);

            // Bit 1 of ByOption is the OnlyWriteChanged flag that SetInputTriggerData stored for
            // SCRIPTCOMMAND. Other components leave the setting at the new object's default.
            if (componentType == "SCRIPTCOMMAND")
            {
                // set the only write changed flag on load.
                objTriggerConditionSettingsCDC.OnlyWriteChanged = BitOperations.GetBitAtPosition((ushort)m_TriggerData.ByOption, 1);
            }
            // Only bit, script and timer types are validated and registered. eNoTrigger,
            // E_ALWAYS_ON and invalid types leave the new settings object unregistered.
            switch (objTriggerConditionCDC.InputSelectedTriggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_FALLING_EDGE:
                    {

                        WindLDR.Globals.RegisteredDeviceCDC deviceInfo = new WindLDR.Globals.RegisteredDeviceCDC();
                        deviceInfo.Address = m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Address;
                        deviceInfo.Bit = (short)m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit;
                        deviceInfo.DeviceID = m_TriggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID;
                        deviceInfo.PortNo = m_TriggerData.TriggerDeviceOrValue.DeviceStruct.PortNo;

                        // The stored DeviceStruct becomes an address string in stored form. Its
                        // display form is used for validation, and the stored form goes into
                        // operand 0.
                        string strDeviceID = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_TriggerData.TriggerDeviceOrValue.DeviceStruct, "BIT_R_RW");

                        objTriggerConditionSettingsCDC.InputCondition = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceID, true);

                        TriggerConditionCDC triggerConditionCDC = objTriggerConditionCDC;
                        string errorMsgStr = "";
                        // Validation can change both objects through ref. On failure, only the
                        // settings' InputTriggerType falls back to eNoTrigger and nothing is
                        // registered. The CDC keeps its decoded type.
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errorMsgStr, false, true, false))
                        {
                            objTriggerConditionSettingsCDC.InputTriggerType = eTriggerType.eNoTrigger;
                            return;
                        }

                        // Makes sure operand 0 exists before it is replaced with a copy that
                        // carries the device ID.
                        if (objTriggerConditionSettingsCDC.arrInputOperands.Count < 1)
                        {
                            objTriggerConditionSettingsCDC.arrInputOperands.Add(new sTriggerOperandInfo());
                        }

                        sTriggerOperandInfo sTriggerInfo = new sTriggerOperandInfo(objTriggerConditionSettingsCDC.arrInputOperands[0]);
                        sTriggerInfo.strDeviceID = strDeviceID;
                        objTriggerConditionSettingsCDC.arrInputOperands[0] = sTriggerInfo;
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingsCDC, false);
                        break;
                    }
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    {
                        // When a screen is being reused or an old project converted, the stored
                        // text first gets a reuse conversion, which is saved back into
                        // m_sTriggerConditionText. It then gets the normal conversion below, so it
                        // is converted twice.
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject)
                        {
                            m_sTriggerConditionText = ConvertConditionForReusingScreen(m_sTriggerConditionText, true);
                        }
                        objTriggerConditionSettingsCDC.InputCondition = ConvertConditionForReusingScreen(m_sTriggerConditionText);

                        TriggerConditionCDC triggerConditionCDC = objTriggerConditionCDC;
                        string errorMsgStr = string.Empty;
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errorMsgStr, false, true, false))
                        {
                            // A script condition that fails validation is emptied and not
                            // registered; the trigger type stays as decoded.
                            objTriggerConditionSettingsCDC.InputCondition = string.Empty;
                            return;
                        }
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingsCDC, false);                                                                                                          
                        break;
                    }
                case eTriggerType.E_TIMER_CONDITION:
                    {
                        if (componentType == "SCRIPTCOMMAND")
                        {
                            // SCRIPTCOMMAND timers were stored unscaled and load as they are.
                            // Other components divide by 10, undoing the scaling applied in
                            // SetTriggerDataByTriggerType.
                            objTriggerConditionSettingsCDC.InputCondition = (m_TriggerData.TriggerDeviceOrValue.ValueArray[0]).ToString();
                        }
                        else
                        {
                            objTriggerConditionSettingsCDC.InputCondition = (m_TriggerData.TriggerDeviceOrValue.ValueArray[0] / 10).ToString();
                        }

                        TriggerConditionCDC triggerConditionCDC = objTriggerConditionCDC;
                        string errorMsgStr = string.Empty;
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errorMsgStr, false, true, false))
                        {
                            // A timer that fails validation falls back to eNoTrigger on both the
                            // CDC and the settings, while the bit case above changes only the
                            // settings.
                            objTriggerConditionCDC.InputSelectedTriggerType = eTriggerType.eNoTrigger;
                            objTriggerConditionSettingsCDC.InputTriggerType = objTriggerConditionCDC.InputSelectedTriggerType;
                            return;
                        }

                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingsCDC, false);
                        break;
                    }
            }
        }

        public void SetVisibleTriggerData(TriggerConditionCDC objTriggerConditionCDC)
        {

            // As on the input side, this result is used without a null check, so settings must be
            // registered under the ID.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(objTriggerConditionCDC.DeviceORTriggerCondtnID);

            int iNoOfBytesToPad = 0;

            m_dwVisibleTriggerID = objTriggerConditionCDC.DeviceORTriggerCondtnID;
            // No componentType is passed, so a visible timer always encodes as 7, and bit 1 of
            // ByOption is never set for visible conditions.
            m_VisibleTriggerData.TriggerType = GetTriggerType(objTriggerConditionCDC.VisibleSelectedTriggerType);
            m_VisibleTriggerData.DataType = 0;
            m_VisibleTriggerData.ByOption = 0;
            m_sVisibleTriggerConditionComment = objTriggerConditionCDC.VisibleComment;
            if (!string.IsNullOrEmpty(m_sVisibleTriggerConditionComment))
            {
                // The OR with 0x01 sets bit 0, the comment flag that the read, write and size
                // methods test.
                byte byOption = 0x01;
                m_VisibleTriggerData.ByOption = (byte)(m_VisibleTriggerData.ByOption | byOption);
            }
            if (objTriggerConditionSettingsCDC.VisibleCondition == string.Empty)
            {
                TriggerConditionManager.TriggerConditionManager.Default.ClearVisibleTriggerCondition(objTriggerConditionSettingsCDC);
            }

            // Visible data goes through the same dispatcher with IsVisibleCondition true. For
            // script types, this fills the visible text, code and size fields.
            SetTriggerDataByTriggerType(objTriggerConditionCDC, ref m_VisibleTriggerData, objTriggerConditionSettingsCDC, true, ref iNoOfBytesToPad);
        }

        public void GetVisibleTriggerData(TriggerConditionCDC objTriggerConditionCDC)
        {
            // Unlike the input path, this updates the settings already registered under the ID, so
            // that entry must exist.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(objTriggerConditionCDC.DeviceORTriggerCondtnID);

            // Decoding with IsvisibleCondition true turns a stored 3 into E_ALWAYS_VISIBLE.
            objTriggerConditionCDC.VisibleSelectedTriggerType = GetTriggerType(m_VisibleTriggerData.TriggerType, true);
            objTriggerConditionCDC.VisibleComment = m_sVisibleTriggerConditionComment;
            objTriggerConditionSettingsCDC.VisibleTriggerType = GetTriggerType(m_VisibleTriggerData.TriggerType, true);
            objTriggerConditionSettingsCDC.VisibleDataType = GetDataType(m_VisibleTriggerData.DataType);
            // Timer, always-visible and invalid types have no case here, so they are neither
            // validated nor registered on load.
            switch (objTriggerConditionCDC.VisibleSelectedTriggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_FALLING_EDGE:
                    {
                        WindLDR.Globals.RegisteredDeviceCDC deviceInfo = new WindLDR.Globals.RegisteredDeviceCDC();
                        deviceInfo.Address = m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.Address;
                        deviceInfo.Bit = (short)m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.Bit;
                        deviceInfo.DeviceID = m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID;
                        deviceInfo.PortNo = m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.PortNo;

                        string strDeviceID = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct, "BIT_R_RW");

                        objTriggerConditionSettingsCDC.VisibleCondition = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceID, true);

                        TriggerConditionCDC triggerConditionCDC = objTriggerConditionCDC;
                        string errorMsgStr = "";
                        // A visible bit condition that fails validation falls back to
                        // E_ALWAYS_VISIBLE instead of being registered.
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errorMsgStr, true, true, false))
                        {
                            objTriggerConditionCDC.VisibleSelectedTriggerType = eTriggerType.E_ALWAYS_VISIBLE;
                            objTriggerConditionSettingsCDC.VisibleTriggerType = objTriggerConditionCDC.VisibleSelectedTriggerType;
                            return;
                        }
                        if (objTriggerConditionSettingsCDC.arrVisibleOperands.Count < 1)
                        {
                            objTriggerConditionSettingsCDC.arrVisibleOperands.Add(new sTriggerOperandInfo());
                        }
                        sTriggerOperandInfo sTriggerInfo = new sTriggerOperandInfo(objTriggerConditionSettingsCDC.arrVisibleOperands[0]);
                        sTriggerInfo.strDeviceID = strDeviceID;
                        objTriggerConditionSettingsCDC.arrVisibleOperands[0] = sTriggerInfo;
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingsCDC, false);
                        break;
                    }
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    {
                        // Uses the same two-step conversion as the input script case, applied to
                        // the visible text and saved back into m_sVisibleTriggerConditionText.
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject)
                        {
                            m_sVisibleTriggerConditionText = ConvertConditionForReusingScreen(m_sVisibleTriggerConditionText, true);
                        }

                        objTriggerConditionSettingsCDC.VisibleCondition = ConvertConditionForReusingScreen(m_sVisibleTriggerConditionText);                        

                        TriggerConditionCDC triggerConditionCDC = objTriggerConditionCDC;
                        string errorMsgStr = string.Empty;
                        // The visible path passes true as the fourth validation argument where the
                        // input path passes false. On failure the condition is emptied and the
                        // trigger type stays as decoded.
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errorMsgStr, true, true, false))
                        {
                            objTriggerConditionSettingsCDC.VisibleCondition = string.Empty;
                            return;
                        }
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingsCDC, false);
                        
                        break;
                    }
            }
        }

        /// <summary>
        /// This method will return the DataType based on parameter passed
        /// </summary>
        /// <param name="aDataType"></param>
        /// <returns></returns>
        public eDataType GetDataType(short a_nDataType)
        {
            // Only the low four bits are decoded, so any higher bits of the stored short are
            // ignored. Values 0, 4 to 8, 12, 14 and 15 give E_INVALID_DATATYPE.
            eDataType eDataType = eDataType.E_INVALID_DATATYPE;
            short tempData = System.Convert.ToInt16((a_nDataType & 15));
            switch (tempData)
            {
                case 1:
                    eDataType = eDataType.eFloat;
                    break;
                case 2:
                    eDataType = eDataType.BYTE;
                    break;
                case 3:
                    eDataType = eDataType.E_DT_WORD;
                    break;
                case 9:
                    eDataType = eDataType.DOUBLE;
                    break;
                case 10:
                    eDataType = eDataType.Long;
                    break;
                case 11:
                    eDataType = eDataType.eLongLong;
                    break;
                case 13:
                    eDataType = eDataType.eScript;
                    break;
            }

            return eDataType;
        }

        /// <summary>
        /// This method will write the trigger object to the file
        /// </summary>
        /// <param name="bw"></param>
        public void WriteTriggerData(ref BinaryWriterEx bw)
        {
            // When TriggerType is 255, nothing is written at all, not even the header bytes.
            if (m_TriggerData.TriggerType != 255)
            {
                // Codes 0, 1, 4, 5 and 64 write DeviceStruct through SerializationManager. Every
                // other code writes the two value slots; for script codes these hold the padded
                // byte-code length and 0.
                if (m_TriggerData.TriggerType == 0
                    || m_TriggerData.TriggerType == 1
                     || m_TriggerData.TriggerType == 4
                     || m_TriggerData.TriggerType == 5
                     || m_TriggerData.TriggerType == 64)
                {
                    //If Condition Type is WHILE/UNTIL then write the Device Data    
                    SerializationManager.Default.WriteDeviceData(bw, m_TriggerData.TriggerDeviceOrValue.DeviceStruct);
                }
                else
                {
                    //write trigger value
                    bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[0]);
                    bw.WriteInt(m_TriggerData.TriggerDeviceOrValue.ValueArray[1]);
                }

                // The header follows the operand: a type byte, an option byte and a short data
                // type, in the order ReadTriggerData expects.
                bw.WriteByte((byte)m_TriggerData.TriggerType);
                bw.WriteByte(m_TriggerData.ByOption);
                bw.WriteShort(m_TriggerData.DataType);

                //Only in case ot Condition type is Script then write the script Data
                if (m_TriggerData.TriggerType == 2
                    || m_TriggerData.TriggerType == 6)
                {
                    // Code bytes are written as stored; SetTriggerDataForWHILESATISFYINGCondition
                    // has already padded them to a multiple of 4.
                    int iCodeSize = m_byBinaryCodeList.Count;
                    for (int i = 0; i < iCodeSize; i++)
                        bw.WriteByte(m_byBinaryCodeList[i]);

                    // Both size fields come before both strings. The comment size is whatever
                    // GetTriggerObjectSize last computed, or the value read or restored.
                    bw.WriteShort(m_nTriggerConditionTextSize);
                    bw.WriteShort(m_nTriggerConditionCommentSize);
                    bw.WriteString(m_sTriggerConditionText);
                    bw.WriteString(m_sTriggerConditionComment);
                }

                //As comment field is obsolete we should write only if the byoption has comment
                else if ((m_TriggerData.ByOption & 0x01) == 1)
                {
                    // Non-script records with the comment flag write both sizes but only the
                    // comment string, and ReadTriggerData reads them back in that order.
                    bw.WriteShort(m_nTriggerConditionTextSize);
                    bw.WriteShort(m_nTriggerConditionCommentSize);
                    bw.WriteString(m_sTriggerConditionComment);
                }

            }

        }

        /// <summary>
        /// This method will read the trigger data from the file
        /// </summary>
        /// <param name="rw"></param>
        public void ReadTriggerData(ref BinaryReaderEx rw, string componentType = "")
        {
            long lPos = 0;
            // The start position is saved so the same bytes can be reread as two values if they do
            // not look like a device.
            lPos = rw.BaseStream.Position;
            m_TriggerData.TriggerDeviceOrValue.DeviceStruct = (SerializationManager.Default.ReadDeviceData(rw));
            // The bytes are treated as values when Address is 0, and for components other than
            // SCRIPTCOMMAND only when Bit is also 0. Otherwise the device struct is kept and
            // ValueArray is not reloaded.
            if ((componentType != "SCRIPTCOMMAND" && m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0 && m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit == 0)
                || (componentType == "SCRIPTCOMMAND" && m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0))
            {
                //The read data represents trigger value
                rw.BaseStream.Position = lPos;
                m_TriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
                m_TriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
            }

            // The header is read before the 255 check, so that check only skips the trailing
            // script or comment block.
            m_TriggerData.TriggerType = rw.ReadByte();
            m_TriggerData.ByOption = rw.ReadByte();
            m_TriggerData.DataType = rw.ReadShort();
            if (m_TriggerData.TriggerType != 255)
            {
                //Only in case ot Condition type is Script then write the script Data
                if (m_TriggerData.TriggerType == 2
                    || m_TriggerData.TriggerType == 6)
                {
                    // An existing list is reused and cleared, so bytes from an earlier read are
                    // not kept.
                    if (m_byBinaryCodeList == null)
                        m_byBinaryCodeList = new List<byte>();
                    else
                        m_byBinaryCodeList.Clear();

                    // ValueArray[0], read above as the first value slot, gives the number of code
                    // bytes that follow. For example, a stored length of 12 reads 12 bytes here.
                    int iSize = m_TriggerData.TriggerDeviceOrValue.ValueArray[0];
                    for (int iCnt = 0; iCnt < iSize; iCnt++)
                    {
                        byte byData = rw.ReadByte();
                        m_byBinaryCodeList.Add(byData);
                    }

                    // Sizes are read before the strings, matching the write order. They are taken
                    // as stored, not recomputed from the strings.
                    m_nTriggerConditionTextSize = rw.ReadShort();
                    m_nTriggerConditionCommentSize = rw.ReadShort();
                    m_sTriggerConditionText = rw.ReadString();
                    m_sTriggerConditionComment = rw.ReadString();


                }
                //As comment field is obsolete we should write only if the byoption has comment
                else if ((m_TriggerData.ByOption & 0x01) == 1)
                {
                    // This mirrors the comment-only block of WriteTriggerData: two sizes, then the
                    // comment string, with no condition text.
                    m_nTriggerConditionTextSize = rw.ReadShort();
                    m_nTriggerConditionCommentSize = rw.ReadShort();
                    m_sTriggerConditionComment = rw.ReadString();
                }
            }
        }

        public void ReadVisibleTriggerData(ref BinaryReaderEx rw)
        {
            long lPos = 0;
            lPos = rw.BaseStream.Position;
            m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct = (SerializationManager.Default.ReadDeviceData(rw));
            // Unlike ReadTriggerData, there is no SCRIPTCOMMAND variant here: Address and Bit must
            // both be 0 for the bytes to be reread as values.
            if (m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0 && m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct.Bit == 0)
            {
                //The read data represents trigger value
                rw.BaseStream.Position = lPos;
                m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0] = rw.ReadInt32();
                m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1] = rw.ReadInt32();
            }

            m_VisibleTriggerData.TriggerType = rw.ReadByte();
            m_VisibleTriggerData.ByOption = rw.ReadByte();
            m_VisibleTriggerData.DataType = rw.ReadShort();
            if (m_VisibleTriggerData.TriggerType != 255)
            {
                //Only in case ot Condition type is Script then write the script Data
                if (m_VisibleTriggerData.TriggerType == 2
                    || m_VisibleTriggerData.TriggerType == 6)
                {
                    if (m_byVisibleBinaryCodeList == null)
                        m_byVisibleBinaryCodeList = new List<byte>();
                    else
                        m_byVisibleBinaryCodeList.Clear();

                    // As on the input side, the first value slot holds the number of code bytes to
                    // read.
                    int iSize = m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0];
                    for (int iCnt = 0; iCnt < iSize; iCnt++)
                    {
                        byte byData = rw.ReadByte();
                        m_byVisibleBinaryCodeList.Add(byData);
                    }

                    m_nVisibleTriggerConditionTextSize = rw.ReadShort();
                    m_nVisibleTriggerConditionCommentSize = rw.ReadShort();
                    m_sVisibleTriggerConditionText = rw.ReadString();
                    m_sVisibleTriggerConditionComment = rw.ReadString();
                }
                //As comment field is obsolete we should write only if the byoption has comment
                else if ((m_VisibleTriggerData.ByOption & 0x01) == 1)
                {
                    m_nVisibleTriggerConditionTextSize = rw.ReadShort();
                    m_nVisibleTriggerConditionCommentSize = rw.ReadShort();
                    m_sVisibleTriggerConditionComment = rw.ReadString();
                }
            }
        }

        public void WriteVisibleTriggerData(ref BinaryWriterEx bw)
        {
            if (m_VisibleTriggerData.TriggerType != 255)
            {
                // Chooses between device and values by whether ValueArray is null, not by type
                // code as WriteTriggerData does. SetTriggerDataForWHILECondition nulls it for bit
                // types, and restoring a backup of a bit type can bring that null in.
                if (m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray == null)
                {
                    SerializationManager.Default.WriteDeviceData(bw, m_VisibleTriggerData.TriggerDeviceOrValue.DeviceStruct);
                }
                else
                {
                    bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0]);
                    bw.WriteInt(m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[1]);
                }

                bw.WriteByte((byte)m_VisibleTriggerData.TriggerType);
                bw.WriteByte(m_VisibleTriggerData.ByOption);
                bw.WriteShort(m_VisibleTriggerData.DataType);

                //Only in case ot Condition type is Script then write the script Data
                if (m_VisibleTriggerData.TriggerType == 2
                    || m_VisibleTriggerData.TriggerType == 6)
                {
                    int iCodeSize = m_byVisibleBinaryCodeList.Count;
                    for (int i = 0; i < iCodeSize; i++)
                        bw.WriteByte(m_byVisibleBinaryCodeList[i]);

                    // As on the input side, the comment size written here is the one last set by
                    // GetVisibleTriggerObjectSize, a read or a restore.
                    bw.WriteShort(m_nVisibleTriggerConditionTextSize);
                    bw.WriteShort(m_nVisibleTriggerConditionCommentSize);
                    bw.WriteString(m_sVisibleTriggerConditionText);
                    bw.WriteString(m_sVisibleTriggerConditionComment);
                }
                //As comment field is obsolete we should write only if the byoption has comment
                else if ((m_VisibleTriggerData.ByOption & 0x01) == 1)
                {
                    bw.WriteShort(m_nVisibleTriggerConditionTextSize);
                    bw.WriteShort(m_nVisibleTriggerConditionCommentSize);
                    bw.WriteString(m_sVisibleTriggerConditionComment);
                }
            }
        }

        /// <summary>
        /// Returns the number of bytes the record takes. As a side effect, it stores the padded
        /// comment size that WriteTriggerData writes, so it needs to run before the write.
        /// </summary>
        public int GetTriggerObjectSize() 
        {
            int iSize = 0;

            //calculate Comment Size
            m_nTriggerConditionCommentSize = System.Convert.ToInt16(Helper.GetByteCount(m_sTriggerConditionComment));
            
            // Comment padding is always 1 to 4 bytes, computed as 3 - n % 4 + 1. A 6-byte comment
            // gives a size of 8, and an empty one gives 4.
            int iNoOfBytesToPad = 0;
            iNoOfBytesToPad = 3 - m_nTriggerConditionCommentSize % 4;
            iNoOfBytesToPad++;
            m_nTriggerConditionCommentSize = System.Convert.ToInt16(m_nTriggerConditionCommentSize + iNoOfBytesToPad);
            
            // Script records count the code bytes from ValueArray[0], two 2-byte size fields and
            // both padded strings. The text size is the one set when the script data was built or
            // read.
            if ((2 == m_TriggerData.TriggerType)
                   || (6 == m_TriggerData.TriggerType))
            {
                iSize = m_TriggerData.TriggerDeviceOrValue.ValueArray[0] +
                        System.Runtime.InteropServices.Marshal.SizeOf(m_nTriggerConditionTextSize) +
                        System.Runtime.InteropServices.Marshal.SizeOf(m_nTriggerConditionCommentSize) +
                        m_nTriggerConditionTextSize + m_nTriggerConditionCommentSize;
            }
            else if ((m_TriggerData.ByOption & 0x01) == 1)
            {
                // Other records count the two size fields and the padded comment only when bit 0
                // flags a comment. Without the flag, only the fixed 12 bytes below are counted.
                iSize = System.Runtime.InteropServices.Marshal.SizeOf(m_nTriggerConditionTextSize) +
               System.Runtime.InteropServices.Marshal.SizeOf(m_nTriggerConditionCommentSize) +
               m_nTriggerConditionCommentSize;
            }

            //if the comment string is empty , then TriggerData Type is eBYONTag_NONE , REgisteredDeviceCDC is 12 bytes(datatype is short , value is int16
            //So if the string is empty, then only 12 bytes must be added
                iSize += 12;
            // The 12 bytes are added on every path. For example, 8 code bytes, a text size of 12
            // and a comment size of 4 give 8 + 2 + 2 + 12 + 4 + 12 = 40, and a bit trigger without
            // a comment gives 12.
            return iSize;
        }

        /// <summary>
        /// Visible twin of GetTriggerObjectSize with the same arithmetic. It likewise sets the
        /// padded comment size that WriteVisibleTriggerData writes.
        /// </summary>
        public int GetVisibleTriggerObjectSize()
        {
            int iSize = 0;

            //calculate Comment Size
            m_nVisibleTriggerConditionCommentSize = System.Convert.ToInt16(Helper.GetByteCount(m_sVisibleTriggerConditionComment));

            int iNoOfBytesToPad = 0;
            iNoOfBytesToPad = 3 - m_nVisibleTriggerConditionCommentSize % 4;
            iNoOfBytesToPad++;
            m_nVisibleTriggerConditionCommentSize = System.Convert.ToInt16(m_nVisibleTriggerConditionCommentSize + iNoOfBytesToPad);

            if ((2 == m_VisibleTriggerData.TriggerType)
                   || (6 == m_VisibleTriggerData.TriggerType))
            {
                iSize = m_VisibleTriggerData.TriggerDeviceOrValue.ValueArray[0] +
                        System.Runtime.InteropServices.Marshal.SizeOf(m_nVisibleTriggerConditionTextSize) +
                        System.Runtime.InteropServices.Marshal.SizeOf(m_nVisibleTriggerConditionCommentSize) +
                        m_nVisibleTriggerConditionTextSize + m_nVisibleTriggerConditionCommentSize;
            }
            else if ((m_VisibleTriggerData.ByOption & 0x01) == 1)
            {
                iSize = System.Runtime.InteropServices.Marshal.SizeOf(m_nVisibleTriggerConditionTextSize) +
               System.Runtime.InteropServices.Marshal.SizeOf(m_nVisibleTriggerConditionCommentSize) +
               m_nVisibleTriggerConditionCommentSize;
            }

            //if the comment string is empty , then TriggerData Type is eBYONTag_NONE , REgisteredDeviceCDC is 12 bytes(datatype is short , value is int16
            //So if the string is empty, then only 12 bytes must be added
                iSize += 12;
            return iSize;
        }

        protected void AddDeviceToReadTable(WindLDR.Globals.DEVICE_STRUCT a_DeviceInfo, ReadTableSO a_ReadTableSO, bool a_bReadOrWriteDevice, uint a_uiDeviceCnt = 1, bool ignoreIncreaseBitDevice = false)
        {
            // The device is passed both as a DEVICE_STRUCT and as a READ_DEVICE_INFO built from
            // the same ID, port, bit and address. The fifth argument to AddDevice is always false
            // from here.
            READ_DEVICE_INFO sDevInfo = new READ_DEVICE_INFO();
            sDevInfo.m_byDeviceID = a_DeviceInfo.DeviceID;
            sDevInfo.m_byPortNo = a_DeviceInfo.PortNo;
            sDevInfo.m_byBit = a_DeviceInfo.Bit;
            sDevInfo.m_uiAddress = a_DeviceInfo.Address;
            a_ReadTableSO.AddDevice(a_DeviceInfo, sDevInfo, a_bReadOrWriteDevice, a_uiDeviceCnt, false, ignoreIncreaseBitDevice);
        }

        public string ConvertConditionForReusingScreen(string conditionText, bool isForReuse = false)
        {
            // The helper's DeviceRemoved flag is cleared first, so it reflects only this
            // conversion.
            NV3HelperFunctions.DeviceRemoved = false;
            //Helper functions to convert G, M, L, LB, R device address
            string sConditionText = conditionText + ";";
            // A semicolon is appended before the conversion, and the last character is cut off
            // afterwards. The address limits and the AB tag dictionary come from
            // SerializationManager.
            sConditionText = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(sConditionText, isForReuse, SerializationManager.Default.MaxLKRAddress
                , SerializationManager.Default.MaxLKAddress, SerializationManager.Default.ABTagIDDict);
            conditionText = sConditionText.Substring(0, sConditionText.Length - 1);

            // For reuse, the flag is ORed into SerializationManager's DeviceRemoved, so once any
            // conversion removes a device, it stays set across later calls.
            if (isForReuse)
                SerializationManager.Default.DeviceRemoved = NV3HelperFunctions.DeviceRemoved || SerializationManager.Default.DeviceRemoved;
            return conditionText;
        }

        public void SetTriggerDeviceDataForReadTable(ReadTableSO a_ReadTableSO)
        {
            // Settings are looked up by the ID kept from SetInputTriggerData or a restored backup.
            // If there are no settings, nothing is added.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(m_dwTriggerID);
            uint uiCnt = 1;

            // get the count also for the with condition triggers.
            eTriggerType TriggerType = GetTriggerType(m_TriggerData.TriggerType, false);
            // Each device gets a count of 2 only for script-type triggers whose data type is
            // Script, Long, LongLong or Double. Every other case uses 1.
            if (eTriggerType.E_WHILE_SATISFYING_THE_CONDITION == TriggerType || eTriggerType.E_SATISFY_THE_CONDITION == TriggerType)
            {
                eDataType TriggerDataType = GetDataType(m_TriggerData.DataType);
                // This will get the count if the data type is Script, Long, LongLong, Double
                if (eDataType.eScript == TriggerDataType || eDataType.Long == TriggerDataType ||
                    eDataType.eLongLong == TriggerDataType || eDataType.DOUBLE == TriggerDataType)
                {
                    uiCnt = 2;
                }
            }

            if (objTriggerConditionSettingsCDC != null)
            {
                for (int i = 0; i < objTriggerConditionSettingsCDC.arrInputOperands.Count; i++)
                {
                    // for only operands
                    if (eTriggerOperandType.E_OPERAND_DEVICE == objTriggerConditionSettingsCDC.arrInputOperands[i].m_eTriggerOperand)
                    {
                        // Only device operands reach here. Each one gets a fresh DEVICE_STRUCT,
                        // filled in place from its stored ID.
                        WindLDR.Globals.DEVICE_STRUCT deviceData = new WindLDR.Globals.DEVICE_STRUCT();
                        string operandValue = objTriggerConditionSettingsCDC.arrInputOperands[i].strDeviceID;
                        SerializationManager.Default.GetDeviceInfo(operandValue, ref deviceData);
                        // Every device operand is added with read-or-write set to true and
                        // ignoreIncreaseBitDevice set to true, using the count chosen above.
                        AddDeviceToReadTable(deviceData, a_ReadTableSO, true, uiCnt, true);
                    }                
                }
            }
        }

        public void SetVisibleTriggerDeviceDataForReadTable(ReadTableSO a_ReadTableSO)
        {
            // Works the same way as SetTriggerDeviceDataForReadTable, using the visible ID,
            // trigger type, data type and operand list.
            TriggerConditionSettingCDC objTriggerConditionSettingsCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(m_dwVisibleTriggerID);
            uint uiCnt = 1;

            // get the count also for the with condition triggers.
            eTriggerType TriggerType = GetTriggerType(m_VisibleTriggerData.TriggerType, true);
            if (eTriggerType.E_WHILE_SATISFYING_THE_CONDITION == TriggerType || eTriggerType.E_SATISFY_THE_CONDITION == TriggerType)
            {
                eDataType TriggerDataType = GetDataType(m_VisibleTriggerData.DataType);
                // This will get the count if the data type is Script, Long, LongLong, Double
                if (eDataType.eScript == TriggerDataType || eDataType.Long == TriggerDataType ||
                    eDataType.eLongLong == TriggerDataType || eDataType.DOUBLE == TriggerDataType)
                {
                    uiCnt = 2;
                }
            }

            if (objTriggerConditionSettingsCDC != null)
            {
                for (int i = 0; i < objTriggerConditionSettingsCDC.arrVisibleOperands.Count; i++)
                {
                    // for only operands
                    if (eTriggerOperandType.E_OPERAND_DEVICE == objTriggerConditionSettingsCDC.arrVisibleOperands[i].m_eTriggerOperand)
                    {
                        WindLDR.Globals.DEVICE_STRUCT deviceData = new WindLDR.Globals.DEVICE_STRUCT();
                        string operandValue = objTriggerConditionSettingsCDC.arrVisibleOperands[i].strDeviceID;
                        SerializationManager.Default.GetDeviceInfo(operandValue, ref deviceData);
                        AddDeviceToReadTable(deviceData, a_ReadTableSO, true, uiCnt, true);
                    }
                }
            }
        }
         
        // Get the trigger data
        public TRIGGERDATA_LIBBACKUP GetInputConditionDataFirPartLibBackup()
        {
            // Packs the input fields into a TRIGGERDATA_LIBBACKUP. The code list is copied into a
            // new List, so later padding or reads do not alter the backup. A null list leaves that
            // field as the new backup object sets it.
            TRIGGERDATA_LIBBACKUP backupdata = new TRIGGERDATA_LIBBACKUP();
            backupdata.conditionComment = m_sTriggerConditionComment;
            backupdata.conditionText = m_sTriggerConditionText;
            backupdata.conditionTextSize = m_nTriggerConditionTextSize;
            backupdata.conditionCommentSize = m_nTriggerConditionCommentSize;

            // copy the list
            if (m_byBinaryCodeList != null)
            {
                backupdata.binaryCodeList = new List<byte>(m_byBinaryCodeList);
            }
            // The trigger data and info go through their copy constructors. Afterwards,
            // SetTriggerDeviceOrValueArray nulls the value array for bit types on the backup.
            backupdata.triggerData = new TRIGGERDATA(m_TriggerData);
            backupdata.triggerInfo = new TRIGGER_INFO(m_TriggerInfo); 

            backupdata.triggerID = m_dwTriggerID;

            // Set the device data or value array.
            SetTriggerDeviceOrValueArray(ref backupdata);

            return backupdata;
        }

        public void SetInputConditionDataFirPartLibBackup(WindLDR.Globals.ITriggerData triggerData)
        {
            if (triggerData != null)
            {
                // The argument must be a TRIGGERDATA_LIBBACKUP; any other ITriggerData makes the
                // cast throw InvalidCastException. A null argument leaves every field unchanged.
                TRIGGERDATA_LIBBACKUP backupData = (TRIGGERDATA_LIBBACKUP)triggerData;
                m_sTriggerConditionComment = backupData.conditionComment;
                m_sTriggerConditionText = backupData.conditionText;
                m_nTriggerConditionTextSize = backupData.conditionTextSize;
                m_nTriggerConditionCommentSize = backupData.conditionCommentSize;

                // copy the list
                if (backupData.binaryCodeList != null)
                {
                    // A backup without a code list keeps the current list rather than clearing it.
                    m_byBinaryCodeList = new List<byte>(backupData.binaryCodeList);
                }
                // Restoring replaces only this object's fields; the manager's registered settings
                // are not updated here.
                m_TriggerData = new TRIGGERDATA(backupData.triggerData);
                m_TriggerInfo = new TRIGGER_INFO(backupData.triggerInfo);

                m_dwTriggerID = backupData.triggerID;
            }
        }


        // Get the trigger data
        public TRIGGERDATA_LIBBACKUP GetVisibleConditionDataFirPartLibBackup()
        {
            // Visible twin of GetInputConditionDataFirPartLibBackup, taking the visible fields and
            // visible ID.
            TRIGGERDATA_LIBBACKUP backupdata = new TRIGGERDATA_LIBBACKUP();
            backupdata.conditionComment = m_sVisibleTriggerConditionComment;
            backupdata.conditionText = m_sVisibleTriggerConditionText;
            backupdata.conditionTextSize = m_nVisibleTriggerConditionTextSize;
            backupdata.conditionCommentSize = m_nVisibleTriggerConditionCommentSize;

            // copy the visible binary code list
            if (m_byVisibleBinaryCodeList != null)
            {
                backupdata.binaryCodeList = new List<byte>(m_byVisibleBinaryCodeList);
            }
            backupdata.triggerData = new TRIGGERDATA(m_VisibleTriggerData);
            backupdata.triggerInfo = new TRIGGER_INFO(m_VisibleTriggerInfo);
            backupdata.triggerID = m_dwVisibleTriggerID;

            // Set the device data or value array.
            SetTriggerDeviceOrValueArray(ref backupdata);

            return backupdata;
        }

        public void SetVisibleConditionDataFirPartLibBackup(WindLDR.Globals.ITriggerData triggerData)
        {
            if (triggerData != null)
            {
                // Same cast rule as the input restore: only a TRIGGERDATA_LIBBACKUP is accepted,
                // and null changes nothing.
                TRIGGERDATA_LIBBACKUP backupData = (TRIGGERDATA_LIBBACKUP)triggerData;
                m_sVisibleTriggerConditionComment = backupData.conditionComment;
                m_sVisibleTriggerConditionText = backupData.conditionText;
                m_nVisibleTriggerConditionTextSize = backupData.conditionTextSize;
                m_nVisibleTriggerConditionCommentSize = backupData.conditionCommentSize;

                // copy the visible condition list
                if (backupData.binaryCodeList != null)
                {
                    m_byVisibleBinaryCodeList = new List<byte>(backupData.binaryCodeList);
                }
                m_VisibleTriggerData = new TRIGGERDATA(backupData.triggerData);
                m_VisibleTriggerInfo = new TRIGGER_INFO(backupData.triggerInfo);

                m_dwVisibleTriggerID = backupData.triggerID;
            }
        }

        // Set the device data or value array
        private void SetTriggerDeviceOrValueArray(ref TRIGGERDATA_LIBBACKUP data)
        {
            // for these trigger type , the device data  or value array should be empty 
            if (4 == data.triggerData.TriggerType ||
                5 == data.triggerData.TriggerType ||
                0 == data.triggerData.TriggerType ||
                1 == data.triggerData.TriggerType)
            {
                // Bit types 0, 1, 4 and 5 keep only the device struct in the backup, so
                // WriteVisibleTriggerData takes the device path after a restore. Code 64 and every
                // other type keep their value array.
                data.triggerData.TriggerDeviceOrValue.ValueArray = null;
            }
        }
        
    }
}
