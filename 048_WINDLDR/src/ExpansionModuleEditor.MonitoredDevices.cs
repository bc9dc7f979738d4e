/*
 * Keeps the editor's monitored devices in step with the monitor simulation manager, sizes its
 * panels on resize, marks the project modified and releases components. ClearMonitoredDeviceList
 * removes the keys of readDeviceList from the manager's read list and resets the label, panel and
 * count state. RegisterMonitoredDeviceList adds whatever keys are currently in readDeviceList.
 * Both skip the manager when it has not been set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        protected void ClearMonitoredDeviceList()
        {
            if (this.monitorSimulationManager != null && this.readDeviceList.Count > 0)
            {
                // The keys are copied into a new list so the manager gets its own collection
                // before Clear empties the dictionary.
                var monitoredDevices = new List<IMonitorOperand>(readDeviceList.Keys);
                this.monitorSimulationManager.RemoveFromReadMonitorList(monitoredDevices, false);
                this.readDeviceList.Clear();
            }

            // Labels, panels, counts and the module name are reset even when no manager is set or
            // nothing was registered.
            this.currentValueLabels.Clear();
            this.currentValuePanels.Clear();
            this.numberOfInputsToMonitor = 0;
            this.numberOfOutputsToMonitor = 0;

            this.monitoredModule = String.Empty;
        }

        protected void RegisterMonitoredDeviceList()
        {
            if (this.monitorSimulationManager != null)
            {
                // Unlike clearing, this has no count check, so an empty list is still passed to
                // the manager.
                var monitoredDevices = new List<IMonitorOperand>(readDeviceList.Keys);
                this.monitorSimulationManager.AddToReadMonitorList(monitoredDevices, false);
            }
        }

        public IMonitorSimulationManager MonitorSimulationManager
        {
            get
            {
                return this.monitorSimulationManager;
            }
            set
            {
                this.monitorSimulationManager = value;
            }
        }

        /// <summary>
        /// Subclasses may override this; separatorHeight follows it unless it is overridden too.
        /// </summary>
        protected virtual int rowHeight
        {
            get
            {
                return 210;
            }
        }

        protected virtual int separatorHeight
        {
            get
            {
                return rowHeight;
            }
        }

       /// <summary>
       /// Width is the larger of modulesWidth and the client width minus a scrollbar: with
       /// modulesWidth 800 and scrollbar 17, a client width of 1000 gives 983, and 700 gives 800.
       /// </summary>
       private void panelEx4_ClientSizeChanged(object sender, EventArgs e)
        {
            // Calculate the width for the panel
            _multipleLinesPanel.Width = modulesWidth > panelEx4.ClientSize.Width - SystemInformation.VerticalScrollBarWidth ? modulesWidth  : panelEx4.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;

            if (configurationPanel != null)
            {
                foreach (ConfigurationPanel each in configurationPanel)
                {
                    each.Width = this._multipleLinesPanel.Width;
                }
            }
            // Margins are expanded only after every configuration panel has its new width.
            this.ExpandLineMarginArea();
        }

        protected void SetIsModifiedForExpansionModuleEditor()
        {
            // Uses this editor's own ladder for the static overload.
            SetIsModifiedForExpansionModuleEditor(this.ladder);
        }
        
        protected static void SetIsModifiedForExpansionModuleEditor(ILadder ladder)
        {
            // Throws InvalidCastException if the ladder does not implement IProgramEditor, after
            // the main controller's flag is already set.
            MainController.Instance.SetModifiedFlag(-1, true);
            ((CommonInterfaces.IProgramEditor)ladder).SetIsModifiedForExpansionModuleEditor();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The base class is disposed whether or not managed resources were released.
            base.Dispose( disposing );
        }
    }
}
