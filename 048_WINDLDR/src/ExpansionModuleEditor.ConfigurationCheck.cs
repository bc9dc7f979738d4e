/*
 * Validates the module layout held in listOfConfiguredModules, a list of nodes where each node is
 * a list of modules and node 0 is the CPU line. CheckListOfConfiguredModules applies its rules in
 * a fixed order and stops at the first failure, leaving a localized text in errorMsg or, for some
 * node rules, only a developer log entry. VerifyExpansionModuleConfiguration runs that check, the
 * 5V current check and an analog-settings scan, and turns each failure into a warning in the
 * current message list. ExpansionList keeps parallel byte lists of module status, ID, location and
 * firmware, which CheckForNumberOfCommunicationModules counts against the PLC's
 * communication-module limit.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Functions;
using WindLDR.MessageHandler;

#endregion Using Directives

namespace WINDLDR
{
    /// <summary>
    /// This class implements WindLDR module configuration panel
    /// </summary>
    /// <since>4.5</since>
    /// <revision>2010-05-09</revision>
    public partial class ExpansionModuleEditor : LDRDocument
    {
        protected static readonly int NON_SELECTED = -1;

        private static readonly int MULTILINEPANEL_CPUROW = 0;

        /// <summary>
        /// Index of the CPU node in listOfConfiguredModules. The checks treat this node differently
        /// from the others, for example for master, slave, communication and safety relay modules.
        /// </summary>
        protected static readonly int ConfPanelLineCPU = 0;
        protected static readonly int LINE_MARGIN_HEIGHT = 20;
        private static readonly int MARGINGSIZE_SELECTMOD = 10;

        protected static readonly string TAG_BLANKPANEL_DROPAREA = "TagBlankPanelDropArea";

        private static readonly int CONNECTION_MODULE_COLUMNINDEX = 1;

        public enum AddressType
        {
            Input = 0,
            Output = 1
        }

        private enum Channel
        {
            CH0 = 0,
            CH1 = 1
        }

        private delegate void DelegateUpdateProjectWindow();

        private enum ENUM_STATUS_APPENDMODULE
        {
            AT_END = 0,
            INBETWEEN = 1,
            OVERWRITE = 2
        }

        #region Check Configuration

        /// <summary>
        /// Returns true only when every rule passes, since each failure returns false directly.
        /// Rules run in this order: HMI, cartridge base, booster, master, slave, then per-node and
        /// total limits. A later rule is reached only if all earlier ones passed. A rule that only
        /// writes to the error log leaves errorMsg unchanged, so the finally block shows nothing
        /// for it.
        /// </summary>
        public bool CheckListOfConfiguredModules(bool isShowingMsgBox, out string errorMsg)
        {
            bool isValid = true;
            // Starting errorMsg at NON_MESSAGE lets the finally block tell a user-facing failure
            // apart from a pass or a log-only failure.
            errorMsg = NON_MESSAGE;
            try
            {
                #region HMI checking
                // HMI modules are counted over all nodes together, so the limit of one applies to
                // the whole configuration, not to each node.
                int counter = 0;
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                {
                    List<IFC6AExpansionModule> filterResult = listOfConfiguredModules[i].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsHMIModule(module.FC6AExpansionModuleType); });

                    counter += filterResult.Count;
                }
                // The support test comes before the count test. On a PLC without HMI support, two
                // HMI modules therefore report the "cannot be connected" message rather than the
                // maximum-count one.
                if ((!FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC()) && counter > 0)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_10",
                        "HMI module cannot be connected to the selected CPU module.");
                    return false;
                }

                if (counter > 1)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_19",
                        "The maximum number of HMI module is 1.");
                    return false;
                }
                #endregion HMI Checking

                #region Cartridge Base Module checking
                // Cartridge base modules are also counted across all nodes, with at most one
                // allowed in total.
                counter = 0;
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                {
                    List<IFC6AExpansionModule> filterResult = listOfConfiguredModules[i].FindAll(
                       delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsCartridgeBaseModule(module.FC6AExpansionModuleType); });
                    counter += filterResult.Count;
                }
                if (counter > 1)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_BASE_MESSAGE_01",
                       "The maximum number of Cartridge base module is 1.");
                    return false;
                }
                #endregion Cartridge Base Module checking

                #region Expansion Booster Module checking
                // The counter is reset for each node, so the limit of one booster applies per
                // node. PLC support for boosters is checked only on nodes that actually contain
                // one.
                for (int nodeCount = 0; nodeCount < listOfConfiguredModules.Count; nodeCount++)
                {
                    counter = 0;

                    counter = listOfConfiguredModules[nodeCount].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsExpansionBoosterModule(module.FC6AExpansionModuleType); })
                        .Count;

                    if (counter > 0)
                    {
                        if (!FC6AExpansionModulesInfo.IsBoosterModuleSupportedForCurrentPLC())
                        {
                            errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_11",
                                "No expansion modules can be connected to the selected CPU module.");
                            return false;
                        }

                        if (counter > 1)
                        {
                            errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_18",
                                "The maximum number of Expansion Interface Module (FC6A-EXM2, FC6A-EXM24) is 1.");
                            return false;
                        }

                        // Since counter is exactly 1 at this point, FindIndex from 0 returns the
                        // position of the node's only booster.
                        int boosterIndex = listOfConfiguredModules[nodeCount].FindIndex(0,
                            delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsExpansionBoosterModule(module.FC6AExpansionModuleType); }
                            );

                        if (boosterIndex > -1)
                        {
                            // On the CPU node, a booster placed before the index returned by
                            // GetStartModuleIndex is rejected. On other nodes, only the
                            // master-module placement test below applies.
                            int expansionStartIndex = GetStartModuleIndex(nodeCount);
                            if (nodeCount == ConfPanelLineCPU && boosterIndex < expansionStartIndex)
                            {
                                errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_07",
                                    "Expansion Module can be added only at right side of CPU.");
                                return false;
                            }
                            if (!CheckAddorInsertBoosterModuleForMasterModule(nodeCount, boosterIndex))
                            {
                                errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_21",
                                                "Expansion Interface Module(FC6A-EXM2, FC6A-EXM24) cannot be connected to the left side of Expansion Interface Remote Master Module(FC6A-EXM1M)");
                                return false;
                            }
                        }
                    }
                }
                #endregion  Expansion Booster Module checking

                #region Master module checking
                // The CPU node may hold at most one master module, and every other node none.
                // These failures are only written to the developer log and leave errorMsg as
                // NON_MESSAGE.
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                {
                    counter = 0;

                    counter = listOfConfiguredModules[i].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsExpansionMasterModule(module.FC6AExpansionModuleType); })
                        .Count;
                    if (i == ConfPanelLineCPU)
                    {
                        if (counter > 1)
                        {
                            string strLog = string.Format("AddListOfConfiguredModules : node {0}, FC6A-EXM1M {1} ", i, counter);
                            ErrorLogHandler.Instance.AddErrorLog(
                                                new ErrorLog(strLog, "Info", WindLDR.Globals.Enums.ErrorType.Developer));
                            return false;
                        }
                    }
                    else
                    {
                        if (counter > 0)
                        {
                            string strLog = string.Format("AddListOfConfiguredModules : node {0}, FC6A-EXM1M {1} ", i, counter);
                            ErrorLogHandler.Instance.AddErrorLog(
                                                new ErrorLog(strLog, "Info", WindLDR.Globals.Enums.ErrorType.Developer));
                            return false;
                        }
                    }
                }
                // When the CPU node has a master module, only the digital count returned by
                // GetModuleCount for node 0 is compared against 5. The analog count is fetched but
                // not compared.
                if (listOfConfiguredModules[ConfPanelLineCPU].Exists(delegate (IFC6AExpansionModule module)
                { return (FC6AExpansionModulesInfo.IsExpansionMasterModule(module.FC6AExpansionModuleType)); }))
                {
                    int digitalCount;
                    int analogCount;
                    fc6aExpansionModulesInfo.GetModuleCount(ConfPanelLineCPU, out digitalCount, out analogCount);

                    if (digitalCount > 5)
                    {
                        errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_22",
                            "The maximum number of Expansion module is 5 when Expansion Interface Remote Master Module(FC6A-EXM1M) is connected.");
                        return false;
                    }
                }
                #endregion Master module checking

                #region Slave module checking
                // Slave modules are not allowed on the CPU node, and at most one is allowed on any
                // other node. Those failures only log. The per-node counts are also summed, and
                // the sum is compared with SlaveModuleMax after the loop.
                counter = 0;
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                {
                    int slaveCount = 0;
                    slaveCount = listOfConfiguredModules[i].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsExpansionSlaveModule(module.FC6AExpansionModuleType); })
                        .Count;
                    if (i == ConfPanelLineCPU)
                    {
                        if (slaveCount > 0)
                        {
                            string strLog = string.Format("AddListOfConfiguredModules : node {0}, FC6A-EXM1S or FC6A-EXM1S4 {1} ", i, slaveCount);
                            ErrorLogHandler.Instance.AddErrorLog(
                                                new ErrorLog(strLog, "Info", WindLDR.Globals.Enums.ErrorType.Developer));
                            return false;
                        }
                    }
                    else
                    {

                        if (slaveCount > 1)
                        {
                            string strLog = string.Format("AddListOfConfiguredModules : node {0}, FC6A-EXM1Sor FC6A-EXM1S4 {1} ", i, slaveCount);
                            ErrorLogHandler.Instance.AddErrorLog(
                                                new ErrorLog(strLog, "Info", WindLDR.Globals.Enums.ErrorType.Developer));
                            return false;
                        }
                    }
                    counter += slaveCount;

                }
                if (counter > SlaveModuleMax)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_01",
                        "The maximum number of Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) is 10.");
                    return false;
                }
                #endregion Slave module checking

                #region Other checkings
                //TOTAL MAX MODULE
                counter = 0;

                // Each node is checked in turn, and counter accumulates that node's digital,
                // analog, communication and safety relay modules. The 63-module total is compared
                // only after every node passes its own rules.
                for (int lineCount = 0; lineCount < listOfConfiguredModules.Count; lineCount++)
                {
                    int totalDigitalModules = 0;
                    int totalAnalogModules = 0;
                    int totalCommunicationModules = 0;
                    int totalSafetyRelayModules = 0;

                    totalDigitalModules = listOfConfiguredModules[lineCount].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsDigitalIOModule(module.FC6AExpansionModuleType); })
                        .Count;
                    totalAnalogModules += listOfConfiguredModules[lineCount].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsAnalogIOModule(module.FC6AExpansionModuleType); })
                        .Count;
                    totalCommunicationModules = listOfConfiguredModules[lineCount].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsCommunicationModule(module.FC6AExpansionModuleType); })
                        .Count;
                    totalSafetyRelayModules = listOfConfiguredModules[lineCount].FindAll(
                        delegate (IFC6AExpansionModule module) { return FC6AExpansionModulesInfo.IsSafetyRelayModule(module.FC6AExpansionModuleType); })
                        .Count;
                    int tempTotal = totalDigitalModules + totalAnalogModules + totalCommunicationModules + totalSafetyRelayModules;
                    counter += tempTotal;

                    // A node whose PLC capacity without a booster is zero may not contain any
                    // modules at all.
                    if (fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(lineCount) == 0
                        && fc6aExpansionModulesInfo.GetModuleCount(lineCount) > 0)
                    {
                        errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_11",
                            "No expansion modules can be connected to the selected CPU module.");
                        return false;
                    }

                    //exp module on right side of cpu or slave module
                    for (int moduleCount = 0; moduleCount < listOfConfiguredModules[lineCount].Count; moduleCount++)
                    {
                        if (GetStartModuleIndex(lineCount) <= moduleCount)
                            break;
                        if (FC6AExpansionModulesInfo.IsExpansionModule(listOfConfiguredModules[lineCount][moduleCount].FC6AExpansionModuleType))
                        {
                            if (lineCount == ConfPanelLineCPU)
                            {
                                if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                                {
                                    errorMsg = NON_MESSAGE;
                                }
                                else
                                {
                                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_07",
                                                "Expansion Module can be added only at right side of CPU.");
                                }
                            }
                            else
                            {
                                ErrorLogHandler.Instance.AddErrorLog(
                                                        new ErrorLog("Expansion Module can be added only at right side of EXM1S ", "Info", WindLDR.Globals.Enums.ErrorType.Developer));
                            }
                            return false;
                        }
                    }

                    //max exp module supported by plc without exp-exm24
                    int expModuleCountBeforeBooterModule = 0;
                    int expModuleCountAfterBooterModule = 0;
                    bool isBooterModuleCheckPassed = false;
                    for (int moduleCounter = 0; moduleCounter < listOfConfiguredModules[lineCount].Count; moduleCounter++)
                    {
                        string fc6aExpansionModuleType = listOfConfiguredModules[lineCount][moduleCounter].FC6AExpansionModuleType;
                        if (FC6AExpansionModulesInfo.IsExpansionModule(fc6aExpansionModuleType))
                        {
                            if (!isBooterModuleCheckPassed)
                            {
                                expModuleCountBeforeBooterModule++;
                            }
                            else
                            {
                                expModuleCountAfterBooterModule++;
                            }
                        }
                        else if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(fc6aExpansionModuleType))
                        {
                            isBooterModuleCheckPassed = true;
                            continue;
                        }
                    }

                    // The count before the booster is compared with this node's capacity without a
                    // booster. For HGxG_V and FC6A cut-down PLCs, the message shows the CPU node's
                    // capacity and gives no advice about adding a booster.
                    if (expModuleCountBeforeBooterModule > fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(lineCount))
                    {
                        if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType)
                                || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType)
                                || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                        {
                            errorMsg = string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_081100_16",
                            "The maximum number of expansion modules is {0}."), fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(ConfPanelLineCPU));
                        }
                        else
                        {
                            errorMsg = string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_14",
                            "The maximum number of expansion modules can be connected without Expansion Interface Module is {0}.  To connect more than {0} expansion modules, add Expansion Interface Module"),
                            fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(lineCount));
                        }
                        return false;
                    }

                    // At most 8 expansion modules may follow a booster on any node, whatever the
                    // PLC type.
                    if (expModuleCountAfterBooterModule > 8)
                    {
                        errorMsg = string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_13",
                            "The maximum number of expansion modules that can be connected to the right side of Expansion Interface Module is {0}."),
                            8);
                        return false;
                    }

                    //COMMUNICATION MODULE CHECKING
                    int noOfComModuleSupportedByPLC = FC6AExpansionModulesInfo.GetNoOfCommunicationModulesSupportedByPLC(GlobalFunctions.PLCType);
                    // Communication modules are limited by the PLC type's count on the CPU node
                    // and are not allowed on any other node.
                    if (lineCount == ConfPanelLineCPU && totalCommunicationModules > noOfComModuleSupportedByPLC)
                    {
                        errorMsg =
                            string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_SIF52_MESSAGE_02", "The maximum number of communication modules is {0}."),
                            noOfComModuleSupportedByPLC);
                        return false;
                    }
                    else if (lineCount != ConfPanelLineCPU
                        && totalCommunicationModules > 0)
                    {
                        errorMsg =
                            resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_SIF52_MESSAGE_01", "Communication module can be used on Node 0 only.");
                        return false;
                    }

                    // Safety Relay Module is allow to be connected only between CPU module and FC6A-EXM2, FC6A-EXM24 module
                    // Slave seies is not allowed
                    if (lineCount != ConfPanelLineCPU && totalSafetyRelayModules > 0)
                    {
                        errorMsg =
                            resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_SAK_MESSAGE_01", "Safety relay module can be used in between CPU module and Expansion Interface Module (FC6A-EXM2, FC6A-EXM24) only.");
                        return false;
                    }
                    else if (lineCount == ConfPanelLineCPU)
                    {
                        // Here lineCount is 0, so the search starts at the beginning of the CPU
                        // node's list. A node with no booster (index -1) skips the test.
                        int BoosterModuleIndex = listOfConfiguredModules[lineCount].FindIndex(lineCount,
                            delegate (IFC6AExpansionModule module)
                            { return FC6AExpansionModulesInfo.IsExpansionBoosterModule(module.FC6AExpansionModuleType); }
                            );
                        if (BoosterModuleIndex > -1 && !CheckAddOrInsertBoosterModuleForSafetyRelayModule(BoosterModuleIndex))
                        {
                            errorMsg =
                            resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_SAK_MESSAGE_01", "Safety relay module can be used in between CPU module and Expansion Interface Module (FC6A-EXM2, FC6A-EXM24) only.");
                            return false;
                        }
                    }
                }

                // The grand total across all nodes is checked only after every node passes its own
                // rules.
                if (counter > MAX_NUMBER_OF_EXPANSION_MODULE)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_QUANTITY_MESSAGE_01",
                        "The maximum number of expansion modules is 63.");
                    return false;
                }
                #endregion
            }
            finally
            {
                // The finally block runs on every early return and on exceptions too. It shows a
                // box only when the caller asked for one and a user-facing message was set.
                if (isShowingMsgBox && errorMsg != NON_MESSAGE)
                {
                    MessageBox.Show(errorMsg, MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            return isValid;
        }

        /// <summary>
        /// Counts the entries whose ID byte equals 46 and compares that count with the PLC type's
        /// communication-module limit. It returns false when the count exceeds the limit, and shows
        /// a box only if isShowMsgBox is true. An empty list always passes.
        /// </summary>
        internal bool CheckForNumberOfCommunicationModules(ExpansionList moduleList, bool isShowMsgBox = true)
        {
            bool isValid = true;
            int communicationModuleCount = 0;
            for (int moduleCounter = 0; moduleCounter < moduleList.ID.Count; moduleCounter++)
            {
                if (moduleList.ID[moduleCounter] == 46)
                    communicationModuleCount++;
            }
            int noOfComModuleSupportedByPLC = FC6AExpansionModulesInfo.GetNoOfCommunicationModulesSupportedByPLC(GlobalFunctions.PLCType);
            if (communicationModuleCount > noOfComModuleSupportedByPLC)
            {
                isValid = false;
                if (isShowMsgBox)
                {
                    MessageBox.Show(
                    string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_SIF52_MESSAGE_02", "The maximum number of communication modules is {0}."),
                    noOfComModuleSupportedByPLC),
                    MsgBoxTitleName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                }
            }
            return isValid;
        }


        /// <summary>
        /// To show error msg by MessageHandler
        /// </summary>
        public bool VerifyExpansionModuleConfiguration()
        {
            // This flag is cleared only by the delegate below, so the method returns false exactly
            // when at least one warning was added. All three sections run regardless of earlier
            // failures, so one call can add several warnings.
            bool expansionModuleConfigValid = true;
            Action<string> showErrorMsgInMsgHandler = delegate (string msg)
            {
                IError error = new Error();
                error.SeverityType = WindLDR.CommonExceptions.Severity.Warning;
                error.ProgramName = resourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                // Each warning has Warning severity, the Module Configuration program name and
                // program ID -2.
                error.ProgramID = -2;
                error.ModuleType = (WindLDR.CommonExceptions.Facility)InputTypeCWRE526;
                error.ErrorMessage = msg;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                expansionModuleConfigValid = false;
                return;
            };

            #region CheckListOfConfiguredModules(DISABLE_SHOW_MSG_BOX, out errorMsg)
            string errorMsg = string.Empty;
            // A failure is reported only when errorMsg is non-empty. A failure that leaves
            // errorMsg empty adds no warning and does not clear expansionModuleConfigValid.
            if (!CheckListOfConfiguredModules(DISABLE_SHOW_MSG_BOX, out errorMsg) && errorMsg != string.Empty)
            {
                showErrorMsgInMsgHandler(errorMsg);
            }
            #endregion

            #region VerifyEMConfigForConsumedCurrent()
            if (!VerifyEMConfigForConsumedCurrent())
            {
                showErrorMsgInMsgHandler(
                      resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_12",
                       "The total current (5V) of configured modules exceeds the allowable current for 5V.")
                      );
            }
            #endregion

            #region Analog module
            // The type test uses fc6aExpansionModulesInfo.FC6AExpansionModuleList, but the cast
            // reads listOfConfiguredModules at the same indices. Both must therefore have the same
            // shape, with an analog module at each matching position.
            for (int nodeCounter = 0; nodeCounter < fc6aExpansionModulesInfo.FC6AExpansionModuleList.Count; nodeCounter++)
            {
                for (int moduleCounter = 0; moduleCounter < fc6aExpansionModulesInfo.FC6AExpansionModuleList[nodeCounter].Count; moduleCounter++)
                {
                    if ((fc6aExpansionModulesInfo.FC6AExpansionModuleList[nodeCounter][moduleCounter] is FC6AAnalogIOModule) &&
                        ((FC6AAnalogIOModule)listOfConfiguredModules[nodeCounter][moduleCounter]).IsAnalogModuleConfigured == false)
                    {
                        // Each unconfigured analog module produces its own warning, carrying the
                        // slot number from GetSlotNo. For the FC6A book standard PLC, the node
                        // number is also included.
                        int unConfiguredSlotNo = fc6aExpansionModulesInfo.GetSlotNo(nodeCounter,
                            moduleCounter);
                        string strReturn;

                        if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        {
                            strReturn = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_16",
                           "There are unconfigured settings in the module on slot {0} (Node {1}).");
                            strReturn = string.Format(strReturn, unConfiguredSlotNo, nodeCounter);
                        }
                        else
                        {
                            strReturn = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_09",
                           "There are unconfigured settings in the module on slot {0}.");
                            strReturn = string.Format(strReturn, unConfiguredSlotNo);
                        }

                        showErrorMsgInMsgHandler(
                            string.Format(strReturn,
                            GetNoOfModulesSupportedByPLCWithoutBooster(nodeCounter)));
                    }
                }
            }

            #endregion Analog module

            return expansionModuleConfigValid;
        }

        #endregion Configuration Checking

        /// <summary>
        /// Keeps four parallel lists, so index i in Status, ID, Location and FwVer describes the
        /// same module. The properties return the lists themselves, so changes made by callers
        /// affect this object and can break that alignment.
        /// </summary>
        internal class ExpansionList
        {
            List<byte> status = new List<byte>();
            List<byte> id = new List<byte>();
            List<byte> location = new List<byte>();
            List<byte> fwVer = new List<byte>();

            public void set(byte argStatus, byte argID, byte argLocation, byte argFwVer)
            {
                // An entry whose ID is 0xFF is dropped completely. All four lists grow together or
                // not at all, which keeps them the same length.
                if (argID != 0xFF)
                {
                    status.Add(argStatus);
                    id.Add(argID);
                    location.Add(argLocation);
                    fwVer.Add(argFwVer);
                }
            }

            public List<byte> Status
            {
                get { return status; }
            }
            public List<byte> ID
            {
                get { return id; }
            }
            public List<byte> Location
            {
                get { return location; }
            }
            public List<byte> FwVer
            {
                get { return fwVer; }
            }

            /// <summary>
            /// returns current connection slave no and slot no
            /// </summary>
            /// <param name="locationVal">module location value</param>
            /// <param name="slaveNumber">slave number</param>
            /// <param name="slotNumber">slot number</param>
            public static void getLocation(byte locationVal, out int slaveNumber, out int slotNumber)
            {
                // The high nibble gives the slave number and the low nibble gives the slot number.
                // For example, 0x23 gives slave 2 and slot 3.
                slaveNumber = (locationVal & 0xF0) >> 4;
                slotNumber = locationVal & 0x0F;
            }

            /// <summary>
            /// returns current connection slave no and slot no
            /// </summary>
            /// <param name="locationVal">module location value</param>
            public static int getLocationOfBoosterOnSlaveLine(byte locationVal)
            {
                // Only the high nibble is used, and the value 0x0F maps to -1. For example, 0xF1
                // gives -1 and 0x31 gives 3.
                int slaveNo = (locationVal & 0xF0) >> 4;
                if (slaveNo == 0x0F)
                    return -1;

                return slaveNo;
            }
        }
    }
}
