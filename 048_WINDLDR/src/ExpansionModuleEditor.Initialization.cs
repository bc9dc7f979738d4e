/*
 * Fills the module-selection trees from the expansion-module catalog, builds the grid of expansion
 * lines where modules are placed, and sets up the editor form when it loads and is activated. On
 * load, InitializeMoludeSelectionArea turns each catalog row into a node in the tree for its
 * module type and sizes every expandable panel to its nodes. InitializeModuleConfigurationArea
 * then rebuilds the line grid from _mlp_moduleLineNum, and the CPU line is selected. Both builders
 * read FC6AExpansionModuleList and _mlp_moduleLineNum, which InitializeModuleConfigurationList
 * fills from the ladder, so that method has to run before them. The editor mode decides whether
 * the action buttons are enabled and how tall the status panel is.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;




using System;
using System.Windows.Forms;
using System.Drawing.Printing;


using DevComponents.DotNetBar;
using SuperGrid = DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.RungManagement;
using System.Linq;
using WindLDR.CommonInterfaces;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        /// <summary>
        /// Scaled copy of a catalog image that this form creates and owns. It is disposed before
        /// the next one replaces it; images that need no scaling are shown directly and never
        /// stored here.
        /// </summary>
        private Bitmap scaledModuleImageForDisplay;

        private void advTree1_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (e.Node == null)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                return;

            // Finds the catalog row whose ModuleTypeNo matches the clicked node's name. Nodes are
            // named after model numbers in CreateNode, and a pattern with no wildcards only
            // matches that exact value.
            DataRow[] rowModule = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + e.Node.Name + "'");
            if (rowModule.Length == 0)
                return;
            // The description in the catalog is a resource key, and the label shows its localized
            // text. The tooltip repeats that text so it can still be read when the label is
            // clipped.
            string description = ((FC6AExpansionModuleList.ModuleRow)rowModule[0]).Description;
            string wzModuleDescription = resourceManager.GetMLString(description);//ML string conversion
            this.lblModuleInfo.Text = wzModuleDescription;
            this.lblModuleInfo.AutoSize = true;
            supertooltip1.SetSuperTooltip(this.lblModuleInfo, new SuperTooltipInfo(string.Empty, string.Empty
                , this.lblModuleInfo.Text, null, null, eTooltipColor.Gray));

            // The picture box lets go of the old image before the bitmap is disposed, so it never
            // holds a disposed image.
            this.pictureBox1.Image = null;
            if (scaledModuleImageForDisplay != null)
            {
                scaledModuleImageForDisplay.Dispose();
                scaledModuleImageForDisplay = null;
            }
            Image moduleImage = null;
            // Cartridges and modules keep their pictures in separate resource lookups, so the
            // module type decides which lookup is used.
            if (((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleType != AnalogCartridge &&
               ((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleType != DigitalCartridge &&
               ((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleType != CommunicationCartridge &&
               ((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleType != BluetoothCartridge)
            {
                moduleImage = ExpansionModuleResources.GetModuleImageToDisplay(((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleTypeNo);
            }
            else
            {
                moduleImage = ExpansionModuleResources.GetCartridgeImageToDisplay(((FC6AExpansionModuleList.ModuleRow)rowModule[0]).ModuleTypeNo);
            }

            if (moduleImage != null)
            {
                // Added to display the module images for the modules which are created for the configuration support
                double ratio = Math.Min((double)this.pictureBox1.Width / moduleImage.Width,
                   (double)this.pictureBox1.Height / moduleImage.Height);

                // Ratio less than 1 means, size of the image is larger than the pictureBox1
                if (ratio < 1)
                {
                    scaledModuleImageForDisplay = new Bitmap(moduleImage, (int)(moduleImage.Width * ratio), (int)(moduleImage.Height * ratio));
                    this.pictureBox1.Image = scaledModuleImageForDisplay;
                }
                else
                {
                    this.pictureBox1.Image = moduleImage;
                }
            }
        }

        /// <summary>
        /// Cancels an advTree drag while cancelDragging is set, and lets it continue otherwise.
        /// </summary>
        private void advTree1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // When cancelDragging is set, the current query answers Cancel. The flag is reset
            // after every query, so it affects that one query only.
            if (cancelDragging)
            {
                e.Action = DragAction.Cancel;
            }

            cancelDragging = false;
        }

        protected virtual void FC6AExpansionModuleEditor_Load(object sender, EventArgs e)
        {
            // The selection trees are filled first, then the line grid is built. After that,
            // UpdateModuleConfigurationDisplay(-1) runs and the CPU line's parameters are shown,
            // so the form opens with the CPU selected.
            InitializeMoludeSelectionArea();

            InitializeModuleConfigurationArea();

            UpdateModuleConfigurationDisplay(-1);
            ShowParameterDataForSelectedModule(ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW), GetCPUPanelIndex());

            // The second argument of each GetMLString call is the text shown when no localized
            // string exists for the key.
            exPanelDigitalIOModuleIOMixed.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_MIXED_IO_MODULE_0", "Digital Mixed I/O Module");
            exPanelDigitalIOModuleInputOnly.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_INPUT_MODULE_0", "Digital Input Module");
            exPanelDigitalIOModuleOutputOnly.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_OUTPUT_MODULE_0", "Digital Output Module");
            exPanelAnalogIOModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_IO_MODULE_0", AnalogIOModule);
            exPanelTemperatureModule.TitleText = resourceManager.GetMLString("TEMP_MODULE", TemperatureModule);
            exPanelHMIModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_HMI_MODULE_0", HMIModule);
            exPanelExpansionModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_EXPANSION_IF_MODULE_0", BoosterModule);
            exPanelAnalogCartridge.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge);
            exPanelDigitalCartridge.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge);
            exPanelCommCartridge.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge);
            exPanelCartridgeBaseModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_CARTRIDGE_BASE_MODULE_0", CartridgeBaseModule);
            exPanelCommunicationModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_COMMUNICATION_MODULE_0", CommunicationModule);
            exPanelSafetyRelayModule.TitleText = resourceManager.GetMLString("MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", SafetyRelayModule);

            this.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
            btnVerify.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_VERIFY_0", "&Verify");
            btnReadModuleConn.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_READ_MODULE_CONFIGURATION_0", "&Read Module Configuration");
            btnConfigure.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURE_0", "&Configure");
            btnPreview.Text = resourceManager.GetMLString("PREVIEW_MODULE_CONFIGURATION_0", "&Preview Module Configuration");

            // Outside EDITOR_RUNMODE the action buttons and the validation control are locked. The
            // status and software-version labels are shown, so panelEx6 grows to 90 and panelEx7
            // moves down to sit just below it.
            if (MainController.mainForm.EditorMode != EnumEditorMode.EDITOR_RUNMODE)
            {
                btnVerify.Enabled = false;
                btnConfigure.Enabled = false;
                btnReadModuleConn.Enabled = false;

                this.uctrlConfigurationValidationOfExpansionModules.EditMode = false;
                btnPreview.Enabled = false;

                this.lblModuleStatus.Visible = true;
                // Whether the software-version label is shown depends on the PLC type.
                this.lblSystemSWVersion.Visible = PLCTypeDependentFunctionality.Instance.SystemSoftwareVersionTextVisible();

                this.panelEx6.Size = new Size(this.panelEx6.Width, 90);
                this.panelEx7.Location = new Point(0, 90);
            }
            else
            {
                // In EDITOR_RUNMODE editing is allowed and the status labels are hidden. panelEx6
                // shrinks to 45, and panelEx7 moves up by the same amount so no gap is left.
                btnVerify.Enabled = true;
                btnConfigure.Enabled = true;
                btnReadModuleConn.Enabled = true;

                this.uctrlConfigurationValidationOfExpansionModules.EditMode = true;
                btnPreview.Enabled = true;

                this.lblModuleStatus.Visible = false;
                this.lblSystemSWVersion.Visible = false;

                this.panelEx6.Size = new Size(this.panelEx6.Width, 45);
                this.panelEx7.Location = new Point(0, 45);
            }


            // Runs after the button texts are set, because the minimum width comes from where the
            // buttons are and how wide they are.
            SetsMinimumWidthOfPanelEx3();
        }

        /// <summary>
        /// Returns the horizontal space a control takes, margins included. For example, a 75-pixel
        /// button with margins of 3 on each side gives 81.
        /// </summary>
        private int GetControlWidth(Control ctrl)
        {
            return ctrl.Margin.Left + ctrl.Width + ctrl.Margin.Right;
        }

        /// <summary>
        /// Keeps panelEx3 from shrinking below the width of its left buttons plus the validation
        /// control, and right-aligns that control.
        /// </summary>
        private void SetsMinimumWidthOfPanelEx3()
        {
            int needPaddingOverMinimumSize = 1;

            // Gets the spare width to the right of btnPreview, less one pixel. For example, with a
            // 500-wide panel, btnPreview at X 380 and a footprint of 100, this is 500 - 480 - 1 =
            // 19.
            int exWidthParenEx3 = this.panelEx3.Width - (btnPreview.Location.X + GetControlWidth(btnPreview)) - needPaddingOverMinimumSize;
            // The minimum width is the right edge of btnReadModuleConn, plus the validation
            // control's footprint, plus the spare width measured above.
            int minimumWidthForPanelEx3 = btnReadModuleConn.Location.X + GetControlWidth(btnReadModuleConn) + GetControlWidth(uctrlConfigurationValidationOfExpansionModules) + exWidthParenEx3;
            this.panelEx3.MinimumSize = new Size(minimumWidthForPanelEx3, this.panelEx3.MinimumSize.Height);

            // Places the validation control so that the same spare width stays at its right. With
            // the numbers above and a 150-wide control, its X becomes 500 - (150 + 19) - 1 = 330.
            uctrlConfigurationValidationOfExpansionModules.Location = 
                new Point(this.panelEx3.Width - (uctrlConfigurationValidationOfExpansionModules.Width + exWidthParenEx3) - needPaddingOverMinimumSize, uctrlConfigurationValidationOfExpansionModules.Location.Y);
        }

        /// <summary>
        /// Sets panelEx6's minimum width so that the widest of its three labels and btnConfigure
        /// still fit, keeping the current spare width to the right of btnConfigure.
        /// </summary>
        private void SetsMinimumWidthOfPanelEx6()
        {
            int needPaddingOverMinimumSize = 1;

            int exWidthParenEx6 = panelEx6.Width - (btnConfigure.Location.X + GetControlWidth(btnConfigure)) - needPaddingOverMinimumSize;
            List<LabelX> labelsForSpace = new List<LabelX>();
            labelsForSpace.Add(lblSlotInfo);
            labelsForSpace.Add(lblModuleStatus);
            labelsForSpace.Add(lblSystemSWVersion);

            int lastLabelOnPanelEx6 = 0;
            // The labels can differ in length when localized, so the one that reaches furthest
            // right sets the width.
            foreach (LabelX label in labelsForSpace)
                lastLabelOnPanelEx6 = Math.Max(lastLabelOnPanelEx6, label.Location.X + GetControlWidth(label));

            int minimumWidthForPanelEx3 = lastLabelOnPanelEx6 + GetControlWidth(btnConfigure) + exWidthParenEx6;
            this.panelEx6.MinimumSize = new Size(minimumWidthForPanelEx3, this.panelEx6.MinimumSize.Height);
        }
		
        /// <summary>
        /// Refreshes the main form's controls and the zoom-dependent display each time this editor
        /// becomes active, then shows the selection again.
        /// </summary>
        protected virtual void FC6AExpansionModuleEditor_Activated(object sender, EventArgs e)
        {
            MainController.mainForm.EnableDisableControls();
            UpdateDisplayForZoomChange();

            if (MainController.mainForm.EditorMode != EnumEditorMode.EDITOR_RUNMODE)
            {
                // A selectedSlot of 0 or more means a cartridge is selected. Its parameters are
                // shown, and every line panel is cleared so that only the cartridge stays
                // highlighted.
                if (this.selectedSlot > -1)
                {
                    ShowParameterDataForSelectedCartridge();
                    SetConfigurationPanelAllNonSelected();
                }
                else
                {
                    int selectPanelNum;

                    // Falls back to the CPU line when no grid row is selected, or when the
                    // selected row does not map to a module line.
                    if (_mlp_selectRow != NON_SELECTED)
                    {
                        selectPanelNum = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                        if (selectPanelNum == NON_SELECTED)
                            selectPanelNum = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);
                    }
                    else
                        selectPanelNum = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

                    ShowParameterDataForSelectedModule(selectPanelNum, 0);
                }
            }

            // The split heights are set only on the first activation, to 60% and 55% of the client
            // height (480 and 440 for an 800-pixel client). Later activations keep any heights the
            // user has changed.
            if (isInitializeHeight == false)
            {
                this.panelEx1.Height = (int)(ClientSize.Height * 0.6);
                this.panelEx2.Height = (int)(ClientSize.Height * 0.55);
                isInitializeHeight = true;
            }
        }

        protected virtual void FC6AExpansionModuleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Takes the configured modules from the ladder. The outer list holds one inner list per
        /// expansion line, so its count becomes the number of lines the grid builds. The casts to
        /// concrete types throw if the ladder holds other implementations.
        /// </summary>
        private void InitializeModuleConfigurationList()
        {
            this.fc6aExpansionModulesInfo = (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo;
            listOfConfiguredModules = (List<List<IFC6AExpansionModule>>)ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList;
            _mlp_moduleLineNum = listOfConfiguredModules.Count;
            listOfConfiguredCartriges = (List<IFC6AExpansionModule>)ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList;
            // The catalog dataset comes from the shared configuration manager and is what the
            // selection trees and the node-click lookup read.
            this.FC6AExpansionModuleList =
                WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetFC6AExpansionModuleList();
        }

        /// <summary>
        /// Sorts each catalog row into the tree for its module type. Rows whose type matches none
        /// of the branches, and digital modules with an unknown subtype, get no node.
        /// </summary>
        private void InitializeMoludeSelectionArea()
        {
            foreach (System.Data.DataRow row in this.FC6AExpansionModuleList.Tables[0].Rows)
            {
                if (row[ModuleTypeDataCol].ToString() == DigitalIOModule)
                {
                    DevComponents.AdvTree.AdvTree advTreeTag = null;
                    if (row[ModuleSubTypeDataCol].ToString() == DIOInputOnly)
                    {
                        advTreeTag = this.advTreeDIOInputOnly;
                    }
                    else if (row[ModuleSubTypeDataCol].ToString() == DIOOutputOnly)
                    {
                        advTreeTag = this.advTreeDIOOutputOnly;
                    }
                    else if (row[ModuleSubTypeDataCol].ToString() == DIOInputOutputMixed)
                    {
                        advTreeTag = this.advTreeDIO;
                    }

                    if (advTreeTag != null)
                    {
                        CreateNode(DigitalIOModule, row[ModuleTypeNoDataCol].ToString(), advTreeTag);
                    }
                }
                else if (row[ModuleTypeDataCol].ToString() == AnalogIOModule)
                {
                    // Analog modules that count as PID modules are listed in the temperature tree,
                    // and all other analog modules in the analog I/O tree.
                    if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(row[ModuleTypeNoDataCol].ToString()))
                    {
                        CreateNode(AnalogIOModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeTemperatureModule);
                    }
                    else
                    {
                        CreateNode(AnalogIOModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeAIO);
                    }
                }
                else if (row[ModuleTypeDataCol].ToString() == HMIModule)
                {
                    CreateNode(HMIModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeHMI);
                }
                else if (row[ModuleTypeDataCol].ToString() == BoosterModule)
                {
                    // Booster modules and connection modules share advTreeBooster. Connection
                    // modules are listed only for the FC6A book standard PLC type.
                    CreateNode(BoosterModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeBooster);
                }
                else if (row[ModuleTypeDataCol].ToString() == AnalogCartridge)
                {
                    CreateNode(AnalogCartridge, row[ModuleTypeNoDataCol].ToString(), this.advTreeACart);
                }
                else if (row[ModuleTypeDataCol].ToString() == DigitalCartridge)
                {
                    if (row[ModuleTypeNoDataCol].ToString() == "FC6A-PMS4" ||
                        row[ModuleTypeNoDataCol].ToString() == "FC6A-PMK4")
                        continue; //ignore union cartridge production model number, no sample

                    CreateNode(DigitalCartridge, row[ModuleTypeNoDataCol].ToString(), this.advTreeDCart);
                }
                else if (row[ModuleTypeDataCol].ToString() == CommunicationCartridge)
                {
                    // Communication and Bluetooth cartridges share the communication-cartridge
                    // tree.
                    CreateNode(CommunicationCartridge, row[ModuleTypeNoDataCol].ToString(), this.advTreeCCart);
                }
                else if (row[ModuleTypeDataCol].ToString() == BluetoothCartridge)
                {
                    CreateNode(BluetoothCartridge, row[ModuleTypeNoDataCol].ToString(), this.advTreeCCart);
                }
                else if (row[ModuleTypeDataCol].ToString() == ConnectionModule)
                {
                    if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    {
                        CreateNode(ConnectionModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeBooster);
                    }
                }
                else if (row[ModuleTypeDataCol].ToString() == CartridgeBaseModule)
                {
                    CreateNode(CartridgeBaseModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeCartridgeBase);
                }
                else if (row[ModuleTypeDataCol].ToString() == CommunicationModule)
                {
                    CreateNode(CommunicationModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeCommunicationModule);
                }
                else if (row[ModuleTypeDataCol].ToString() == SafetyRelayModule)
                {
                    CreateNode(SafetyRelayModule, row[ModuleTypeNoDataCol].ToString(), this.advTreeSafetyRelayModule);
                }
            }

            // The panels are hidden after they have been filled, based on what the PLC type
            // supports. Their nodes still exist, and their heights are still computed below.
            if (!GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                exPanelCartridgeBaseModule.Visible = false;
            }

            if (!PLCTypeDependentFunctionality.Instance.SupportsHMIModule())
                exPanelHMIModule.Visible = exPanelExpansionModule.Visible = false;

            if (!PLCTypeDependentFunctionality.Instance.SupportsSafetyRelayModule())
                exPanelSafetyRelayModule.Visible = false;

            // Heights are set last, because they depend on how many nodes each tree received.
            InitializeHightForAllExpandablePanel();
        }

        /// <summary>
        /// Sizes each expandable panel's expanded height to fit all of its tree's nodes. The pairs
        /// in the table must be an ExpandablePanel followed by an AdvTree, because the as-casts
        /// below would give null for any other type.
        /// </summary>
        protected void InitializeHightForAllExpandablePanel()
        {
            Control[,] expandablePanelAndAdvTreeList =
            {
                {exPanelDigitalIOModuleInputOnly, advTreeDIOInputOnly},
                {exPanelDigitalIOModuleOutputOnly, advTreeDIOOutputOnly},
                {exPanelDigitalIOModuleIOMixed, advTreeDIO},
                {exPanelAnalogIOModule, advTreeAIO},
                {exPanelTemperatureModule, advTreeTemperatureModule},
                {exPanelHMIModule, advTreeHMI},
                {exPanelCommunicationModule, advTreeCommunicationModule},
                {exPanelCartridgeBaseModule, advTreeCartridgeBase},
                {exPanelExpansionModule, advTreeBooster},
                {exPanelDigitalCartridge, advTreeDCart},
                {exPanelAnalogCartridge, advTreeACart},
                {exPanelCommCartridge, advTreeCCart},
                {exPanelSafetyRelayModule, advTreeSafetyRelayModule},
            };

            for (int i = 0; i < expandablePanelAndAdvTreeList.GetLength(0); i++)
            {
                ExpandablePanel expandablePanel = expandablePanelAndAdvTreeList[i, 0] as ExpandablePanel;
                DevComponents.AdvTree.AdvTree advTree = expandablePanelAndAdvTreeList[i, 1] as DevComponents.AdvTree.AdvTree;

                float maxHeightOfAdvTreeNodes = 0.0f;
                // Measures each node's text in the tree's font, and the tallest node sets the row
                // height for the whole tree.
                using (Graphics graphics = advTree.CreateGraphics())
                {
                    foreach (DevComponents.AdvTree.Node node in advTree.Nodes)
                    {
                        maxHeightOfAdvTreeNodes = Math.Max(maxHeightOfAdvTreeNodes, graphics.MeasureString(node.Text, advTree.Font).Height);
                    }
                }

                // Add one, as each node has padding for its height.
                int totalHeight = ((int)Math.Ceiling(maxHeightOfAdvTreeNodes) + advTree.NodeSpacing) * (advTree.Nodes.Count + 1) + expandablePanel.TitleHeight;
                // Only the height changes: the panel keeps its current width and position.
                expandablePanel.ExpandedBounds = new Rectangle(expandablePanel.Location, new Size(expandablePanel.ExpandedBounds.Size.Width, totalHeight));
            }
        }

        /// <summary>
        /// Rebuilds the grid of expansion lines. Even grid rows hold a toggle button and a
        /// ConfigurationPanel for one line, and odd rows hold spacer and drop-area panels. Each
        /// line keeps its collapsed or expanded state across the rebuild.
        /// </summary>
        protected virtual void InitializeModuleConfigurationArea()
        {
            bool[] visibleLine_old = null;
            if (configurationPanel != null)
            {
                // Saves each line's visibility before the panels are disposed. Lines beyond the
                // old panel count default to visible: three old panels and four lines now leave
                // the fourth line true.
                visibleLine_old = Enumerable.Repeat(true, _mlp_moduleLineNum).ToArray();
                int argMin = (visibleLine_old.Length < configurationPanel.Length) ? visibleLine_old.Length : configurationPanel.Length;
                for (int i = 0; i < argMin; ++i)
                {
                    visibleLine_old[i] = configurationPanel[i].lineVisible;
                }
            }

            panelEx4.SuspendLayout();
            // A grid with no rows and no columns has never been built, so there is nothing to tear
            // down on the first call.
            if ((_multipleLinesPanel.ColumnCount != 0) || (_multipleLinesPanel.RowCount != 0))
            {
                foreach (Control ctrl in _multipleLinesPanel.Controls)
                {
                    _multipleLinesPanel.Controls.Remove(ctrl);
                }

                for (int i = 0; i < configurationPanel.Length; ++i)
                {
                    if (configurationPanel[i] != null)
                    {
                        // Old ConfigurationPanels are disposed and their slots cleared before the
                        // array is replaced, so the old controls are released.
                        configurationPanel[i].Dispose();
                        configurationPanel[i] = null;
                    }
                }
                _multipleLinesPanel.Controls.Clear();
            }

            if (panelEx4.Controls.Count > 0)
            {
                ReleaseResouceForPanelEX(panelEx4);
            }

            // The array has one entry per module line and is indexed by line number, not by grid
            // row.
            this.configurationPanel = new ConfigurationPanel[_mlp_moduleLineNum];
            _multipleLinesPanel.RowCount = ConversionFromModuleLineToRowNum(_mlp_moduleLineNum);
            _multipleLinesPanel.ColumnCount = 2;
            _multipleLinesPanel.Height = panelEx4.Height;
            _multipleLinesPanel.Width = panelEx4.Width;

            // Even rows carry the lines, because the conversion to module lines is applied to even
            // row indexes only.
            for (int i = 0; i < _multipleLinesPanel.RowCount; ++i)
            {
                if (i % 2 == 0) // expansion line controls
                {
                    bool lineVisible = true;
                    // With only one line there is nothing to collapse, so a zero-width blank panel
                    // takes the button's place.
                    if (_mlp_moduleLineNum == 1)
                    {
                        Panel blankPanel0 = new Panel();
                        blankPanel0.Width = 0;
                        blankPanel0.BackColor = Color.Transparent;
                        _multipleLinesPanel.Controls.Add(blankPanel0, 0, i);
                    }
                    else
                    {
                        Button button0 = new Button();
                        // "-" marks an expanded line and "+" a collapsed one. On the first build
                        // there is no saved state, so every line starts expanded.
                        if (visibleLine_old == null || visibleLine_old[ConversionFromRowNumToModuleLine(i)])
                        {
                            button0.Text = "-";
                        }
                        else
                        {
                            button0.Text = "+";
                            lineVisible = false;
                        }
                        button0.Margin = new Padding(InputTypeCWRE526, 0, InputTypeCWRE526, 0);
                        button0.TextAlign = ContentAlignment.MiddleCenter;
                        button0.Width = 25;
                        button0.Anchor = AnchorStyles.None;
                        button0.Click += new System.EventHandler(this.multipleLinesPanel_buttionClick);

                        _multipleLinesPanel.Controls.Add(button0, 0, i);
                    }

                    ConfigurationPanel cp0 = new ConfigurationPanel();
                    cp0.AllowDrop = true;
                    cp0.Location = new System.Drawing.Point(0, 0);
                    cp0.TabIndex = 0;
                    cp0.TabStop = false;
                    cp0.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    // Every line panel shares the same click, drag-and-drop, move and key
                    // handlers, and these handlers use lineValue to tell the lines apart.
                    cp0.OnModuleMouseClick += configurationPanel_CellClick;
                    cp0.OnModuleMouseDoubleClick += configurationPanel_CellDoubleClick;
                    cp0.DragDrop += new System.Windows.Forms.DragEventHandler(configurationPanel_DragDrop);
                    cp0.DragEnter += new System.Windows.Forms.DragEventHandler(configurationPanel_DragEnter);
                    cp0.MouseDown += new System.Windows.Forms.MouseEventHandler(configurationPanel_MouseDown);
                    cp0.DragOver += new System.Windows.Forms.DragEventHandler(configurationPanel_DragOver);
                    cp0.DragLeave += new System.EventHandler(configurationPanel_DragLeave);
                    cp0.OnModuleDrag += new ConfigurationPanel.DelegateOnModuleDrag(configurationPanel_OnModuleDrag);
                    cp0.OnModuleDrop += new ConfigurationPanel.DelegateOnModuleDrop(configurationPanel_OnModuleDrop);
                    cp0.OnModuleMove += new ConfigurationPanel.DelegateOnModuleMove(configurationPanel_OnModuleMove);
                    cp0.OnChangeForSelectedModuleWithKey += new ConfigurationPanel.DelegateChangeForSelectedModuleWithKey(
                          configurationPanel_OnChangeForSelectedModuleWithKey);
                    cp0.BackColor = System.Drawing.Color.Transparent;
                    cp0.WrapContents = false;
                    cp0.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                    cp0.lineValue = ConversionFromRowNumToModuleLine(i);
                    cp0.lineVisible = lineVisible;
                    _multipleLinesPanel.Controls.Add(cp0, 1, i);
                    // Stores the panel under its line number. This requires the conversion to give
                    // a distinct index from 0 to _mlp_moduleLineNum - 1 for each even row.
                    configurationPanel[cp0.lineValue] = cp0;
                }
                else // blank line controls
                {
                    // A zero-width spacer fills the button column on odd rows, so the grid stays
                    // rectangular.
                    Panel blankPanel0 = new Panel();
                    blankPanel0.Width = 0;
                    blankPanel0.Height = LINE_MARGIN_HEIGHT;
                    blankPanel0.BackColor = Color.Transparent;
                    blankPanel0.Margin = new Padding(0);
                    blankPanel0.AllowDrop = true;
                    _multipleLinesPanel.Controls.Add(blankPanel0, 0, i);

                    Panel blankPanel1 = new Panel();
                    // The last row is three margins tall, which leaves a larger drop target below
                    // the final line.
                    if (i == _multipleLinesPanel.RowCount - 1) // append last line controls 
                    {
                        blankPanel1.Height = LINE_MARGIN_HEIGHT * 3;
                    }
                    else
                    {
                        blankPanel1.Height = LINE_MARGIN_HEIGHT;
                    }
                    blankPanel1.BackColor = Color.Transparent;
                    blankPanel1.Margin = new Padding(0);
                    blankPanel1.AllowDrop = true;
                    blankPanel1.Width = 1;
                    // The spacer in the panel column takes the same drag handlers as the line
                    // panels. Its TAG_BLANKPANEL_DROPAREA tag lets those handlers tell a drop on
                    // it apart from a drop on a line.
                    blankPanel1.DragDrop += new DragEventHandler(configurationPanel_DragDrop);
                    blankPanel1.DragEnter += new DragEventHandler(configurationPanel_DragEnter);
                    blankPanel1.DragOver += new DragEventHandler(configurationPanel_DragOver);
                    blankPanel1.DragLeave += new EventHandler(configurationPanel_DragLeave);
                    blankPanel1.MouseClick += new MouseEventHandler(blankPanel1_MouseClick);
                    blankPanel1.Tag = TAG_BLANKPANEL_DROPAREA;

                    _multipleLinesPanel.Controls.Add(blankPanel1, 1, i);
                }
            }

            // Auto-sized rows and columns let each line take the height and width of its modules.
            foreach (ColumnStyle style in _multipleLinesPanel.ColumnStyles)
            {
                style.SizeType = SizeType.AutoSize;
            }

            foreach (RowStyle style in _multipleLinesPanel.RowStyles)
            {
                style.SizeType = SizeType.AutoSize;
            }
            // _multipleLinesPanel is kept across rebuilds, so the handler is removed before it is
            // added again. Without this, each rebuild would add another Paint subscription.
            _multipleLinesPanel.Paint -= new PaintEventHandler(multipleLinesPanel_Paint);
            _multipleLinesPanel.Paint += new PaintEventHandler(multipleLinesPanel_Paint);

            panelEx4.Controls.Add(_multipleLinesPanel);
            // Layout was suspended while the grid was filled, so it is applied once here and the
            // panel is repainted.
            panelEx4.ResumeLayout();
            panelEx4.Invalidate();
        }
    }
}
