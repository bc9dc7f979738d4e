/*
 * MainForm's ribbon event handlers for the screen editor live here. Workspace buttons show or hide
 * dock toolbars through ShowHideToolbar. Editing toggles and step values are saved to the
 * USERSETTINGS section of NV4PREFERENCES.INI and mostly copied into WindOINV4OptionsCDC. Shape,
 * layer and option-tab commands are passed on to the WNVManager, WNVScreenEntityManager and
 * ObjectListManager singletons, which share state through WNVManager.Default.ActiveScreen;
 * handlers change that state, then resync the object list and redraw.
 * InitialzeWNVRibbonBarControls shows the tabs and subscribes the tab-change and option-tab click
 * handlers, and OnActiveScreenChanged turns the editing controls on or off depending on whether a
 * screen is active.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Utilities;
using WindOINV3.Windows;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.UserControl.PictureManager;
using WindOINV3.UserControl.PictureManager.Forms;
using WindOINV3.UserControl.PictureManager.PictureData;
using WindOINV3.UserControl.PictureManager.PictureOperations;
using WindOINV3.UserControl.Properties;
using WindOINV3.PictureManager;
using WindOINV3.Repository;
using WindOINV3.Utilities.Errors;
using WindOINV3.Utility;
using WindOINV4.NV4Converter.Configuration;
using WindOINV4.MonitorManager;
using WindOINV4.NV4Converter.Utilities;
using WindOINV4.WindLDRManager;
using WINDLDR.NV3UserControls.Home;
using WINDLDR.NV3UserControls.View;
using Form = DevComponents.DotNetBar.Office2007RibbonForm;
using DllUtility = WindOINV4.NV4Converter.Utilities.DLLUtility;
using IOExceptionHandler = Common.Errors.IOExceptionHandler;
using System.Collections.Generic;
using TagManager;
using TagManager.CDC;
using System.ServiceModel;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV3.DeviceCommunication;
using WindOINV3.Data.Objects.Screen.Components;

namespace WINDLDR
{
    public partial class MainForm : Form, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// The new state is read from nvShowHide.CheckBoxFrontLayer rather than from e. When front
        /// layers are turned off, the focus-order button and serial ids are turned off too. Every
        /// front-layer component on every screen is deselected, so no hidden component stays
        /// selected. Both branches then push the change with SetScreenRACCDC.
        /// </summary>
        private void chkFrontLayer_CheckedChanged(Object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                if (nvShowHide.CheckBoxFrontLayer.Checked)
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.IsFrontLayerSelected = true;

                    // The button is not simply enabled here: setBtnFocusOrderState decides its
                    // state. The unchecked branch below always disables it.
                    setBtnFocusOrderState();
                }
                else
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.IsFrontLayerSelected = false;
                    nvScreens.ButtonFocusOrder.Enabled = false;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowSerialId = false;

                    // Remove components whose layer order is front from the selected components.

                    foreach (DrawScreen screen in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                    {
                        // The loop covers all screens in the entity manager, not just the active
                        // one. Screens that are not shown also lose their front-layer selections.
                        foreach (DrawComponent component in screen.Components.List)
                        {
                            // Back-layer components keep whatever selection they had.
                            if (component.GetComponent().LayerOrder == WindOINV3.CDC.LayerOrderFrontBack.FRONT_LAYER)
                            {
                                component.SetSelected(false);
                            }
                        }
                    }
                }

                // This runs after IsFrontLayerSelected is assigned in either branch, so it sees
                // the new value.
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                // With no active screen, the flags are still updated, but no object-list refresh
                // or redraw happens.
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    // The object list is resynced from the screen's selection before the redraw,
                    // so components deselected above also drop out of the list.
                    ObjectListManager.Default.RefreshSelectionFromScreen(WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List);
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);   
                }
                
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and stack trace. Flags already assigned
                // before the failure stay as they are.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnPreventiveMaintainance_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVManager.Default.OpenPreventiveMaintenanceSettings();
        }


        /// <summary>
        /// Removing the handler before adding it makes repeated calls idempotent. Three calls with
        /// the same handler still leave one subscription, because removing a delegate that is not
        /// subscribed does nothing. Removal matches on target and method, so a fresh delegate for
        /// the same method also replaces the old one.
        /// </summary>
        private void RegisterButtonClickEvent(ButtonItem button, EventHandler eventHandler)
        {
            button.Click -= eventHandler;
            button.Click += eventHandler;
        }

        private void btnCompareProject_Click(object sender, EventArgs e)
        {
            wnvCompareProjects.ToDoCompareProjects();
        }

        private void btnReVerify_Click(object sender, EventArgs e)
        {
            wnvCompareProjects.ToDoRecompareProjects();
        }

        private void btnWNVShowProjectWindow_Click(object sender, EventArgs e)
        {
            // The opposite of the button's current Checked value is passed. A checked button asks
            // for its toolbar to be hidden and an unchecked one asks for it to be shown. The
            // toolbar handlers below all follow this pattern with their own button and Toolbars
            // value.
            ShowHideToolbar(Toolbars.WNVProjectWindow, !nvWorkSpace.ButtonWNVShowProjectWindow.Checked);
        }

        private void btnWNVProjectComparison_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVCompareProject, !nvWorkSpace.ButtonWNVProjectComparison.Checked); 
        }

        private void btnWNVToolBox_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVToolBox, !nvWorkSpace.ButtonWNVToolBox.Checked);
        }

        private void btnWNVLDRToolBox_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.Toolbox, !nvWorkSpace.ButtonWNVLDRToolBox.Checked);
        }

        private void btnWNVShowScreenList_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVScreenList, !nvWorkSpace.ButtonWNVShowScreenList.Checked);
        }

        private void btnWNVShowObjectList_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVObjectList, !nvWorkSpace.ButtonWNVShowObjectList.Checked);
            // The object list is reinitialized after every toggle, whether the window was shown or
            // hidden.
            WindOINV3.Windows.ObjectListManager.Default.Initialize(true);
        }

        private void btnWNVShowPartList_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVPartList, !nvWorkSpace.ButtonWNVShowPartList.Checked);
        }

        private void btnWNVShowTCE_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.TagCommentEditor, !nvWorkSpace.ButtonWNVShowTCE.Checked);
        }

        private void btnWNVShowCrossRef_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.CrossReference, !nvWorkSpace.ButtonWNVShowCrossRef.Checked);
        }

        private void btnWNVShowScreenDiagram_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVScreenDiagram, !nvWorkSpace.ButtonWNVShowScreenDiagram.Checked);
        }
               
        private void btnWNVShowInfoWindow_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVInfoWindow, !nvWorkSpace.ButtonWNVShowInfoWindow.Checked);
        }

        /// <summary>
        /// Visibility is forced to true whatever the workspace button's state. The diagram window
        /// is made visible before the chosen screen is loaded into it.
        /// </summary>
        public void ShowScreenDiagram(DrawScreen selectedScreen)
        {
            ShowHideToolbar(Toolbars.WNVScreenDiagram, true);
            wnvScreenDiagram1.ShowScreenDiagram(selectedScreen);
        }

        /// <summary>
        /// A shape button click first finishes any polyline or polygon still being drawn on the
        /// active screen. It then sets the clicked button's Description as the shape tool on every
        /// screen. Finally it clears the active screen's selection and the toolbox's current tool.
        /// Exceptions, including a missing active screen or a sender that is not a ButtonItem, are
        /// logged and stop the remaining steps.
        /// </summary>
        private void btnDrawing_Click(object sender, EventArgs e)
        {
            try
            {
                // The active screen is captured once here and reused at the end for deselection
                // and redraw.
                var screen = WindOINV3.WNVManager.Default.ActiveScreen;
                if ((WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE") ||
                    (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYGON"))
                {
                    // Only a point buffer with at least one element finishes a shape. An empty
                    // buffer goes straight to switching tools.
                    if ((WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length != 0)
                        && WindOINV3.WNVManager.Default.ActiveScreen.Polypoints !=
                        new Point[0])
                    {
                        screen = WindOINV3.WNVManager.Default.ActiveScreen;


                        // Boundary and trail data are prepared before the component is created
                        // from the screen's Start and End points. The two branches below differ
                        // only in the shape name passed.
                        screen.CalculateBoundary();
                        screen.SetTrailData();
                        if (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE")
                            screen.componentview =
                                screen.CreateDrawComponent(WindOINV3.WNVManager.Default.ActiveScreen.Start,
                                    WindOINV3.WNVManager.Default.ActiveScreen.End, "POLYLINE");
                        else
                            screen.componentview =
                                screen.CreateDrawComponent(WindOINV3.WNVManager.Default.ActiveScreen.Start,
                                    WindOINV3.WNVManager.Default.ActiveScreen.End, "POLYGON");

                        // Array.Clear sets each point to (0,0) but keeps the array's length. The
                        // Length test above only becomes false once the empty array is assigned at
                        // the end of this block.
                        Array.Clear(WindOINV3.WNVManager.Default.ActiveScreen.Polypoints, 0,
                            WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length);
                        WindOINV3.WNVManager.Default.ActiveScreen.TrailPointsForPolyPoints.Clear();
                        // The point counter is reset along with both point buffers, so the next
                        // polyline or polygon starts from its first point.
                        WindOINV3.WNVManager.Default.ActiveScreen.countforpolypoints = 0;
                        
                        // The command is executed before the tool is cleared and the mouse-up step
                        // runs, so the new component is in place when OnMouseUp runs.
                        WindOINV3.WNVScreenEntityManager.Default.ExecuteCommandCall();
                        WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton = string.Empty;

                        WindOINV3.WNVScreenEntityManager.Default.OnMouseUp();

                        // The object list is pointed at the newly created component.
                        ObjectListManager.Default.RefreshSelectionFromScreen(screen.componentview);

                        WindOINV3.WNVManager.Default.ActiveScreen.Polypoints = new Point[0];
                    }
                }

                // The new tool name comes from the button's Description and is applied to every
                // screen, not only the active one. This is the same string compared with
                // "POLYLINE" and "POLYGON" above.
                foreach (IDrawScreen item in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                {
                    item.SelectedShapeButton = ((ButtonItem)sender).Description;
                }

                // If the newly chosen tool is a polyline or polygon, any leftover points are
                // zeroed. After a finished shape the buffer is already empty, so this has no
                // effect.
                if ((WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE") ||
                    (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYGON"))
                {
                    Array.Clear(WindOINV3.WNVManager.Default.ActiveScreen.Polypoints, 0,
                        WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length);
                }
                // Each component is deselected and the object list is refreshed one component at a
                // time. A screen with no components skips the loop.
                foreach (DrawComponent drawComponent in screen.Components.List)
                {
                    drawComponent.SetSelected(false);
                    ObjectListManager.Default.RefreshSelectionFromScreen(drawComponent);
                }

                // Clearing SelectedEntity and redrawing leaves the screen with nothing selected
                // under the new tool.
                screen.SelectedEntity = null;

                screen.DrawSite.ReDrawActiveScreen(false, false);

                wnvToolBox1.ClearCurrentTool();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnShapes_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Convert.ToInt32 turns the checked state into 1 and the unchecked state into 0. That
        /// value is written to TextAutoResize and the file is saved and refreshed. The in-memory
        /// option is set last, so a failure while saving leaves the option unchanged and logs the
        /// error.
        /// </summary>
        private void btnAutoResize_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.BtnAutoResize.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "TextAutoResize", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = nvEditing.BtnAutoResize.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// The toggle is saved as EnableIncrementAddress (1 or 0) and copied into
        /// WindOINV4OptionsCDC. The step input, its ribbon copy and its label are then enabled only
        /// while the toggle is checked.
        /// </summary>
        private void btnIncrementAddress_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.BtnIncrementAddress.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "EnableIncrementAddress", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.EnableIncrementAddress = nvEditing.BtnIncrementAddress.Checked;
                nvEditing.IntegerIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                // The ribbon copy follows the main step control's Enabled state, which was just
                // set from the toggle.
                nvEditing.ribbonIntegerIncrementAddress.Enabled = nvEditing.IntegerIncrementAddress.Enabled;

                nvEditing.lblIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                // The value handler is called directly with null arguments, which it never reads.
                // This saves the current step value whether the toggle was just turned on or off.
                integerIncrementAddress_ValueChanged(null, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// The step input's value is written to the IncrementAddress key and the file is saved.
        /// Only after that is it converted to int for WindOINV4OptionsCDC. The ribbon copy is then
        /// updated, so the options and the two controls end up with the same number.
        /// </summary>
        private void integerIncrementAddress_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "IncrementAddress",
                    nvEditing.IntegerIncrementAddress.Value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.IncrementAddress = Convert.ToInt32(nvEditing.IntegerIncrementAddress.Value);

                // The ribbon control is updated only when it exists.
                if (nvEditing.ribbonIntegerIncrementAddress != null)
                {
                    nvEditing.ribbonIntegerIncrementAddress.Value = nvEditing.IntegerIncrementAddress.Value;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This mirrors the increment-address handler, using the EnableIncrementBitNumber key and
        /// the bit-number controls. Unlike that handler, it sets no WindOINV4OptionsCDC property.
        /// </summary>
        private void btnIncrementBitNumber_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.btnIncrementBitNumber.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "EnableIncrementBitNumber", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                nvEditing.integerIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = nvEditing.integerIncrementBitNumber.Enabled;
                nvEditing.lblIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                // The current bit-number step is saved immediately, as with the address step.
                integerIncrementBitNumber_ValueChanged(null, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// The bit-number step goes to the IncrementBitNumber key and to the ribbon copy only.
        /// Nothing here stores it in WindOINV4OptionsCDC.
        /// </summary>
        private void integerIncrementBitNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                    "IncrementBitNumber", nvEditing.integerIncrementBitNumber.Value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                if (nvEditing.ribbonIntegerIncrementBitNumber != null)
                {
                    nvEditing.ribbonIntegerIncrementBitNumber.Value = nvEditing.integerIncrementBitNumber.Value;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Checked is read again after ShowHideToolbar. When it is true, the search dock is pinned
        /// and focus moves into the search window. When it is false, only the toolbar toggle
        /// happens.
        /// </summary>
        private void btnWNVSearch_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVSearchWindow, !nvEditing.BtnSearch.Checked);

            if (nvEditing.BtnSearch.Checked)
            {
                SetDockWindowPinned(dockContainerSearch);
                WindOINV3.Windows.SearchWindowManager.Default.FocusSearchWindow();
            }
        }

        private void btnWNVReplace_Click(object sender, EventArgs e)
        {
            // Constructing the dialog handler is the whole action. The new instance is not kept.
            new WindOINV3.DialogEventHandlers.ReplaceDialogHandler();
        }
        
        /// <summary>
        /// Escape handling runs on the form first and then on the active screen, and only then are
        /// the format-tab controls re-evaluated. With no active screen, the second call throws
        /// after the form's escape step has already run, and the error is logged.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessCmdKey_Escape();
                WindOINV3.WNVManager.Default.ActiveScreen.OnKeyBoardKeyDown_Escape();
                WindOINV3.WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// A non-null sender means a screen is active. The three toggles and the select button are
        /// then enabled, and each step input, label and ribbon copy follows its toggle's Checked
        /// state. For example, with address increment checked and bit increment unchecked, only the
        /// address step controls become usable. A null sender turns all of these controls off.
        /// </summary>
        private void OnActiveScreenChanged(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                nvEditing.BtnAutoResize.Enabled = true;

                nvEditing.BtnIncrementAddress.Enabled = true;
                nvEditing.IntegerIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                nvEditing.lblIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                // This ribbon control follows the main step control's Enabled state, like the
                // bit-number one further down.
                nvEditing.ribbonIntegerIncrementAddress.Enabled = nvEditing.IntegerIncrementAddress.Enabled;

                nvEditing.btnIncrementBitNumber.Enabled = true;
                nvEditing.integerIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.lblIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = nvEditing.integerIncrementBitNumber.Enabled;

                nvEditing.BtnSelect.Enabled = true;

                // Scroll bars are updated only when the sender is a DrawScreen. Other sender types
                // skip this through the null-conditional call.
                var drawScreen = sender as DrawScreen;
                drawScreen?.EnableDisableScrollBars();
            }
            else
            {
                nvEditing.BtnAutoResize.Enabled = false;

                nvEditing.BtnIncrementAddress.Enabled = false;
                nvEditing.IntegerIncrementAddress.Enabled = false;
                nvEditing.lblIncrementAddress.Enabled = false;
                nvEditing.ribbonIntegerIncrementAddress.Enabled = false;

                nvEditing.btnIncrementBitNumber.Enabled = false;
                nvEditing.integerIncrementBitNumber.Enabled = false;
                nvEditing.lblIncrementBitNumber.Enabled = false;
                nvEditing.BtnSelect.Enabled = false;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = false;
            }
        }
        public void Update(List<WindOINV3.Common.IComponent> componentList)
        {
        }
        public void UpdateData()
        {
        }

        /// <summary>
        /// Initialzes the ribbon tabs on the main ribbon of the Wind OI-Nv4
        /// </summary>
        private void InitialzeWNVRibbonBarControls()
        {
            // The five main tabs are made visible before each one is initialized.
            SetNVRibbonBarVisibility(true);

            InitializeWNVHomeTab();

            InitializeWNVConfigurationTab();
            InitializeWNVOnlineTab();
            InitializeWNVViewTab();

            InitializeWNVFormatTab();
            // The tab-change handler is added with += and never removed. Each further call to this
            // initializer makes the handler run once more per tab change.
            SetRibbonMainEvents();
            // Layout is resumed and performed once, after all tabs are set up, so the ribbon lays
            // out its new contents in one pass.
            ribbonMain.ResumeLayout();
            ribbonMain.PerformLayout();

            // The option tab is set up after the main ribbon layout and suspends and resumes its
            // own panel.
            InitializeWNVOptionTab();
        }

        private void SetRibbonMainEvents()
        {
            ribbonMain.SelectedRibbonTabChanged += ribbonMain_SelectedRibbonTabChanged;
        }

        private void ribbonMain_SelectedRibbonTabChanged(object sender, EventArgs e)
        {
            // The match is a case-sensitive substring test on the tab's Tag. A tag such as
            // "WNVVIEW" or "PREVIEW" triggers the overlay, while "view" does not. Without an
            // active screen, nothing happens.
            if (WindOINV3.WNVManager.Default.ActiveScreen != null && ribbonMain.SelectedRibbonTabItem.Tag.ToString().Contains("VIEW"))
            {
                OverLayScreenShowOnViewTab();
            }
        }

        

        /// <summary>
        /// Initializes the other than ribbon and options tab for WindOINV4 
        /// </summary>
        private void InitializeWNVOptionTab()
        {
            // The panel's layout is suspended while the ribbon bar is added and its buttons are
            // wired, then resumed and performed once.
            this.ribbonPanelOtherthanRibbon.SuspendLayout();
            this.ribbonPanelOtherthanRibbon.Controls.Add(this.nvOption.ribBarWNVOtherthanRibbon);
            SubcribeEventForOtherthanRibbon();
            this.ribbonPanelOtherthanRibbon.ResumeLayout();
            this.ribbonPanelOtherthanRibbon.PerformLayout();
        }

        #region Ribbon Tab Events

        /// <summary>
        /// Handlers are added with += rather than through RegisterButtonClickEvent. Calling this
        /// method more than once makes each button run its handler several times per click.
        /// </summary>
        private void SubcribeEventForOtherthanRibbon()
        {
            nvOption.btnProperties.Click += btnProperties_Click;
            nvOption.btnReshape.Click += btnReshape_Click;
            nvOption.btnCopyToPictureManager.Click += btnCopyToPictureManager_Click;
            nvOption.btnExportToNV.Click += btnExportToNV_Click;
            nvOption.btnImportToNV4.Click += btnImportToNV4_Click;
            nvOption.btnDuplicateScreen.Click += btnDuplicateScreen_Click;
            // Both security-group handlers are attached to the same button. One click runs the
            // screen handler and then the part-object handler, in subscription order.
            nvOption.btnChangeSecurityGroup.Click += WindOINV3.WNVScreenEntityManager.Default.menuItemScreenChangeSecurityGroupClick;
            nvOption.btnChangeSecurityGroup.Click += WindOINV3.WNVScreenEntityManager.Default.menuItemPartObjectChangeSecurityGroupClick;
            // All nine change-to buttons share one handler, which passes the clicked button on as
            // sender to SubMenuItem_Click.
            nvOption.btnChangeToBitButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToWordButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToGoToScreen.Click += btnChangeToAnotherButton_Click; ;
            nvOption.btnChangeToPrintButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToKeyButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeTomultiButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToNumaricalInput.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToNumaricalDisplay.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToMultiCommand.Click += btnChangeToAnotherButton_Click;
            //set pallet order
            nvOption.btnUp.Click += btnUp_Click;
            nvOption.btnDown.Click += btnDown_Click;
            nvOption.btnSecurityGrpSetting.Click += btnSecurityGrpSetting_Click;
            // These option-tab buttons reuse the handlers of the matching status-bar buttons, so
            // both places behave the same.
            nvOption.btnChangeProductSeries.Click += btnWNVStbrOIType_Click;
            nvOption.btnGridSetting.Click += btnGridSettings_Click;
            nvOption.btnPreview.Click += btnWNVStbrPreview_Click;
            nvOption.btnSnapToGrid.Click += btnWNVStbrSnapToGrid_Click;
            nvOption.btnChangeCoomunicationDriver.Click += btnChangeCoomunicationDriver_Click;
        }

        private void btnChangeCoomunicationDriver_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVManager.Default.OpenProjectSetting(true, 0, false, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnReshape_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.Reshape();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'Properties' button in the ribbon.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.OpenProperties();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'CopyToPictureManager' button in the ribbon.
        /// </summary>
        private void btnCopyToPictureManager_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.CopyToPictureManager();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ExportToNV' button in the ribbon.
        /// </summary>
        private void btnExportToNV_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.ExportToNVMetafile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ImportNV4' button in the ribbon.
        /// </summary>
        private void btnImportToNV4_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.ImportNVMetaFile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// To Duplicate Screen.
        /// </summary>
        private void btnDuplicateScreen_Click(object sender, EventArgs e)
        {
            // Sender and event arguments go straight to the project tree's duplicate handler.
            // There is no try block, so exceptions are not logged here.
            WindOINV3.WNVManager.Default.ProjectWindowTreeManager.btnDuplicateScreensQAT_Click(sender, e);
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ChangeToAnotherButton' (Bit Button,Word Button,... ) button in the ribbon.
        /// </summary>
        private void btnChangeToAnotherButton_Click(object sender, EventArgs e)
        {
            // The conversion runs first, and only then are the change buttons disabled.
            WindOINV3.WNVScreenEntityManager.Default.SubMenuItem_Click(sender, e);
            WindOINV3.WNVScreenEntityManager.Default.EnableDisableChangeButtons(false);
        }

        /// <summary>
        /// To Bringforwart Setpoint.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            ObjectListManager.Default.BtnUp_Click(sender, e);
        }

        /// <summary>
        /// To Sendback Setpoint.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            ObjectListManager.Default.BtnDown_Click(sender, e);
        }

        /// <summary>
        /// To enable Security Group Setting.
        /// </summary>
        private void btnSecurityGrpSetting_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVManager.Default.ProjectWindowTreeManager.ShowSecurityGroupSettingDialog();
        }
        #endregion

        /// <summary>
        /// Enable/Disable the main Ribbon bar On/Off
        /// </summary>
        private void SetNVRibbonBarVisibility(Boolean value)
        {
            // Only these five tabs are switched. The option-tab panel set up in
            // InitializeWNVOptionTab is left unchanged.
            ribTabWNVHome.Visible = value;
            ribTabWNVConfiguration.Visible = value;
            ribTabWNVOnline.Visible = value;
            ribTabWNVView.Visible = value;
            ribTabFormat.Visible = value;
        }
    }
}
