/*
 * Drives the properties dialog for a group of message displays. The constructor stores the
 * selection and calls Init, which sets the title and runs the shared group-dialog setup.
 * UpdateDisplayObjectCDC builds one editable settings object from the first message display it
 * finds and passes each message display through the view, format and security updates. BtnOk_Click
 * hands that object to the shared OK handling together with the default message-display settings.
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
    class MessageDisplayGroupPropertiesDlgHandler : MessageDisplayPropertiesDlgHandler
    {
        public MessageDisplayGroupPropertiesDlgHandler(List<IComponent> componentList)
        {
            this.componentList = componentList;
            // The empty object only keeps the local copy non-null; the first part visited replaces
            // it.
            MessageDisplayCDC_LocalCopy = new MessageDisplayCDC();
            Init();
        }

        private void Init()
        {
            // Any other reported group type leaves dialogTitleString as it was, but the setup call
            // below runs either way.
            if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "MESSAGEDISPLAY")
            { 
                dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            }
            InitDataDisplayGroupPropertyDialog(dialogTitleString);
        }

        #region Event Handlers
        protected override void BtnOk_Click(System.Object sender, System.EventArgs e)
        {
            OnOkOfGroupPropertyDialog(this.componentList, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.MessageDisplayCDC, MessageDisplayCDC_LocalCopy);
        }
        #endregion

        protected override void UpdateDisplayObjectCDC(List<IComponent> selectedComponents)
        {
            MessageDisplayCDC updatedPartDataCDC = null;

            foreach (IComponent comp in selectedComponents)
            {
                // A group's own OK flag is cleared and its children are handled by this same
                // method, so parts nested at any depth are reached.
                if (comp as GroupComponent != null)
                {
                    (comp as GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                    UpdateDisplayObjectCDC((comp as GroupComponent).ComponentList);
                    continue;
                }
                else
                {

                    // The flag is a field, so after the first part anywhere in the tree, inside a
                    // group or not, no later part re-seeds the local copy.
                    if (!isFirstPartObjectCDC)
                    {
                        this.MessageDisplayCDC_LocalCopy = (((comp as PartObjectComponent).partDataCDC as MessageDisplayCDC) as BaseCDC).Clone() as MessageDisplayCDC;
                        tempNumericalCharacterInputFormatPageStruct = MessageDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;

                        // Width and height are absolute differences of the first part's corner
                        // points, so a part from Y 90 to Y 30 gives GroupHeight 60.
                        this.MessageDisplayCDC_LocalCopy.IsGroupObjectProperty = true;
                        (this.MessageDisplayCDC_LocalCopy.GroupWidth) = Math.Abs(MessageDisplayCDC_LocalCopy.ptEnd.X - MessageDisplayCDC_LocalCopy.ptStart.X);
                        (this.MessageDisplayCDC_LocalCopy.GroupHeight) = Math.Abs(MessageDisplayCDC_LocalCopy.ptEnd.Y - MessageDisplayCDC_LocalCopy.ptStart.Y);
                       
                        newPartLabelCDC = MessageDisplayCDC_LocalCopy;
                        currentDisplaySecurity = MessageDisplayCDC_LocalCopy.DisplaySecurity;
                        currentInputSecurity = MessageDisplayCDC_LocalCopy.InputSecurity;
                        isFirstPartObjectCDC = true;
                    }

                    // Working on a clone means the tab and security updates are given a copy
                    // rather than the component's own data.
                    updatedPartDataCDC = (((comp as PartObjectComponent).partDataCDC as MessageDisplayCDC) as BaseCDC).Clone() as MessageDisplayCDC;

                    UpdatePartObjectCDCForViewTab(updatedPartDataCDC);
                    UpdateDisplayObjectCDCForFormatTab(this.MessageDisplayCDC_LocalCopy, updatedPartDataCDC);

                    // The first part's security levels, held in fields, are the reference for
                    // every part, and the two flags go by ref so their state accumulates.
                    Helper.UpadatePartLableCDCForSecurity(currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity,
                                                        false/*No use*/, (updatedPartDataCDC as PartLabelCDC));

                    (comp as PartObjectComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
                }
            }
            // Restores the format-page value captured from the first part, whatever the per-part
            // calls assigned to that property of the local copy.
            MessageDisplayCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
            this.initialPartLabelCDC = new PartCommonDataCDC(MessageDisplayCDC_LocalCopy);
            this.MessageDisplayCDC_Original = new MessageDisplayCDC(MessageDisplayCDC_LocalCopy);
        }
    }
}
