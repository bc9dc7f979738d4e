using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Base for instruction property sheets. mapPropertyValue is the store of what the grid shows,
    /// keyed by property name. Operand properties follow the pattern prefix plus operand index,
    /// such as "TagName_2". Every edit goes through propertyInfo_SetValue, which validates the
    /// edit, stores it or rolls it back, and then raises the update events.
    /// </summary>
    public abstract class PropertySheetBase
    {
        #region Private fields
        /// <summary>
        /// This variable holds the reference for Dictionary which stores <Key = "Propety Name", Value = "Control">
        /// </summary>
        private Dictionary<string, GridProperty> mapNamePropertyObject = new Dictionary<string, GridProperty>();


        #endregion

        #region Public Variables
        /// <summary>
        /// This variable holds the reference for the instance of PropertyGridItem for this property sheet; 
        /// </summary>
        protected PropertyGridItem propertyInfo;
        /// <summary>
        /// This variable holds the number of editable operands
        /// </summary>
        protected int noOfEditableOperands;
        /// <summary>
        /// This variable holds the total number of properties displayed in the property sheet
        /// </summary>
        protected int totalProperties;

        /// <summary>
        /// This variable holds the reference for currently updating property name in OnPropertySheetValueChanged function;
        /// </summary>
        protected string currentPropertyName = string.Empty;
        /// <summary>
        /// This variable holds the reference for Hashtable which stores <Key = "Propety Name", Value = "Property Value">. 
        /// This is the main structure for storing all property information in this control(Not stored in xml). After exiting the 
        /// property, we will iterate through this collection and we will update our operands accordingly.
        /// </summary>
        protected Hashtable mapPropertyValue = new Hashtable();
        /// <summary>
        /// This variable holds the reference for Dictionary which stores <Key = Property index, Value = "List of Controls">
        /// </summary>
        protected Dictionary<int, List<Control>> mapColControls = new Dictionary<int, List<Control>>();
        /// <summary>
        /// This variable is used for calculating the order of property display index
        /// </summary>
        protected int propertyIndex = 1;

        protected Dictionary<int, string> mapCategory = new Dictionary<int, string>();
        // Get the multilingual string (only once) and store in a local variable
        protected string categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
        protected string catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_2", "Device Setting");
        protected string categoryInterrupt = XMLResourceManager.Default.GetMLString("INTERRUPT_0", "Interrupt");
        protected string categoryPLC = XMLResourceManager.Default.GetMLString("PLC_1", "PLC");
        protected string Device = XMLResourceManager.Default.GetMLString("OPERAND_0", "Device");
        protected string Address = XMLResourceManager.Default.GetMLString("ADDRESS_0", "Address");
        protected string categoryIntelligentModule = XMLResourceManager.Default.GetMLString("INTELLIGENT_MODULE_0", "Intelligent Module");
        protected string categoryPhase = XMLResourceManager.Default.GetMLString("PHASE_0", "Phase");
        protected string categoryTimerNumber = XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER", "Timer Number");
        protected Dictionary<string, OrderedDisplayNameAttribute> mapCategoryDisplayOrder = new Dictionary<string, OrderedDisplayNameAttribute>();
        protected string categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

        public delegate void delHandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, object sender);
        #endregion

        #region properties
        public int PropertyNumber { get; set; }
        #endregion

        #region public abstract functions

        public virtual event EventHandler AfterPropertyUpdationCompleted;
        /// <summary>
        /// Invokes when ever there is a change in specific property
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event EventHandler UpdateRungElementForPropertySheet;
        /// <summary>
        /// Invokes when ever there is a change in specific property
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual event EventHandler OnDrawingEntityUpdation;
        #endregion

        /// <summary>
        /// Refreh command for satisfying multiple property sheet reset
        /// </summary>
        public delegate void delRefreshPropertySheet();
        #region delegates
        /// <summary>
        /// Delegate for get symbol reference for macro operands
        /// </summary>
        /// <param name="sourceSymbolReference"></param>
        public delegate void getSymbolReferences(List<OperandStruct> sourceSymbolReference, int instructionID, EnumDataTypes dataType);
       
        /// <summary>
        /// Delegate for updation of special instruction rung elements
        /// </summary>
        public delegate int delUpdateSpecialInstructionRung(int cursorID, params int[] settingTap);

        /// <summary>
        /// Delegate for get symbol reference for macro operands
        /// </summary>
        /// <param name="sourceSymbolReference"></param>
        public delegate void getSymbolRefMacroInstruction(List<OperandStruct> symbolReference, int instructionId, string[] communcationData);

        /// <summary>
        /// Delegate for get symbol ref for configuration instructions
        /// </summary>
        /// <param name="symbolReference"></param>
        /// <param name="instructionId"></param>
        /// <param name="instructionData"></param>
        public delegate void getSymbolRefConfigurationInstruction(List<OperandStruct> symbolReference, int instructionId, global::CommonInterfaces.IRungElementConfiguration configurationData);
        #endregion

        #region private function
        #endregion

        #region public function
        public getSymbolReferences GetSymbolRef;
        public getSymbolRefMacroInstruction GetSymbolRefMacroInstruct;
        public getSymbolRefConfigurationInstruction GetSymbolRefConfigurationInstruction;



        #region Delegates

        /// <summary>
        /// Delegate for updation of special instruction rung elements
        /// </summary>
        public delUpdateSpecialInstructionRung updateSpecialInstructionRung;

        /// <summary>
        /// Delegate for updation of special instruction rung elements
        /// </summary>
        public delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung
        {
            get
            {
                return updateSpecialInstructionRung;
            }

            set
            {
                updateSpecialInstructionRung = value;
            }
        }
        /// <summary>
        /// Refresh the whole property sheet, after a key value has changed
        /// </summary>
        public delRefreshPropertySheet DelRefreshPropertySheet;

        /// <summary>
        /// informo to the parent property sheet, Function Block type has changed
        /// </summary>
        public delHandleFBTypeChange DelHandleFBTypeChange;

        #endregion
        #region events

        /// <summary>
        /// Registers for getting events fired from Grid property interface.
        /// </summary>
        /// <param name="propertyGrid"></param>
        public void RegisterPropertyValueChangeEvent(PropertyGridItem propertyGrid)
        {
            propertyInfo = propertyGrid;
            propertyGrid.SetValue += new PropertySpecEventHandler(propertyInfo_SetValue);
            propertyGrid.GetValue += new PropertySpecEventHandler(propertyInfo_GetValue);
        }
        #endregion
        #region public
        /// <summary>
        /// Initializes the object to hold relevant data pertaining to the property sheet
        /// </summary>
        public void InitializePropertyData()
        {
            InitPropertySheetGroupDisplayData();
            SetPropertyCount();
            CreateListOfInstructionDropDownItems();
        }

        /// <summary>
        /// Fecthes UpdateSpecialInstructionRung Delegate  value.
        /// </summary>
        /// <param name="cursorID"></param>
        /// <param name="settingTap"></param>
        /// <returns></returns>
        public int UpdateSpecialInstructionRung(int cursorID, params int[] settingTap)
        {
            return DelUpdateSpecialInstructionRung.Invoke(cursorID, settingTap);
        }
        #endregion

        #region protected
        /// <summary>
        /// Get the property value from the dictionary (mapPropertyValue)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyInfo_GetValue(object sender, PropertySpecEventArgs e)
        {
            // The grid reads through this handler, so a property with a DefaultValue always shows
            // that default instead of the stored value.
            e.Value = mapPropertyValue[e.Property.Name];
            if(null != e.Property.DefaultValue)
            {
                e.Value = e.Property.DefaultValue;
            }
        }
        /// <summary>
        /// This event fires whenever a user tries to update instruction attributes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void propertyInfo_SetValue(object sender, PropertySpecEventArgs e)
        {
            // The previous value is kept so that every rejection path below can restore both the
            // map and the grid cell. Empty stays empty when the property has never been stored.
            string strCurrentValue = string.Empty;

            if (mapPropertyValue.ContainsKey(e.Property.Name))
            {
                strCurrentValue = mapPropertyValue[e.Property.Name].ToString();
            }

            // Null and empty edits are stored at once as an empty string, so later steps can call
            // ToString on e.Value. Because the empty value is already in the map here, the later
            // store steps skip it.
            if (null == e.Value || e.Value.ToString() == string.Empty)
            {
                mapPropertyValue[e.Property.Name] = string.Empty;
                e.Value = string.Empty;
            }

            bool isNumber = false;

            // checkForValidDropDownItem and several overrides read this field rather than a
            // parameter, so it must be set before they run.
            currentPropertyName = e.Property.Name;

            string currentTagName = string.Empty;
            string currentComment = string.Empty;
            // This local shadows the propertyIndex field that counts display order. It holds only
            // the operand index parsed from the property name.
            int propertyIndex = 0;
            string dataTypeValue = string.Empty;
            // The command ID is captured before SetCurrentInstructionIDandName can change it, so a
            // rejected Type change can restore it.
            int currentCommandID = commandID;
            // The map must already hold the Type entry; every sheet that edits properties relies
            // on it.
            string instructionType = mapPropertyValue[PropertySheetBase.InstType].ToString();
            canUpdatePropertySheetForComment = false;
            isRepeatCountUpdated = false;

            // When the Type itself is being edited, the PLC check must judge the new instruction
            // rather than the stored one.
            string previousInstructionName = instructionName;
            if (PropertySheetBase.InstType == currentPropertyName)
            {
                instructionType = e.Value.ToString();
                instructionName = e.Value.ToString();
            }
            // An instruction not valid for the PLC returns without touching the map, raising
            // events or refreshing.
            if (!CheckInstructionValidForPLC(instructionType))
            {
                instructionName = previousInstructionName;
                return;
            }
            // A value that is not in its drop-down list is put back and nothing downstream is
            // told. The user has already seen the error box.
            if (!checkForValidDropDownItem(e.Value.ToString()))
            {
                mapPropertyValue[e.Property.Name] = strCurrentValue;
                instructionName = previousInstructionName;
                return;
            }

            string[] splitArray;

            switch (currentPropertyName)
            {
                case InstType:
                    SetCurrentInstructionIDandName(e.Value.ToString());
                    if (mapPropertyValue.ContainsKey(DataType))
                    {
                        dataTypeValue = mapPropertyValue[DataType].ToString();
                    }
                    HandleInstructionNameChanged(e.Value.ToString());
                    break;
                case DataType:
                    HandleDataTypeChanged(e.Value.ToString());
                    dataTypeValue = mapPropertyValue[currentPropertyName].ToString();
                    break;
                default:

                    // The operand index is the part after the first underscore. "TagName_3" gives
                    // 3. A name with no suffix, or one ending in "_", gives 0. The suffix must be
                    // numeric, because Convert.ToInt32 throws on anything else.
                    splitArray = currentPropertyName.Split('_');

                    if (splitArray.Length > 1 && splitArray[1] != string.Empty)
                    {
                        propertyIndex = System.Convert.ToInt32(splitArray[1]);
                    }
                    else
                    {
                        propertyIndex = 0;
                    }

                    //Handle the currentPropertyName Changes here
                    if (currentPropertyName.StartsWith(TagName))
                    {
                        // The tag's previous device address and comment are taken before any
                        // control is changed, so the rollback below can restore all three
                        // together.
                        if (mapPropertyValue.ContainsKey(DeviceAddress + propertyIndex.ToString()))
                        {
                            currentTagName = mapPropertyValue[DeviceAddress + propertyIndex.ToString()].ToString();
                        }

                        // The COMMENT instruction and operand 0 have no stored comment to take.
                        if (commandID != (int)EnumPseudoInstructions.COMMENT && propertyIndex != 0)
                        {
                            currentComment = mapPropertyValue[Comment + propertyIndex.ToString()].ToString();
                        }

                        string strTagNameValue = e.Value.ToString();

                        // Tag names are capped at 20 characters. A purely numeric entry,
                        // optionally signed and with commas or spaces, is cut to its first 20
                        // characters.
                        if (strTagNameValue.Length > 20)
                        {
                            if (Regex.IsMatch(e.Value.ToString(), "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)"))
                            {
                                e.Value = strTagNameValue.Substring(0, 20);
                            }
                            else
                            {
                                // For other entries, the first character is kept and the zeros
                                // right after it are dropped. Only if the result is still over 20
                                // characters is it cut to 20. For example, "D" followed by 19
                                // zeros and "12" (22 characters) becomes "D12".
                                string first = e.Value.ToString();
                                first = first.Substring(0, 1);
                                string remainingString = e.Value.ToString();
                                remainingString = remainingString.Substring(1);
                                char[] data = remainingString.ToCharArray();
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] != '0')
                                    {
                                        break;
                                    }
                                    remainingString = remainingString.Substring(1);
                                }
                                //combine two strings
                                strTagNameValue = first + remainingString;
                                if (strTagNameValue.Length > 20)
                                {
                                    e.Value = strTagNameValue.Substring(0, 20);
                                }
                                else
                                {
                                    e.Value = strTagNameValue;
                                }
                            }
                        }

                        //When the Tag Name is entered as U for Register Handshaking for ReadWrite Message the sequence bit is 
                        //set to TRUE internally which is required only for Connect and Disconnect Server. When entered by user it should be treated only as Tag name.
                        if ((commandID != (int)EnumPseudoInstructions.CONNECT_SERVER && commandID != (int)EnumPseudoInstructions.DIS_CONNECT)
                            || !e.Property.Name.Equals("TagName_0"))
                        {
                            e.Value = ProcessTagName(e.Value.ToString());
                        }
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyIndex, e.Value.ToString());

                        // For SCALE, the DOut operand follows operand 0, offset by 7 through
                        // IncrementOperand. Its controls and symbol checks are refreshed together
                        // with operand 0.
                        if (propertyIndex == 0 && commandID == (int)EnumPseudoInstructions.SCALE)
                        {
                            string incrementedOperand = GlobalFunctions.IncrementOperand(e.Value.ToString(), 7);
                            SetTagNameAndDeviceAddressAndCommentControlText((int)EnumFlexiOperands.OperandDOut, incrementedOperand);

                            //Handle the symbol validations for the new device address
                            txtTagNameTextChanged((int)EnumFlexiOperands.OperandDOut);
                        }

                        // This runs after the controls hold the new tag, because the handler reads
                        // the tag, address and comment text from those controls.
                        txtTagNameTextChanged(propertyIndex);
                        if (commandID == (int)(EnumMacroPseudoInstructions.MESSAGE_COMM))
                        {
                            // MESSAGE_COMM rebuilds its operand data from the map, so the new tag
                            // is stored before that rebuild rather than in the common store step
                            // below.
                            mapPropertyValue[e.Property.Name] = e.Value;
                            UpdateOperandDataForMacroInstructions();
                        }
                        else if ((commandID == (int)(EnumMacroPseudoInstructions.MB_CLIENT)
                                  || commandID == (int)(EnumMacroPseudoInstructions.MB_MASTER))
                                 && propertyIndex == 0)
                        {
                            EnableDisableCompleteProperty(currentPropertyName, e.Value.ToString());
                        }
                    }
                    else if (currentPropertyName.StartsWith(Comment))
                    {
                        // Comments are limited to 255 bytes of UTF-8, not 255 characters.
                        // Characters are removed from the end until the encoded length fits. For
                        // example, 100 three-byte characters (300 bytes) are cut to 85 characters
                        // (255 bytes).
                        string strComment = e.Value.ToString();
                        byte[] asciiBytes = null;
                        asciiBytes = System.Text.Encoding.UTF8.GetBytes(strComment);
                        if (asciiBytes.Length > 255)
                        {
                            while (asciiBytes.Length > 255)
                            {
                                strComment = strComment.Remove(strComment.Length - 1, 1);
                                asciiBytes = System.Text.Encoding.UTF8.GetBytes(strComment);
                            }
                            e.Value = strComment;
                        }
                        SetCommentControlText(propertyIndex, e.Value.ToString());
                        // Editing a comment always marks the operand as symbol-changed, so the
                        // comment is written back even when the tag is unchanged.
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                    }
                    else if (currentPropertyName.StartsWith(PropertySheetBase.RepeatCountCheck))
                    {
                        SetRepeatCountCheckControlText(propertyIndex, e.Value.ToString());
                    }
                    else if (currentPropertyName.Equals(Repeate))
                    {
                        SetPropertyControlText(propertyIndex, PropertySheetBase.Repeate, e.Value.ToString());
                    }
                    else if (currentPropertyName.Equals(SlotNumber) ||
                             currentPropertyName.Equals(DataSize) ||
                             currentPropertyName.Equals(DataAddress) ||
                             currentPropertyName.Equals(NumOfSource) ||
                             currentPropertyName.Equals(IntegerInput))
                    {
                        // isNumber makes the store steps below trim the value. The base
                        // ValidateNumbericControlValues returns false, so without an override
                        // every numeric edit is reverted.
                        isNumber = true;
                        if (!ValidateNumbericControlValues(currentPropertyName, e.Value.ToString()))
                        {
                            mapPropertyValue[e.Property.Name] = strCurrentValue;
                            e.Value = strCurrentValue;
                        }
                        switch (currentPropertyName)
                        {
                            case SlotNumber:
                            case DataSize:
                            case DataAddress:
                                // These three fields are shown on the S1 operand's controls,
                                // whatever index their name gives.
                                SetPropertyControlText((int)EnumMacroOperands.OperandS1, currentPropertyName, e.Value.ToString());
                                break;
                            case NumOfSource:
                                // The changed source count reshapes the operand list. NumOfSource
                                // edits also skip UpdateAddRungElement further down.
                                UpdateOperandStructure(e.Value.ToString());
                                break;
                        }
                    }
                    else if (currentPropertyName.Equals(RepeatCountText) && (commandID == (int)EnumMacroPseudoInstructions.MELSEC_COMM))
                    {
                        int parsedValue = 0;
                        // MELSEC_COMM repeat counts accept at most two characters that parse as an
                        // integer. Only a message is shown here; the value is still judged again
                        // by ValidateRepeatCountTextNumber before it is stored.
                        if((e.Value.ToString().Length > 2) || !Int32.TryParse(e.Value.ToString(), out parsedValue))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                                XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    else if (currentPropertyName.StartsWith(CommunicationSource))
                    {
                        // A rejected communication source is put back in both the map and the grid
                        // value before the operand rebuild, so the rebuild sees the old value.
                        if (!ValidateCommunicationSourceValue(e.Value.ToString()))
                        {
                            mapPropertyValue[e.Property.Name] = strCurrentValue;
                            e.Value = strCurrentValue;
                        }
                        // These instructions do not rebuild macro operand data when the source
                        // changes.
                        if (commandID != (int)EnumPseudoInstructions.NEW_DRUM_SEQNCR
                            && commandID != (int)EnumMacroPseudoInstructions.WRITE_MESSAGE && commandID != (int)EnumMacroPseudoInstructions.READ_MESSAGE
                            && commandID != (int)EnumMacroPseudoInstructions.HOST_MELSEC_QRCMD && commandID != (int)EnumMacroPseudoInstructions.HOST_MELSEC_QWCMD)
                        {
                            UpdateOperandDataForMacroInstructions();
                        }
                    }
                    else if (currentPropertyName.Equals(ModuleType))
                    {
                        HandleModuleTypeChanged(e.Value.ToString());
                    }
                    else if (currentPropertyName.Equals(DRSettings) || currentPropertyName.Equals(PulseOutput))
                    {
                        UpdateTimerInstructionOperands(currentPropertyName, e.Value);
                    }
                    break;
            }

            // Overrides run before the new value is written to the map. They see the old stored
            // value alongside the new e.Value.
            HandlePropertyValueChanged(e);
            CheckDeviceAddressForConstantType();

            // A repeat count is stored trimmed only when it is up to two digits or empty. An
            // invalid one leaves the old stored value.
            if (currentPropertyName.StartsWith(RepeatCountText))
            {
                if (ValidateRepeatCountTextNumber(e.Value.ToString().Trim()))
                {
                    // strCurrentValue is refreshed from the map, so a later rollback restores the
                    // value stored now.
                    strCurrentValue = mapPropertyValue[e.Property.Name].ToString();
                    mapPropertyValue[e.Property.Name] = e.Value.ToString().Trim();
                }
            }
            else if (e.Value != null && e.Value.ToString() != string.Empty)
            {
                if (isNumber)
                {
                    // Numeric fields are stored trimmed. Other values are stored as given, which
                    // keeps their type, for example bool for check boxes.
                    mapPropertyValue[e.Property.Name] = e.Value.ToString().Trim();
                }
                else
                {
                    mapPropertyValue[e.Property.Name] = e.Value;
                }
            }

            if (!currentPropertyName.Equals(NumOfSource))
            {
                // The subclass decides whether the rung element accepts the edit. On true, the
                // value is stored again with the same rules as above, and COMMENT instructions are
                // also trimmed. On false, the edit is rolled back by property kind.
                if (UpdateAddRungElement(propertyIndex))
                {
                    if (currentPropertyName.StartsWith(RepeatCountText))
                    {
                        if (ValidateRepeatCountTextNumber(e.Value.ToString()))
                        {
                            mapPropertyValue[e.Property.Name] = e.Value;
                        }
                    }
                    else if (isNumber || commandID == (int)EnumPseudoInstructions.COMMENT)
                    {
                        mapPropertyValue[e.Property.Name] = e.Value.ToString().Trim();
                    }
                    else
                    {
                        mapPropertyValue[e.Property.Name] = e.Value;
                    }
                }
                else
                {
                    //Reverting Here to the previous state if invalid data is provided
                    if (currentPropertyName.StartsWith(TagName))
                    {
                        // Tag rollback restores the tag, device address and comment taken at the
                        // start. The repeat-count check is restored only if this edit cleared it
                        // for a bit operand.
                        mapPropertyValue[TagName + propertyIndex.ToString()] = strCurrentValue;
                        mapPropertyValue[DeviceAddress + propertyIndex.ToString()] = currentTagName;
                        mapPropertyValue[Comment + propertyIndex.ToString()] = currentComment;
                        if (isRepeatCountUpdated)
                        {
                            mapPropertyValue[RepeatCountCheck + propertyIndex.ToString()] = currentRepeatStatus;
                        }

                        if (commandID == (int)EnumMacroPseudoInstructions.MESSAGE_COMM)
                        {
                            UpdateOperandDataForMacroInstructions();
                        }
                        else if (commandID == (int)(EnumMacroPseudoInstructions.MB_CLIENT) || commandID == (int)(EnumMacroPseudoInstructions.MB_MASTER))
                        {
                            if (propertyIndex == 0)
                            {
                                EnableDisableCompleteProperty(currentPropertyName, currentTagName);
                                // This flag tells CanRefreshPropertySheetForComment overrides that
                                // an MB_CLIENT or MB_MASTER operand-0 tag was rolled back.
                                canUpdatePropertySheetForComment = true;
                            }
                        }
                        // The controls are redrawn from the old tag. For SCALE, DOut is also
                        // redrawn from the old tag, offset by 7, so both operands stay consistent.
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyIndex, strCurrentValue);
                        if (propertyIndex == 0 && commandID == (int)EnumPseudoInstructions.SCALE)
                        {
                            string incrementedOperand = GlobalFunctions.IncrementOperand(strCurrentValue.ToString(), 7);
                            SetTagNameAndDeviceAddressAndCommentControlText((int)EnumFlexiOperands.OperandDOut, incrementedOperand);
                        }
                    }
                    else if (currentPropertyName.Equals(InstType))
                    {
                        // Instruction rollback restores the name, the command ID captured at
                        // entry, the derived ID and name, and the data type that existed before
                        // the change.
                        mapPropertyValue[e.Property.Name] = strCurrentValue;
                        instructionName = strCurrentValue;
                        commandID = currentCommandID;
                        SetCurrentInstructionIDandName(strCurrentValue);
                        if (mapPropertyValue.ContainsKey(DataType))
                        {
                            mapPropertyValue[DataType] = dataTypeValue;
                        }

                        HandleInstructionNameChanged(strCurrentValue);
                    }
                    else if (currentPropertyName.Contains("INTERRUPT INPUT I") || currentPropertyName.Contains("TIMER INTERRUPT_0"))
                    {
                        // Interrupt check boxes were captured as text, so "True" is turned back
                        // into a bool. Any other text becomes false.
                        if (strCurrentValue == "True")
                        {
                            mapPropertyValue[e.Property.Name] = true;
                        }
                        else
                        {
                            mapPropertyValue[e.Property.Name] = false;
                        }
                    }
                    else if (IsCounterInstruction(commandID) && currentPropertyName.Equals(PropertySheetBase.DataType))
                    {
                        //Handling case for changing data type will change the Instruction type also in the case of Counters
                        mapPropertyValue[PropertySheetBase.InstType] = instructionType;
                        mapPropertyValue[e.Property.Name] = strCurrentValue;
                        HandleDataTypeChanged(strCurrentValue);
                    }
                    else if (currentPropertyName.StartsWith(Comment))
                    {
                        SetCommentControlText(propertyIndex, strCurrentValue);
                        mapPropertyValue[e.Property.Name] = strCurrentValue;
                    }
                    else
                    {
                        // For other properties, the grid value is also reset, so the cell shows
                        // the restored text.
                        if (currentPropertyName.StartsWith(DataType))
                        {
                            HandleDataTypeChanged(strCurrentValue);
                            dataTypeValue = mapPropertyValue[currentPropertyName].ToString();
                        }
                        mapPropertyValue[e.Property.Name] = strCurrentValue;
                        e.Value = strCurrentValue;
                    }
                }
            }

            // Updation of rung element for the property sheet
            UpdateRungElementForPropertySheet(this, e);

            UpdateRungElement(sender);

            AfterPropertyUpdationCompleted(this, e);

            // Dual timers rebuild the whole sheet when DR settings or the type change. Phase
            // timers rebuild it only when the type actually changed.
            switch (commandID)
            {
                case (int)EnumHighLevelFBD.DualTimer_PDT: //DAT
                case (int)EnumHighLevelFBD.DualTimer_PLT: //LAT
                    if (currentPropertyName.Equals(DRSettings) || currentPropertyName.Equals(InstType))
                    {
                        DelRefreshPropertySheet();
                    }
                    break;

                //Phase differenec timer (PHDFT)
                //Phase Leading timer (PHLET);
                case (int)EnumHighLevelFBD.PDT:
                case (int)EnumHighLevelFBD.PLT:
                    // e.OldValue must be non-null for a Type edit on these timers.
                    if (currentPropertyName.Equals(InstType) && !e.OldValue.ToString().Equals(strCurrentValue))
                    {
                        DelRefreshPropertySheet();
                    }
                    break;

                default:
                    break;
            }

            // Counter and timer instructions (command IDs 1020 to 1025) rebuild the sheet when the
            // instruction-type property changes, or when the subclass asks for a refresh after a
            // comment change.
            if (PropertySheetBase.InstructionType == currentPropertyName || CanRefreshPropertySheetForComment())
            {
                if (IsCounterAndTimerInstruction())
                {
                    DelRefreshPropertySheet();
                }
            }
        }

        /// <summary>
        /// Checks if it is a counter or not
        /// </summary>
        /// <param name="commandID"></param>
        /// <returns></returns>
        private bool IsCounterInstruction(int commandID)
        {
            // These are the counter IDs whose data type change also switches the instruction type,
            // which is why their rollback restores both entries.
            if (commandID == (int)EnumFunctionBlocks.FUPDNC_UP ||
               commandID == (int)EnumFunctionBlocks.FUPDNC_DN ||
               commandID == (int)EnumFunctionBlocks.RUPDNC_UP ||
               commandID == (int)EnumFunctionBlocks.RUPDNC_DN ||
               commandID == (int)EnumHighLevelFBD.LoopCounter_Up ||
               commandID == (int)EnumHighLevelFBD.LoopCounter_Down)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// To check if the value is number and lessthan 3 digits
        /// </summary>
        /// <param name="inputvalue"></param>
        /// <returns></returns>
        public bool ValidateRepeatCountTextNumber(string inputvalue)
        {
            bool isNumber = false;
            if (!string.IsNullOrEmpty(inputvalue))
            {
                Regex reg = new Regex("[^0-9]");
                isNumber = !reg.IsMatch(inputvalue);
                //Changing length to 2 digits from existing three. This should be still less as per Issue fix.
                if (isNumber && inputvalue.Length < 3)
                {
                    isNumber = true;
                }
                else
                {
                    isNumber = false;
                }
            }
            else
            {
                isNumber = true;
            }
            return isNumber;
        }
        /// <summary>
        /// Sets the control text for the Tag Name, device address and comment control based on the current operand.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="operand"></param>
        public void SetTagNameAndDeviceAddressAndCommentControlText(int index, string tagName)
        {
            List<Control> listOfControls = null;
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                // Set the device address
                string allocNumber = GetAllocationNumber(tagName);
                // When no allocation number is found, the tag itself is used as the device
                // address.
                string deviceAddress = (allocNumber == string.Empty) ? tagName : allocNumber;
                Control deviceAddressControl = GetControlForName(PropertySheetBase.DeviceAddress + index.ToString(), listOfControls);
                if (null != deviceAddressControl)
                {
                    deviceAddressControl.Text = deviceAddress;
                }

                // Set the Tag Name
                Control tagNameControl = GetControlForName(PropertySheetBase.TagName + index.ToString(), listOfControls);

                if (null != tagNameControl)
                {
                    tagNameControl.Text = tagName;

                    //Using U operand for register handshaking is allowed
                    if (commandID != (int)(EnumPseudoInstructions.CONNECT_SERVER) && commandID != (int)(EnumPseudoInstructions.DIS_CONNECT)
                        || !index.Equals(0))
                    {
                        //Validation where U is not accepted in address data field
                        if ((deviceAddress.StartsWith("U")))
                        {
                            deviceAddress = string.Empty;
                        }
                    }
                    mapPropertyValue[PropertySheetBase.DeviceAddress + index.ToString()] = deviceAddress;
                }
                //This code added for special instruction Block comment
                else
                {
                    // Sheets without a tag control may use a BlockNumber_ control for the same
                    // operand. It gets the same text and device address.
                    tagNameControl = GetControlForName("BlockNumber_" + index.ToString(), listOfControls);
                    if (null != tagNameControl)
                    {
                        tagNameControl.Text = tagName;
                        mapPropertyValue[PropertySheetBase.DeviceAddress + index.ToString()] = deviceAddress;
                    }
                }

                // Set the comment
                Control commentControl = GetControlForName(PropertySheetBase.Comment + index.ToString(), listOfControls);
                // Bit operands and empty tags get a read-only comment. Operand 1 of MESSAGE_COMM
                // is always read-only.
                bool makeCommentReadOnly = (EnumOperandTypes.Bit == GlobalFunctions.GetOperandType(tagName)) ? true : false;

                if (commentControl != null)
                {
                    // The comment is always replaced with the one looked up for the tag, so a
                    // comment typed for an earlier tag does not carry over.
                    commentControl.Text = GetComment(tagName);
                    mapPropertyValue[PropertySheetBase.Comment + index.ToString()] = GetComment(tagName);

                    // If it is bit type operand, we have to make the comment only as READ ONLY because
                    // the user should not be allowed to change the comment for the particular device address
                    if (commandID == (int)(EnumMacroPseudoInstructions.MESSAGE_COMM) && index.Equals(1))
                    {
                        SetPropertiesReadOnly(true, commentControl.Name);
                    }
                    else if (string.IsNullOrEmpty(tagName))
                    {
                        SetPropertiesReadOnly(true, commentControl.Name);
                        makeCommentReadOnly = true;
                    }
                    else
                    {
                        SetPropertiesReadOnly(makeCommentReadOnly, commentControl.Name);
                    }
                }
                // Set the Repeat count check box and make it READ ONLY (DISABLE) if the operand is bit type
                Control repeatCountControl = GetControlForName(PropertySheetBase.RepeatCountCheck + index.ToString(), listOfControls);
                if (null != repeatCountControl)
                {
                    // For a read-only operand, the repeat-check state is saved for rollback,
                    // cleared in the map and disabled. Otherwise the check is enabled with its
                    // stored state.
                    if (makeCommentReadOnly)
                    {
                        isRepeatCountUpdated = true;
                        currentRepeatStatus = Convert.ToBoolean(mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()]);
                        mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()] = false;
                        SetPropertiesReadOnly(true, repeatCountControl.Name);
                        EnableDisableRepeatCountCheck(PropertySheetBase.RepeatCountCheck + index.ToString(), false);
                    }
                    else
                    {
                        SetPropertiesReadOnly(makeCommentReadOnly, repeatCountControl.Name);
                        EnableDisableRepeatCountCheck(PropertySheetBase.RepeatCountCheck + index.ToString(), Convert.ToBoolean(mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()]));
                    }
                }
            }
        }
        /// <summary>
        /// Sets the comment control with the corresponding comment data
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tagName"></param>
        public void SetCommentControlText(int index, string comment)
        {
            List<Control> listOfControls = null;
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                // Set the comment
                Control commentControl = GetControlForName(PropertySheetBase.Comment + index.ToString(), listOfControls);
                if (null != commentControl)
                {
                    commentControl.Text = comment;
                }
            }
        }

        /// <summary>
        /// Set the text for repeat count check
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        public void SetRepeatCountCheckControlText(int index, string text)
        {
            List<Control> listOfControls = null;
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                // Set the repeat count check box
                Control repeatCountControl = GetControlForName(PropertySheetBase.RepeatCountCheck + index.ToString(), listOfControls);
                if (null != repeatCountControl)
                {
                    repeatCountControl.Text = text;
                }
            }
        }

        /// <summary>
        /// Set the text for repeat count text
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        public void SetRepeatCountTextControlText(int index, string text)
        {
            List<Control> listOfControls = null;
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                // Set the repeat count check box
                Control repeatCountControl = GetControlForName(PropertySheetBase.RepeatCountText + index.ToString(), listOfControls);
                if (null != repeatCountControl)
                {
                    repeatCountControl.Text = text;
                }
            }
        }

        /// <summary>
        /// For setting the control values
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        /// <param name="controlName"></param>
        public void SetPropertyControlText(int index, string controlName, string controlValue)
        {
            List<Control> listOfControls = null;
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                // Set the control's text
                Control propertyControl = GetControlForName(controlName, listOfControls);
                if (null != propertyControl)
                {
                    propertyControl.Text = controlValue;
                }
            }
        }
        /// <summary>
        /// Gets the Control corresponding for a control in a list that matches the name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="listOfControls"></param>
        /// <returns></returns>
        public Control GetControlForName(string name, List<Control> listOfControls)
        {
            foreach (Control control in listOfControls)
            {
                if (control.Name == name)
                {
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup, but by operand index. It returns null when the index has no registered
        /// controls.
        /// </summary>
        public Control GetControlForName(int index, string name)
        {
            List<Control> listOfControls = new List<Control>();
            mapColControls.TryGetValue(index, out listOfControls);

            if (null != listOfControls)
            {
                foreach (Control control in listOfControls)
                {
                    if (control.Name == name)
                    {
                        return control;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds Property to the property sheet
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="mltKey">MLT Key</param>
        /// <param name="defValue">Default English Value</param>
        /// <param name="editor"></param>
        /// <param name="ReadOnly"></param>
        public void AddProperty(string propertyName, string mltKey, string defValue, Type editor, params bool[] ReadOnly)
        {
            // Every AddProperty call takes the next display position, so the order of calls sets
            // the order in the grid.
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, mltKey, defValue);
            Attribute[] attrib = new Attribute[0];
            GridProperty prop = null;

            prop = new GridProperty(propertyName, typeof(string), GetDisplayNameForCategory(categoryBasicSetting),
                "", null, editor, typeof(string));
            try {
                // When any flags are passed, the second, if given, sets ProReadOnly and the first
                // sets the read-only attribute.
                if (ReadOnly.Length != 0)
                {
                    if (ReadOnly.Length > 1 && ReadOnly[1]) {
                        prop.ProReadOnly = true;
                    }
                    if (ReadOnly[0])
                    {
                        attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.Yes };
                    }
                    else
                    {
                        attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
                    }
                }
                else
                {
                    attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
                }
                prop.Attributes = attrib;

                propertyInfo.Properties.Add(prop);
            }
            catch (Exception)
            {
                
            }
            
        }
        /// <summary>
        /// Any flag at all, even false, makes this property read-only. The property is added to the
        /// grid at once.
        /// </summary>
        public void AddProperty(string propertyName, string mltKey, string defValue, Type editor, Type converter, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, mltKey, defValue);
            Attribute[] attrib = new Attribute[0];
            if (ReadOnly.Length != 0)
            {
                attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.Yes };
            }
            else
            {
                attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
            }
            GridProperty prop = new GridProperty(propertyName, typeof(string), GetDisplayNameForCategory(categoryBasicSetting),
                "", null, "", converter);
            prop.Attributes = attrib;

            propertyInfo.Properties.Add(prop);
        }
        /// <summary>
        /// Adds a string property to the property grid
        /// </summary>
        /// <param name="propertyName">string propertyName</param>
        /// <param name="category">string category</param>
        /// <param name="mltKey">string mltKey</param>
        /// <param name="defValue">string defval</param>
        /// <param name="editor">Type editor</param>
        /// <param name="ReadOnly">bool ReadOnly</param>
        /// <returns></returns>
        public GridProperty AddProperty(string propertyName, string category, string mltKey, string defValue, Type editor, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, mltKey, defValue);
            Attribute[] attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
            if (ReadOnly.Length != 0)
            {
                attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.Yes };
            }
            else
            {
                attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
            }
            GridProperty prop = new GridProperty(propertyName, typeof(string), GetDisplayNameForCategory(category),
                "", null, editor, typeof(string));
            prop.Attributes = attrib;
            mapNamePropertyObject.Add(prop.Name, prop);
            return prop;
        }

        /// <summary>
        /// Adds a property to the grid provided you have defined the edior and converter in your class
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="type"></param>
        /// <param name="category"></param>
        /// <param name="mltKey"></param>
        /// <param name="ReadOnly"></param>
        /// <returns></returns>
        public GridProperty AddProperty(string propertyName, Type type, string category, string mltKey, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, mltKey, "");
            Attribute[] attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };

            GridProperty prop = new GridProperty(propertyName, type, GetDisplayNameForCategory(category));
            prop.Attributes = attrib;
            mapNamePropertyObject.Add(prop.Name, prop);
            return prop;
        }

        /// <summary>
        /// Adds the parent property.A converter is define now.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="obj"></param>
        /// <param name="canAdd"></param>
        /// <returns></returns>
        public GridProperty AddParentProperty(string propertyName, string displayName, object obj, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, "", displayName);
            Attribute[] attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };

            //Because the converter for ladder and for FBD is different and will return the correct value only for the environment available
            GridProperty prop = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                prop = new GridProperty(propertyName, obj.GetType(), catetgoryDeviceSetting, "", obj, "", typeof(LDRExpandedPropertyConverter));
            }
            else
            {
                prop = new GridProperty(propertyName, obj.GetType(), catetgoryDeviceSetting, "", obj, "", typeof(FBDExpandedPropertyConverter));
            }
            prop.Attributes = attrib;
            if (canAdd.Length == 0)
            {
                propertyInfo.Properties.Add(prop);
            }
            return prop;
        }

        /// <summary>
        /// Adds the parent property. A converter for the ladder environment is defined by default. If you are creating the 
        /// instruction for Ladder environemnt you can use this property otherwise you better use the prior ADDParent property function
        /// </summary>
        /// <param name="parentCatetgory"></param>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="obj"></param>
        /// <param name="canAdd"></param>
        /// <returns></returns>
        public GridProperty AddParentProperty(string parentCatetgory, string propertyName, string displayName, object obj, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute orderAttrib = new OrderedDisplayNameAttribute(propertyIndex++, this.totalProperties, "", displayName);
            Attribute[] attrib = new Attribute[] { orderAttrib, ReadOnlyAttribute.No };
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), parentCatetgory, "", obj, GetTextBoxEditorType(),
                typeof(ExpandedPropertyConverter));
            prop.Attributes = attrib;
            if (canAdd.Length == 0)
            {
                propertyInfo.Properties.Add(prop);
            }
            return prop;
        }

        /// <summary>
        /// The localized suffix is appended to the given display name. The combined text is used as
        /// both the key and the default name.
        /// </summary>
        public GridProperty AddTagNameProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("TAG_NAME_0");
            return AddProperty(propertyName, category, displayName, displayName, GetTextBoxEditorType());
        }

        public GridProperty AddDeviceAddressProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("ALLOCATION_NO_0");
            // Device address properties are always read-only, because the value comes from the
            // tag.
            return AddProperty(propertyName, category, displayName, displayName, typeof(TextBoxControl), new bool[] { true });
        }

        public GridProperty AddCommentProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("COMMENT_0");
            return AddProperty(propertyName, category, displayName, displayName, typeof(MultilineStringEditor));
        }
        /// <summary>
        /// Adds a Tag Name Property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddTagNameProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "TAG_NAME_0", "Tag Name", GetTextBoxEditorType());
        }

        public GridProperty AddAdditionalProperty(string propertyName, string category, string displayName, Type type)
        {
            return AddProperty(propertyName, category, displayName, displayName, type);
        }

        /// <summary>
        /// Adds an Device Address property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddDeviceAddressProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "ADDRESS_0", "Address", typeof(TextBoxControl), new bool[] { true });
        }

        /// <summary>
        /// Adds a Comment property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddCommentProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "COMMENT_0", "Comment", typeof(MultilineStringEditor));
        }
        public GridProperty AddCommentProperty(string propertyName, string category, bool readOnly)
        {
            return AddProperty(propertyName, category, "COMMENT_0", "Comment", typeof(MultilineStringEditor), readOnly ? new bool[] { true } : new bool[0]);
        }
        /// <summary>
        /// Adds a Repeat count check box
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddRepeatCountCheckBoxProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, typeof(bool), category, "REPEAT_0");
        }

        /// <summary>
        /// Adds a Digits TEXT BOX
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddDigitsTextBoxProperty(string propertyName, string category)
        {
            // The same constant serves as both the lookup key and the default name.
            return AddProperty(propertyName, category, PropertySheetBase.digits, PropertySheetBase.digits, typeof(TextBoxControl));
        }

        /// <summary>
        /// Adds a Value text box
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public GridProperty AddValueTextBoxProperty(string propertyName, string category)
        {
            String mltValue = XMLResourceManager.Default.GetMLString("Value_1", Value);
            return AddProperty(propertyName, category, PropertySheetBase.Value, mltValue, typeof(TextBoxControl));
        }

        public GridProperty AddTimerNumberProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "Timer Number",
                XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER"), typeof(TextBoxWithButton));
        }

        /// <summary>
        /// Adds an Instruction Drop Down Type property
        /// </summary>
        public void AddInstTypeProperty()
        {
            // Named InstType ("Type"), the key that propertyInfo_SetValue and
            // checkForValidDropDownItem treat as the instruction selector.
            AddProperty(InstType, "TYPE_0", PropertySheetBase.InstType, typeof(InstructionDropDownList));
        }

        /// <summary>
        /// Adds a time unit property
        /// </summary>
        public void AddTimeUnitProperty()
        {
        }

        /// <summary>
        /// Adds a Operation Mode Property
        /// </summary>
        public void AddOperationModeProperty()
        {
        }

        /// <summary>
        /// Adds a repeated result
        /// </summary>
        public void AddResultRepeatProperty()
        {
            AddProperty(PropertySheetBase.ResultRepeat, "REPEAT_RESULT_0", "Repeat Result", typeof(RepeatResultDropDown));
        }

        /// <summary>
        /// Add the repeat count for MELSEC communciation
        /// </summary>
        public void AddRepeatCountTextBoxProperty()
        {
            // This overload always creates a read-only repeat count.
            propertyInfo.Properties.Add(AddProperty(RepeatCountText, catetgoryDeviceSetting, "REP_0", "REP", typeof(TextBoxControl), true));
        }

        /// <summary>
        /// Add the repeat count for MELSEC communciation
        /// </summary>
        public void AddRepeatCountTextBoxProperty(string dispalyKey, string displayValue, params bool[] isEnable)
        {
            // Passing any isEnable value makes the repeat count editable. Passing none makes it
            // read-only.
            if (isEnable.Length != 0)
            {
                propertyInfo.Properties.Add(AddProperty(RepeatCountText, catetgoryDeviceSetting, dispalyKey, displayValue, typeof(TextBoxControl)));
            }
            else
            {
                propertyInfo.Properties.Add(AddProperty(RepeatCountText, catetgoryDeviceSetting, dispalyKey, displayValue, typeof(TextBoxControl), true));
            }
        }

        /// <summary>
        /// Sets the display Order of the categories in the property sheet
        /// </summary>
        /// <param name="orderedList"></param>
        public void SetCategoryDisplayOrder(int numberOfCategory, List<string> listOfCategory)
        {
            mapCategoryDisplayOrder.Clear();
            int order = 1;
            foreach (string categoryname in listOfCategory)
            {

                OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute(order, numberOfCategory, categoryname, categoryname);
                order++;
                mapCategoryDisplayOrder.Add(categoryname, attribute);
            }
        }
        #endregion

        #region virtual functions

        /// <summary>
        /// Subclasses fill in default values and controls here. The base does nothing.
        /// </summary>
        public virtual void SetPropertyDefValuesAndControls()
        { }

        /// <summary>
        /// Checks if the device address is constant then marks the user control as enabled or disabled
        /// </summary>
        public virtual void CheckDeviceAddressForConstantType()
        { }

        /// <summary>
        /// Calculates the instruction items for drop down based on the current configiuration
        /// </summary>
        public virtual void CreateListOfInstructionDropDownItems()
        { }

        /// <summary>
        /// Updates the mapValue Dictionary with the device name when the user enters the tag name for that operand
        /// </summary>
        /// <param name="index"></param>
        public virtual void txtTagNameTextChanged(int index)
        {
            // The cast assumes these controls are TextBoxX. The subclass handler runs only when
            // all three controls exist, but the change flag is always updated, using the
            // isTagSymbol value left from the last call if the handler was skipped.
            TextBoxX tagNameControl = (TextBoxX)GetControlForName(index, PropertySheetBase.TagName + index.ToString());
            TextBoxX deviceAddressControl = (TextBoxX)GetControlForName(index, PropertySheetBase.DeviceAddress + index.ToString());
            TextBoxX commentControl = (TextBoxX)GetControlForName(index, PropertySheetBase.Comment + index.ToString());

            if ((tagNameControl != null) && (deviceAddressControl != null) && (commentControl != null))
            {
                isTagSymbol = HandleTagNameTextChangeEvent(tagNameControl, deviceAddressControl, commentControl);
            }

            UpdateTagNameChangeFlag(index, isTagSymbol);
            return;
        }

        /// <summary>
        /// Updates the mapValue Dictionary with the device name when the user enters the block number for data log
        /// </summary>
        /// <param name="index"></param>
        public virtual void txtBlockNumberTextChanged(int index)
        {
            return;
        }
        #region Making it virtual to pass this functionality from LSInstructionPropertySheet class

        /// <summary>
        /// Update the current and default property value with the current value
        /// </summary>
        /// <param name="PropertyNumber"></param>
        public virtual bool UpdateAddRungElement(int PropertyNumber)
        {
            // The base accepts every edit. Overrides return false to make propertyInfo_SetValue
            // roll the edit back.
            return true;
        }

        /// <summary>
        /// Updates the rung elements
        /// </summary>
        public virtual void UpdateRungElement(object sender)
        {
        }

        #endregion

        /// <summary>
        /// Initialize the property display section for various properties, so that property grid can represent accordingly
        /// </summary>
        public virtual void InitPropertySheetGroupDisplayData()
        {
        }

        #region Functions required to implemtent in other property control

        /// <summary>
        /// Updates the tag name change flag, which tells wether symbolic reference should be updated or not.
        /// </summary>
        /// <param name="index"></param>
        public virtual void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {
        }

        /// <summary>
        /// Invokes after init property display group function
        /// </summary>
        public virtual void SetPropertyCount()
        {
        }

        /// <summary>
        /// Creates the properties for the respective Instructions
        /// </summary>
        public virtual void CreateProperties()
        { }

        /// <summary>
        /// Invokes whenever the drop down value changes for Data Type
        /// </summary>
        /// <param name="propertyValue"></param>
        public virtual void HandleDataTypeChanged(string propertyValue)
        { }

        /// <summary>
        /// Invokes whenever the drop down value changes for Instruction
        /// </summary>
        /// <param name="propertyValue"></param>
        public virtual void HandleInstructionNameChanged(string propertyValue)
        { }

        /// <summary>
        /// Invokes when the drop down value chagnes for Module type
        /// </summary>
        /// <param name="propertyValue"></param>
        public virtual void HandleModuleTypeChanged(string propertyValue)
        { }
        /// <summary>
        /// Whenever a property is changed, it would be nice to recalculate some other values
        /// </summary>
        /// <param name="e">PropertySpecEventArgs e</param>
        public virtual void HandlePropertyValueChanged(PropertySpecEventArgs e)
        { }

        /// <summary>
        /// Updates the relevant properties for the current function block
        /// </summary>
        /// <param name="e">PropertySpecEventArgs e</param>
        public virtual bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        { return true; }

        public virtual bool CanCreateWireConnectionBetweenBlocks(PropertySpecEventArgs e)
        { return true; }

        /// <summary>
        /// Returns true if an datatype property can be added for an instruction
        /// </summary>
        /// <returns></returns>
        public virtual bool CanAddDataTypeProperty()
        {
            // Only these instructions, plus PID and PID_LG_SW on the listed PLC families, show a
            // data type property.
            switch (commandID)
            {
                //Common to 4A
                case (int)EnumFunctionBlocks.SWITCH:
                case (int)EnumArithmeticOperation.Arithmetic_SQRT:
                case (int)EnumArithmeticOperation.Arithmetic_NEG:
                case (int)EnumArithmeticOperation.Arithmetic_ABS:
                case (int)EnumRegisterOperations.BIT_SET:
                case (int)EnumRegisterOperations.BIT_RESET:
                case (int)EnumRegisterOperations.BIT_TEST:
                case (int)EnumRegisterOperations.BIT_INVERT:
                case (int)EnumRegisterOperations.BIT_ON_DELAY:
                case (int)EnumRegisterOperations.BIT_OFF_DELAY:
                case (int)EnumPseudoInstructions.RANDOM_NUM:
                case (int)EnumPseudoInstructions.DATA_SWAP:
                    return true;

                //4APLUS,4AR15,4AR30
                case (int)EnumPseudoInstructions.PID:
                case (int)EnumPseudoInstructions.PID_LG_SW:
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D40 ||
                        GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType))
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }
        public virtual void RaiseAfterProeprtyUpdationCompleteEvent(object sender, PropertySpecEventArgs e)
        {
            // Raised without a null check, so a handler must be attached first.
            AfterPropertyUpdationCompleted(this, e);
        }
        #endregion


        /// <summary>
        /// For updating the timer operands for DR SETTINGS AND OUTPUT DURATION
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="isChecked"></param>
        public virtual void UpdateTimerInstructionOperands(string propertyName, object  isChecked )
        {
        }
        /// <summary>
        /// For refreshing the property sheet when comment and on delay both are selected
        /// </summary>
        /// <returns></returns>
        public virtual bool CanRefreshPropertySheetForComment()
        {
            return false;
        }

        /// <summary>
        /// To set the number of source in controls
        /// </summary>
        /// <param name="currentValue"></param>
        public virtual void UpdateOperandStructure(string currentValue)
        {
            return;
        }

        /// <summary>
        /// To validate the data for different data controls
        /// </summary>
        /// <param name="currentPropertyName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool ValidateNumbericControlValues(string currentPropertyName, string value)
        {
            // The base rejects every value, so sheets with numeric fields must override this.
            return false;
        }

        /// <summary>
        /// To eanable the 
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="currentValue"></param>
        public virtual void EnableDisableRepeatCountCheck(string propertyName, bool currentValue)
        {
            return;
        }
        #endregion

        #region SetPropertyControlValues

        /// <summary>
        /// Gets the display name for category based on current locale
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected string GetDisplayNameForCategory(string name)
        {
            // Returns the localized category name when SetCategoryDisplayOrder has registered it,
            // and otherwise the name as given.
            OrderedDisplayNameAttribute attribute;
            mapCategoryDisplayOrder.TryGetValue(name, out attribute);
            if (attribute != null)
            {
                return attribute.DisplayName;
            }
            return name;
        }


        /// <summary>
        /// Sets the Data Type drop down item
        /// </summary>
        /// <param name="listOfDataTypes"></param>
        public void SetDataTypeDropDownItems(List<string> listOfDataTypes)
        {
            // Remove the existing items
            if (!ReferenceEquals(propertyInfo.ListOfDataTypes, listOfDataTypes))
            {
                propertyInfo.ListOfDataTypes.Clear();
            }
            // The grid's list is emptied and then replaced by the caller's list, so later changes
            // to that list show in the grid.
            propertyInfo.ListOfDataTypes = listOfDataTypes;
        }

        /// <summary>
        /// Make the corresponding properties READ ONLY
        /// </summary>
        /// <param name="readOnly"></param>
        /// <param name="readOnlyPropertyNames"></param>
        public void SetPropertiesReadOnly(bool readOnly, params string[] readOnlyPropertyNames)
        {
            // Properties are looked up first in the grid and then among those registered by name
            // but not yet added. Only the ReadOnlyAttribute is swapped; all other attributes keep
            // their order.
            foreach (string propertyName in readOnlyPropertyNames)
            {
                GridProperty prop = propertyInfo.Properties.GetPropertyForName(propertyName);
                if (null == prop)
                {
                    mapNamePropertyObject.TryGetValue(propertyName, out prop);
                }
                if (null != prop)
                {
                    Attribute[] arrAttrib = new Attribute[prop.Attributes.Length];
                    int count = 0;
                    foreach (Attribute attrib in prop.Attributes)
                    {
                        if (attrib is ReadOnlyAttribute)
                        {
                            if (readOnly)
                            {
                                arrAttrib.SetValue(ReadOnlyAttribute.Yes, count++);
                            }
                            else
                            {
                                arrAttrib.SetValue(ReadOnlyAttribute.No, count++);
                            }
                        }
                        else
                        {
                            arrAttrib.SetValue(attrib, count++);
                        }
                    }
                    prop.Attributes = arrAttrib;
                }
            }
        }
        #endregion

        #region Misc

        /// <summary>
        /// Check the current value being set in property grad control if it is valid
        /// </summary>
        /// <param name="currentPropertyName"></param>
        /// <param name="currentValue"></param>
        /// <returns></returns>
        public bool checkForValidDropDownItem(string currentValue)
        {
            bool isValidData = true;
            switch (currentPropertyName)
            {
                case InstType:
                    if (!this.propertyInfo.Instrutions.ContainsKey(currentValue))
                    {
                        isValidData = false;
                    }
                    break;
                case DataType:
                    if (!this.propertyInfo.ListOfDataTypes.Contains(currentValue))
                    {
                        isValidData = false;
                    }
                    break;
                case S1:
                case FormatNumber:
                case OperationType:
                    if (!this.propertyInfo.ListOfRepeatResult.Contains(currentValue))
                    {
                        isValidData = false;
                    }
                    break;
            }


            if (!isValidData)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return isValidData;
        }

        /// <summary>
        /// Creates the text box control. If the control is already exists then it only sets the text value , otherwise it adds it in the control as well as map
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void CreateTextBoxControlAndSetPropertyValue(string propertyName, string propertyValue, List<Control> listOfControls)
        {
            TextBoxX txtTagControl = new TextBoxX();
            txtTagControl.Name = propertyName;
            txtTagControl.Text = propertyValue;
            mapPropertyValue[propertyName] = propertyValue;
            listOfControls.Add(txtTagControl);
        }


        /// <summary>
        /// Creates the text box control. If the control is already exists then it only sets the text value , otherwise it adds it in the control as well as map
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void CreateCheckBoxkControlAndSetPropertyValue(string propertyName, bool propertyValue, List<Control> listOfControls)
        {
            CheckBoxX txtTagControl = new CheckBoxX();
            txtTagControl.Name = propertyName;
            txtTagControl.Checked = propertyValue;
            mapPropertyValue[propertyName] = propertyValue;
            listOfControls.Add(txtTagControl);
        }

        /// <summary>
        /// To set the instructions drop down items
        /// </summary>
        /// <param name="currentInstructions"></param>
        public virtual void SetDropDownInstructionItems(params int[] currentInstructions)
        {
            return;
        }

        /// <summary>
        /// For sorting and adding datatype,and selecting the item based on the available data in property
        /// </summary>
        public virtual void AddAndSelectDataTypeItem()
        { }

        /// <summary>
        /// Used to adding the time unit if the instruction need
        /// </summary>
        public virtual void AddAndSelectTimeUnit()
        { }

        /// <summary>
        /// Used to adding the time unit if the instruction need
        /// </summary>
        public virtual void AddAndSelectOperationMode()
        { }

        /// <summary>
        /// Gets the sleceted data type
        /// </summary>
        /// <returns></returns>
        public virtual EnumDataTypes GetSelectedDataType(EnumDataTypes sDataType, ComboBox cmbDataType)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// For sorting and adding number format ,and selecting the item based on the available date in property
        /// </summary>        
        public virtual void AddAndSelectNumberFormat()
        { }

        /// <summary>
        /// Verifies wether the instruction is valid or supported for the PLC
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        public virtual bool CheckInstructionValidForPLC(string selectedInstructionName)
        {
            return true;
        }

        /// <summary>
        /// Sets the local command ID and Name variables
        /// </summary>
        /// <param name="instructionName"></param>
        public virtual void SetCurrentInstructionIDandName(string instructionName)
        { }

        public virtual void SetCurrentInstructionIDandNameFromCombineValue(params string[] propertyValue)
        {
            return;
        }

        /// <summary>
        /// To process the tagname
        /// </summary>
        /// <param name="value"></param>
        public virtual string ProcessTagName(string value)
        {
            // The base returns an empty string, so a sheet that does not override this blanks
            // every processed tag name.
            return string.Empty;
        }
        /// <summary>
        /// For collecting the allocation number
        /// </summary>
        /// <param name="tagName"></param>
        public virtual string GetAllocationNumber(string tagName)
        { return string.Empty; }

        /// <summary>
        /// For collecting the comment
        /// </summary>
        /// <param name="tagName"></param>
        public virtual string GetComment(string tagName)
        { return string.Empty; }

        /// <summary>
        /// For getting the Instruction name by sepatate FBD Instructio and FX Instruction
        /// </summary>
        public virtual string GetInstructionName()
        { return string.Empty; }

        /// <summary>
        /// To handle the tagname changes in different instructions
        /// </summary>
        /// <param name="tagText"></param>
        /// <param name="deviceAddress"></param>
        /// <param name="comment"></param>

        public virtual bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
        {
            return false;
        }
        /// <summary>
        /// For collecting the allocation number
        /// </summary>
        /// <param name="operandNumber"></param>
        public virtual string GetAllocationNumber(int operandNumber)
        { return string.Empty; }

        /// <summary>
        /// To set the text box editor type
        /// </summary>
        /// <returns></returns>
        public virtual Type GetTextBoxEditorType()
        {
            // Tag name properties use this editor unless a subclass overrides it.
            return typeof(TextBoxWithButton);
        }

        /// <summary>
        /// Validating Communication Source Type Numbers
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public virtual bool ValidateCommunicationSourceValue(string sourceString)
        {
            return true;
        }
        /// <summary>
        /// For updating operands in a proper manner
        /// </summary>
        public virtual void UpdateOperandDataForMacroInstructions()
        { }
        /// <summary>
        /// For enabling or disabling the controls based on the values entered
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public virtual void EnableDisableCompleteProperty(string propertyName, string propertyValue)
        { }
        #endregion
        #endregion

        #region for getting some common setter and getter operations in all property controls       

        public PropertyGridItem PropertyInfo
        {
            get
            {
                return propertyInfo;
            }
            set
            {
                propertyInfo = value;
            }
        }

        public bool CanRefresAllProerties
        {
            get
            {
                return canRefresAllProerties;
            }
            set
            {
                canRefresAllProerties = value;
            }
        }

        /// <summary>
        /// Checks if the current instruction is a counter or timer instruction
        /// </summary>
        /// <returns></returns>
        private bool IsCounterAndTimerInstruction()
        {
            // The counter and timer command IDs are the inclusive range 1020 to 1025.
            int currentCommandID = commandID;
            if (currentCommandID >= FirstCounterAndTimerCommandID && currentCommandID <= LastCounterAndTimerCommandID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// First and last command ID of the counter and timer instructions
        /// </summary>
        private const int FirstCounterAndTimerCommandID = 1020;
        private const int LastCounterAndTimerCommandID = 1025;

        /// <summary>
        /// This variable holds the reference for return value according to condition
        /// </summary>
        protected int symbolTableId;
        /// <summary>
        /// This variable holds the reference for return value of TagSymbol
        /// </summary>
        protected bool isTagSymbol;
        /// <summary>
        /// This variable holds the reference for storing Source operand structure.
        /// </summary>
        protected List<OperandStruct> symbolRefSource;

        /// <summary>
        /// This variable holds the reference for getting Special instruction Command Id
        /// </summary>
        protected int commandID;
        /// <summary>
        /// This variable holds the reference for getting user setted rung start position
        /// </summary>
        protected Point currentStartPositionInProgram;
        /// <summary>
        /// This variable holds the reference for getting instruction name
        /// </summary>
        protected string instructionName;

        protected bool canRefresAllProerties = false;
        protected bool canUpdatePropertySheetForComment = false;

        /// <summary>
        /// This variable holds the reference for currently checked status of the the repeat count
        /// </summary>
        private bool currentRepeatStatus;

        /// <summary>
        /// Set only when a bit operand cleared its repeat check during this edit, so the rollback
        /// restores currentRepeatStatus only in that case.
        /// </summary>
        private bool isRepeatCountUpdated;
        #region Constants
        /// <summary>
        /// This variable holds the reference for storing COMM port data
        /// </summary>
        protected const string PortNo = "PortNo";
        /// <summary>
        /// This variable holds the reference for getting Instruction type
        /// </summary>
        protected const string InstType = "Type";
        /// <summary>
        /// This variable holds the reference for converting Instruction data type
        /// </summary>
        protected const string DataType = "DataType";
        /// <summary>
        /// This variable holds the reference for getting operation type
        /// </summary>
        protected const string OperationType = "OperationType";

        /// <summary>
        /// This variable holds the reference for getting value type
        /// </summary>
        protected const string Value = "Value";

        /// <summary>
        /// This variable holds the reference for getting Module type
        /// </summary>
        protected const string ModuleType = "ModuleType";

        /// <summary>
        /// This variable holds the reference for getting number format like 0,1,2
        /// </summary>
        protected const string FormatNumber = "FormatNumber";

        /// <summary>
        /// This variable holds the reference for getting instruction type like new,old, independent
        /// </summary>
        protected const string InstructionType = "InstructionType";
        /// <summary>
        /// This variable holds the reference for getting slot number
        /// </summary>
        protected const string SlotNumber = "SlotNumber";
        /// <summary>
        /// This variable holds the reference for getting data address
        /// </summary>
        protected const string DataAddress = "DataAddress";
        /// <summary>
        /// This variable holds the reference for getting data size
        /// </summary>
        protected const string DataSize = "DataSize";
        /// <summary>
        /// This variable holds the reference for getting repeat count
        /// </summary>
        protected const string Repeate = "Repeate";
        /// <summary>
        /// This variable holds the reference for getting device address
        /// </summary>
        protected const string DeviceAddress = "DeviceAddress_";
        /// <summary>
        /// This variable holds the reference for getting tag name
        /// </summary>
        protected const string TagName = "TagName_";
        /// <summary>
        /// This variable holds the reference for getting comment
        /// </summary>
        protected const string Comment = "Comment_";
        /// <summary>
        /// This variable holds the reference for getting Repeat count check box
        /// </summary>
        protected const string RepeatCountCheck = "RepeatCountCheck_";
        /// <summary>
        /// This variable holds the reference for getting Repeat count text
        /// </summary>
        protected const string RepeatCountText = "RepeatCountText";

        /// <summary>
        /// This variable holds the reference for getting points
        /// </summary>
        protected const string Points = "Point_";

        /// <summary>
        /// This variable holds the reference for getting Repeat response
        /// </summary>
        protected const string ResultRepeat = "ResultRepeat";

        /// <summary>
        /// This variable holds the reference for getting communication source
        /// </summary>
        protected const string CommunicationSource = "CommunicationSource";

        /// <summary>
        /// This variable holds the reference for getting bits
        /// </summary>
        protected const string bits = "bits";

        /// <summary>
        /// This variable holds the reference for getting Module type
        /// </summary>
        protected const string S1 = "S1";


        protected const string NumOfSource = "NumOfSource";

        protected const string IntegerInput = "IntegerInput";
        protected const string DLogSettings = "Data Settings";

        protected const string digits = "digits";
        protected const string col1 = "0";
        protected const string col2 = "1";
        protected const string col3 = "2";
        protected const string Digits = "Digits";
        protected const string Phase = "Phase";
        protected const string LAT = "LAT";
        protected const string DAT = "DAT";
        protected const string Output = "Output";
        protected const string DataSettings = "DataSettings";
        protected const string DRSettings = "DRSettings";
        protected const string PulseOutput = "PulseOutput";
        #endregion
        protected const string Priority = "Priority";
        protected const string Acknowledgement = "Acknowledgement";
        protected const string TimeUnit = "Time Unit";
        protected const string OperationMode = "Operation Mode";
        protected const string OnTime = "On Time";
        protected const string OffTime = "Off Time";
        protected const string OutputDuration = "Output Duration";
        protected const string TimerNumber = "TimerNumber";
        protected const string KeepSetting = "KeepSetting";
        protected const string DataRegisterSetting = "DataRegisterSetting";

        protected const string HourProperty = "HourProperty_";
        #endregion

        protected int iindex;
    }
}
