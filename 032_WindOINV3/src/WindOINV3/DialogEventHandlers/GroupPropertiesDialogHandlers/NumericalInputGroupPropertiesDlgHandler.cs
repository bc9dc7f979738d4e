/*
 * Runs the properties dialog for a group of numerical inputs. Init chooses the title and calls the
 * shared group setup. UpdateDisplayObjectCDC recurses through nested groups, seeds
 * NumericalInputCDC_LocalCopy from the first numerical input it meets, and sends a clone of each
 * numerical input through the view, format and security updates. It then keeps snapshots of the
 * result. BtnOk_Click passes the edited copy, with the default numerical-input settings, to the
 * shared OK logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV4.NV4Converter;
using WindOINV3.PictureManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers.GroupPropertiesDialogHandlers
{
    class NumericalInputGroupPropertiesDlgHandler : NumericalInputPropertiesDlgHandler 
    {
        public NumericalInputGroupPropertiesDlgHandler(List<IComponent> componentList)
        {
            this.componentList = componentList;
            // Holds an empty NumericalInputCDC until the first part replaces it.
            NumericalInputCDC_LocalCopy = new NumericalInputCDC();
            Init();
        }

        private void Init()
        {
            // Any other reported type keeps the earlier dialogTitleString.
            if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "NUMERICALINPUT")
            { 
                dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            }
            InitDataDisplayGroupPropertyDialog(dialogTitleString);
        }

        #region Event Handlers
        protected override void BtnOk_Click(System.Object sender, System.EventArgs e)
        {
            // Overrides the single-part OK handler, so the result goes through the group path with
            // the whole stored list.
            OnOkOfGroupPropertyDialog(this.componentList, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.NumericalInputCDC, NumericalInputCDC_LocalCopy);
        }
        #endregion

        protected override void UpdateDisplayObjectCDC(List<IComponent> selectedComponents)
        {
        
            NumericalInputCDC updatedPartDataCDC = null;
            foreach (IComponent comp in selectedComponents)
            {
                // Groups are not edited themselves; only their OK flag is cleared before the
                // method recurses into their children.
                if (comp as GroupComponent != null)
                {
                    (comp as GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                    UpdateDisplayObjectCDC((comp as GroupComponent).ComponentList);
                    continue;
                }
                else
                {
                    // Seeding happens once, since the flag is a field that this method never
                    // resets.
                    if (!isFirstPartObjectCDC)
                    {
                        this.NumericalInputCDC_LocalCopy = (((comp as PartObjectComponent).partDataCDC as NumericalInputCDC) as BaseCDC).Clone() as NumericalInputCDC;
                        tempNumericalCharacterInputFormatPageStruct = NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;

                        // With ptStart.Y 40 and ptEnd.Y 100 the group height is 60, and Math.Abs
                        // gives the same result if the points are swapped.
                        this.NumericalInputCDC_LocalCopy.IsGroupObjectProperty = true;
                        (this.NumericalInputCDC_LocalCopy.GroupWidth) = Math.Abs(NumericalInputCDC_LocalCopy.ptEnd.X - NumericalInputCDC_LocalCopy.ptStart.X);
                        (this.NumericalInputCDC_LocalCopy.GroupHeight) = Math.Abs(NumericalInputCDC_LocalCopy.ptEnd.Y - NumericalInputCDC_LocalCopy.ptStart.Y);
                       
                        newPartLabelCDC = NumericalInputCDC_LocalCopy;
                        currentDisplaySecurity = NumericalInputCDC_LocalCopy.DisplaySecurity;
                        currentInputSecurity = NumericalInputCDC_LocalCopy.InputSecurity;
                        isFirstPartObjectCDC = true;
                    }

                    // The clone is taken for every part, including the seed, so the seed is
                    // reconciled like the rest.
                    updatedPartDataCDC = (((comp as PartObjectComponent).partDataCDC as NumericalInputCDC) as BaseCDC).Clone() as NumericalInputCDC;

                    UpdatePartObjectCDCForViewTab(updatedPartDataCDC);
                    UpdateDisplayObjectCDCForFormatTab(this.NumericalInputCDC_LocalCopy, updatedPartDataCDC);

                    // The two flags go by ref, so each call sees what earlier parts left in them.
                    Helper.UpadatePartLableCDCForSecurity(currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity,
                                                        true/*No use*/, (updatedPartDataCDC as PartLabelCDC));

                    (comp as PartObjectComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                }
            }
            // Restores the format-page value captured from the first part, replacing whatever the
            // per-part calls left on the local copy.
            NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            this.initialPartLabelCDC = new PartCommonDataCDC(NumericalInputCDC_LocalCopy);
            // Like initialPartLabelCDC, this copy is built after the loop, so it reflects the
            // reconciled settings.
            this.NumericalInputCDC_Original = new NumericalInputCDC(NumericalInputCDC_LocalCopy);
        }
    }
}
