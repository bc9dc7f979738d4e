using System;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// class that implements interface IExpansionModulesInfo
    /// functionality to add, get values associated with expansion modules
    /// </summary>
    public class ExpansionModulesInfo : IExpansionModulesInfo
    {
        #region Constants
        /// <summary>
        /// Sets the array capacity. GetMaximumQuantityOfModules must never return more than this,
        /// or slot access past 6 would overflow the arrays.
        /// </summary>
        private const int MaximumModuleNumber = 7;
        private const int SLOT1 = 0;
        private const int SLOT2 = 1;
        private const int SLOT3 = 2;
        private const int SLOT4 = 3;
        private const int SLOT5 = 4;
        private const int SLOT6 = 5;
        private const int SLOT7 = 6;
        #endregion

        #region Members
        private int quantityOfModules;
        /// <summary>
        /// Sized to the largest controller even when the current model allows fewer slots; slots at
        /// or above quantityOfModules are left at their default values.
        /// </summary>
        private MicroSmartExpansionModuleType[] moduleTypes = new MicroSmartExpansionModuleType[MaximumModuleNumber];
        private ITemperatureModuleBlocks[] temperatureModuleBlocks = new TemperatureModuleBlocks[MaximumModuleNumber];
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion

        /// <summary>
        /// Equivalent To Default constructor
        /// </summary>
        public ExpansionModulesInfo()
        {
            // Depends on the PLC type that is global when the object is built. An unlisted type
            // gives 0 slots, so every slot-based call then does nothing.
            quantityOfModules = GetMaximumQuantityOfModules();

            for (int slot = 0; slot < quantityOfModules; ++slot)
            {
                moduleTypes[slot] = MicroSmartExpansionModuleType.OtherModule;
                // Invariant: a slot has a block object only while its type is a
                // temperature-control module. SetModuleType keeps this true afterwards.
                temperatureModuleBlocks[slot] = null;
            }
        }
        #region IExpansionModulesInfo implementation

        public int QuantityOfModules
        {
            get
            {
                return this.quantityOfModules;
            }
            set
            {
                // No range check: a value above MaximumModuleNumber would make the slot loops
                // index past the arrays, and a smaller value only hides the upper slots without
                // clearing them.
                this.quantityOfModules = value;
            }
        }

        /// <summary>
        /// The constructor sizes the clone by the current PLC type, but the count is then copied
        /// from this instance, so the clone keeps this object's slot count even if the global type
        /// has changed.
        /// </summary>
        public IExpansionModulesInfo DeepClone()
        {
            ExpansionModulesInfo newExpmInfo = new ExpansionModulesInfo();
            newExpmInfo.quantityOfModules = this.quantityOfModules;
            Array.Copy(moduleTypes, newExpmInfo.moduleTypes, this.quantityOfModules);
            for (int slot = 0; slot < this.quantityOfModules; ++slot)
            {
                // Empty slots stay null in the clone. Each block is cloned through its own
                // DeepClone, so the copy shares no block with this instance.
                if (null != temperatureModuleBlocks[slot])
                {
                    newExpmInfo.temperatureModuleBlocks[slot] = temperatureModuleBlocks[slot].DeepClone();
                }
            }
            
            return newExpmInfo;
        }

        /// <summary>
        /// method to return the start data register value
        /// </summary>
        /// <param name="slot">slot to retreive</param>
        /// <returns>start data register string from the temperature blocks</returns>
        public string GetStartDataRegister(int slot)
        {
            string startDataRegister = string.Empty;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        startDataRegister = temperatureModuleBlocks[slot].StartDataRegister;
                    }
                }
            }

            return startDataRegister;
        }

        /// <summary>
        /// method to set the Start Data Register value
        /// </summary>
        /// <param name="slot">slot to set</param>
        /// <param name="startDR">value to set DataRegister value.</param>
        public void SetStartDataRegister(int slot, OperandStruct startDR)
        {
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        temperatureModuleBlocks[slot].StartDataRegister = startDR.AllocationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// method to return Start Internal Relay Number for the temperature control module
        /// </summary>
        /// <param name="slot">slot to retrieve from temperatureModuleBlocks</param>
        /// <returns>string for the start internal relay number</returns>
        public string GetStartInternalRelay(int slot)
        {
            string startInternalRelay = string.Empty;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        startInternalRelay = temperatureModuleBlocks[slot].StartInternalRelay;
                    }
                }
            }

            return startInternalRelay;
        }

        /// <summary>
        /// method to set the value of Start Internal Relay number
        /// </summary>
        /// <param name="slot">slot to set</param>
        /// <param name="startIR">value to set</param>
        public void SetStartInternalRelay(int slot, OperandStruct startIR)
        {
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        temperatureModuleBlocks[slot].StartInternalRelay = startIR.AllocationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// method to return the quantity of Data Registers used by the temperature control module
        /// </summary>
        /// <param name="slot">slot of the temperature control module</param>
        /// <returns>quantity of Data Registers used</returns>
        public int GetQuantityOfDataRegisters(int slot)
        {
            int quantity = 0;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        quantity = temperatureModuleBlocks[slot].DataRegisterQuantity;
                    }
                }
            }
            return quantity;
        }
        
        /// <summary>
        /// method to return the quantity of internal relays used by temperature control modules
        /// </summary>
        /// <param name="slot">slot of the temperature control module</param>
        /// <returns>quantity of internal relays used</returns>
        public int GetQuantityOfInternalRelays(int slot)
        {
            int quantity = 0;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        quantity = temperatureModuleBlocks[slot].InternalRelayQuantity;
                    }
                }
            }
            return quantity;
        }

        /// <summary>
        /// method to return the type of module in the given slot.
        /// </summary>
        /// <param name="slot">slot to get the module type</param>
        public MicroSmartExpansionModuleType GetModuleType(int slot)
        {
            MicroSmartExpansionModuleType moduleType = MicroSmartExpansionModuleType.OtherModule;
            if (slot < this.quantityOfModules)
            {
                moduleType = moduleTypes[slot];
            }
            return moduleType;
        }

        /// <summary>
        /// method to get whether temperature control module is used or not
        /// </summary>
        /// <returns>true if any slot has a temperature control module or false</returns>
        public bool IsTemperatureControlModuleUsed()
        {
            bool isTempModuleUsed = false;
            for (int slot = 0; slot < this.quantityOfModules; ++slot)
            {
                if(IsTemperatureControlModule(GetModuleType(slot)))
                {
                    isTempModuleUsed = true;
                    break;
                }
            }
            return isTempModuleUsed;
        }

        /// <summary>
        /// method to set the module type for a given slot
        /// </summary>
        /// <param name="slot">zero-based slot index to store the module</param>
        /// <param name="moduleType">the type of the module</param>
        public void SetModuleType(int slot, MicroSmartExpansionModuleType moduleType)
        {
            if (slot < this.quantityOfModules)
            {
                moduleTypes[slot] = moduleType;
                
                if (IsTemperatureControlModule(moduleType))
                {
                    if (null == temperatureModuleBlocks[slot])
                    {
                        temperatureModuleBlocks[slot] = new TemperatureModuleBlocks(moduleType);
                    }
                }
                else
                {
                    temperatureModuleBlocks[slot] = null;
                }
            }
        }

        /// <summary>
        /// method to get the module name
        /// </summary>
        /// <param name="moduleType">type of module to get the name for</param>
        /// <returns>the name of the module as a string</returns>
        public string GetModuleName(MicroSmartExpansionModuleType moduleType)
        {
            string moduleName = string.Empty;

            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.OtherModule:
                    moduleName = xmlResourceManager.GetMLString("OTHER_MODULES_0");
                    break;
                case MicroSmartExpansionModuleType.IOUnit:
                    moduleName = xmlResourceManager.GetMLString("IO_MODULES_0");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AL03ADV1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_L03A1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AL03ADPV1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_L03AP1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AJ2ADV1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J2A1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AJ4CN1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J4CN1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AJ8CN1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J8C1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AJ8AT1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J8AT1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AK1ADV1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K1A1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AK2CN1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K2C1");
                    break;
                case MicroSmartExpansionModuleType.MicrosmartFC5AK4ADV1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K4A1");
                    break;
                case MicroSmartExpansionModuleType.TCUNitDOrelay:
                    moduleName = "FC5A-F2MR2"; /* FC5A-F2MR2 */
                    break;
                case MicroSmartExpansionModuleType.TCUnitDOopenCollector:
                    moduleName = "FC5A-F2M2"; /* FC5A-F2M2 */
                    break;
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyRelayPNP:
                    moduleName = "ICL-13A-RR/MM"; /* ICL-13A-RR/MM */
                    break;
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyDCVoltagePNP:
                    moduleName = "ICL-13A-AA/MM"; /* ICL-13A-AA/MM */
                    break;
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyRelayNPN:
                    moduleName = "ICL-13A-RR/MM,W"; /* ICL-13A-RR/MM,W */
                    break;
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyDCVoltageNPN:
                    moduleName = "ICL-13A-AA/MM,W"; /* ICL-13A-AA/MM,W */
                    break;
                default:
                    break;
            }
            return moduleName;
        }

        /// <summary>
        /// method to get the module blocks for a given slot number
        /// </summary>
        /// <param name="slot">slot number to get</param>
        public ITemperatureModuleBlocks GetModuleSettings(int slot)
        {
            ITemperatureModuleBlocks tempModuleBlocks = null;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        tempModuleBlocks = temperatureModuleBlocks[slot];
                    }
                }
            }

            return tempModuleBlocks;
        }

        /// <summary>
        /// method to set the module blocks for the given slot number
        /// </summary>
        /// <param name="slot">slot number to set</param>
        /// <param name="moduleBlocks">module blocks to store</param>
        public void SetModuleSettings(int slot, ITemperatureModuleBlocks moduleBlocks)
        {
            if (slot < this.quantityOfModules)
            {                
                temperatureModuleBlocks[slot] = moduleBlocks;               
            }
        }

        /// <summary>
        /// method to write the settings for the temperature control modules
        /// </summary>
        /// <param name="protocol">protocol interface to write</param>
        public void WriteTemperatureControlModuleParameters(IProtocol protocol)
        {
            for (int slot = 0; slot < this.quantityOfModules; ++slot)
            {
                if (IsTemperatureControlModule(moduleTypes[slot]))
                {
                    if (null != temperatureModuleBlocks[slot])
                    {
                        temperatureModuleBlocks[slot].WriteAllParameters(slot, protocol, GetModuleString(moduleTypes[slot]));
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// method to get whether the given module is a temperature control module or not
        /// </summary>
        /// <param name="moduleType">module type to check</param>
        /// <returns>true if temperature control module, false otherwise</returns>
        public static bool IsTemperatureControlModule(MicroSmartExpansionModuleType moduleType)
        {
            bool isTemperatureControlModule = false;
            switch (moduleType)
            {
                default:
                    isTemperatureControlModule = false;
                    break;
                case MicroSmartExpansionModuleType.TCUNitDOrelay:
                case MicroSmartExpansionModuleType.TCUnitDOopenCollector:
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyRelayPNP:
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyDCVoltagePNP:
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyRelayNPN:
                case MicroSmartExpansionModuleType.ShinkoICondSubAssyDCVoltageNPN:
                    isTemperatureControlModule = true;
                    break;
            }

            return isTemperatureControlModule;
        }

        /// <summary>
        /// method to get the maximum number of modules for the current PLC type
        /// </summary>
        /// <returns>maximum number of modules</returns>
        public static int GetMaximumQuantityOfModules()
        {
            int maximumModuleNumber = 0;
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC5A_C24R2:

                    maximumModuleNumber = 4;

                    break;
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.FC5A_D12:
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:

                    maximumModuleNumber = MaximumModuleNumber;

                    break;
                default:
                    break;
            }

            return maximumModuleNumber;
        }

        /// <summary>
        /// Method to return the module string
        /// </summary>
        /// <param name="type">datatype of MicroSmartExpansionModuleType</param>
        /// <returns>String containing module string</returns>
        public static string GetModuleString(MicroSmartExpansionModuleType type)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string strModuleString = string.Empty;

            switch (type)
            {
                case MicroSmartExpansionModuleType.TCUNitDOrelay:
                case MicroSmartExpansionModuleType.TCUnitDOopenCollector:
                    strModuleString = xmlResourceManager.GetMLString("TEMP_MODULE");
                    break;

                default:
                    strModuleString = xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO_VER");
                    break;
            }

            return strModuleString;
        }
    }
}
