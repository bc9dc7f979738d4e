/*
 * Builds the CPU module's right-click menu, handles right-clicks on blank panels, and draws the
 * connector lines of the multi-line module configuration view. Module lines sit on the even rows
 * of _multipleLinesPanel: line n is at row 2n, with column 0 holding the line's toggle button and
 * column 1 its configuration panel. The row/line conversions here link the table rows to the
 * configurationPanel array. blankPanel1_MouseClick stores the clicked row in _mlp_selectRow, and
 * GetSelectedModuleTypeString later reads that row back. ProcessCmdKey uses that lookup to decide
 * whether Ctrl+F may open the configuration dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using CommonClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using System.Drawing.Drawing2D;
using System.Linq;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        /// <summary>
        /// Builds the CPU menu with four top-level items: Configure, Change Type, Update System
        /// Software and Help. Change Type holds one submenu named after the current CPU type, which
        /// lists that family's models. The caller needs the CPU line of listOfConfiguredModules to
        /// hold an FC6ACPUModule, because the submenu text and model list are read from it.
        /// </summary>
        protected ContextMenu InitializeCPUContextMenu()
        {
            ContextMenu conTextMenu = new ContextMenu();
            // The Ctrl+F shortcut is shown on the menu item, and ProcessCmdKey also acts on Ctrl+F
            // while the editor is in configuration mode.
            MenuItem configuration = new MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURE_1", "Configure"), new EventHandler(btnConfigure_Click), Shortcut.CtrlF);
            conTextMenu.MenuItems.Add(configuration);

            //Add Menu Item for CPU Change Type
            MenuItem changeCPUType = new MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CHANGE_TYPE_0", "Change Type"));
            // Stays -1 until the scan finds a CPU module, and is then used directly as a list
            // index.
            int CPUIndex = -1;
            // Scans the CPU line in order and keeps the first FC6ACPUModule, so the CPU can sit at
            // any position in that line.
            for (int i = 0; i < listOfConfiguredModules[ConfPanelLineCPU].Count; ++i)
            {
                if (listOfConfiguredModules[ConfPanelLineCPU][i] is FC6ACPUModule)
                {
                    CPUIndex = i;
                    break;
                }
            }

            // The submenu caption is the current type string as stored, for example
            // "FC6A-C16XXXE". The model items below are attached under it.
            MenuItem itemSelectCPU = new MenuItem(listOfConfiguredModules[ConfPanelLineCPU][CPUIndex].FC6AExpansionModuleType);


            // Chooses the model list from the exact type string. A type that matches no case
            // leaves the submenu without entries, but the Change Type item is still added.
            switch (listOfConfiguredModules[ConfPanelLineCPU][CPUIndex].FC6AExpansionModuleType)
            {
                #region FC6A-C16
                // Every model item shares btnChangeCPUType_Click, so the items differ only in
                // their text.
                // The CPU module of a project is named by the PLC menu's name (plclist.xml).
                case "FC6A-C16":
                case "FC6A-C16XXXE":
                    {
                        MenuItem FC6A_C16K1CE = new MenuItem("FC6A-C16K1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16K1CE);

                        MenuItem FC6A_C16K4CE = new MenuItem("FC6A-C16K4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16K4CE);

                        MenuItem FC6A_C16K1DE = new MenuItem("FC6A-C16K1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16K1DE);

                        MenuItem FC6A_C16K4DE = new MenuItem("FC6A-C16K4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16K4DE);

                        MenuItem FC6A_C16P1CE = new MenuItem("FC6A-C16P1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16P1CE);

                        MenuItem FC6A_C16P4CE = new MenuItem("FC6A-C16P4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16P4CE);

                        MenuItem FC6A_C16P1DE = new MenuItem("FC6A-C16P1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16P1DE);

                        MenuItem FC6A_C16P4DE = new MenuItem("FC6A-C16P4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16P4DE);

                        MenuItem FC6A_C16R1AE = new MenuItem("FC6A-C16R1AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R1AE);

                        MenuItem FC6A_C16R4AE = new MenuItem("FC6A-C16R4AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R4AE);

                        MenuItem FC6A_C16R1CE = new MenuItem("FC6A-C16R1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R1CE);

                        MenuItem FC6A_C16R4CE = new MenuItem("FC6A-C16R4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R4CE);

                        MenuItem FC6A_C16R1DE = new MenuItem("FC6A-C16R1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R1DE);

                        MenuItem FC6A_C16R4DE = new MenuItem("FC6A-C16R4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C16R4DE);
                        break;
                    }
                #endregion

                #region FC6A-C24
                // The plain C24 name and its XXXE form share one list of 8 models. This list has
                // no DE variants, unlike the C16 and C40 lists, which have 14 models each.
                case "FC6A-C24":
                case "FC6A-C24XXXE":
                    {
                        MenuItem FC6A_C24K1CE = new MenuItem("FC6A-C24K1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24K1CE);

                        MenuItem FC6A_C24K4CE = new MenuItem("FC6A-C24K4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24K4CE);

                        MenuItem FC6A_C24P1CE = new MenuItem("FC6A-C24P1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24P1CE);

                        MenuItem FC6A_C24P4CE = new MenuItem("FC6A-C24P4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24P4CE);

                        MenuItem FC6A_C24R1AE = new MenuItem("FC6A-C24R1AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24R1AE);

                        MenuItem FC6A_C24R4AE = new MenuItem("FC6A-C24R4AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24R4AE);

                        MenuItem FC6A_C24R1CE = new MenuItem("FC6A-C24R1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24R1CE);

                        MenuItem FC6A_C24R4CE = new MenuItem("FC6A-C24R4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C24R4CE);
                        break;
                    }

                #endregion

                #region FC6A-C40
                // Lists 14 models: K, P and R variants, each in 1 and 4 forms, with C and D
                // suffixes, plus R1AE and R4AE.
                case "FC6A-C40":
                case "FC6A-C40XXXE":
                    {
                        MenuItem FC6A_C40K1CE = new MenuItem("FC6A-C40K1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K1CE);

                        MenuItem FC6A_C40K4CE = new MenuItem("FC6A-C40K4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K4CE);

                        MenuItem FC6A_C40K1DE = new MenuItem("FC6A-C40K1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K1DE);

                        MenuItem FC6A_C40K4DE = new MenuItem("FC6A-C40K4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K4DE);

                        MenuItem FC6A_C40P1CE = new MenuItem("FC6A-C40P1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P1CE);

                        MenuItem FC6A_C40P4CE = new MenuItem("FC6A-C40P4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P4CE);

                        MenuItem FC6A_C40P1DE = new MenuItem("FC6A-C40P1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P1DE);

                        MenuItem FC6A_C40P4DE = new MenuItem("FC6A-C40P4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P4DE);

                        MenuItem FC6A_C40R1AE = new MenuItem("FC6A-C40R1AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1AE);

                        MenuItem FC6A_C40R4AE = new MenuItem("FC6A-C40R4AE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4AE);

                        MenuItem FC6A_C40R1CE = new MenuItem("FC6A-C40R1CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1CE);

                        MenuItem FC6A_C40R4CE = new MenuItem("FC6A-C40R4CE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4CE);

                        MenuItem FC6A_C40R1DE = new MenuItem("FC6A-C40R1DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1DE);

                        MenuItem FC6A_C40R4DE = new MenuItem("FC6A-C40R4DE", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4DE);
                        break;
                    }

                #endregion

                #region FC6B-C16
                // FC6B types are matched only by their XXX form, with no plain name. Each FC6B
                // C-series list has 8 models whose names end without the trailing E.
                case "FC6B-C16XXX":
                    {
                        MenuItem FC6B_C16K1C = new MenuItem("FC6B-C16K1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16K1C);

                        MenuItem FC6B_C16K4C = new MenuItem("FC6B-C16K4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16K4C);

                        MenuItem FC6B_C16P1C = new MenuItem("FC6B-C16P1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16P1C);

                        MenuItem FC6B_C16P4C = new MenuItem("FC6B-C16P4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16P4C);

                        MenuItem FC6B_C16R1A = new MenuItem("FC6B-C16R1A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16R1A);

                        MenuItem FC6B_C16R4A = new MenuItem("FC6B-C16R4A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16R4A);

                        MenuItem FC6B_C16R1C = new MenuItem("FC6B-C16R1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16R1C);

                        MenuItem FC6B_C16R4C = new MenuItem("FC6B-C16R4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C16R4C);
                        break;
                    }

                #endregion

                #region FC6B-C24
                case "FC6B-C24XXX":
                    {
                        MenuItem FC6B_C24K1C = new MenuItem("FC6B-C24K1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24K1C);

                        MenuItem FC6B_C24K4C = new MenuItem("FC6B-C24K4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24K4C);

                        MenuItem FC6B_C24P1C = new MenuItem("FC6B-C24P1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24P1C);

                        MenuItem FC6B_C24P4C = new MenuItem("FC6B-C24P4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24P4C);

                        MenuItem FC6B_C24R1A = new MenuItem("FC6B-C24R1A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24R1A);

                        MenuItem FC6B_C24R4A = new MenuItem("FC6B-C24R4A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24R4A);

                        MenuItem FC6B_C24R1C = new MenuItem("FC6B-C24R1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24R1C);

                        MenuItem FC6B_C24R4C = new MenuItem("FC6B-C24R4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C24R4C);
                        break;
                    }

                #endregion

                #region FC6B-C40
                case "FC6B-C40XXX":
                    {
                        MenuItem FC6B_C40K1C = new MenuItem("FC6B-C40K1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40K1C);

                        MenuItem FC6B_C40K4C = new MenuItem("FC6B-C40K4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40K4C);

                        MenuItem FC6B_C40P1C = new MenuItem("FC6B-C40P1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40P1C);

                        MenuItem FC6B_C40P4C = new MenuItem("FC6B-C40P4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40P4C);

                        MenuItem FC6B_C40R1A = new MenuItem("FC6B-C40R1A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40R1A);

                        MenuItem FC6B_C40R4A = new MenuItem("FC6B-C40R4A", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40R4A);

                        MenuItem FC6B_C40R1C = new MenuItem("FC6B-C40R1C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40R1C);

                        MenuItem FC6B_C40R4C = new MenuItem("FC6B-C40R4C", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6B_C40R4C);
                        break;
                    }

                #endregion

                #region FC6A-C40EJ
                // The EJ type has its own case. It offers the same 14 models as FC6A-C40 with EJ
                // endings, so those CPUs are offered only EJ models.
                case "FC6A-C40XXXEJ":
                    {
                        MenuItem FC6A_C40K1CEJ = new MenuItem("FC6A-C40K1CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K1CEJ);

                        MenuItem FC6A_C40K4CEJ = new MenuItem("FC6A-C40K4CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K4CEJ);

                        MenuItem FC6A_C40K1DEJ = new MenuItem("FC6A-C40K1DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K1DEJ);

                        MenuItem FC6A_C40K4DEJ = new MenuItem("FC6A-C40K4DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40K4DEJ);

                        MenuItem FC6A_C40P1CEJ = new MenuItem("FC6A-C40P1CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P1CEJ);

                        MenuItem FC6A_C40P4CEJ = new MenuItem("FC6A-C40P4CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P4CEJ);

                        MenuItem FC6A_C40P1DEJ = new MenuItem("FC6A-C40P1DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P1DEJ);

                        MenuItem FC6A_C40P4DEJ = new MenuItem("FC6A-C40P4DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40P4DEJ);

                        MenuItem FC6A_C40R1AEJ = new MenuItem("FC6A-C40R1AEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1AEJ);

                        MenuItem FC6A_C40R4AEJ = new MenuItem("FC6A-C40R4AEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4AEJ);

                        MenuItem FC6A_C40R1CEJ = new MenuItem("FC6A-C40R1CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1CEJ);

                        MenuItem FC6A_C40R4CEJ = new MenuItem("FC6A-C40R4CEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4CEJ);

                        MenuItem FC6A_C40R1DEJ = new MenuItem("FC6A-C40R1DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R1DEJ);

                        MenuItem FC6A_C40R4DEJ = new MenuItem("FC6A-C40R4DEJ", new EventHandler(btnChangeCPUType_Click));
                        itemSelectCPU.MenuItems.Add(FC6A_C40R4DEJ);

                        break;
                    }

                #endregion

                #region FC6A D16 and D32

                // From here on, the items are created with a method-group conversion to
                // EventHandler, which behaves the same as the explicit new EventHandler(...) used
                // above. The D16 list has 6 models.
                case "FC6A-D16XXCEE":
                    {
                        var FC6A_D16R1CEE = new MenuItem("FC6A-D16R1CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16R1CEE);

                        var FC6A_D16R4CEE = new MenuItem("FC6A-D16R4CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16R4CEE);

                        var FC6A_D16P1CEE = new MenuItem("FC6A-D16P1CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16P1CEE);

                        var FC6A_D16P4CEE = new MenuItem("FC6A-D16P4CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16P4CEE);

                        var FC6A_D16K1CEE = new MenuItem("FC6A-D16K1CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16K1CEE);

                        var FC6A_D16K4CEE = new MenuItem("FC6A-D16K4CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16K4CEE);

                        break;
                    }

                // The D32 list has 4 models, and only in the 3 and 4 forms, with no 1 form.
                case "FC6A-D32XXCEE":
                    {
                        var FC6A_D32P3CEE = new MenuItem("FC6A-D32P3CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D32P3CEE);

                        var FC6A_D32P4CEE = new MenuItem("FC6A-D32P4CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D32P4CEE);

                        var FC6A_D32K3CEE = new MenuItem("FC6A-D32K3CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D32K3CEE);

                        var FC6A_D32K4CEE = new MenuItem("FC6A-D32K4CEE", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D32K4CEE);

                        break;
                    }

                #endregion

                #region FC6B_D16

                // The menu text decides the model offered. Although the variables carry FC6A
                // names, this case adds the 6 FC6B-D16 models.
                case "FC6B-D16XXC":
                    {
                        var FC6A_D16R1CEE = new MenuItem("FC6B-D16R1C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16R1CEE);

                        var FC6A_D16R4CEE = new MenuItem("FC6B-D16R4C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16R4CEE);

                        var FC6A_D16P1CEE = new MenuItem("FC6B-D16P1C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16P1CEE);

                        var FC6A_D16P4CEE = new MenuItem("FC6B-D16P4C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16P4CEE);

                        var FC6A_D16K1CEE = new MenuItem("FC6B-D16K1C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16K1CEE);

                        var FC6A_D16K4CEE = new MenuItem("FC6B-D16K4C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6A_D16K4CEE);

                        break;
                    }

                #endregion
                #region FC6B_D32

                // Like the FC6A D32 list, this offers 4 models in the 3 and 4 forms only, with
                // FC6B names.
                case "FC6B-D32XXC":
                    {
                        var FC6BD32P3 = new MenuItem("FC6B-D32P3C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6BD32P3);

                        var FC6BD32P4 = new MenuItem("FC6B-D32P4C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6BD32P4);

                        var FC6BD32K3 = new MenuItem("FC6B-D32K3C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6BD32K3);

                        var FC6BD32K4 = new MenuItem("FC6B-D32K4C", btnChangeCPUType_Click);
                        itemSelectCPU.MenuItems.Add(FC6BD32K4);

                        break;
                    }
                    #endregion
            }
            // The model submenu is attached only after the switch has filled it, and Change Type
            // then takes second place in the menu after Configure.
            changeCPUType.MenuItems.Add(itemSelectCPU);
            conTextMenu.MenuItems.Add(changeCPUType);


            //Add Menu Item for System software download
            MenuItem systemSoftwareDownload = new MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_UPDATE_SYSTEM_0", "Update System Software"), new EventHandler(btnUpdateSystemSoftware), Shortcut.CtrlU);
            // The enabled state is read once, when the menu is built. A menu built earlier keeps
            // the value it had at that time.
            systemSoftwareDownload.Enabled = GlobalFunctions.IsSystemSoftwareDownloadEnabled();
            conTextMenu.MenuItems.Add(systemSoftwareDownload);

            //Add Menu Item help
            MenuItem help = new MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_HELP_0", "Help"), new EventHandler(btnHelp), Shortcut.F1);
            conTextMenu.MenuItems.Add(help);

            return conTextMenu;
        }

        /// <summary>
        /// show the contextMenu on the mouse position when the blank is right_clicked
        /// </summary>
        ///<param name = "sender">
        ///Object that raise this event
        ///</param>
        ///<param name = "e">
        ///argument of the event
        ///</param>
        protected void blankPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Acts only on the right button and only in configuration mode. Other clicks on the
            // blank panel do nothing here.
            if ((e.Button == MouseButtons.Right) && (MainController.mainForm.EditorMode == EnumEditorMode.ConfigMode))
            {
                // The click point is read from the cursor and converted to the sender's client
                // coordinates, so the menu opens at the pointer whatever the event's own position.
                Control con = (Control)sender;
                Point p = con.PointToClient(Cursor.Position);
                // store the row where clicked
                _mlp_selectRow = GetConfigurationPanelRow((Panel)sender);

                //show aqua
                con.BackColor = Color.Aqua;
                // Reuses the module context menu instead of building a separate one. Items 0–4 are
                // hidden and items 5 and 6 are shown, so that menu must have at least seven items
                // in this order.
                ContextMenu contextMenu = InitializeModuleContextMenu();
                contextMenu.MenuItems[0].Visible = false;
                contextMenu.MenuItems[1].Visible = false;
                contextMenu.MenuItems[2].Visible = false;
                contextMenu.MenuItems[3].Visible = false;
                contextMenu.MenuItems[4].Visible = false;

                contextMenu.MenuItems[5].Visible = true;
                contextMenu.MenuItems[6].Visible = true;
                // ContextMenu.Show returns only after the menu closes, so the aqua highlight set
                // above stays visible for as long as the menu is open.
                contextMenu.Show(con, new Point(p.X, p.Y), LeftRightAlignment.Right);

                //back to normal color
                con.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Convert the size of module line to the number of rows in the multiple line panel
        /// </summary>
        /// <param name="moduleLineNum">size of the module line</param>
        /// <returns>row size</returns>
        protected int ConversionFromModuleLineToRowNum(int moduleLineNum)
        {
            return (moduleLineNum) * 2;
        }

        /// <summary>
        /// Convert the row number in the multiple line panel to the index of module configuration panel
        /// </summary>
        /// <param name="rowNum">row size</param>
        /// <returns>size of the module line<para>if the rowNum cannot be converted to the size of module line, NON_SELECTED will be returned</para></returns>
        protected int ConversionFromRowNumToModuleLine(int rowNum)
        {
            int lineNum = NON_SELECTED;
            if (rowNum % 2 == 0)
            {
                lineNum = (rowNum) / 2;
            }
            return lineNum;
        }

        /// <summary>
        /// get the index to start from inserting the module in the configuration panel.
        /// </summary>
        /// <param name="lineIndex">the index of module line</param>
        /// <returns>the starting panel index</returns>
        private int GetStartPanelIndexToInsert(int lineIndex)
        {
            // Returns the panel index where inserted modules start on a line. The paint handler
            // subtracts 1 from it to find the panel its connector attaches to.
            int index;

            // An unresolved line passes through as NON_SELECTED, so callers can chain this after
            // ConversionFromRowNumToModuleLine.
            if (lineIndex == NON_SELECTED)
                return NON_SELECTED;

            if (lineIndex == ConfPanelLineCPU)
            {
                // On the CPU line, insertion starts right after wherever the CPU panel is. For
                // example, a CPU at index 1 gives 2.
                index = GetCPUPanelIndex() + 1; // +1 for after CPU
            }
            else
            {
                // Every other line starts at index 2. The paint handler's -1 then makes connectors
                // attach to panel index 1 on those lines.
                index = 2;  // after blank and CPU
            }

            return index;
        }

        /// <summary>
        /// show the panel when the button is clicked
        /// </summary>
        ///<param name = "sender">
        ///Object that raise this event
        ///</param>
        /// <param name="e">
        /// argument of the event
        /// </param>
        protected void multipleLinesPanel_buttionClick(object sender, EventArgs e)
        {
            // Finds the table cell of the clicked line button and maps its row to a module line.
            TableLayoutPanelCellPosition tlppostion = _multipleLinesPanel.GetPositionFromControl((Control)sender);
            // Returns early only when both conditions hold: the sender is outside column 0 and the
            // table reports no row for it.
            if ((tlppostion.Column != 0) && (tlppostion.Row == -1))
                return;
            // An odd row has no module line, so a click there resolves to NON_SELECTED and is
            // ignored.
            int moduleLineIndex = ConversionFromRowNumToModuleLine(tlppostion.Row);
            if (moduleLineIndex == NON_SELECTED)
                return;

            // state reverse
            if (moduleLineIndex < configurationPanel.Length)
                configurationPanel[moduleLineIndex].lineVisible = !configurationPanel[moduleLineIndex].lineVisible;

            // all line view
            UpdateModuleConfigurationDisplay(-1);
        }

        /// <summary>
        /// get the row of the multiple line panel the specified configuration panel is placed
        /// </summary>
        /// <param name="panel">configuration panel</param>
        /// <returns>row index</returns>
        protected int GetConfigurationPanelRow(Control panel)
        {
            // Only a control in column 1, the configuration panel column, yields a row. Buttons in
            // column 0 and controls outside the table give NON_SELECTED.
            int rowIndex = NON_SELECTED;
            TableLayoutPanelCellPosition cell = _multipleLinesPanel.GetPositionFromControl(panel);
            if ((cell.Column == 1) && (cell.Row != -1))
                rowIndex = cell.Row;

            return rowIndex;
        }

        /// <summary>
        /// get the row of the multiple line panel from the mouse position
        /// </summary>
        /// <param name="mousePos">mouse position</param>
        /// <returns></returns>
        private int GetMultiLinePanelRow(Point mousePos)
        {
            // Returns -1 when the point falls on no row's configuration panel.
            int selRow = -1;

            // The point is converted from screen to table client coordinates. Each panel's client
            // rectangle is shifted by the panel's location so that both are compared in the same
            // space.
            Point cpoint = _multipleLinesPanel.PointToClient(mousePos);
            // Expects every row to have a control in column 1. The first row whose panel contains
            // the point wins.
            for (int row = 0; row < _multipleLinesPanel.RowCount; row++)
            {
                var config_panel = _multipleLinesPanel.GetControlFromPosition(1, row);
                Rectangle rect = config_panel.ClientRectangle;
                rect.Offset(config_panel.Location);

                if (rect.Contains(cpoint))
                {
                    selRow = row;
                    break;
                }
            }

            return selRow;
        }

        private void SetConfigurationPanelAllNonSelected()
        {
            // Clears the module selection on every line, so at most one module is highlighted
            // after SetConfigurationPanelSelected runs.
            for (int i = 0; i < configurationPanel.Length; ++i)
            {
                configurationPanel[i].SetSelectModule(ConfigurationPanel.NON_SELECT_INDEX);
            }
        }

        private void SetConfigurationPanelSelected(int lineIndex, int panelIndex)
        {
            // An unselected line or a negative panel index leaves the current selection as it is,
            // instead of clearing it.
            if (lineIndex == ConfigurationPanel.NON_SELECT_INDEX || panelIndex < 0)
            {
                return;
            }
            // The clear happens before the new selection, so the previous highlight on any line is
            // removed before the new one is set.
            this.SetConfigurationPanelAllNonSelected();
            this.configurationPanel[lineIndex].SetSelectModule(panelIndex);
        }

        /// <summary>
        /// call back for after pace event
        /// draw the line which connect the button and the panel
        /// </summary>
        ///<param name = "sender">
        ///Object that raise this event
        ///</param>
        /// <param name="e">
        /// argument of the event
        /// </param>
        protected void multipleLinesPanel_Paint(object sender, PaintEventArgs e)
        {
            // If any configuration panel is still null, nothing is painted at all, not even the
            // drop frame. The later steps index these panels without checks.
            for (int i = 0; i < configurationPanel.Count(); ++i)
            {
                if (configurationPanel[i] == null)
                {
                    return;
                }
            }

            // for darwing line which connects button and configuration panel
            for (int row = 0; row < this._multipleLinesPanel.RowCount; row++)
            {
                // Each even row is paired with the row two below it. The last row is skipped
                // because it has no next line. For example, with 5 rows, rows 0 and 2 are paired
                // with rows 2 and 4.
                if ((row % 2 != 0) || (row == this._multipleLinesPanel.RowCount - 1))
                {
                    continue;
                }
                // Using the as cast leaves a button null when its cell holds something else or
                // nothing, and the pair is then skipped.
                Button firstBtn = this._multipleLinesPanel.GetControlFromPosition(0, row) as Button;
                Button secondBtn = this._multipleLinesPanel.GetControlFromPosition(0, row + 2) as Button;

                if ((secondBtn != null) && (firstBtn != null))
                {
                    // The line runs from the bottom centre of the upper button to the top centre
                    // of the lower one.
                    Point p1 = new Point(firstBtn.Location.X + firstBtn.Width / 2, firstBtn.Location.Y + firstBtn.Height);
                    Point p2 = new Point(secondBtn.Location.X + secondBtn.Width / 2, secondBtn.Location.Y);
                    using (Pen dashPen = new Pen(Color.Black, 2.0f))
                    {
                        dashPen.DashStyle = DashStyle.Dot;
                        e.Graphics.DrawLine(dashPen, p1, p2);
                    }
                }
            }
            // for drawing connecting lines between panel
            if (this._mlp_moduleLineNum > 1)
            {
                // Starts two rows below the CPU row, so the first connector links the CPU line to
                // the next module line.
                for (int row = MULTILINEPANEL_CPUROW + 2; row < _multipleLinesPanel.RowCount; row++)
                {
                    if (row % 2 != 0) // even rows only
                    {
                        continue;
                    }
                    // Both attach points are panel index 1 on ordinary lines, and the CPU panel's
                    // own index on the CPU line, from GetStartPanelIndexToInsert minus 1.
                    int firstConfigPanelLine = GetStartPanelIndexToInsert(ConversionFromRowNumToModuleLine(row - 2)) - 1;
                    int secondConfigPanelLine = GetStartPanelIndexToInsert(ConversionFromRowNumToModuleLine(row)) - 1;
                    int firstLineIndex = ConversionFromRowNumToModuleLine(row - 2);
                    int secondLineIndex = ConversionFromRowNumToModuleLine(row);

                    //CPU is the exception which should start from expansion module index EXM1M
                    if (firstLineIndex == ConfPanelLineCPU)
                    {
                        // On the CPU line, the connector instead starts at the first panel tagged
                        // "FC6A-EXM1M". If no such panel exists, it stays on the CPU panel.
                        for (int i = 0; i < configurationPanel[firstLineIndex].GetModuleNum(); ++i)
                        {
                            if (string.Equals(configurationPanel[firstLineIndex].GetTagName(i), "FC6A-EXM1M"))
                            {
                                firstConfigPanelLine = i;
                                break;
                            }
                        }
                    }
                    // Panel positions are relative to their configuration panel, so each one is
                    // shifted by that panel's location into table coordinates.
                    Point locPrevPanel = configurationPanel[firstLineIndex].GetLocationRelative(firstConfigPanelLine);
                    locPrevPanel.Offset(configurationPanel[firstLineIndex].Location);
                    Size sizePrevModule = configurationPanel[firstLineIndex].GetModuleSize(firstConfigPanelLine);

                    Point locNextPanel = configurationPanel[secondLineIndex].GetLocationRelative(secondConfigPanelLine);
                    locNextPanel.Offset(configurationPanel[secondLineIndex].Location);
                    Size sizeNextModule = configurationPanel[secondLineIndex].GetModuleSize(secondConfigPanelLine);

                    // The start is the bottom centre of the upper module and the end is the top
                    // centre of the lower one.
                    Point start = new Point((locPrevPanel.X) + sizePrevModule.Width / 2, locPrevPanel.Y + sizePrevModule.Height);
                    Point end = new Point((locNextPanel.X) + sizeNextModule.Width / 2, locNextPanel.Y);

                    // The path is an elbow: down from the start to the mid height, across to the
                    // end's x, then down to the end.
                    Point halfWay = new Point(start.X, (start.Y + end.Y) / 2);
                    Point halfWay2 = new Point(end.X, (start.Y + end.Y) / 2);

                    // The value is Math.Ceiling(1.5) = 2. The horizontal segment starts 2 pixels
                    // to the right of the elbow point.
                    int lineGap = (int)Math.Ceiling(1.5);

                    Point startParallel = new Point(halfWay.X + lineGap, halfWay.Y);

                    // The start moves up and the end moves down by the selection margin scaled by
                    // the editor zoom, truncated by the int cast. For example, a margin of 5 at
                    // zoom 1.5 gives 7.5, which becomes 7 pixels.
                    start.Offset(0, (int)(-MARGINGSIZE_SELECTMOD * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
                    end.Offset(0, (int)(MARGINGSIZE_SELECTMOD * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
                    using (Pen dashPen = new Pen(Color.Black, 3.0f))
                    {
                        e.Graphics.DrawLine(dashPen, start, halfWay);
                        e.Graphics.DrawLine(dashPen, startParallel, halfWay2);
                        e.Graphics.DrawLine(dashPen, halfWay2, end);
                    }
                }
            }
            // dropModuleFrame is nullable. When set, an aqua rectangle marks the drop target on
            // top of the connectors.
            if (this.dropModuleFrame != null)
            {
                using (Pen dashPen = new Pen(Color.Aqua, 3.0f))
                {
                    e.Graphics.DrawRectangle(dashPen, dropModuleFrame.Value);
                }
            }
        }

        /// <summary>
        /// ctrl + F => internal configuration
        /// ctrl + u => update system software
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F opens the configuration dialog only in configuration mode, and not when the
            // selected module is a safety relay. An empty type string from
            // GetSelectedModuleTypeString is passed to that check as it is.
            if (keyData == (Keys.F | Keys.Control))
            {
                if ((MainController.mainForm.EditorMode == EnumEditorMode.ConfigMode) &&
                    (!FC6AExpansionModulesInfo.IsSafetyRelayModule(GetSelectedModuleTypeString())))
                {
                    ShowConfigurationDialog();
                }
            }
            else if (keyData == (Keys.U | Keys.Control))
            {
                // Ctrl+U follows the same enabled rule as the menu item, and calls the handler
                // with null sender and arguments.
                if ((MainController.mainForm.EditorMode == EnumEditorMode.ConfigMode) &&
                    GlobalFunctions.IsSystemSoftwareDownloadEnabled())
                {
                    this.btnUpdateSystemSoftware(null, null);
                }
            }
            // The base class gets the key in every case, including after a dialog or update has
            // run, so its own key handling still applies.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// get the type string of the module selected in the currently selected module configuration panel
        /// </summary>
        /// <returns>module type string of the module selected</returns>
        public string GetSelectedModuleTypeString()
        {
            // The result stays empty when no row is stored, when the row is odd, or when the line
            // has no selected module.
            string typeString = string.Empty;
            if (_mlp_selectRow != NON_SELECTED)
            {
                int selLine = this.ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (selLine != NON_SELECTED)
                {
                    int selModIndex = this.configurationPanel[selLine].GetModuleSelectIndex();
                    // Only an index above NON_SELECT_INDEX counts as a selection, and its tag name
                    // is returned as the module type string.
                    if (selModIndex > ConfigurationPanel.NON_SELECT_INDEX)
                    {
                        typeString = this.configurationPanel[selLine].GetTagName(selModIndex);
                    }
                }
            }
            return typeString;
        }
    }
}
