/*
 * Builds the properties dialog for a group of character-input parts. The constructor stores the
 * selection and calls Init, which sets the title and runs the shared group setup.
 * UpdateDisplayObjectCDC seeds one editable settings object from the first part it finds and
 * reconciles every other part against it. BtnOk_Click hands that object, with the application's
 * default character-input settings, to the shared OK handling.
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
    class CharacterInputGroupPropertiesDlgHandler : CharacterInputPropertiesDlgHandler
    {
        public CharacterInputGroupPropertiesDlgHandler(List<IComponent> componentList)
        {
            this.componentList = componentList;
            // The empty object keeps the local copy non-null until a part component is visited and
            // replaces it; if no part is ever visited, it stays in place.
            CharacterInputCDC_LocalCopy = new CharacterInputCDC();
            Init();

        }
        private void Init()
        {
            
            // Only a selection that the screen manager reports as character inputs gets this
            // title; otherwise dialogTitleString keeps its earlier value, and the setup call below
            // still runs.
            if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "CHARACTERINPUT")
            { 
                dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_PROPERTIES_DLG_TITLE_50");
            }
            InitDataDisplayGroupPropertyDialog(dialogTitleString);
        }

        #region Event Handlers
        /// <summary>
        /// Replaces the base OK handler so that the stored list of components, not a single part,
        /// goes to the shared group logic.
        /// </summary>
        protected override void BtnOk_Click(System.Object sender, System.EventArgs e)
        {
            OnOkOfGroupPropertyDialog(this.componentList, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.CharacterInputCDC, CharacterInputCDC_LocalCopy);
        }
        #endregion

        protected override void UpdateDisplayObjectCDC(List<IComponent> selectedComponents)
        {
        
            CharacterInputCDC updatedPartDataCDC = null;
            foreach (IComponent comp in selectedComponents)
            {
                if (comp as GroupComponent != null)
                {
                    ((comp as GroupComponent).partDataCDC as PartLabelCDC).IsOkButtonClickedOnDialog = false;
                    UpdateDisplayObjectCDC((comp as GroupComponent).ComponentList);
                    continue;
                }
                else
                {
                    // isFirstPartObjectCDC is a field shared across the recursion, so for a
                    // selection [G[A, B], C] part A seeds the local copy and B and C are only
                    // reconciled against it.
                    if (!isFirstPartObjectCDC)
                    {
                        this.CharacterInputCDC_LocalCopy = (((comp as PartObjectComponent).partDataCDC as CharacterInputCDC) as BaseCDC).Clone() as CharacterInputCDC;
                        tempNumericalCharacterInputFormatPageStruct = CharacterInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;

                        // The group size is the absolute span of the first part's corner points,
                        // so a part from X 120 to X 40 gives GroupWidth 80 whichever corner is the
                        // start.
                        this.CharacterInputCDC_LocalCopy.IsGroupObjectProperty = true;
                        (this.CharacterInputCDC_LocalCopy.GroupWidth) = Math.Abs(CharacterInputCDC_LocalCopy.ptEnd.X - CharacterInputCDC_LocalCopy.ptStart.X);
                        (this.CharacterInputCDC_LocalCopy.GroupHeight) = Math.Abs(CharacterInputCDC_LocalCopy.ptEnd.Y - CharacterInputCDC_LocalCopy.ptStart.Y);

                        currentDisplaySecurity = this.CharacterInputCDC_LocalCopy.DisplaySecurity;
                        currentInputSecurity = this.CharacterInputCDC_LocalCopy.InputSecurity;

                        newPartLabelCDC = this.CharacterInputCDC_LocalCopy;
                        isFirstPartObjectCDC = true;
                    }

                    // Each part's settings are cloned, so the view-tab, format-tab and security
                    // updates below are given a copy instead of the component's own data.
                    updatedPartDataCDC = (((comp as PartObjectComponent).partDataCDC as CharacterInputCDC) as BaseCDC).Clone() as CharacterInputCDC;

                    UpdatePartObjectCDCForViewTab(updatedPartDataCDC);
                    UpdateDisplayObjectCDCForFormatTab(this.CharacterInputCDC_LocalCopy, updatedPartDataCDC);

                    // The two same-security flags go by ref, so their state carries over from part
                    // to part and across recursion levels.
                    Helper.UpadatePartLableCDCForSecurity(currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity,
                                                        true/*No use*/, (updatedPartDataCDC as PartLabelCDC));

                    (comp as PartObjectComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                    ((comp as PartObjectComponent).partDataCDC as PartLabelCDC).IsOkButtonClickedOnDialog = false;
                }
            }
            // Sets the format-page value back to the one taken from the first part, whatever the
            // per-part calls assigned to that property of the local copy.
            CharacterInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            // Both snapshots are taken after the loop, so they hold the reconciled local copy
            // rather than the first part's raw clone.
            this.initialPartLabelCDC = new PartCommonDataCDC(CharacterInputCDC_LocalCopy);
            this.CharacterInputCDC_Original = new CharacterInputCDC(CharacterInputCDC_LocalCopy);
        }
    }
}
