/*
 * Sets up the properties dialog for a group of numerical displays. The constructor stores the
 * selection and calls Init for the title and the shared group-dialog setup. UpdateDisplayObjectCDC
 * seeds one editable NumericDisplayCDC from the first numerical display found at any nesting depth
 * and reconciles each numerical display against it. BtnOk_Click forwards that object, with the
 * default numerical-display settings, to the shared OK handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV4.NV4Converter;
using WindOINV3.PictureManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers.GroupPropertiesDialogHandlers
{
    class NumericalDisplayGroupPropertiesDlgHandler : NumericalDisplayPropertiesDldHandler
    {
        public NumericalDisplayGroupPropertiesDlgHandler(List<IComponent> componentList)
        {
            this.componentList = componentList;
            // A blank object, so the local copy is not null before a part is found.
            NumericalDisplayCDC_LocalCopy = new NumericDisplayCDC();
            Init();
        }

        private void Init()
        {
            // The specific title is used only when the screen manager reports the group as
            // numerical displays.
            if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "NUMERICALDISPLAY")
            { 
                dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALDISPLAY_PROPERTIES_DIALOG_TITLE_50");
            }
            InitDataDisplayGroupPropertyDialog(dialogTitleString);
        }

        #region Event Handlers
        protected override void BtnOk_Click(System.Object sender, System.EventArgs e)
        {
            OnOkOfGroupPropertyDialog(this.componentList, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.NumericalDisplayCDC, NumericalDisplayCDC_LocalCopy);
        }
        #endregion

         protected override void UpdateDisplayObjectCDC(List<IComponent> selectedComponents)
         {
        
            NumericDisplayCDC updatedPartDataCDC = null;
            foreach (IComponent comp in selectedComponents)
            {
                // A nested group is handled by recursion on its ComponentList after its own OK
                // flag is cleared.
                if (comp as GroupComponent != null)
                {
                    (comp as GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                    UpdateDisplayObjectCDC((comp as GroupComponent).ComponentList);
                    continue;
                }
                else
                {
                    // Because isFirstPartObjectCDC is shared by all recursion levels, only one
                    // part in the whole selection seeds the local copy.
                    if (!isFirstPartObjectCDC)
                    {
                        this.NumericalDisplayCDC_LocalCopy = (((comp as PartObjectComponent).partDataCDC as NumericDisplayCDC) as BaseCDC).Clone() as NumericDisplayCDC;
                        tempNumericalCharacterInputFormatPageStruct = NumericalDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;

                        // The group size is the first part's span, e.g. ptStart (200, 50) and
                        // ptEnd (80, 110) give GroupWidth 120 and GroupHeight 60.
                        this.NumericalDisplayCDC_LocalCopy.IsGroupObjectProperty = true;
                        (this.NumericalDisplayCDC_LocalCopy.GroupWidth) = Math.Abs(NumericalDisplayCDC_LocalCopy.ptEnd.X - NumericalDisplayCDC_LocalCopy.ptStart.X);
                        (this.NumericalDisplayCDC_LocalCopy.GroupHeight) = Math.Abs(NumericalDisplayCDC_LocalCopy.ptEnd.Y - NumericalDisplayCDC_LocalCopy.ptStart.Y);
                        newPartLabelCDC = NumericalDisplayCDC_LocalCopy;
                        currentDisplaySecurity = NumericalDisplayCDC_LocalCopy.DisplaySecurity;
                        currentInputSecurity = NumericalDisplayCDC_LocalCopy.InputSecurity;
                        isFirstPartObjectCDC = true;
                    }

                    // Each part gets its own clone, so the view, format and security updates are
                    // passed a copy rather than the component's own data.
                    updatedPartDataCDC = (((comp as PartObjectComponent).partDataCDC as NumericDisplayCDC) as BaseCDC).Clone() as NumericDisplayCDC;

                    UpdatePartObjectCDCForViewTab(updatedPartDataCDC);
                    UpdateDisplayObjectCDCForFormatTab(this.NumericalDisplayCDC_LocalCopy, updatedPartDataCDC);

                    // The reference security levels come from the first part, and the two
                    // same-security flags are passed by ref so their value carries across parts.
                    Helper.UpadatePartLableCDCForSecurity(currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity,
                                                        false/*No use*/, (updatedPartDataCDC as PartLabelCDC));

                    (comp as PartObjectComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                }
            }

            // Puts the first part's format-page value back on the local copy after all per-part
            // updates.
            NumericalDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            // The snapshots are taken only now, from the reconciled copy.
            this.initialPartLabelCDC = new PartCommonDataCDC(NumericalDisplayCDC_LocalCopy);
            this.NumericalDisplayCDC_Original = new NumericDisplayCDC(NumericalDisplayCDC_LocalCopy);
        }
    }
}
