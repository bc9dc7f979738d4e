/*
 * Describes one command: its comment, type, timeout, transmission wait, trigger condition, status
 * and completed device names, a membrane switch byte, and an ordered list of data settings of
 * several kinds. The copy constructor gives the copy its own trigger condition and rebuilds each
 * data setting with the copy constructor for its DataSettingType; Clone goes through it.
 * GetCrossReferenceInformation collects the device names the command and its data settings refer
 * to. ValidateDeviceAddress checks the two device names, records the trigger condition in
 * validateInfo by its ID, then hands the same validateInfo to each data setting together with the
 * command type.
 */
using System;
using System.Collections.Generic;
using WindOINV3;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    public class CommandSettingCDC : BaseCDC
    {
        #region Class Variables

        private string m_strComment;
        private Int16 m_nTimeOut;      //Timeout Time
        private eCommandType m_eCommandType;
        private Int16 m_sTransmissionWait;
        private TriggerConditionCDC m_objTriggerConditionCDC;
        private eCheckState m_eCheckClearCompletedDeviceAuto;
        /// <summary>
        /// Position in arrDataSettingCDC of the current data setting; it is copied as is and not
        /// checked against the list length here.
        /// </summary>
        private int m_iCurrentDataSettingIndex;
        private List<DataSettingBaseCDC> m_arrDataSettingCDC;
        /// <summary>
        /// Byte exposed as MembraneSwitch; both constructors set or copy it.
        /// </summary>
        byte membraneSwitch;
        private string m_slCompletedDeviceName;
        private string m_slStatusDeviceName;

        #endregion

        #region Properties

        ///<summary>
        /// Used to Get and Set the Comment for command
        ///</summary>
        public string strComment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }
        ///<summary>
        /// Used to Get and Set the Timeout time for command
        ///</summary>
        public Int16 TimeOut
        {
            get { return m_nTimeOut; }
            set { m_nTimeOut = value; }
        }
        ///<summary>
        /// Used to Get And Set the Transmission wait time for command
        ///</summary>
        public Int16 TransmissionWait
        {
            get { return m_sTransmissionWait; }
            set { m_sTransmissionWait = value; }
        }
        ///<summary>
        /// Used to Get and Set the type of command
        ///</summary>
        public eCommandType CommandType
        {
            get { return m_eCommandType; }
            set { m_eCommandType = value; }
        }

        ///<summary>
        /// Used to Get and Set the Trigger condition of command
        ///</summary>
        [WNVDeviceAttribute("Trigger Condition")]
        public TriggerConditionCDC objTriggerConditionCDC
        {
            get { return m_objTriggerConditionCDC; }
            set { m_objTriggerConditionCDC = value; }
        }
        public eCheckState eCheckClearCompletedDeviceAuto
        {
            get { return m_eCheckClearCompletedDeviceAuto; }
            set { m_eCheckClearCompletedDeviceAuto = value; }
        }
        public List<DataSettingBaseCDC> arrDataSettingCDC
        {
            get { return m_arrDataSettingCDC; }
            set { m_arrDataSettingCDC = value; }
        }
        public int iCurrentDataSettingIndex
        {
            get { return m_iCurrentDataSettingIndex; }
            set { m_iCurrentDataSettingIndex = value; }
        }      
        [WNVDeviceAttribute("Support Device")]
        public string strCompletedDeviceName 
        {
            get { return m_slCompletedDeviceName; }
            set { m_slCompletedDeviceName = value; }
        }
        
        [WNVDeviceAttribute("Support Device")]
        public string strStatusDeviceName 
        {
            get { return m_slStatusDeviceName; }
            set { m_slStatusDeviceName = value; }
        }

        public byte MembraneSwitch
        {
            get { return membraneSwitch; }
            set { membraneSwitch = value; }
        }
        #endregion

        #region Constructors
        ///<summary>
        /// Default constructor to initialize all the data members of to their Default values  
        ///</summary>  
        public CommandSettingCDC()
        {
            // Defaults: TXD command type, zero timeout and transmission wait, auto-clear
            // unchecked, empty device names, a new trigger condition and an empty data-setting
            // list.
            m_strComment = "";
            m_eCommandType = eCommandType.E_COMMAND_TYPE_TXD;
            m_nTimeOut = 0;
            m_sTransmissionWait = 0;
            m_eCheckClearCompletedDeviceAuto = eCheckState.E_UNCHECKED;
            m_iCurrentDataSettingIndex = 0;
            m_objTriggerConditionCDC = new TriggerConditionCDC();
            m_arrDataSettingCDC = new List<DataSettingBaseCDC>();
            m_slCompletedDeviceName = "";
            m_slStatusDeviceName = "";
            membraneSwitch = 0;
        }
       
        ///<summary>
        ///Copy constructor to initialize member variable according to passed commandSettingCDC object
        ///</summary>  

        public CommandSettingCDC(CommandSettingCDC commandSettingCDC)
        {
            // With a null argument every field keeps its language default, including a null
            // trigger condition and a null data-setting list.
            if (commandSettingCDC != null)
            {
                this.m_strComment = commandSettingCDC.m_strComment;
                this.m_eCommandType = commandSettingCDC.m_eCommandType;
                this.m_nTimeOut = commandSettingCDC.m_nTimeOut;
                this.m_sTransmissionWait = commandSettingCDC.m_sTransmissionWait;
                this.m_eCheckClearCompletedDeviceAuto = commandSettingCDC.m_eCheckClearCompletedDeviceAuto;
                // The copy gets its own TriggerConditionCDC, so editing the copy's trigger does
                // not change the source.
                this.m_objTriggerConditionCDC = new TriggerConditionCDC(commandSettingCDC.m_objTriggerConditionCDC);
                this.m_slCompletedDeviceName = commandSettingCDC.m_slCompletedDeviceName;
                this.m_slStatusDeviceName = commandSettingCDC.m_slStatusDeviceName;
                this.m_arrDataSettingCDC = new List<DataSettingBaseCDC>();
                this.membraneSwitch = commandSettingCDC.membraneSwitch;

                DataSettingBaseCDC objBaseCDC = null;
                foreach (DataSettingBaseCDC obj in commandSettingCDC.m_arrDataSettingCDC)
                {
                    // Each entry is rebuilt by the copy constructor of the concrete class its
                    // DataSettingType names. The cast must match: an entry reporting
                    // E_DATA_SETTING_TYPE_BCC must really be a DataSettingBCCCDC, or
                    // InvalidCastException is thrown.
                    switch (obj.DataSettingType)
                    {
                        case eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR:
                            objBaseCDC = new DataSettingConstCharCDC(((DataSettingConstCharCDC)obj));
                            break;

                        case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:
                            objBaseCDC = new DataSettingConstHexCDC(((DataSettingConstHexCDC)obj));
                            break;

                        case eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE:
                            objBaseCDC = new DataSettingVariableDeviceCDC(((DataSettingVariableDeviceCDC)obj));
                            break;

                        case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR:
                            objBaseCDC = new DataSettingSubCommandCharCDC(((DataSettingSubCommandCharCDC)obj));
                            break;

                        case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX:
                            objBaseCDC = new DataSettingSubCommandHexCDC(((DataSettingSubCommandHexCDC)obj));
                            break;

                        case eDataSettingType.E_DATA_SETTING_TYPE_BCC:
                            objBaseCDC = new DataSettingBCCCDC(((DataSettingBCCCDC)obj));
                            break;
                        case eDataSettingType.E_DATA_SETTING_TYPE_SKIP:
                            objBaseCDC = new DataSettingSkipCDC(((DataSettingSkipCDC)obj));
                            break;
                    }
                    // Entries are added in source order, so an index into the source list points
                    // at the matching copy.
                    this.m_arrDataSettingCDC.Add(objBaseCDC);
                }
                // Copied after the list is rebuilt; because the order is kept, the index selects
                // the same entry as in the source.
                this.m_iCurrentDataSettingIndex = commandSettingCDC.m_iCurrentDataSettingIndex;
            }
        }
        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            return new CommandSettingCDC(this);
        }

        #endregion

        #region Public Methods

        public List<string> GetCrossReferenceInformation()
        {
            // The trigger condition is turned by Helper into a setting object, and only that
            // object's operands and InputCondition are read below.
            TriggerConditionSettingCDC objTriggerConditionSetting = Helper.RefereshTriggerConditionSettingCDC(m_objTriggerConditionCDC);
            List<string> refDevices = new List<string>();
            // Status and completed names are always added first, even when they are empty strings.
            refDevices.Add(m_slStatusDeviceName);
            refDevices.Add(m_slCompletedDeviceName);
            // If there are operands, each non-null device ID is added. With no operands, the
            // InputCondition string is added instead.
            if (objTriggerConditionSetting.arrInputOperands.Count > 0)
            {
                for (int i = 0; i < objTriggerConditionSetting.arrInputOperands.Count; i++)
                {
                    if (objTriggerConditionSetting.arrInputOperands[i].strDeviceID != null)
                        refDevices.Add(objTriggerConditionSetting.arrInputOperands[i].strDeviceID);
                }
            }
            else
                refDevices.Add(objTriggerConditionSetting.InputCondition);
            // Each data setting appends its own references to the same list. Duplicates are not
            // removed: status "D1", completed "M0" and operand IDs "X0" and null give "D1", "M0",
            // "X0", followed by the data settings' entries.
            for (int i = 0; i < m_arrDataSettingCDC.Count; i++)
            {
                m_arrDataSettingCDC[i].GetCrossReferenceInformation(refDevices); 
            }
            return refDevices;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The completed name is checked as "BIT_RW" and the status name as "WORD_RW"; both are
            // passed by ref, so Helper may change the stored name.
            Helper.CheckAndRemoveDeviceAddress(ref m_slCompletedDeviceName, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref m_slStatusDeviceName, "WORD_RW", validateInfo, true);
            // The trigger is recorded only when its ID is nonzero and its type is neither timer
            // nor always-on. The first command seen with a given ID marks its trigger
            // InternalInputDeviceOnly and adds it to the dictionary; later commands with the same
            // ID are skipped, so Add never meets a duplicate key.
            if (objTriggerConditionCDC.DeviceORTriggerCondtnID != 0)
            {
                if (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION)
                {
                    if (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_ALWAYS_ON)
                    {
                        if (!validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(objTriggerConditionCDC.DeviceORTriggerCondtnID))
                        {
                            objTriggerConditionCDC.InternalInputDeviceOnly = true;
                            validateInfo.FoundInputTriggerConditionIdDict.Add(objTriggerConditionCDC.DeviceORTriggerCondtnID, objTriggerConditionCDC);
                        }
                    }
                }
            }
            // Each data setting validates itself against the same validateInfo, using this
            // command's type.
            for (int i = 0; i < m_arrDataSettingCDC.Count; i++)
                m_arrDataSettingCDC[i].ValidateDeviceAddress(validateInfo, CommandType);
        }
        #endregion
    }
}
