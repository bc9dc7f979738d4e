/*
 * Prepares the properties dialog for a group of message-switching displays. Init sets the title
 * only when the group is reported as that kind, then the shared setup runs. UpdateDisplayObjectCDC
 * walks the selection depth first and makes a clone of the first part found the dialog's working
 * settings. It then runs a clone of each part through the view-tab, format-tab and security
 * reconciliation. On OK, the working settings go to the shared handler with the default
 * message-switching settings.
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
    class MessageSwitchingDisplayGroupPropertiesDlgHandler : MessageSwitchingDisplayPropertiesDlgHandler
    {
        public MessageSwitchingDisplayGroupPropertiesDlgHandler(List<IComponent> componentList)
        {
            this.componentList = componentList;
            // Placeholder until the first part component is visited and replaces it.
            MessageSwitchingDisplayCDC_LocalCopy = new MessageSwitchingDisplayCDC();
            Init();
        }

        private void Init()
        {
            // The title resource is used only for this reported type; for any other type the
            // earlier dialogTitleString stays.
            if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "MESSAGESWITCHINGDISPLAY")
            { 
                dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            }
            InitDataDisplayGroupPropertyDialog(dialogTitleString);
        }

        #region Event Handlers
        protected override void BtnOk_Click(System.Object sender, System.EventArgs e)
        {
            OnOkOfGroupPropertyDialog(this.componentList, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.MessageSwitchingDisplayCDC, MessageSwitchingDisplayCDC_LocalCopy);
        }
        #endregion

        protected override void UpdateDisplayObjectCDC(List<IComponent> selectedComponents)
        {
            MessageSwitchingDisplayCDC updatedPartDataCDC = null;
            foreach (IComponent comp in selectedComponents)
            {
                // Groups act only as containers here: their OK flag is cleared and the method
                // recurses into their ComponentList.
                if (comp as GroupComponent != null)
                {
                    (comp as GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                    UpdateDisplayObjectCDC((comp as GroupComponent).ComponentList);
                    continue;
                }
                else
                {

                    // Only the first part seeds the local copy; in [C, G[A]] that part is C, and A
                    // is only reconciled against it.
                    if (!isFirstPartObjectCDC)
                    {
                        this.MessageSwitchingDisplayCDC_LocalCopy = (((comp as PartObjectComponent).partDataCDC as MessageSwitchingDisplayCDC) as BaseCDC).Clone() as MessageSwitchingDisplayCDC;
                        tempNumericalCharacterInputFormatPageStruct = MessageSwitchingDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;

                        // The group size is taken from the first part alone, e.g. start X 10 and
                        // end X 70 give GroupWidth 60.
                        this.MessageSwitchingDisplayCDC_LocalCopy.IsGroupObjectProperty = true;
                        (this.MessageSwitchingDisplayCDC_LocalCopy.GroupWidth) = Math.Abs(MessageSwitchingDisplayCDC_LocalCopy.ptEnd.X - MessageSwitchingDisplayCDC_LocalCopy.ptStart.X);
                        (this.MessageSwitchingDisplayCDC_LocalCopy.GroupHeight) = Math.Abs(MessageSwitchingDisplayCDC_LocalCopy.ptEnd.Y - MessageSwitchingDisplayCDC_LocalCopy.ptStart.Y);
                        
                        newPartLabelCDC = MessageSwitchingDisplayCDC_LocalCopy;
                        currentDisplaySecurity = MessageSwitchingDisplayCDC_LocalCopy.DisplaySecurity;
                        currentInputSecurity = MessageSwitchingDisplayCDC_LocalCopy.InputSecurity;
                        isFirstPartObjectCDC = true;
                    }

                    // Every part gets a fresh clone, the first part included, so the first part is
                    // also run against its own seed values.
                    updatedPartDataCDC = (((comp as PartObjectComponent).partDataCDC as MessageSwitchingDisplayCDC) as BaseCDC).Clone() as MessageSwitchingDisplayCDC;

                    UpdatePartObjectCDCForViewTab(updatedPartDataCDC);
                    UpdateDisplayObjectCDCForFormatTab(this.MessageSwitchingDisplayCDC_LocalCopy, updatedPartDataCDC);

                    // The first part's security levels are passed as the reference, and the two
                    // flags go by ref so their state accumulates across all parts and recursion
                    // levels.
                    Helper.UpadatePartLableCDCForSecurity( currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity,
                                                        false/*No use*/, (updatedPartDataCDC as PartLabelCDC));

                    (comp as PartObjectComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                }
            }

            // The first part's format-page value is put back on the local copy after the loop,
            // whatever the per-part calls assigned to it.
            MessageSwitchingDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            // Both snapshots are built from the reconciled local copy, so they reflect the state
            // after the loop rather than the first part's raw clone.
            this.initialPartLabelCDC = new PartCommonDataCDC(MessageSwitchingDisplayCDC_LocalCopy);
            this.MessageSwitchingDisplayCDC_Original = new MessageSwitchingDisplayCDC(MessageSwitchingDisplayCDC_LocalCopy);
        }
    }
}
