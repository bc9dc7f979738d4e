/*
 * Edits the nested module layout held in listOfConfiguredModules, where each inner list is one
 * node line of modules and the line at ConfPanelLineCPU holds the CPU-side modules.
 * AddListOfConfiguredModules places a newly picked module, using GetStatusOfAppendModule to choose
 * between insert and overwrite and enforcing per-kind limits. MoveOrCopyListOfConfiguredModules
 * handles drags: it refuses protected cases, then moves or copies either a single module or a
 * whole slave line. Both show any refusal text in a message box. ClonelistOfConfiguredModules
 * snapshots the lines and _mlp_moduleLineNum with ExpansionModuleDeepClone, and
 * RestoreListOfConfiguredModules puts that snapshot back, so a clone must come before any restore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonClasses.DataClasses.ErrorLogHandler;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

//設定画面 拡張モジュール設定

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        /// <summary>
        /// Copies a module by testing its runtime type in a fixed order and calling that type's own
        /// DeepClone. The first matching test wins. A module of any other type is logged and null
        /// is returned, so callers can receive null entries.
        /// </summary>
        private IFC6AExpansionModule ExpansionModuleDeepClone(IFC6AExpansionModule srcModule)
        {
            IFC6AExpansionModule ret = null;

            if (srcModule is FC6AAnalogIOModule)
            {
                ret = ((FC6AAnalogIOModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ADigitalModule)
            {
                ret = ((FC6ADigitalModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6APIDModule)
            {
                ret = ((FC6APIDModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6AHMIModule)
            {
                ret = ((FC6AHMIModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ACPUModule)
            {
                ret = ((FC6ACPUModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ABoosterModule)
            {
                ret = ((FC6ABoosterModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6AConnectionModule)
            {
                ret = ((FC6AConnectionModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ACartridgeBaseModule)
            {
                ret = ((FC6ACartridgeBaseModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ACommunicationModule)
            {

                ret = ((FC6ACommunicationModule)srcModule).DeepClone();
            }
            else if (srcModule is FC6ASafetyRelayModule)
            {

                ret = ((FC6ASafetyRelayModule)srcModule).DeepClone();
            }
            else
            {
                // Only logs the unknown case. The method still returns null rather than throwing.
                ErrorLog errorLog = new ErrorLog("ExpansionModuleDeepClone : unknown module", "Info", ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }

            return ret;

        }


        /// <summary>
        /// Builds cloneListOfConfiguredModules as a line-by-line deep copy, so edits to the live
        /// modules afterwards do not reach the snapshot. The line count is saved with it so a
        /// restore brings both back together. It always returns true.
        /// </summary>
        private bool ClonelistOfConfiguredModules()
        {
            cloneListOfConfiguredModules =
                new List<List<IFC6AExpansionModule>>();

            for (int i = 0; i < listOfConfiguredModules.Count; i++)
            {
                List<IFC6AExpansionModule> configuredModules = new List<IFC6AExpansionModule>();
                foreach (IFC6AExpansionModule module in listOfConfiguredModules[i])
                {
                    // Each module goes through ExpansionModuleDeepClone, so an unknown module type
                    // becomes a null entry in the snapshot instead of stopping the copy.
                    configuredModules.Add(ExpansionModuleDeepClone(module));

                }
                cloneListOfConfiguredModules.Add(configuredModules);
            }

            // The line count must match the number of lines in the snapshot, because adding a
            // slave line increments _mlp_moduleLineNum separately.
            clone_mlp_moduleLineNum = _mlp_moduleLineNum;

            return true;
        }

        /// <summary>
        /// Makes the snapshot list object itself the live list; nothing is copied. Edits made after
        /// a restore therefore also change cloneListOfConfiguredModules, so a fresh clone is needed
        /// before relying on a second restore.
        /// </summary>
        private bool RestoreListOfConfiguredModules()
        {
            listOfConfiguredModules =
                cloneListOfConfiguredModules;

            _mlp_moduleLineNum = clone_mlp_moduleLineNum;
            // The expansion info object is pointed at the same list so that its index lookups,
            // such as GetExpansionMasterModuleIndex, see the restored layout.
            fc6aExpansionModulesInfo.FC6AExpansionModuleList =
                listOfConfiguredModules;
            return true;
        }

        // from control index to Module list index
        private int GetStartModuleIndex(int nodeIndex)
        {
            // For any line after the CPU line, the first module is skipped and entries start at
            // index 1.
            if (nodeIndex > ConfPanelLineCPU)
            {
                return 1;
            }

            // On the CPU line, entries start right after the first CPU module, or at 0 if none is
            // found. For example, [HMI, CPU, Digital] gives 1 + 1 = 2.
            int index = 0;
            for (int i = 0; i < listOfConfiguredModules[nodeIndex].Count; i++)
            {
                if (listOfConfiguredModules[nodeIndex][i] is FC6ACPUModule)
                {
                    index = i + 1;
                    break;
                }
            }

            return index;
        }

        // 追加・挿入・上書き
        private ENUM_STATUS_APPENDMODULE GetStatusOfAppendModule(int nodeIndex, int panelIndex)
        {
            //最後?
            if (panelIndex == configurationPanel[nodeIndex].GetModuleNum() - 1)
            {
                // The last panel slot is the append position. On a panel reporting 5 modules,
                // panelIndex 4 returns AT_END.
                return ENUM_STATUS_APPENDMODULE.AT_END;
            }

            // A slot with no tag name is an empty gap, so the new module is inserted there rather
            // than replacing anything.
            if (string.IsNullOrEmpty(configurationPanel[nodeIndex].GetTagName(panelIndex)))
            {
                return ENUM_STATUS_APPENDMODULE.INBETWEEN;
            }

            // Any other slot already shows a module, which the new one replaces.
            return ENUM_STATUS_APPENDMODULE.OVERWRITE;
        }

        /// <summary>
        /// Places the module named moduleName at the spot chosen on the panel, picking the module
        /// class from its name. It returns false, and usually sets errorMsg, when a per-kind limit
        /// blocks it. An unrecognised name returns false with no message. Slave modules create a
        /// whole new line instead of using moduleIndex.
        /// </summary>
        private bool AddListOfConfiguredModules(string moduleName, int nodeIndex, int panelIndex, out string errorMsg)
        {
            bool ret = true;
            errorMsg = NON_MESSAGE;




            // Both the list index and the insert or overwrite status are taken from the panel
            // before any list changes, so they describe the layout as it was shown.
            int moduleIndex = ConvertPanelIndexToModuleIndex(nodeIndex, panelIndex);
            ENUM_STATUS_APPENDMODULE status = GetStatusOfAppendModule(nodeIndex, panelIndex);

            if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
            {
                // A slave module adds a line after nodeIndex, so nodeIndex must already name an
                // existing line. Otherwise the failure is logged and false is returned without a
                // message box.
                if (nodeIndex >= listOfConfiguredModules.Count)
                {
                    string errLog =
                        string.Format("AddListOfConfiguredModules : node index error ({0}/{1})", nodeIndex, listOfConfiguredModules.Count);
                    ErrorLog errorLog = new ErrorLog(errLog, "Info", ErrorType.Exception);
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(errorLog);
                    return false;
                }
            }

            if (FC6AExpansionModulesInfo.IsHMIModule(moduleName))
            {
                // Slot 0 of the CPU line is the HMI position. If it already holds an "FC6A-PH1"
                // type the limit of one is reached; otherwise whatever sits in slot 0 is replaced
                // by the new HMI module.
                if ((listOfConfiguredModules[ConfPanelLineCPU][0]).FC6AExpansionModuleType == "FC6A-PH1")
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_19", "The maximum number of HMI module is 1.");
                    ret = false;
                }
                else
                {
                    listOfConfiguredModules[ConfPanelLineCPU].RemoveAt(0);
                    listOfConfiguredModules[ConfPanelLineCPU].Insert(0, new FC6AHMIModule(moduleName));
                }
            }
            else if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(moduleName))
            {
                // Searches the CPU line for any cartridge base by type name, because only one is
                // allowed.
                IFC6AExpansionModule item1 = listOfConfiguredModules[ConfPanelLineCPU].Find(
                    new Predicate<IFC6AExpansionModule>(
                            (IFC6AExpansionModule module) =>
                            {
                                return FC6AExpansionModulesInfo.IsCartridgeBaseModule(
                                    module.FC6AExpansionModuleType);
                            }
                            )
                        );
                if (item1 != null)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_BASE_MESSAGE_01", "The maximum number of Cartridge base module is 1.");
                    ret = false;
                }
                else
                {
                    // The cartridge base goes at the index reported by GetCPUModuleIndex, not at
                    // the dropped position.
                    listOfConfiguredModules[ConfPanelLineCPU].Insert(
                        fc6aExpansionModulesInfo.GetCPUModuleIndex(), new FC6ACartridgeBaseModule(moduleName));
                }
            }
            else if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(moduleName))
            {
                //if exist already
                if (fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(nodeIndex) >= 0)
                {
                    // Only one expansion interface module is allowed per line.
                    // GetExpansionInterfaceModuleIndex returning 0 or more means this line already
                    // has one.
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_18", "The maximum number of Expansion Interface Module (FC6A-EXM2, FC6A-EXM24) is 1.");
                    ret = false;
                }

                else
                {
                    if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                    {
                        listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6ABoosterModule(moduleName);
                    }
                    else
                    {
                        listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6ABoosterModule(moduleName));
                    }
                }
            }
            else if (FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleName))
            {
                // The master module is limited to one across the whole layout; -1 means none
                // exists yet.
                int moduleInterfaceMasterNo = fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex();
                if (moduleInterfaceMasterNo != -1)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_20", "The maximum number of Expansion Interface Remote Master Module (FC6A-EXM1M) is 1.");
                    ret = false;
                }
                else
                {
                    if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                    {
                        listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6AConnectionModule(moduleName);
                    }
                    else
                    {
                        listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6AConnectionModule(moduleName));
                    }
                }
            }
            else if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
            {
                int moduleInterfaceMasterNo = fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex();
                // A slave line can only be added once a master exists.
                if (moduleInterfaceMasterNo == -1)
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXM_MESSAGE_01", "If Expansion Interface Remote Slave Module (FC6A-EXM1S) is used, Please configure Expansion Interface Remote Master Module (FC6A-EXM1M).");
                    ret = false;
                }
                else
                {
                    // Both branches produce the same result: a new line at nodeIndex + 1 holding
                    // only the slave connection module. Appending is used when nodeIndex is the
                    // last line, and inserting otherwise.
                    if (nodeIndex == listOfConfiguredModules.Count - 1)
                    {
                        // append
                        listOfConfiguredModules.Add(new List<IFC6AExpansionModule>());
                        listOfConfiguredModules[nodeIndex + 1].Add(new FC6AConnectionModule(moduleName));
                        // The line count tracks the added line; ClonelistOfConfiguredModules and
                        // RestoreListOfConfiguredModules carry it along with the lists.
                        _mlp_moduleLineNum++;
                    }
                    else
                    {
                        int insertIdx = nodeIndex + 1;
                        listOfConfiguredModules.Insert(insertIdx, new List<IFC6AExpansionModule>());
                        listOfConfiguredModules[insertIdx].Insert(0, new FC6AConnectionModule(moduleName));
                        _mlp_moduleLineNum++;
                    }

                }
            }
            else if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleName))
            {
                if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                {
                    listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6ADigitalModule(moduleName);
                }
                else
                {
                    listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6ADigitalModule(moduleName));
                }
            }
            else if (FC6AExpansionModulesInfo.IsAnalogIOModule(moduleName))
            {
                // PID names are only tested inside the analog branch, so a PID module is
                // recognised only if IsAnalogIOModule also accepts its name.
                if (FC6AExpansionModulesInfo.IsPIDModule(moduleName))
                {
                    if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                    {
                        listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6APIDModule(moduleName);
                    }
                    else
                    {
                        listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6APIDModule(moduleName));
                    }
                }
                else
                {
                    if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                    {
                        listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6AAnalogIOModule(moduleName);

                    }
                    else
                    {
                        listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6AAnalogIOModule(moduleName));
                    }
                }
            }
            else if (FC6AExpansionModulesInfo.IsCommunicationModule(moduleName))
            {
                if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                {
                    listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6ACommunicationModule(moduleName);
                }
                else
                {
                    listOfConfiguredModules[nodeIndex].Insert(moduleIndex,
                        new FC6ACommunicationModule(moduleName));
                }
            }
            else if (FC6AExpansionModulesInfo.IsSafetyRelayModule(moduleName))
            {
                if (status == ENUM_STATUS_APPENDMODULE.OVERWRITE)
                {
                    listOfConfiguredModules[nodeIndex][moduleIndex] = new FC6ASafetyRelayModule(moduleName);
                }
                else
                {
                    listOfConfiguredModules[nodeIndex].Insert(moduleIndex, new FC6ASafetyRelayModule(moduleName));
                }
            }
            else
            {
                // Unknown names fail silently, because errorMsg stays NON_MESSAGE.
                ret = false;
            }

            // One message box covers every refusal that set errorMsg. String != compares text, so
            // it works for any text other than NON_MESSAGE.
            if (errorMsg != NON_MESSAGE)
            {
                MessageBox.Show(errorMsg, MsgBoxTitleName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;


        }
        // 追加・挿入・上書き
        private bool MoveOrCopyListOfConfiguredModules(
            string srcModuleName, int srcNodeIndex, int srcModuleIndex, IFC6AExpansionModule srcModule,
            string dstModuleName, int dstNodeIndex, int dstModuleIndex, IFC6AExpansionModule dstModule,
            bool isOverWriteModule, bool isModuleCopy, bool isDropingBetweenNodes, out string errorMsg)
        {
            bool ret = true;
            errorMsg = NON_MESSAGE;

            // The finally block shows errorMsg on every exit, including the early returns and the
            // NotImplementedException below.
            try
            {

                //move/copy not allowed 
                if (FC6AExpansionModulesInfo.IsHMIModule(srcModuleName) ||
                    FC6AExpansionModulesInfo.IsCartridgeBaseModule(srcModuleName))
                {
                    // HMI and cartridge base modules have fixed positions, so any drag of them is
                    // refused without a message.
                    return false;
                }




                //moveonly not allowed
                if ((FC6AExpansionModulesInfo.IsExpansionMasterModule(srcModuleName)) &&
                    (dstNodeIndex != ConfPanelLineCPU))
                {
                    // A master module may only be dropped within the CPU line.
                    return false;

                }

                //moveonly not allowed
                if ((FC6AExpansionModulesInfo.IsExpansionSlaveModule(srcModuleName)))
                {
                    // A slave line can only be dropped between lines; dropping it into its own
                    // line is refused.
                    if ((isDropingBetweenNodes == false) && (srcNodeIndex == dstNodeIndex))
                    {
                        errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_03", "Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) cannot be moved.");
                        return false;
                    }

                    if (dstNodeIndex == ConfPanelLineCPU)
                    {
                        errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_03", "Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) cannot be moved.");
                        return false;
                    }

                    // Count - 1 is compared against SlaveModuleMax before a copy adds a line. With
                    // SlaveModuleMax of 10 and 11 lines, the copy is refused.
                    if ((isModuleCopy == true) && (listOfConfiguredModules.Count - 1 >= SlaveModuleMax))
                    {
                        errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_01", "The maximum number of Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) is 10.");
                        return false;

                    }

                }

                //overwrite not allowed
                if ((FC6AExpansionModulesInfo.IsExpansionMasterModule(dstModuleName)) ||
                    (FC6AExpansionModulesInfo.IsExpansionSlaveModule(dstModuleName)))
                {
                    // From here on the destination is checked: master, slave, CPU and expansion
                    // interface modules can never be overwritten by a drop.
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_REPLACE_MESSAGE_01", "Expansion Interface Remote Master Module (FC6A-EXM1M) or Expansion Interface Remote Slave Module (FC6A-EXM1S, FC6A-EXM1S4) cannot be replaced.");
                    return false;
                }

                //overwrite not allowed
                if (dstModule is FC6ACPUModule)
                {
                    return false;
                }

                //overwrite not allowed
                if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(dstModuleName))
                {
                    errorMsg = resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_REPLACE_MESSAGE_02", "Expansion Interface Module (FC6A-EXM2, FC6A-EXM24) cannnot be replaced.");
                    return false;
                }

                //move and copy whole slave nodes
                // delete src node in Move
                if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(srcModuleName))
                {
                    // A copy inserts a new empty line first, so the source index shifts when the
                    // insert lands at or before it. For example, src 3 and dst 2 insert at 2 and
                    // read the source from 4. Each module is deep-cloned so the two lines share no
                    // objects.
                    if (isModuleCopy)
                    {
                        int insertNodeIdx;
                        int srcIdx;
                        //append
                        if (dstNodeIndex >= listOfConfiguredModules.Count)
                        {
                            listOfConfiguredModules.Add(new List<IFC6AExpansionModule>());
                            srcIdx = srcNodeIndex;
                            insertNodeIdx = listOfConfiguredModules.Count - 1;

                        }
                        else //insert
                        {
                            listOfConfiguredModules.Insert(dstNodeIndex, new List<IFC6AExpansionModule>());
                            if (srcNodeIndex >= dstNodeIndex)
                            {
                                srcIdx = srcNodeIndex + 1;
                            }
                            else
                            {
                                srcIdx = srcNodeIndex;
                            }
                            insertNodeIdx = dstNodeIndex;
                        }

                        for (int i = 0; i < listOfConfiguredModules[srcIdx].Count; i++)
                        {
                            IFC6AExpansionModule module = ExpansionModuleDeepClone(
                                listOfConfiguredModules[srcIdx][i]);
                            listOfConfiguredModules[insertNodeIdx].Add(module);
                        }
                        // Only a copy changes the line count. A move keeps the same number of
                        // lines.
                        _mlp_moduleLineNum++;

                    }
                    else
                    {
                        //copy and delete(move) 
                        if (dstNodeIndex < srcNodeIndex)
                        {
                            // A move reinserts the same list object rather than a clone. When dst
                            // is before src, the old entry shifts up one. For example, src 3 and
                            // dst 1 insert at 1 and remove 4.
                            listOfConfiguredModules.Insert(dstNodeIndex, listOfConfiguredModules[srcNodeIndex]);
                            listOfConfiguredModules.RemoveAt(srcNodeIndex + 1);
                        }
                        else
                        {
                            // When dst is after src, the insert happens before the removal, so the
                            // moved line ends one below dstNodeIndex. For example, src 1 and dst 3
                            // insert at 3, remove 1, and leave the line at 2.
                            listOfConfiguredModules.Insert(dstNodeIndex, listOfConfiguredModules[srcNodeIndex]);
                            listOfConfiguredModules.RemoveAt(srcNodeIndex);
                        }
                    }
                    return true;
                }

                IFC6AExpansionModule writeModule = null;

                IFC6AExpansionModule module_tmp;
                // A module supplied by the caller, such as one dragged in from elsewhere, is used
                // as given; otherwise the source is read from the list.
                if (srcModule == null)
                {
                    module_tmp = listOfConfiguredModules[srcNodeIndex][srcModuleIndex];
                }
                else
                {
                    module_tmp = srcModule;
                }

                // For Copy and Move
                if ((FC6AExpansionModulesInfo.IsExpansionMasterModule(srcModuleName))
                    || (FC6AExpansionModulesInfo.IsExpansionSlaveModule(srcModuleName)))
                {
                    writeModule = ((FC6AConnectionModule)module_tmp).DeepClone();

                }
                else if (FC6AExpansionModulesInfo.IsAnalogIOModule(srcModuleName))
                {
                    if (FC6AExpansionModulesInfo.IsPIDModule(srcModuleName))
                    {
                        writeModule = ((FC6APIDModule)module_tmp).DeepClone();
                    }
                    else
                    {
                        writeModule = ((FC6AAnalogIOModule)module_tmp).DeepClone();
                    }

                }
                else if (FC6AExpansionModulesInfo.IsDigitalIOModule(srcModuleName))
                {
                    writeModule = ((FC6ADigitalModule)module_tmp).DeepClone();

                }
                else if (FC6AExpansionModulesInfo.IsCommunicationModule(srcModuleName))
                {
                    writeModule = ((FC6ACommunicationModule)module_tmp).DeepClone();
                }
                else if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(srcModuleName))
                {
                    writeModule = ((FC6ABoosterModule)module_tmp).DeepClone();
                }
                else if (FC6AExpansionModulesInfo.IsSafetyRelayModule(srcModuleName))
                {
                    writeModule = ((FC6ASafetyRelayModule)module_tmp).DeepClone();
                }
                else
                {
                    throw (new NotImplementedException("MoveOrCopyListOfConfiguredModules : Unknown module"));
                }

                // Overwrite replaces the slot. Otherwise an index at or past the end appends, and
                // anything smaller inserts.
                if (isOverWriteModule)
                {
                    listOfConfiguredModules[dstNodeIndex][dstModuleIndex] = writeModule;
                }
                else
                {
                    if (dstModuleIndex >= listOfConfiguredModules[dstNodeIndex].Count)
                    {
                        listOfConfiguredModules[dstNodeIndex].Add(writeModule);
                    }
                    else
                    {
                        listOfConfiguredModules[dstNodeIndex].Insert(dstModuleIndex, writeModule);
                    }
                }

                // delete src module in Move
                if (!isModuleCopy)
                {
                    // Inserting into the same line before the source shifts the source up one. For
                    // example, [A,B,C,D] moving C from 2 to 0 gives [C,A,B,C,D], and then index 3
                    // is removed, leaving [C,A,B,D]. Overwrites and drops into other lines do not
                    // shift the source.
                    int delIdx = srcModuleIndex;
                    if ((!isOverWriteModule) && (srcNodeIndex == dstNodeIndex) && (dstModuleIndex < srcModuleIndex))
                    {
                        delIdx++;
                    }
                    listOfConfiguredModules[srcNodeIndex].RemoveAt(delIdx);
                }

            }
            finally
            {
                if (errorMsg != NON_MESSAGE)
                {
                    MessageBox.Show(errorMsg, MsgBoxTitleName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Every path that reaches the end succeeded; all refusals return false earlier.
            return ret;

        }
    }
}
