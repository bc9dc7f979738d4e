/*
 * Builds the per-line layout of the expansion module configuration grid and keeps the
 * configured-module lists in step with objFAS when modules are added, inserted or replaced. The
 * column helpers add zoom-scaled ModulePanel columns to a configurationPanel line and return the
 * grid width grown by each column, so callers chain them to total a line's width. Tree nodes made
 * by CreateNode carry their module category in Tag, and the Replace and AddInsert methods compare
 * that Tag against a category constant before acting. Each of those methods first changes
 * listOfConfiguredModules and then asks fc6aExpansionModulesInfo for slot and total numbers, so
 * the list must already hold the module when objFAS is updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.AdvTree;

using Bitmap = System.Drawing.Bitmap;
using Image = System.Drawing.Image;
using ImageLayout = System.Windows.Forms.ImageLayout;
using DevComponents.DotNetBar.Controls;

using CommonClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
  public partial class ExpansionModuleEditor : LDRDocument
  {
    /// <summary>
    /// Adds an empty 60-unit filler column to the line and, unless the line holds the HMI module, a
    /// separator after it; returns gridWidth plus the widths added.
    /// </summary>
    private int AddDummyColumn(int lineIndex, int gridWidth, bool isHMIModule)
    {
        ModulePanel modulePanel = new ModulePanel();
        // Sizes scale with the zoom factor and are truncated by the int cast, e.g. at zoom 1.5 the
        // width is 90 and a 5-unit separator becomes (int)7.5 = 7.
        modulePanel.Width = (int)(60 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
        modulePanel.Height = (int)(separatorHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

        // Filler columns have no tag name, no module kind and drop disabled, so they only take up
        // space in the row.
        configurationPanel[lineIndex].ModuleAdd(modulePanel, "", "", false, false, 0);

        gridWidth += modulePanel.Width;

        if (!isHMIModule)
        {
            gridWidth = AddSeparatorColumn(lineIndex, gridWidth, false);
        }
        return gridWidth;
    }
    /// <summary>
    /// Adds a zoom-scaled 5-unit spacer; isEnableDrop lets the caller mark the gap as a place where
    /// a dragged module may be dropped.
    /// </summary>
    private int AddSeparatorColumn(int lineIndex, int gridWidth, bool isEnableDrop)
    {
        // NON_SELECTED means no line is resolved, so nothing is added and the width comes back
        // unchanged.
        if (lineIndex == NON_SELECTED)
        {
            return gridWidth;
        }
        ModulePanel modulePanel = new ModulePanel();
        modulePanel.Width = (int)(5 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
        modulePanel.Height = (int)(separatorHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

        configurationPanel[lineIndex].ModuleAdd(modulePanel, "", "", false, isEnableDrop, 0);

        gridWidth += modulePanel.Width;
        return gridWidth;
    }

    /// <summary>
    /// Overload for a spacer whose width is given directly in pixels; unlike the other overload,
    /// marginWidth is not multiplied by the zoom factor, and drop is always disabled.
    /// </summary>
    private int AddSeparatorColumn(int lineIndex, int gridWidth, int marginWidth)
    {
        if (lineIndex == NON_SELECTED)
        {
            return gridWidth;
        }
        ModulePanel modulePanel = new ModulePanel();
        modulePanel.Width = marginWidth;
        modulePanel.Height = (int)(separatorHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
        configurationPanel[lineIndex].ModuleAdd(modulePanel, "", "", false, false, 0);
        gridWidth += marginWidth;
        return gridWidth;
    }

    /// <summary>
    /// Draws the HMI column, which appears only on the CPU line and only when the CPU line's first
    /// configured module has a non-empty FC6AExpansionModuleType; in every other case the CPU line
    /// just gets a separator and other lines get nothing.
    /// </summary>
    private int AddHMIColumn(int lineIndex, Padding imagePadding, int gridWidth)
    {
        if (lineIndex == NON_SELECTED)
        {
            return gridWidth;
        }

        if (lineIndex != ConfPanelLineCPU)
        {
            return gridWidth;
        }

        // An empty type on the first CPU-line entry means no HMI module is fitted, so only a
        // separator keeps the column spacing.
        if (String.IsNullOrEmpty(listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType))
        {
            gridWidth = AddSeparatorColumn(ConfPanelLineCPU, gridWidth, false);
        }
        else
        {
            string HMIType = listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType;

            ModulePanel modulePanel = new ModulePanel();
            // These 250 by rowHeight sizes are the fallback used when no image exists for the HMI
            // type.
            modulePanel.Width = (int)(250 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            modulePanel.Height = (int)(rowHeight * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            modulePanel.Padding = imagePadding;
            modulePanel.TagName = listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType;

            // For a type with no known picture this is null and the panel keeps the fallback size
            // with no background.
            Image imageHMIModule = GetHMIImageToDisplay(HMIType);

            if (imageHMIModule != null)
            {
                // The image is scaled by the same zoom factor as the grid, then the panel is sized
                // to the scaled image plus a scaled margin on each axis, and the image is centred
                // in it.
                Size newSize = new Size((int)(imageHMIModule.Width * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor),
                    (int)(imageHMIModule.Height * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
                Image resizedImgeHMIModule = new Bitmap(imageHMIModule, newSize);

                modulePanel.Width = resizedImgeHMIModule.Width + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                modulePanel.Height = resizedImgeHMIModule.Height + (int)(MARGINGSIZE_SELECTMOD * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                modulePanel.BackgroundImageLayout = ImageLayout.Center;
                modulePanel.BackgroundImage = resizedImgeHMIModule;
            }

            // The panel is registered with its HMI type as tag name and HMIModule as its kind, so
            // it can be told apart from the untagged filler and separator panels.
            configurationPanel[ConfPanelLineCPU].ModuleAdd(modulePanel, modulePanel.TagName, HMIModule, false, false, 0);
            gridWidth += modulePanel.Width;
            // The HMI column is always followed by a separator, so its width counts toward the
            // returned total.
            gridWidth = AddSeparatorColumn(ConfPanelLineCPU, gridWidth, false);
        }

        return gridWidth;
    }
    /// <summary>
    /// Adds one draggable entry to the module tree; its Tag holds the category string that the
    /// Replace and AddInsert methods later match against DigitalIOModule, AnalogIOModule,
    /// CommunicationModule or SafetyRelayModule.
    /// </summary>
    private void CreateNode(string moduleType, string moduleName, AdvTree advTree1)
    {
      Node node = new Node();

      // Tag keeps the category while Name and Text keep the model name, which is what the module
      // constructors and objFAS receive later.
      node.Tag = moduleType;

      node.Style = new DevComponents.DotNetBar.ElementStyle();
      node.Name = moduleName;
      node.Text = moduleName;
      node.DragDropEnabled = true;
      node.ExpandVisibility = eNodeExpandVisibility.Auto;
      advTree1.Nodes.Add(node);
    }
    /// <summary>
    /// Maps an HMI type to its resource picture; only "FC6A-PH1" has one, and any other string,
    /// including null, yields null.
    /// </summary>
    private Image GetHMIImageToDisplay(string HMIType)
    {
      Image image = null;

      if (HMIType == "FC6A-PH1")
      {
        image = global::WINDLDR.Properties.Resources.FC6A_PH1;
      }
      return image;
    }

    /// <summary>
    /// Swaps the module at an existing position for a digital module named by the node, then writes
    /// defaultArray for that slot into objFAS; a node of any other category is ignored.
    /// </summary>
    private void ReplaceWithDigitalModuleConfigData(int lineIndex, int moduleIndex, Node node, byte[] defaultArray)
    {
      if (node.Tag.ToString() == DigitalIOModule)
      {
        //  Add to configured module
        IFC6AExpansionModule expansionModule = new FC6ADigitalModule(node.Name);
        ReplaceConfiguredModules(lineIndex, moduleIndex, expansionModule);

        //  Set special module data to FAS
        int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
        // The total and slot numbers are read after the swap, so they describe the position that
        // now holds the new module.
        objFAS.SetExpansionModuleDataToFAS(configuredTotalNo, defaultArray,
            fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
      }
    }

    /// <summary>
    /// Analog replacement picks the PID class or the plain analog class by model name; both paths
    /// then write the same slot data to objFAS.
    /// </summary>
    private void ReplaceWithAnalogModuleConfigData(int lineIndex, int moduleIndex, Node node, byte[] defaultArray)
    {
      if (node.Tag.ToString() == AnalogIOModule)
      {
        //  Add to configured module
        if (FC6AExpansionModulesInfo.IsPIDModule(node.Name))
        {
          // PID models get their own module class so their settings are kept apart from plain
          // analog I/O modules.
          FC6APIDModule pidModule = new FC6APIDModule(node.Name);
          ReplaceConfiguredModules(lineIndex, moduleIndex, pidModule);
        }
        else
        {
          IFC6AExpansionModule expansionModule = new FC6AAnalogIOModule(node.Name);
          ReplaceConfiguredModules(lineIndex, moduleIndex, expansionModule);
        }

        //  Set special module data to FAS
        int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
        objFAS.SetExpansionModuleDataToFAS(configuredTotalNo, defaultArray,
            fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
      }
    }

    /// <summary>
    /// Besides the slot data, a communication module has port settings: communicationSettingData
    /// with modbusInfoArrayList restores given settings, and when it is null the port is reset to
    /// defaults.
    /// </summary>
    private void ReplaceWithCommunicationModuleConfigData(int lineIndex, int moduleIndex, Node node, byte[] defaultArray, byte[] communicationSettingData = null, List<ushort>[] modbusInfoArrayList = null)
    {
      if (node.Tag.ToString() == CommunicationModule)
      {
        //  Add to configured module
        IFC6AExpansionModule expansionModule = new FC6ACommunicationModule(node.Name);
        ReplaceConfiguredModules(lineIndex, moduleIndex, expansionModule);

        //  Set special module data to FAS
        int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
        objFAS.SetExpansionModuleDataToFAS(configuredTotalNo, defaultArray,
            fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);

        // A result of -1 means no communication port matches this position, in which case port
        // settings are skipped and only the slot data is written.
        int portNumber = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
        if (portNumber != -1)
        {
          if (communicationSettingData != null)
          {
            objFAS.CommunicationModuleSetData(communicationSettingData,
              portNumber, modbusInfoArrayList);
          }
          else
          {
            objFAS.CommunicationModuleSetDefaultValue(portNumber);
          }
        }
      }
    }

    /// <summary>
    /// Same replace pattern for safety relay modules, with no port or terminal handling.
    /// </summary>
    private void ReplaceWithSafetyRelayModuleConfigData(int lineIndex, int moduleIndex, Node node, byte[] defalutArray)
    {
        if (node.Tag.ToString() == SafetyRelayModule)
        {
            IFC6AExpansionModule expansionModule = new FC6ASafetyRelayModule(node.Name);
            ReplaceConfiguredModules(lineIndex, moduleIndex, expansionModule);

            int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
            objFAS.SetExpansionModuleDataToFAS(configuredTotalNo, defalutArray,
                fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
        }
    }

    /// <summary>
    /// Overwrites one list entry and keeps objFAS port entries matched to communication modules: a
    /// port is deleted when a communication module leaves the position and inserted when one
    /// arrives.
    /// </summary>
    private void ReplaceConfiguredModules(int lineIndex, int moduleIndex, IFC6AExpansionModule expansionModule)
    {
      int portNumber;

      // The old port is looked up before the entry is overwritten, while the outgoing module still
      // occupies the position.
      if (FC6AExpansionModulesInfo.IsCommunicationModule(
        listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType))
      {
        portNumber = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
        if (portNumber != -1)
        {
          objFAS.CommunicationModuleDelete(portNumber);
        }
      }

      // The line's list size does not change, so modules after this position keep their indexes.
      listOfConfiguredModules[lineIndex][moduleIndex] = expansionModule;

      // Replacing a communication module with another one runs both the delete and the insert for
      // the same port.
      if (FC6AExpansionModulesInfo.IsCommunicationModule(expansionModule.FC6AExpansionModuleType))
      {
        portNumber = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
        if (portNumber != -1)
        {
          objFAS.CommunicationModuleInsert(portNumber);
        }
      }
    }

    /// <summary>
    /// Adds a digital module to a line, filling defaultArray before it is passed on; lineNo -1
    /// means the line is taken from the selected row, and a result of NON_SELECTED stops the
    /// method.
    /// </summary>
    private void AddInsertDigitalModuleConfigData(int moduleIndex, Node node, byte[] defaultArray, int lineNo = -1, bool isAddlistOfConfiguredModules = true)
    {
        int lineIndex = lineNo != -1 ? lineNo : ConversionFromRowNumToModuleLine(_mlp_selectRow);
        if (lineIndex == NON_SELECTED) return;

        if (node.Tag.ToString() == DigitalIOModule)
        {
            // defaultArray is the caller's array and is written in place: byte 0 gets the
            // expansion type and byte 4 the digital type data for this model.
            defaultArray[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(node.Name));
            defaultArray[4] =
                Convert.ToByte(FC6AExpansionModulesInfo.GetDigitalModuleTypeData(node.Name));

            // A positive moduleIndex inserts at that position; 0 or less appends to the end of the
            // line, and the numbers then come from the last index.
            if (moduleIndex > 0)
            {
                if (isAddlistOfConfiguredModules)
                {
                    listOfConfiguredModules[lineIndex].Insert(moduleIndex,
                    new FC6ADigitalModule(node.Name));
                }

                int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
                objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                    fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
            }
            else
            {
                // With isAddlistOfConfiguredModules false the list is left alone and Count - 1
                // points to whatever is already last, so the caller must have added the module
                // beforehand.
                if (isAddlistOfConfiguredModules)
                {
                    listOfConfiguredModules[lineIndex].Add(new FC6ADigitalModule(node.Name));
                }

                int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex,
                    listOfConfiguredModules[lineIndex].Count - 1);
                objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                    fc6aExpansionModulesInfo.GetSlotNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1), lineIndex, node.Name);
            }
        }
    }

    /// <summary>
    /// Safety relay version of the add-or-insert pattern; only byte 0 of defaultArray is set here.
    /// </summary>
    private void AddInsertSafetyRelayModuleConfigData(int moduleIndex, Node node, byte[] defaultArray, int lineNo = -1, bool isAddlistOfConfiguredModules = true)
    {
        int lineIndex = lineNo != -1 ? lineNo : ConversionFromRowNumToModuleLine(_mlp_selectRow);
        if (lineIndex == NON_SELECTED) return;

        if (node.Tag.ToString() == SafetyRelayModule)
        {
            //  Module type insert
            defaultArray[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(node.Name));

            // As with digital modules, moduleIndex 2 on a line of 4 entries inserts at index 2,
            // while moduleIndex 0 appends at index 4.
            if (moduleIndex > 0)
            {
                if (isAddlistOfConfiguredModules)
                {
                    //  Add to configured module
                    listOfConfiguredModules[lineIndex].Insert(moduleIndex,
                    new FC6ASafetyRelayModule(node.Name));
                }

                //  Set special module data to FAS
                int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
                objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                    fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
            }
            else
            {
                if (isAddlistOfConfiguredModules)
                {
                    //  Add to configured module
                    listOfConfiguredModules[lineIndex].Add(new FC6ASafetyRelayModule(node.Name));
                }

                //  Set special module data to FAS
                int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex,
                    listOfConfiguredModules[lineIndex].Count - 1);

                objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                    fc6aExpansionModulesInfo.GetSlotNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1), lineIndex, node.Name);
            }
        }
    }

    /// <summary>
    /// Analog version of the add-or-insert pattern; PID and plain analog models share the same
    /// defaultArray preparation and differ only in the class stored in the list.
    /// </summary>
    private void AddInsertAnalogModuleConfigData(int moduleIndex, Node node, byte[] defaultArray, int lineNo = -1, bool isAddlistOfConfiguredModules = true)
    {
      int lineIndex = lineNo != -1 ? lineNo : ConversionFromRowNumToModuleLine(_mlp_selectRow);
      if (lineIndex == NON_SELECTED) return;

      if (node.Tag.ToString() == AnalogIOModule)
      {
        defaultArray[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(node.Name));
        // SetExpansionModuleTerminalType takes the array by ref and its return value is stored
        // back, so either way defaultArray holds the terminal settings before any slot data is
        // written.
        defaultArray = FAS_FC6A.SetExpansionModuleTerminalType(ref defaultArray, node.Name);

        // The PID test uses the model name, the same test ReplaceWithAnalogModuleConfigData uses,
        // so both paths pick the same class for a given model.
        if (FC6AExpansionModulesInfo.IsPIDModule(node.Name))
        {
          if (moduleIndex > 0)
          {
            if (isAddlistOfConfiguredModules)
            {
              listOfConfiguredModules[lineIndex].Insert(moduleIndex,
                new FC6APIDModule(node.Name));
            }

            int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
            objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
              fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
          }
          else
          {
            if (isAddlistOfConfiguredModules)
            {
              listOfConfiguredModules[lineIndex].Add(new FC6APIDModule(node.Name));
            }

            int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex,
              listOfConfiguredModules[lineIndex].Count - 1);
            objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
              fc6aExpansionModulesInfo.GetSlotNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1), lineIndex, node.Name);
          }
        }
        else
        {
          // One object is built up front and used by whichever of the insert or append branches
          // runs.
          IFC6AExpansionModule expansionModule = new FC6AAnalogIOModule(node.Name);
          if (moduleIndex > 0)
          {
            if (isAddlistOfConfiguredModules)
            {
              listOfConfiguredModules[lineIndex].Insert(moduleIndex, expansionModule);
            }

            int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
            objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
          }
          else
          {
            if (isAddlistOfConfiguredModules)
            {
              listOfConfiguredModules[lineIndex].Add(expansionModule);
            }

            int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1);
            objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
                fc6aExpansionModulesInfo.GetSlotNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1), lineIndex, node.Name);
          }
        }
      }
    }

    /// <summary>
    /// Adds a communication module and sets up its port; copySrcPortNo other than -1 copies
    /// settings from that existing port, otherwise communicationSettingArray, when given, supplies
    /// them.
    /// </summary>
    private void AddInsertCommunicationModuleConfigData(int moduleIndex, Node node,
      byte[] defaultArray, int lineNo, int copySrcPortNo = -1, bool isModuleCopy = true, byte[] communicationSettingArray = null,
      List<ushort>[] modbusInfoArrayList = null, bool isAddlistOfConfiguredModules = true)
    {
      // Although lineNo has no default here, -1 still falls back to the selected row just as in
      // the other add methods.
      int lineIndex = lineNo != -1 ? lineNo : ConversionFromRowNumToModuleLine(_mlp_selectRow);
      if (lineIndex == NON_SELECTED) return;

      if (node.Tag.ToString() == CommunicationModule)
      {
        int portNo;
        defaultArray[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(node.Name));

        // In the insert branch the port is set up before the slot data is written, and the port
        // lookup follows the list insertion so the new module is counted.
        if (moduleIndex > 0)
        {
          if (isAddlistOfConfiguredModules)
          {
            listOfConfiguredModules[lineIndex].Insert(moduleIndex,
              new FC6ACommunicationModule(node.Name));
          }

          //  Set special module data to FAS
          portNo = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
          // When no port matches the position, the port steps are skipped and only slot data is
          // written.
          if (portNo != -1)
          {
            // Without a copy source a fresh port entry is inserted first and then filled when
            // settings are supplied; with one, the copy call both inserts and fills the entry.
            if (copySrcPortNo == -1)
            {
              objFAS.CommunicationModuleInsert(portNo);
              if (communicationSettingArray != null)
              {
                objFAS.CommunicationModuleSetData(communicationSettingArray, portNo, modbusInfoArrayList);
              }
            }
            else
            {
              // copySrcPortNo is passed by ref to the copy call, but any change to it stays inside
              // this method.
              objFAS.CommunicationModuleInsertCopy(ref copySrcPortNo, portNo);
            }
          }

          int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
          objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
            fc6aExpansionModulesInfo.GetSlotNo(lineIndex, moduleIndex), lineIndex, node.Name);
        }
        else
        {
          if (isAddlistOfConfiguredModules)
          {
            listOfConfiguredModules[lineIndex].Add(
              new FC6ACommunicationModule(node.Name));
          }

          //  Set special module data to FAS
          int configuredTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex,
            listOfConfiguredModules[lineIndex].Count - 1);

          // In the append branch the order is reversed: slot data is written first, then the port
          // for the last position is looked up and filled by copy or from
          // communicationSettingArray.
          objFAS.InsertExpansionModuleSlotData(configuredTotalNo, defaultArray,
            fc6aExpansionModulesInfo.GetSlotNo(lineIndex, listOfConfiguredModules[lineIndex].Count - 1), lineIndex, node.Name);

          // A copy source wins over communicationSettingArray when both are given, matching the
          // insert branch.
          if (copySrcPortNo != -1)
          {
            portNo = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, listOfConfiguredModules[lineIndex].Count - 1);
            if (portNo != -1)
            {
              objFAS.CommunicationModuleInsertCopy(ref copySrcPortNo, portNo);
            }
          }
          else if (communicationSettingArray != null)
          {
            portNo = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, listOfConfiguredModules[lineIndex].Count - 1);
            if (portNo != -1)
            {
              objFAS.CommunicationModuleSetData(communicationSettingArray, portNo, modbusInfoArrayList);
            }
          }
        }
      }
    }

    /// <summary>
    /// Converts a node and slot to a grid column index, with columns alternating module and
    /// separator so each slot step moves two columns.
    /// </summary>
    public void ShowParameterDataForSelectedNodeAndSlot(int nodeIndex, int slotIndex)
    {
      int moduleIndex = 0;
      if (nodeIndex == 0)
      {
        // On node 0 slots count from the CPU panel's column, e.g. a CPU panel index of 3 and slot
        // 1 give column 5.
        moduleIndex = GetCPUPanelIndex() + (slotIndex * 2);
      }
      else
      {
        // On any other node slots count from column 1, e.g. slot 2 gives 1 + 4 = 5.
        moduleIndex = (nodeIndex == (listOfConfiguredModules.Count - 1)) ?
          (1 + (slotIndex * 2)) : 1 + (slotIndex * 2);
      }

      ShowParameterDataForSelectedModule(nodeIndex, moduleIndex);
    }

    /// <summary>
    /// Adds a new line that starts with a connection module named nodeName, placed right after line
    /// nodeLineNo, and reports the slave module to objFAS when it is a FAS_FC6A_Book.
    /// </summary>
    private void AddInsertSlaveModuleConfigData(int nodeLineNo, bool isAddlistOfConfiguredModules,string nodeName)
    {
      // When nodeLineNo is the last line the new line is appended, otherwise it is inserted at
      // nodeLineNo + 1 and later lines move down by one.
      if (nodeLineNo == listOfConfiguredModules.Count - 1)
      {
        if (isAddlistOfConfiguredModules)
        {
          _mlp_moduleLineNum++;
          listOfConfiguredModules.Add(new List<IFC6AExpansionModule>());
          // This indexing relies on _mlp_moduleLineNum equalling the number of lines, so after the
          // increment _mlp_moduleLineNum - 1 is the line just appended.
          listOfConfiguredModules[_mlp_moduleLineNum - 1].Add(new FC6AConnectionModule(nodeName));
        }

        // With isAddlistOfConfiguredModules false the counter is not bumped, so _mlp_moduleLineNum
        // - 1 must already name the line the caller added.
        if (objFAS is FAS_FC6A_Book)
        {
          ((FAS_FC6A_Book)objFAS).SetExternalSlaveModule(
            _mlp_moduleLineNum - 1, nodeName);
        }
      }
      else
      {
        int newLine = nodeLineNo + 1;

        if (isAddlistOfConfiguredModules)
        {
          _mlp_moduleLineNum++;
          // Inserting a line shifts later lines' indexes, so any stored line index above
          // nodeLineNo moves up by one.
          listOfConfiguredModules.Insert(newLine, new List<IFC6AExpansionModule>());
          listOfConfiguredModules[newLine].Insert(0, new FC6AConnectionModule(nodeName));
        }

        // objFAS gets an insert at newLine here, not an append, so its lines stay in the same
        // order as listOfConfiguredModules.
        if (objFAS is FAS_FC6A_Book)
        {
          ((FAS_FC6A_Book)objFAS).InsertExternalSlaveModule(
            newLine, nodeName);
        }
      }
    }

  }
}
