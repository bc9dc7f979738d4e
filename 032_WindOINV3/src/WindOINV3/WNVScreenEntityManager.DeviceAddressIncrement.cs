/*
 * Records which font-related bits a screen part needs in a shared CommunicationCDC bit word, and
 * shifts the device addresses stored in screen components by a configured increment. The font
 * methods dispatch on entity type to a font index and OR bit patterns into
 * commCDC.m_dwFontInformation, which is then copied to PartDataCDC.FontInfo. The address path runs
 * from JudgeToIncrementDeviceAddress through group recursion to each part, whose properties are
 * dispatched by the DeviceType string of their WNVDeviceAttribute to string, numeric, struct or
 * trigger-condition handlers. Most handlers return true on success, but
 * IncrementDeviceAddressForStruct and the two trigger-condition helpers return true on failure, so
 * callers invert them. All shifts read WindOINV4OptionsCDC.Instance.IncrementAddress, which
 * JudgeToIncrementDeviceAddress may set to zero for the duration of a call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using GartaVan;
using GartaVan.NV4Device;
using CommunicationCDC = WindOINV3.CDC.CommunicationCDC;
using Document = Data.Core.Document;
using LineChartCDC = WindOINV3.Common.CDC.LineChartCDC;
using PartDataCDC = WindOINV3.CDC.PartDataCDC;
using PartLabelCDC = WindOINV3.CDC.PartLabelCDC;
using PenChannelData = WindOINV3.Common.CDC.PEN_CHANNEL_DATA_STRUCT;
using TriggerConditionCDC = WindOINV3.CDC.TriggerConditionCDC;
using TriggerConditionSettingCDC = WindOINV3.CDC.TriggerConditionSettingCDC;
using YScaleData = WindOINV3.Common.CDC.Y_SCALE_DATA_STRUCT;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Picks the font index or indexes that apply to the entity type and passes them to one of
        /// the bit-setting helpers, then publishes the accumulated commCDC bit word through
        /// PartDataCDC.FontInfo. Bits only accumulate here, so calling this for several parts
        /// builds the union of their font needs.
        /// </summary>
        public void SetFontSettingsDefaultValueFromPartObjects(eEntityType entityType, PartLabelCDC partLabelCDC)
        {
            CommunicationCDC commCDC = WNVManager.Default.CommunicationCDC;

            switch (entityType)
            {
                case eEntityType.E_CHARACTERINPUT:
                    {
                        var objCharacterinputCDC = partLabelCDC as CharacterInputCDC;
                        // Character input parts use their own index-to-bit table and are counted
                        // only when the ENT-button focus option is unchecked; the cast assumes
                        // partLabelCDC really is a CharacterInputCDC.
                        if (((PartCommonDataCDC)objCharacterinputCDC).StNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton == eCheckState.E_UNCHECKED)
                        {
                            SetFontSettingsDefaultValueForCharacterInput(partLabelCDC.FontIndex, commCDC);
                        }
                        break;
                    }
                case eEntityType.E_BARCHART:
                    {
                        // Bar charts contribute only the X-scale label font, and only when that
                        // label is shown.
                        if (((BarChartCDC)partLabelCDC).AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                        {
                            SetFontSettingsDafaultValueForPartObjects(((BarChartCDC)partLabelCDC).AxisData.XScalePageStr.FontIndex, commCDC);
                        }
                    }
                    break;
                case eEntityType.E_LINECHART:
                    {
                        if (((LineChartCDC)partLabelCDC).AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                        {
                            SetFontSettingsDafaultValueForPartObjects(((LineChartCDC)partLabelCDC).AxisData.XAxisData.XScalePageStr.FontIndex, commCDC);
                        }

                        // Only the first Y scale is checked, so LstYScaleData must hold at least
                        // one entry or indexing throws.
                        if (((LineChartCDC)partLabelCDC).AxisData.YAxisData.LstYScaleData[0].YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                        {
                            SetFontSettingsDafaultValueForPartObjects(((LineChartCDC)partLabelCDC).AxisData.YAxisData.LstYScaleData[0].YScalePageStr.FontIndex, commCDC);
                        }
                    }
                    break;
                case eEntityType.E_CALENDAR:
                    {
                        SetFontSettingsDafaultValueForPartObjects(((CalendarCDC)partLabelCDC).FontIndex, commCDC);
                    }
                    break;

                // These element types set no font bits, but still reach the FontInfo assignment
                // below.
                case eEntityType.TEXTMANAGER_ELEM:
                case eEntityType.HMIDEVICE_ELEM:
                case eEntityType.DATEDISPLAY_ELEM:
                case eEntityType.CURRENTALARM_ELEM:
                case eEntityType.ALARMHISTORY_ELEM:
                case eEntityType.ALARMPOPUP_ELEM:
                case eEntityType.ALARMBLINK_ELEM:
                case eEntityType.OPERATIONLOG_ELEM:
                case eEntityType.MAILSENDHISTORY_ELEM:
                case eEntityType.MAILSENDTRIGGER_ELEM:
                case eEntityType.FILE_OPERATION_ELEM:
                case eEntityType.CFP_ELEM:
                case eEntityType.CFN_ELEM:
                    break;

                // Data log displays always contribute their font index, with no text-browser
                // check.
                case eEntityType.E_DATALOGDISPLAY:
                    SetFontSettingsDafaultValueForPartObjects(partLabelCDC.FontIndex, commCDC);
                    break;

                // Any other part contributes its own font index only when it does not use the text
                // browser.
                default:
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        SetFontSettingsDafaultValueForPartObjects(partLabelCDC.FontIndex, commCDC);
                    }
                    break;
            }
            // Runs for every entity type, including those that set nothing, so FontInfo always
            // reflects the current shared bit word.
            PartDataCDC.FontInfo = commCDC.m_dwFontInformation;
        }
        /// <summary>
        /// Maps a part font index to bits in commCDC.m_dwFontInformation and ORs the whole word
        /// into FontSettingInfo. Bits already set stay set, so the two fields only grow; for
        /// example, index 6 followed by index 3 leaves bits 10, 11 and 0 marked.
        /// </summary>
        public void SetFontSettingsDafaultValueForPartObjects(int fontIndex, CommunicationCDC commCDC)
        {
            // Indexes 2 to 4 mark single bits in a non-sequential order (2, 0, 1), while 5 to 7
            // mark bit pairs; an index outside 0 to 9 matches no case and changes nothing.
            switch (fontIndex)
            {
                case 2:
                    Helper.SetBit(2, ref commCDC.m_dwFontInformation);
                    break;
                case 3:
                    Helper.SetBit(0, ref commCDC.m_dwFontInformation);
                    break;
                case 4:
                    Helper.SetBit(1, ref commCDC.m_dwFontInformation);
                    break;
                case 5:
                    Helper.SetBit(8, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(9, ref commCDC.m_dwFontInformation);
                    break;
                case 6:
                    Helper.SetBit(10, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(11, ref commCDC.m_dwFontInformation);
                    break;
                case 7:
                    Helper.SetBit(12, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(13, ref commCDC.m_dwFontInformation);
                    break;
                // These indexes need no extra bits.
                case 0:
                case 1:
                case 8:
                case 9:
                    break;
            }
            // Uses the whole word rather than just the bits set in this call, so any bits left
            // from earlier calls are also carried into FontSettingInfo.
            commCDC.FontSettingInfo |= commCDC.m_dwFontInformation;
        }
        /// <summary>
        /// Character-input variant of the mapping, shifted down by three: index 2 here marks the
        /// same bit pair (8, 9) that index 5 marks for other parts. Unlike the part version it does
        /// not update FontSettingInfo.
        /// </summary>
        public void SetFontSettingsDefaultValueForCharacterInput(int fontIndex, CommunicationCDC commCDC)
        {
            switch (fontIndex)
            {
                case 2:
                    Helper.SetBit(8, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(9, ref commCDC.m_dwFontInformation);
                    break;
                case 3:
                    Helper.SetBit(10, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(11, ref commCDC.m_dwFontInformation);
                    break;
                case 4:
                    Helper.SetBit(12, ref commCDC.m_dwFontInformation);
                    Helper.SetBit(13, ref commCDC.m_dwFontInformation);
                    break;
                case 5:
                case 0:
                case 1:
                    break;
            }
        }
        /// <summary>
        /// Applies the part-object mapping to each index in order, so every listed font adds its
        /// bits and FontSettingInfo is updated after each one.
        /// </summary>
        public void SetFontSettingsDafaultValueForTextManager(List<int> fontIndexLsit, CommunicationCDC commCDC)
        {
            fontIndexLsit.ForEach(r=>SetFontSettingsDafaultValueForPartObjects(r, commCDC));
        }

        /// <summary>
        /// Entry point for shifting a component's addresses; returns true when nothing was shifted
        /// or every shift succeeded. The shift runs if either the address increment is enabled and
        /// non-zero, or the bit-number increment is enabled and non-zero.
        /// </summary>
        private bool JudgeToIncrementDeviceAddress(IComponent component)
        {
            bool retVal = true;
            int incrementAddress = WindOINV4OptionsCDC.Instance.IncrementAddress;
            int incrementAddressBitNu = ConfigurationDataBase.Default.QueryUserSettingsIncrementBitNumber();
            bool incrementAddressChoose = ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementBitNumber();
            // When the address increment is disabled, the shared option is zeroed so that every
            // handler below, which reads IncrementAddress directly, shifts words by 0 while a
            // bit-number shift still applies; for example, disabled with value 5 and bit number 2
            // runs with 0 and restores 5.
            if (!WindOINV4OptionsCDC.Instance.EnableIncrementAddress)
            {
                WindOINV4OptionsCDC.Instance.IncrementAddress = 0;
            }
            // The local copy captured above still holds the configured value, but the condition
            // reads the possibly zeroed option, so a disabled increment cannot trigger a shift by
            // itself.
            if (((WindOINV4OptionsCDC.Instance.EnableIncrementAddress && (WindOINV4OptionsCDC.Instance.IncrementAddress != 0))
                || (incrementAddressChoose && (incrementAddressBitNu != 0))))
            {
                retVal = IncrementDeviceAddress(component);
            }
            // Restores the configured increment so the temporary zero does not persist in the
            // shared options.
            WindOINV4OptionsCDC.Instance.IncrementAddress = incrementAddress;
            return retVal;
        }

        /// <summary>
        /// Walks groups depth-first; a non-group component is handed to the per-part handler.
        /// </summary>
        private bool IncrementDeviceAddress(IComponent component)
        {
            bool retVal = true;
            if (component is Data.DataObjects.ShapeComponents.GroupComponent)
            {
                foreach (IComponent comp in ((GroupComponent)component).ComponentList)
                {
                    // The first failing child stops the walk, so later children of the group keep
                    // their old addresses.
                    if (!IncrementDeviceAddress(comp))
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            else
            {
                // A component that is not a group is handled directly.
                retVal = IncrementDeviceAddressForComponent(component);
            }
            return retVal;
        }

        /// <summary>
        /// Shifts every address-bearing property of a part; components that are not
        /// PartObjectComponent are left alone and count as success.
        /// </summary>
        private bool IncrementDeviceAddressForComponent(IComponent component)
        {
            bool retVal = true;
            if (component is PartObjectComponent)
            {
                PartObjectComponent comp = component as PartObjectComponent;
                if (comp != null)
                {
                    // The part data supplies the reflected list of properties to shift, each
                    // expected to carry a WNVDeviceAttribute.
                    List<PropertyInfo> deviceProperties = comp.partDataCDC.GetDeviceAddressListSupportedDeviceProperties();
                    if (deviceProperties.Count > 0)
                    {
                        foreach (PropertyInfo pi in deviceProperties)
                        {
                            // A failure is remembered but the loop continues, so the part's
                            // remaining properties are still shifted.
                            if (!IncrementDeviceAddressForComponentByPropertyInfo(pi, comp))
                            {
                                retVal = false;
                            }
                        }
                    }
                    // Line charts keep further addresses in nested axis and pen data, which are
                    // shifted only if all top-level properties succeeded; the type test is by the
                    // component type string.
                    if (retVal && (comp.ComponentType == "LINECHART"))
                    {
                        retVal = IncrementDeviceAddressForComponentLineChart((LineChartCDC)comp.partDataCDC);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Shifts device properties in the X axis data, the Y pen device data, every Y scale, and
        /// every pen channel of each Y scale. Failures are recorded but never stop the walk, so all
        /// nested objects are visited.
        /// </summary>
        private bool IncrementDeviceAddressForComponentLineChart(LineChartCDC lineChartCDC)
        {
            bool retVal = true;
            // Each nested object reports its own reflected property list, handled with the
            // line-chart dispatcher, which only acts on device-string properties.
            List<PropertyInfo> deviceProperties = lineChartCDC.AxisData.XAxisData.GetDeviceAddressListSupportedDeviceProperties();
            if (deviceProperties.Count > 0)
            {
                foreach (PropertyInfo pi in deviceProperties)
                {
                    if (!IncrementDeviceAddressForLineChartCDCByPropertyInfo(pi, lineChartCDC.AxisData.XAxisData))
                    {
                        retVal = false;
                    }
                }
            }

            // Pen device data is one object shared by the whole Y axis, not one per scale.
            deviceProperties = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.GetDeviceAddressListSupportedDeviceProperties();
            if (deviceProperties.Count > 0)
            {
                foreach (PropertyInfo pi in deviceProperties)
                {
                    if (!IncrementDeviceAddressForLineChartCDCByPropertyInfo(pi, lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct))
                    {
                        retVal = false;
                    }
                }
            }

            // Unlike the font code, every Y scale is visited here, not just the first.
            foreach (YScaleData yaxisData in lineChartCDC.AxisData.YAxisData.LstYScaleData)
            {
                deviceProperties = yaxisData.GetDeviceAddressListSupportedDeviceProperties();
                if (deviceProperties.Count > 0)
                {
                    foreach (PropertyInfo pi in deviceProperties)
                    {
                        if (!IncrementDeviceAddressForLineChartCDCByPropertyInfo(pi, yaxisData))
                        {
                            retVal = false;
                        }
                    }
                }
                // Each scale's pen channels are shifted after the scale's own properties.
                foreach (PenChannelData penChannelData in yaxisData.LstPenChannelDataStruct)
                {
                    deviceProperties = penChannelData.GetDeviceAddressListSupportedDeviceProperties();
                    if (deviceProperties.Count > 0)
                    {
                        foreach (PropertyInfo pi in deviceProperties)
                        {
                            if (!IncrementDeviceAddressForLineChartCDCByPropertyInfo(pi, penChannelData))
                            {
                                retVal = false;
                            }
                        }
                    }

                }
            }

            return retVal;
        }
        /// <summary>
        /// Dispatches one reflected property by its attribute's DeviceType string; an unrecognised
        /// DeviceType leaves the value alone and counts as success. The property must carry
        /// WNVDeviceAttribute, since attri is dereferenced without a null check.
        /// </summary>
        private bool IncrementDeviceAddressForComponentByPropertyInfo(PropertyInfo devicePropertyInfo, PartObjectComponent partObjectComp)
        {
            bool retVal = true;
            WNVDeviceAttribute attri = (Attribute.GetCustomAttribute(devicePropertyInfo, typeof(WNVDeviceAttribute))) as WNVDeviceAttribute;
            if (string.Equals(attri.DeviceType, "Trigger Condition"))
            {
                retVal= IncrementDeviceAddressForTriggerCondition(devicePropertyInfo, partObjectComp);
            }
            else if (string.Equals(attri.DeviceType, "Support Device"))
            {
                retVal = IncrementDeviceAddressForDevices(devicePropertyInfo, partObjectComp.partDataCDC);
            }
            else if (string.Equals(attri.DeviceType, "Support Value"))
            {
                retVal = IncrementDeviceAddressForValues(devicePropertyInfo, partObjectComp.partDataCDC, attri.MinValue, attri.MaxValue);
            }
            else if (string.Equals(attri.DeviceType, "Struct"))
            {
                // GetValue returns a boxed copy when the property type is a value type, so the
                // write-back below is what makes the shift stick in that case.
                object classObj = devicePropertyInfo.GetValue(partObjectComp.partDataCDC, null);
                if (classObj != null)
                {
                    // The struct helper returns true on failure, hence the inversion; on failure
                    // the write-back is skipped, which discards the shifted copy for a value-type
                    // struct.
                    if (IncrementDeviceAddressForStruct(ref classObj))
                    {
                        retVal = false;
                    }
                    else
                    {
                        devicePropertyInfo.SetValue(partObjectComp.partDataCDC, classObj, null);
                    }
                }
            }
            else if (string.Equals(attri.DeviceType, "List Struct"))
            {
                // List-valued structs are handed to a separate helper that receives the property
                // and its owner.
                retVal = IncrementDeviceAddressForStructList(devicePropertyInfo, partObjectComp.partDataCDC);

            }
            return retVal;
        }
        /// <summary>
        /// Line-chart version of the dispatcher: only device-string properties are shifted; any
        /// other DeviceType is ignored and counts as success.
        /// </summary>
        private bool IncrementDeviceAddressForLineChartCDCByPropertyInfo(PropertyInfo devicePropertyInfo, PartDataCDC partDataCDC)
        {
            bool retVal = true;
            WNVDeviceAttribute attri = (Attribute.GetCustomAttribute(devicePropertyInfo, typeof(WNVDeviceAttribute))) as WNVDeviceAttribute;
            if (string.Equals(attri.DeviceType, "Support Device"))
            {
                retVal = IncrementDeviceAddressForDevices(devicePropertyInfo, partDataCDC);
            }
            return retVal;
        }

        /// <summary>
        /// Shifts the input condition and then the visible condition of a trigger-condition
        /// property, returning false if either crossed into a new bit. Non-TriggerConditionCDC
        /// values are left alone and count as success.
        /// </summary>
        private bool IncrementDeviceAddressForTriggerCondition(PropertyInfo devicePropertyInfo, PartObjectComponent partObjectComp)
        {
            bool retVal = true;
            if (devicePropertyInfo.GetValue(partObjectComp.partDataCDC, null) is TriggerConditionCDC)
            {
                TriggerConditionCDC triggerConditionCDC = devicePropertyInfo.GetValue(partObjectComp.partDataCDC, null) as TriggerConditionCDC;
                if (triggerConditionCDC != null)
                {
                    // Because of the short-circuit OR, the visible condition is not processed when
                    // the input shift reports a new bit.
                    if (IncrementDeviceAddressForInputTriggerCondition(ref triggerConditionCDC) || IncrementDeviceAddressForVisibleTriggerCondition(ref triggerConditionCDC))
                    {
                        retVal = false;
                    }
                    else
                    {
                        // Both helpers take the CDC by ref and pass it to ValidateCondition by
                        // ref, so the object written back may differ from the one read.
                        devicePropertyInfo.SetValue(partObjectComp.partDataCDC, triggerConditionCDC, null);
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Shifts the device addresses in the input side of a trigger condition and registers the
        /// rebuilt setting when it validates. Returns IsNewBit, so true means failure to the
        /// caller.
        /// </summary>
        private bool IncrementDeviceAddressForInputTriggerCondition(ref WindOINV3.CDC.TriggerConditionCDC triggerConditionCDC)
        {
            string strFinalInput;
            string strError = string.Empty;
           
            int incrementAddress = WindOINV4OptionsCDC.Instance.IncrementAddress;
            int incrementAddressBitNu = ConfigurationDataBase.Default.QueryUserSettingsIncrementBitNumber();
            bool incrementAddressChoose = ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementBitNumber();
            bool IsNewBit = false;
            // Works on a clone of the registered setting, so the stored setting changes only
            // through RegisterTriggerCondtn below.
            WindOINV3.CDC.TriggerConditionSettingCDC tcsCDC = (WindOINV3.CDC.TriggerConditionSettingCDC)WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID).Clone();
            // Simple test types hold one device operand, so only the first operand is shifted and
            // the condition text becomes that shifted address alone.
            if (tcsCDC.InputTriggerType == eTriggerType.TEST_ON || tcsCDC.InputTriggerType == eTriggerType.TEST_EQ || tcsCDC.InputTriggerType == eTriggerType.TEST_RE || tcsCDC.InputTriggerType == eTriggerType.TEST_BW)
            {
                strFinalInput = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                if (strFinalInput != null)
                {
                    tcsCDC.InputCondition = strFinalInput;
                    // Script delegates are registered before validation here; the expert branch
                    // below validates without this call.
                    WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
                    // Validation fills arrInputOperands from the condition text; an empty operand
                    // list skips the shift.
                    if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, false, false, false) && tcsCDC.arrInputOperands.Count > 0)
                    {
                        strFinalInput = tcsCDC.arrInputOperands[0].strDeviceID;
                        Document cst;
                        WindOINV4.TagManager.NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strFinalInput, out cst, true, null);
                        // AB native tags, Micro800 controller tags and Velledex protocol addresses
                        // are left as they are.
                        if (cst == null || (!cst.PrgFile.IsABNativeTag() && !cst.PrgFile.IsABMicro800ControllerTag() && !cst.PrgFile.IsVelledexProtocol()))
                        {
                            // The shifted address is turned into its display form before it
                            // becomes the condition text that is validated again.
                            strFinalInput = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(TCEManager.Instance. IncrementDeviceAddress(strFinalInput, incrementAddress, ref IsNewBit, incrementAddressBitNu, incrementAddressChoose), true);
                            tcsCDC.InputCondition = strFinalInput;
                            // The rebuilt condition is registered only if it stays in its bit
                            // and still validates. Otherwise the registered setting keeps the old text.
                            if (!IsNewBit && WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, false, false, false))
                            {
                                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, tcsCDC, false);
                                WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(tcsCDC.InputTriggerType, tcsCDC, false);
                            }
                        }
                    }
                }
            }
            else if (tcsCDC.InputTriggerType == eTriggerType.EXPERT_EXC || tcsCDC.InputTriggerType == eTriggerType.EXPERT_SM)
            {
                // Expert conditions may hold several operands, so each device operand is shifted
                // in turn.
                strFinalInput = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                if (strFinalInput != null)
                {
                    tcsCDC.InputCondition = strFinalInput;
                    if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, false, false, false))
                    {
                        // tr is the same list as tcsCDC.arrInputOperands, and each changed operand
                        // is copied, edited and stored back at the same index.
                        List<WindOINV3.CDC.sTriggerOperandInfo> tr = tcsCDC.arrInputOperands;
                        bool isListChanged = false;
                        for (int i = 0; i < tr.Count; i++)
                        {
                            WindOINV3.CDC.sTriggerOperandInfo aOperand = tr[i];
                            // Only device operands with a non-empty ID are shifted; other operand
                            // kinds keep their values.
                            if (tr[i].m_eTriggerOperand == WindOINV3.CDC.eTriggerOperandType.E_OPERAND_DEVICE && !string.IsNullOrEmpty(tr[i].strDeviceID))
                            {
                                strFinalInput = tr[i].strDeviceID;
                                Document cst;
                                WindOINV4.TagManager.NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strFinalInput, out cst, true, null);
                                if (cst == null || (!cst.PrgFile.IsABNativeTag() && !cst.PrgFile.IsABMicro800ControllerTag() && !cst.PrgFile.IsVelledexProtocol()))
                                {
                                    strFinalInput = TCEManager.Instance.IncrementDeviceAddress(strFinalInput, incrementAddress, ref IsNewBit, incrementAddressBitNu, incrementAddressChoose);
                                    // The first operand that crosses into a new bit stops the
                                    // loop, and nothing is registered, since the check below
                                    // requires IsNewBit to be false.
                                    if (IsNewBit)
                                    {
                                        break;
                                    }
                                    aOperand.strDeviceID = strFinalInput;
                                    aOperand.m_sVal = strFinalInput;
                                    tcsCDC.arrInputOperands[i] = aOperand;
                                    isListChanged = true;
                                }
                            }
                        }
                        if (isListChanged && !IsNewBit)
                        {
                            // strFinalInput enters holding the last shifted address, and whatever
                            // the formatter leaves in it becomes the new condition text, which
                            // must validate before registration.
                            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref strFinalInput, true, tcsCDC);
                            tcsCDC.InputCondition = strFinalInput;
                            if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, false, false, false))
                            {
                                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, tcsCDC, false);
                                WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(tcsCDC.InputTriggerType, tcsCDC, false);
                            }
                        }
                    }
                }
            }
            // True means some address crossed into a new bit; a condition of another trigger type,
            // or one that fails validation, returns false unchanged.
            return IsNewBit;
        }

        /// <summary>
        /// Mirror of the input-condition shift for the visible condition: it uses the visible
        /// script, text and operand list, and passes true where the input version passes false to
        /// ValidateCondition and CheckAndAddNewSymbolForTriggerCondition. Returns IsNewBit, so true
        /// means failure.
        /// </summary>
        private bool IncrementDeviceAddressForVisibleTriggerCondition(ref WindOINV3.CDC.TriggerConditionCDC triggerConditionCDC)
        {
            string strFinalInput;
            string strError = string.Empty;
            
            int incrementAddress = WindOINV4OptionsCDC.Instance.IncrementAddress;
            int incrementAddressBitNu = ConfigurationDataBase.Default.QueryUserSettingsIncrementBitNumber();
            bool incrementAddressChoose = ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementBitNumber();
            bool IsNewBit = false;
            // A fresh clone is taken here, so the setting registered by the input shift is the one
            // read back by ID.
            WindOINV3.CDC.TriggerConditionSettingCDC tcsCDC = (WindOINV3.CDC.TriggerConditionSettingCDC)WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID).Clone();
            // Simple test types: only the first visible operand is shifted, and the visible
            // condition text becomes that display address alone.
            if (tcsCDC.VisibleTriggerType == eTriggerType.TEST_ON || tcsCDC.VisibleTriggerType == eTriggerType.TEST_EQ || tcsCDC.VisibleTriggerType == eTriggerType.TEST_RE || tcsCDC.VisibleTriggerType == eTriggerType.TEST_BW)
            {
                strFinalInput = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                if (strFinalInput != null)
                {
                    tcsCDC.VisibleCondition = strFinalInput;
                    WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
                    // An empty visible operand list after validation skips the shift.
                    if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, true, false, false) && tcsCDC.arrVisibleOperands.Count > 0)
                    {
                        strFinalInput = tcsCDC.arrVisibleOperands[0].strDeviceID;
                        Document cst;
                        WindOINV4.TagManager.NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strFinalInput, out cst, true, null);
                        if (cst == null || (!cst.PrgFile.IsABNativeTag() && !cst.PrgFile.IsABMicro800ControllerTag() && !cst.PrgFile.IsVelledexProtocol()))
                        {
                            // AB native, Micro800 controller and Velledex addresses were excluded
                            // just above, as in the input version.
                            strFinalInput = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(TCEManager.Instance.IncrementDeviceAddress(strFinalInput, incrementAddress, ref IsNewBit, incrementAddressBitNu, incrementAddressChoose), true);
                            tcsCDC.VisibleCondition = strFinalInput;
                            // Registration needs both no new bit and a second successful
                            // validation; otherwise the registered setting keeps the old visible
                            // text.
                            if (!IsNewBit && WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, true, false, false))
                            {
                                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, tcsCDC, false);
                                WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(tcsCDC.VisibleTriggerType, tcsCDC, true);
                            }
                        }
                    }
                }
            }
            else if (tcsCDC.VisibleTriggerType == eTriggerType.EXPERT_EXC || tcsCDC.VisibleTriggerType == eTriggerType.EXPERT_SM)
            {
                // Expert visible conditions shift every device operand, with no delegate
                // registration before validation.
                strFinalInput = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                if (strFinalInput != null)
                {
                    tcsCDC.VisibleCondition = strFinalInput;
                    if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, true, false, false))
                    {
                        // tr aliases tcsCDC.arrVisibleOperands, so storing an edited operand back
                        // at index i updates the list validated later.
                        List<WindOINV3.CDC.sTriggerOperandInfo> tr = tcsCDC.arrVisibleOperands;
                        bool isListChanged = false;
                        for (int i = 0; i < tr.Count; i++)
                        {
                            WindOINV3.CDC.sTriggerOperandInfo aOperand = tr[i];
                            if (tr[i].m_eTriggerOperand == WindOINV3.CDC.eTriggerOperandType.E_OPERAND_DEVICE && !string.IsNullOrEmpty(tr[i].strDeviceID))
                            {
                                strFinalInput = tr[i].strDeviceID;
                                Document cst;
                                WindOINV4.TagManager.NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strFinalInput, out cst, true, null);
                                if (cst == null || (!cst.PrgFile.IsABNativeTag() && !cst.PrgFile.IsABMicro800ControllerTag() && !cst.PrgFile.IsVelledexProtocol()))
                                {
                                    // The first operand that crosses into a new bit breaks the
                                    // loop and blocks registration.
                                    strFinalInput = TCEManager.Instance.IncrementDeviceAddress(strFinalInput, incrementAddress, ref IsNewBit, incrementAddressBitNu, incrementAddressChoose);
                                    if (IsNewBit)
                                    {
                                        break;
                                    }
                                    aOperand.strDeviceID = strFinalInput;
                                    aOperand.m_sVal = strFinalInput;
                                    tcsCDC.arrVisibleOperands[i] = aOperand;
                                    isListChanged = true;
                                }
                            }
                        }
                        // Reformatting and registration run only if some operand changed and none
                        // crossed into a new bit.
                        if (isListChanged && !IsNewBit)
                        {
                            // The visible formatter rebuilds the text in strFinalInput from the
                            // updated operands in tcsCDC.
                            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref strFinalInput, true, tcsCDC);
                            tcsCDC.VisibleCondition = strFinalInput;
                            if (WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref tcsCDC, ref strError, true, false, false))
                            {
                                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, tcsCDC, false);
                                WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(tcsCDC.VisibleTriggerType, tcsCDC, true);
                            }
                        }
                    }
                }
            }
            // Returned directly as the failure flag used by
            // IncrementDeviceAddressForTriggerCondition.
            return IsNewBit;
        }


        /// <summary>
        /// Shifts one string device property. Returns false when the shift crossed into a new bit.
        /// Null or empty addresses, Velledex strings, and AB native or Micro800 addresses are left
        /// unchanged and count as success.
        /// </summary>
        private bool IncrementDeviceAddressForDevices(PropertyInfo devicePropertyInfo, object propertyOwner)
        {
            bool retVal = true;
            string strFinalInput = devicePropertyInfo.GetValue(propertyOwner, null) as string;
            Document cst;
            WindOINV4.TagManager.NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strFinalInput, out cst, true, null);
            // Velledex strings are excluded by the string test below, not by the program-file test
            // used in the trigger-condition code.
            if (cst == null || (!cst.PrgFile.IsABNativeTag() && !cst.PrgFile.IsABMicro800ControllerTag()))
            {
                if (!string.IsNullOrEmpty(strFinalInput) && !WindOINV4.TagManager.NV3HelperFunctions.IsVelledexString(strFinalInput))
                {
                    bool IsNewBit = false;
                    int incrementAddress = WindOINV4OptionsCDC.Instance.IncrementAddress;
                    int incrementAddressBitNu = ConfigurationDataBase.Default.QueryUserSettingsIncrementBitNumber();
                    bool incrementAddressChoose = ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementBitNumber();
                    
                    // The word offset comes from the shared option, which
                    // JudgeToIncrementDeviceAddress may have zeroed; the bit-number settings are
                    // read on each call.
                    strFinalInput = TCEManager.Instance.IncrementDeviceAddress(strFinalInput, incrementAddress, ref IsNewBit, incrementAddressBitNu, incrementAddressChoose);
                    // The shifted address is registered as a symbol before the new-bit check, so
                    // it is added even when the shift is reported as a failure.
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(strFinalInput);
                    // Both branches store the shifted address; a new bit changes only the return
                    // value, so the property holds the new address even on failure.
                    if (IsNewBit)
                    {
                        retVal = false;
                        devicePropertyInfo.SetValue(propertyOwner, strFinalInput, null);
                    }
                    else
                    {
                        devicePropertyInfo.SetValue(propertyOwner, strFinalInput, null);
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Adds the configured increment to a numeric property and writes it back only if the
        /// result stays inside the attribute's inclusive range; out-of-range values are left
        /// unchanged and return false, and a null value counts as success.
        /// </summary>
        private bool IncrementDeviceAddressForValues(PropertyInfo devicePropertyInfo, object propertyOwner, int minValue, int maxValue)
        {
            bool retVal = true;
            Type type = devicePropertyInfo.PropertyType;
            object result = devicePropertyInfo.GetValue(propertyOwner, null);
            if (result != null)
            {
                // Only the word increment applies to numeric values; bit-number settings are not
                // used here.
                int intValue = Convert.ToInt32(result);
                int incrementAddress = WindOINV4OptionsCDC.Instance.IncrementAddress;
                intValue += incrementAddress;
                // Example: value 10, increment 5, range 0 to 12 gives 15, which exceeds 12, so the
                // property keeps 10 and false is returned.
                if (intValue < minValue || intValue > maxValue)
                {
                    retVal = false;
                }
                else
                {
                    try
                    {
                        // The result is boxed back into the property's own type before SetValue; a
                        // type other than short, int or long keeps its original value, which is
                        // written back as it was.
                        if (result is short)
                        {
                            result = Convert.ToInt16(intValue);
                        }
                        else if (result is int)
                        {
                            result = intValue;
                        }
                        else if (result is long)
                        {
                            result = Convert.ToInt64(intValue);
                        }
                        devicePropertyInfo.SetValue(propertyOwner, result, null);
                    }
                    catch (OverflowException ex)
                    {
                        // An overflow is logged and the property keeps its old value, yet the
                        // method still returns true.
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                    }

                }

            }
            
            return retVal;
        }

        /// <summary>
        /// Shifts every device-string property of a struct-like object in place, with structObject
        /// passed by ref. Returns true on failure, the reverse of most handlers here.
        /// </summary>
        private bool IncrementDeviceAddressForStruct(ref object structObject)
        {
            bool retVal = false;
            foreach (PropertyInfo prpInfo in (structObject.GetType()).GetProperties())
            {
                WNVDeviceAttribute attri = (Attribute.GetCustomAttribute(prpInfo, typeof(WNVDeviceAttribute))) as WNVDeviceAttribute;
                // The IsDefined test guards the attri dereference, so properties without the
                // attribute are skipped; other DeviceType values are ignored.
                if (Attribute.IsDefined(prpInfo, typeof(WNVDeviceAttribute)) && string.Equals(attri.DeviceType, "Support Device"))
                {
                    // The first property that crosses into a new bit stops the loop, leaving later
                    // properties unshifted.
                    retVal = !IncrementDeviceAddressForDevices(prpInfo, structObject);
                    if (retVal)
                    {
                        break;
                    }
                }

            }
            // False when every device property shifted without a new bit or when the object has
            // none.
            return retVal;
        }
    }

}
