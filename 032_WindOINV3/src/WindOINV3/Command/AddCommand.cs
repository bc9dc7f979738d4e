/*
 * Adds components to the active screen as a command that can be undone and redone. The caller
 * first passes the components through SetState, which keeps a cloned snapshot next to the live
 * objects. Execute then prepares each component's entity data and registers its images. It takes
 * the group path when a GROUP component was stored and the list path otherwise. Undo walks the
 * snapshot, records trigger condition settings, removes each component from the object list and
 * the screen, and releases its image, picture and text ID registrations. Redo re-adds the snapshot
 * objects, registers those resources and triggers again, then renews the snapshot through SetState
 * so the next Undo has a new copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DeviceCommunication;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Serialization;
using WindOINV3.Windows;

namespace WindOINV3.Command
{
    /// <summary>
    /// Holds two separate sets of fields: state and components serve plain components and lists,
    /// while component and stateForGroupComponent serve one group. Execute, Undo and Redo each
    /// check which fields are set to decide what to act on.
    /// </summary>
    public class AddCommand : ICommand
    {
        #region Private Members

        /// <summary>
        /// Cloned snapshot of the added components. Undo removes these objects and Redo re-adds
        /// them, after which Redo replaces it with a new clone. The GROUP branch of SetState leaves
        /// it untouched.
        /// </summary>
        private DataComponents<IComponent> state;
        /// <summary>
        /// Trigger condition settings gathered during Undo for each snapshot component. Redo
        /// registers triggers again only when this list is non-empty. Undo swaps in a new list each
        /// time, so it holds only the settings of the latest Undo.
        /// </summary>
        private List<TriggerConditionSettingCDC> triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();

        /// <summary>
        /// Live components that Execute iterates on the list path. SetState sets it to the caller's
        /// own list, and SetComponent sets it to a clone.
        /// </summary>
        private DataComponents<IComponent> components;
        /// <summary>
        /// Live GROUP component for the group path, read by ExecuteCommandForGroupComponent and the
        /// helpers it calls.
        /// </summary>
        private IComponent component;
        /// <summary>
        /// Cloned snapshot of the GROUP component. When it is non-null, Execute takes the group
        /// path, and Undo and Redo act on it after any list snapshot.
        /// </summary>
        private IComponent stateForGroupComponent; 

        #endregion

        #region Public Methods

        /// <summary>
        /// Records a single component for the command. A GROUP goes to the group-path fields, so
        /// Execute later uses ExecuteCommandForGroupComponent. Any other type replaces both lists
        /// with new one-item lists, dropping whatever was set before.
        /// </summary>
        public void SetState(IComponent component)
        {
	        // For Group object, also should save original component in order to avoid group entity existed by child entity both.
            if (component.ComponentType == "GROUP")
            {
                // The clone is what Undo deletes and Redo re-adds, while the live reference is
                // what Execute initializes.
                this.stateForGroupComponent = ((ICloneable)component).Clone() as IComponent;
                this.component = component;
            }
            else
            {
                components = new DataComponents<IComponent>();
                state = new DataComponents<IComponent>();
				// The snapshot is a clone taken at this call, so Undo and Redo act on the
				// component as it was at this point and not on the live object in components.
				state.List.Add(((ICloneable)component).Clone() as IComponent);
                components.List.Add(component);
            }
        }

        /// <summary>
        /// To Set the State for the ZOrder
        /// </summary>
        /// <param name="component"></param>
        /// <param name="UpDown"></param>
        public void SetState(IComponent component, Boolean UpDown)
        {
        }

        /// <summary>
        /// To Set the State for the ZOrder
        /// </summary>
        /// <param name="lstcomponents"></param>
        /// <param name="UpDown"></param>
        public void SetState(List<IComponent> lstcomponents, Boolean UpDown)
        {
        }

        /// <summary>
        /// List form of SetState: the snapshot is a clone of the list, and the live list is the
        /// caller's own object. Redo calls this with its own snapshot to renew the copy after
        /// re-adding.
        /// </summary>
        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            this.state = lstcomponents.clone();
            components = lstcomponents;
        }

        public void SetState(IComponent component1, IComponent component2)
        { }

        /// <summary>
        /// Replaces the live list with the result of clone(), so Execute then iterates that list
        /// instead of the caller's list object. The snapshot is left as it is.
        /// </summary>
        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {
            this.components = lstcomponents.clone();
        }

        /// <summary>
        /// Sets the group-path component reference to null; the argument is not stored.
        /// </summary>
        public void SetComponent(IComponent component)
        {
            this.component = null;
        }



        /// <summary>
        /// Reverses the state of the DrawingComponent
        /// </summary>
        public void Undo()
        {
            // Called before any row is deleted from the object list below.
            ObjectListManager.Default.LostFocus(true, true);

            if(state!=null)
            {
                // A new list for each Undo, so settings from an earlier Undo of this command are
                // not carried into the next Redo.
                triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();
                foreach (IComponent component in state.List)
                {
                    // Trigger settings are collected before PerformUndoOperation removes the
                    // component, filling the list that Redo later reads through the same ref
                    // parameter.
                    WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(component, ref triggerConditionSettingCDCListForRedo, true);
                    PerformUndoOperation(component);
                }
            }

            //For group component. Original component should be deleted separately.
            if (stateForGroupComponent != null)
            {
                // Runs after the list snapshot, so when both are set, the list components are
                // removed first.
                PerformUndoOperation(stateForGroupComponent);
            }
        }

        /// <summary>
        /// Removes one component from the object list and the active screen, then releases its
        /// resources by type. The if/else chain is tested from the top, so a component matching an
        /// earlier type test never reaches a later branch. It ends by clearing the selection,
        /// flagging the draw site and notifying observers, once for each component.
        /// </summary>
        private void PerformUndoOperation(IComponent component)
        {
            // Text is checked while the component is still on the screen and in the object list.
            WNVScreenEntityManager.Default.CheckTextForUndoRedo(component);
            ObjectListManager.Default.DeleteRow(component);
            WNVManager.Default.ActiveScreen.GetComponent().DeleteComponent(component);

            //This line needs to be modified if new components are added which uses Image as well as text id.
            WNVScreenEntityManager.Default.SetImageTypeToComponent(component);

            if (component is FillComponent)
            {
                // The selection rectangle is looked up from the fill's paint point and removed
                // first; then the point itself is removed from FillPointsList.
                WNVManager.Default.ActiveScreen.FillPointsSelectionRect.Remove(WNVManager.Default.ActiveScreen.getFillRectFromPoint((component as FillComponent).SelectedPaintPoint));
                WNVManager.Default.ActiveScreen.FillPointsList.Remove((component as FillComponent).SelectedPaintPoint);
            }
            else if (component is TextComponent)
            {
                TextCDC textCDC = (component as TextComponent).TextCDC as TextCDC;
                // Only text components using the text browser hold a counted text ID. For example,
                // a TextID of 12 is converted to the int 12 and its used count is lowered with
                // ONLYCOUNTDOWN.
                if((component as TextComponent).TextCDC.UseTextBrowser== eCheckState.E_CHECKED)
                {
                    //Remove text id from TextIdList is remaining for text id used for text browser
                    int textId = Convert.ToInt32(textCDC.TextID);
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, textId, UsedIDCntFlg.ONLYCOUNTDOWN);
                }
                
            }
            else if (component is PartObjectComponent)
            {
                PartLabelCDC partDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
                // A LINECHART never reaches the UseTextBrowser test below; its own test sits
                // inside this branch. FindIndex returns 0 or more only when at least one Y scale
                // matches.
                if(component.ComponentType == "LINECHART")
                {
                    //If for any of X/Y scales TextManager selected, then only call text unregistration for LINECHART.
                    if(((LineChartCDC)partDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED ||
                        ((LineChartCDC)partDataCDC).AxisData.YAxisData.LstYScaleData.FindIndex(u=>u.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED) >=0)
                        {
                            WNVScreenEntityManager.Default.UnRegisterTextID(component);
                        }
                }
                else if ((component as PartObjectComponent).partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    // Other part types release their text ID only when UseTextBrowser is checked.
                    WNVScreenEntityManager.Default.UnRegisterTextID(component);
                }
                // Image release is chosen separately from text release. Potentiometers go through
                // their representation, keypads release each sub-component's image properties, and
                // every other part type releases its own.
                if (component.ComponentType == "POTENTIOMETER")
                {
                    UnregisterImageForPotentiometer(component);
                }
                else if (component.ComponentType == "KEYPAD")
                {
					// Each keypad sub-component is cast to ShapeComponent to reach its
					// PartLabelCDC.
					foreach(IComponent subComp in (component as KeyPadComponent).subComponentsList)
                    {
                        PartLabelCDC subPartDataCDC = (subComp as ShapeComponent).partDataCDC as PartLabelCDC;
                        WNVScreenEntityManager.Default.UnregisterImageProperties(subPartDataCDC); 
                    }
                }
                else
                {
                    WNVScreenEntityManager.Default.UnregisterImageProperties(partDataCDC);
                }
            }
            else if (component is GroupComponent)
            {
                // Groups release their children's registrations through recursion instead of the
                // group's own partDataCDC.
                UnRegisterImageAndTextIDFromGroupComponent(component);
            }
             else if (component is PictureComponent)
            {
                // The picture ID is narrowed to UInt16 before unregistering; Redo uses the same
                // cast when it registers the picture again.
                PictureManager.PictureManager.Default.UnRegisterPicture((component as PictureComponent).PDBitmapCDC, (UInt16)(component as PictureComponent).PDBitmapCDC.PictureID, false, "");
            }
            // Selection is cleared for each removed component, so undoing several components
            // notifies observers once for each one.
            WNVManager.Default.ActiveScreen.SelectedEntity = null;
            WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated = true;
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
        }
        /// <summary>
        /// Uses the same lookup by OFF image ID as RegisterImageForPotentiometer, but unregisters
        /// the flange and each switch representation instead. A null or non-complex representation
        /// releases nothing.
        /// </summary>
        private void UnregisterImageForPotentiometer(IComponent component)
        {
            Representation representation = null;
            // The current part name is set first because the lookup on the next line reads it back
            // through GetPartCurrentName.
            RepManager.RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            representation = RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(), (int)(component as PartObjectComponent).partDataCDC.OFFImageID);
            if (representation != null)
            {
                if (representation is ComplexRepresentation)
                {
                    if ((representation as ComplexRepresentation).FlangeRepresentation != null)
                    {
                        RepManager.RepresentationManager.Default.UnregisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, eEntityType.E_POTENTIOMETER);
                    }
                    if ((representation as ComplexRepresentation).SwitchArray.Length != 0)
                    {
                        foreach (RMSwitch value in (representation as ComplexRepresentation).SwitchArray)
                        {
                            RepManager.RepresentationManager.Default.UnregisterRepresentation((ushort)value.SwitchRepresentation.Id, eEntityType.E_POTENTIOMETER);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unregister Image and TextId From Group Component
        /// Recursive call if GroupComponent found in GroupComponent.ComponentList
        /// </summary>
        /// <param name="component"></param>
        private void UnRegisterImageAndTextIDFromGroupComponent(IComponent component)
        {
            // Walks the group's children depth first. Nested groups recurse, and only non-group
            // children release pictures, image properties and text IDs. For example, a group
            // holding a picture and a subgroup with a key button releases the picture, then
            // recurses and releases the key button.
            foreach (IComponent GroupComp in (component as GroupComponent).ComponentList)
            {
                if (GroupComp is GroupComponent)
                {
                    UnRegisterImageAndTextIDFromGroupComponent(GroupComp); //recursive call
                }
                else
                {
                    if (GroupComp is PictureComponent)
                    {
                        PictureManager.PictureManager.Default.UnRegisterPicture((GroupComp as PictureComponent).PDBitmapCDC, (UInt16)(GroupComp as PictureComponent).PDBitmapCDC.PictureID, false, "");
                    }
                    else if (GroupComp is PartObjectComponent)
                    {
                        PartLabelCDC partCDC = (GroupComp as PartObjectComponent).partDataCDC as PartLabelCDC;

                        // These five types release images through a representation lookup keyed by
                        // their own EntityType instead of through UnregisterImageProperties.
                        if (GroupComp.ComponentType == "ALARMLOGDISPLAY" || GroupComp.ComponentType == "ALARMLISTDISPLAY" || GroupComp.ComponentType == "VIDEODISPLAY" ||
                            GroupComp.ComponentType == "DATALOGDISPLAY" || GroupComp.ComponentType == "LINECHART")
                        {
                            RepManager.RepresentationManager.Default.SetPartCurrentName(partCDC.EntityType);
                            Representation representation = RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(), (int)partCDC.OFFImageID);
                            if (representation != null)
                            {
                                if (representation is ComplexRepresentation)
                                {
                                    // ImageType decides what is released: REPRESENTATION releases
                                    // the flange, and a picture image releases both the OFF and ON
                                    // picture IDs. A simple representation or any other ImageType
                                    // releases nothing here.
                                    if (partCDC.ImageType == eImageType.REPRESENTATION)
                                    {
                                        RepManager.RepresentationManager.Default.UnregisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, partCDC.EntityType);
                                    }
                                    else if (partCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                                    {
                                        PictureManager.PictureManager.Default.UnRegisterPicture(partCDC, (UInt16)partCDC.OFFImageID);
                                        PictureManager.PictureManager.Default.UnRegisterPicture(partCDC, (UInt16)partCDC.ONImageID);
                                    }
                                }
                            }
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.UnregisterImageProperties(partCDC);
                        }
                    }
                    // Text IDs are released for every non-group child, whatever its type, after
                    // its images.
                    WNVScreenEntityManager.Default.UnRegisterTextID(GroupComp);
                }
            }
        }
        /// <summary>
        /// Restores the previously reveresed state of the DrawingComponent
        /// </summary>
        public void Redo()
        {
            // Redo re-adds the snapshot objects themselves, not the live components that Execute
            // worked on, and then takes a new snapshot from them.
            if (state != null)
            {
                // Cleared before the loop, so the per-component CheckBeforeUndoRedo calls start
                // from a false flag.
                UndoRedoManager.Default.hasMessageDisplayed = false;
                int newTrgrCondID = 0;//We are using same id to Check Duplicate Trigger conditions, please Note
                foreach (IComponent component in state.List)
                {
                    // Triggers are registered again only if the last Undo collected settings.
                    // newTrgrCondID is passed by ref, so each component's call starts from the
                    // value the previous call left.
                    if (triggerConditionSettingCDCListForRedo.Count > 0)
                    {
                        WNVScreenEntityManager.Default.RegisterTrigerConditionForUndoRedo(component, ref newTrgrCondID, ref triggerConditionSettingCDCListForRedo, false);
                    }
                    UndoRedoManager.Default.CheckBeforeUndoRedo(component);
                    PerformRedoOperation(component);
                    // Text is displayed after the component is back on the screen.
                    WNVManager.Default.DisplayTextForUndoRedo(component);
                }
                // Renews the snapshot: the objects just re-added become the live list, and a new
                // clone of them becomes the snapshot that the next Undo walks.
                SetState(state);
                ObjectListManager.Default.RefreshSelectionForUpDown(state.List, false, false);
            }
            if (stateForGroupComponent != null)
            {
                PerformRedoOperation(stateForGroupComponent);
                // Renews the group snapshot the same way. When the re-added object's type is
                // GROUP, SetState clones it into stateForGroupComponent and keeps the re-added
                // object as the live component.
                SetState(stateForGroupComponent);
                ObjectListManager.Default.RefreshSelectionForUpDown(new List<IComponent> { stateForGroupComponent }, false, false);
            }
            // Observers are notified once at the end, even when neither snapshot is set.
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);

        }

        /// <summary>
        /// Static: it reads only its argument and the shared managers, none of this command's
        /// fields.
        /// </summary>
        private static void PerformRedoOperation(IComponent component)
        {
            // Text IDs are adjusted for duplicates before the component is added to the screen.
            WNVScreenEntityManager.Default.IncrementTextIDForDuplicateComponent(component);
            WNVManager.Default.ActiveScreen.GetComponent().AddComponent(component);
            ObjectListManager.Default.AddRow(component, false, 0);

            WNVScreenEntityManager.Default.SetImageTypeToComponent(component);

            if (component is GroupComponent)
            {
                WNVScreenEntityManager.Default.SetImagePropertiesForGroup(component);
            }
            else if (component is PartObjectComponent)
            {
                // Same registration call that Execute uses for part objects, with a new
                // PartLabelCDC as the first argument.
                WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), (component as PartObjectComponent).partDataCDC as PartLabelCDC);
            }
            else if (component is PictureComponent)
            {
                PictureManager.PictureManager.Default.RegisterPicture((component as PictureComponent).PDBitmapCDC, (UInt16)((component as PictureComponent).PDBitmapCDC.PictureID));
            }
            // Re-added components are marked selected, and each one's device addresses are
            // validated in a single-item list.
            component.IsSelected = true;
            WNVScreenEntityManager.Default.ValidateAndReplaceDeviceAddressForComponent(new List<IComponent> { component });
        }

        /// <summary>
        /// Returns only the list snapshot, never the group snapshot, so this is null on a command
        /// that only received a GROUP through SetState.
        /// </summary>
        public object GetState()
        {
            return state;
        }

        /// <summary>
        /// Execute path for the single stored group-path component. Part types are prepared once
        /// with actor E_USER and flagged IsInitialized; later runs use the REDO actor and register
        /// image properties. Types not listed only clear IsUserGrouped.
        /// </summary>
        public void ExecuteCommandForGroupComponent()
        {
            switch (component.ComponentType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "LINECHART":
                case "GOTOSCREENBUTTON":
                case "NUMERICALDISPLAY":
                case "WORDBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "MULTISTATELAMP":
                case "MESSAGEDISPLAY":
                case "CHARACTERINPUT":
                case "NUMERICALINPUT":
                case "MESSAGESWITCHINGDISPLAY":
                case "CALENDAR":
                case "PIECHART":
                case "BARCHART":
                case "METER":
                case "POTENTIOMETER":
                    {
                        // IsInitialized separates the first execution from later ones. It is set
                        // true only at the end of this branch, so an exception before that leaves
                        // the next run on the E_USER branch.
                        if (!(component as PartObjectComponent).partDataCDC.IsInitialized)
                        {
                            WNVScreenEntityManager.Default.PreCreateEntity((component as PartObjectComponent).partDataCDC as PartLabelCDC, eActor.E_USER);

                            if (component.ComponentType != "POTENTIOMETER")
                            {
                                WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), (component as PartObjectComponent).partDataCDC as PartLabelCDC);
                            }
                            else
                            {
                                // On the first run, potentiometers register their flange and
                                // switch representations instead of image properties; on later
                                // runs they use SetImageProperties like the other types.
                                RegisterImageForPotentiometerForGroupComponent();
                            }
                            (component as PartObjectComponent).partDataCDC.IsInitialized = true;
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.PreCreateEntity((component as PartObjectComponent).partDataCDC as PartLabelCDC, eActor.REDO);
                            WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), (component as PartObjectComponent).partDataCDC as PartLabelCDC);
                        }

                        break;
                    }
                case "KEYPAD":
                    {
                        if (!(component as KeyPadComponent).partDataCDC.IsInitialized)
                        {
                            WNVScreenEntityManager.Default.PreCreateEntity((component as KeyPadComponent).partDataCDC as PartLabelCDC, eActor.E_USER);
                            foreach (IComponent comp in (component as KeyPadComponent).subComponentsList)
                            {
                                // Each sub-component's CDC is cloned and the clone is passed to
                                // SetImageProperties. After the loop,
                                // SetDialogControlCDCValuesToCompList applies the keypad's label
                                // data to the sub-component list.
                                PartLabelCDC subPartDataCDC = (comp as PartObjectComponent).partDataCDC.Clone() as PartLabelCDC;
                                WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), subPartDataCDC);
                            }
                            (component as KeyPadComponent).SetDialogControlCDCValuesToCompList((component as KeyPadComponent).subComponentsList, (component as KeyPadComponent).partDataCDC as PartLabelCDC);
                            (component as KeyPadComponent).partDataCDC.IsInitialized = true;
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.PreCreateEntity((component as KeyPadComponent).partDataCDC as PartLabelCDC, eActor.REDO);
                            foreach (IComponent comp in (component as KeyPadComponent).subComponentsList)
                            {
                                PartLabelCDC subPartDataCDC = (comp as PartObjectComponent).partDataCDC.Clone() as PartLabelCDC;
                                WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), subPartDataCDC);
                            }
                            (component as KeyPadComponent).SetDialogControlCDCValuesToCompList((component as KeyPadComponent).subComponentsList, (component as KeyPadComponent).partDataCDC as PartLabelCDC);
                        }

                        break;
                    }
                case "GROUP":
                    {
                        // IsUserGrouped decides whether the group entity is pre-created. When it
                        // is false, the entity is created and the child colors are set. When it is
                        // true, the flag is only cleared, so the next command starts from false.
                        if (!WNVScreenEntityManager.Default.IsUserGrouped)
                        {
                            WNVScreenEntityManager.Default.PreCreateEntityForGroupComponent(component);
                            //Set Color Properties LastSelected for group component while undo after ungrouping.
                            SetColorlastSelectedPropertyForGroupComponentWhileAddingGroupComponent(component.ComponentType);
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.IsUserGrouped = false;
                        }

                        // For a group with a selector switch or potentiometer, the On colors and
                        // pattern of the last such child are copied into both the On and Off
                        // settings of each KEYBUTTON child. For example, a red On fore color makes
                        // every key button's Off and On fore color red. With no such child, an
                        // empty Color and BLACK are copied.
                        if (WNVScreenEntityManager.Default.IsGroupSelectorSwitch(component) || WNVScreenEntityManager.Default.IsGroupPotentiometer(component))
                        {
                            Color onOrSwitchForeColorTemp = new Color();
                            Color onOrSwitchBackColorTemp = new Color();
                            ePattern switchPatternTemp = ePattern.BLACK;
                            foreach (IComponent comp in (component as GroupComponent).ComponentList)
                            {
                                if (comp is SelectorSwitchComponent || comp is PotentiometerComponent)//For potentiometer property update during Redo/Undo/Copy-Paste on group.
                                {
                                    onOrSwitchForeColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor;
                                    onOrSwitchBackColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor;
                                    switchPatternTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern;
                                }
                            }
                            foreach (IComponent comp in (component as GroupComponent).ComponentList)
                            {
                                if (comp.ComponentType == "KEYBUTTON")
                                {
                                    (comp as PartObjectComponent).partDataCDC.OffOrFlangeForeColor = onOrSwitchForeColorTemp;
                                    (comp as PartObjectComponent).partDataCDC.OffOrFlangeBackColor = onOrSwitchBackColorTemp;
                                    (comp as PartObjectComponent).partDataCDC.OffOrFlangePattern = switchPatternTemp;
                                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor = onOrSwitchForeColorTemp;
                                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor = onOrSwitchBackColorTemp;
                                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern = switchPatternTemp;
                                }
                            }
                        }

                        break;
                    }
                // Types not listed here, including PICTUREDISPLAY, DATALOGDISPLAY and
                // QRCODEDISPLAY, only clear IsUserGrouped on this path.
                default:
                    WNVScreenEntityManager.Default.IsUserGrouped = false;
                    break;
            }

            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
        }
        /// <summary>
        /// The path depends on whether a group snapshot exists, not on the list contents, so a
        /// group set through SetState(IComponent) takes precedence over any list.
        /// </summary>
        public void Execute()
        {
            if(stateForGroupComponent!=null)
            {
                ExecuteCommandForGroupComponent();
            }
            else
            {
                ExecuteForOtherThanGroupComponent();
            }
        }

        /// <summary>
        /// Prepares each component of the live list. IsUserGrouped is read inside the loop but
        /// cleared only once after it, so the flag applies to the whole batch.
        /// </summary>
        private void ExecuteForOtherThanGroupComponent()
        {
            // For individual/multiple components
            foreach (IComponent component in components.List)
            {
                switch (component.ComponentType)
                {
                    case "BITBUTTON":
                    case "KEYBUTTON":
                    case "PILOTLAMP":
                    case "LINECHART":
                    case "GOTOSCREENBUTTON":
                    case "NUMERICALDISPLAY":
                    case "WORDBUTTON":
                    case "PRINTBUTTON":
                    case "MULTIBUTTON":
                    case "MULTISTATELAMP":
                    case "MESSAGEDISPLAY":
                    case "CHARACTERINPUT":
                    case "NUMERICALINPUT":
                    case "PICTUREDISPLAY":
                    case "DATALOGDISPLAY":
                    case "MESSAGESWITCHINGDISPLAY":
                    case "CALENDAR":
                    case "PIECHART":
                    case "BARCHART":
                    case "METER":
                    case "POTENTIOMETER":
                    case "QRCODEDISPLAY":
                        {
                            if (!(component as PartObjectComponent).partDataCDC.IsInitialized)
                            {
                                // For components that came from user grouping, entity pre-creation
                                // is skipped, but images are still registered and IsInitialized is
                                // still set.
                                if (!WNVScreenEntityManager.Default.IsUserGrouped)
                                {
                                    WNVScreenEntityManager.Default.PreCreateEntity((component as PartObjectComponent).partDataCDC as PartLabelCDC, eActor.E_USER);
                                }
                                if (component.ComponentType != "POTENTIOMETER")
                                {
                                    WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), (component as PartObjectComponent).partDataCDC as PartLabelCDC);
                                }
                                else
                                {
                                    // Passes the loop's component explicitly, whereas the group
                                    // path's variant reads the component field.
                                    RegisterImageForPotentiometer(component);
                                }
                                (component as PartObjectComponent).partDataCDC.IsInitialized = true;
                            }
                            else
                            {
                                if (!WNVScreenEntityManager.Default.IsUserGrouped)
                                {
                                    WNVScreenEntityManager.Default.PreCreateEntity((component as PartObjectComponent).partDataCDC as PartLabelCDC, eActor.REDO);
                                }
                                WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), (component as PartObjectComponent).partDataCDC as PartLabelCDC);
                            }
                            break;
                        }
                    case "KEYPAD":
                        {
                            // Same two-phase pattern as above for keypads, with each
                            // sub-component's CDC cloned before SetImageProperties and
                            // IsInitialized set only on the first run.
                            if (!(component as KeyPadComponent).partDataCDC.IsInitialized)
                            {
                                if (!WNVScreenEntityManager.Default.IsUserGrouped)
                                {
                                    WNVScreenEntityManager.Default.PreCreateEntity((component as KeyPadComponent).partDataCDC as PartLabelCDC, eActor.E_USER);
                                }
                                foreach (IComponent comp in (component as KeyPadComponent).subComponentsList)
                                {
                                    PartLabelCDC subPartDataCDC = (comp as PartObjectComponent).partDataCDC.Clone() as PartLabelCDC;
                                    WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), subPartDataCDC);
                                }
                                (component as KeyPadComponent).SetDialogControlCDCValuesToCompList((component as KeyPadComponent).subComponentsList, (component as KeyPadComponent).partDataCDC as PartLabelCDC);
                                (component as KeyPadComponent).partDataCDC.IsInitialized = true;
                            }
                            else
                            {
                                if (!WNVScreenEntityManager.Default.IsUserGrouped)
                                {
                                    WNVScreenEntityManager.Default.PreCreateEntity((component as KeyPadComponent).partDataCDC as PartLabelCDC, eActor.REDO);
                                }
                                foreach (IComponent comp in (component as KeyPadComponent).subComponentsList)
                                {
                                    PartLabelCDC subPartDataCDC = (comp as PartObjectComponent).partDataCDC.Clone() as PartLabelCDC;
                                    WNVScreenEntityManager.Default.SetImageProperties(new PartLabelCDC(), subPartDataCDC);
                                }
                                (component as KeyPadComponent).SetDialogControlCDCValuesToCompList((component as KeyPadComponent).subComponentsList, (component as KeyPadComponent).partDataCDC as PartLabelCDC);
                            }
                            break;
                        }
                    // On the list path, groups only copy switch colors to key buttons; no entity
                    // is pre-created for them here.
                    case "GROUP":
                        {
                            if (WNVScreenEntityManager.Default.IsGroupSelectorSwitch(component) || WNVScreenEntityManager.Default.IsGroupPotentiometer(component))
                            {
                                //Fetch On/Off Color properties of previous component.
                                Color onOrSwitchForeColorTemp = new Color();
                                Color onOrSwitchBackColorTemp = new Color();
                                ePattern switchPatternTemp = ePattern.BLACK;
                                // The loop keeps overwriting, so the last selector switch or
                                // potentiometer in ComponentList supplies the colors.
                                foreach (IComponent comp in (component as GroupComponent).ComponentList)
                                {
                                    if (comp is SelectorSwitchComponent || comp is PotentiometerComponent)//For potentiometer property update during Redo/Undo/Copy-Paste on group.
                                    {
                                        onOrSwitchForeColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor;
                                        onOrSwitchBackColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor;
                                        switchPatternTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern;
                                    }
                                }
                                foreach (IComponent comp in (component as GroupComponent).ComponentList)
                                {
                                    if (comp.ComponentType == "KEYBUTTON")
                                    {
                                        (comp as PartObjectComponent).partDataCDC.OffOrFlangeForeColor = onOrSwitchForeColorTemp;
                                        (comp as PartObjectComponent).partDataCDC.OffOrFlangeBackColor = onOrSwitchBackColorTemp;
                                        (comp as PartObjectComponent).partDataCDC.OffOrFlangePattern = switchPatternTemp;
                                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor = onOrSwitchForeColorTemp;
                                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor = onOrSwitchBackColorTemp;
                                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern = switchPatternTemp;
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            // Cleared after the whole batch, so every component in this call saw the same flag
            // value.
            WNVScreenEntityManager.Default.IsUserGrouped = false;
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
        }

        /// <summary>
        /// Looks up the potentiometer's representation from its OFF image ID, then registers its
        /// flange and every switch. A missing or simple representation is skipped.
        /// </summary>
        private void RegisterImageForPotentiometer(IComponent component)
        {
            Representation representation = null;
            // The current part name must be set before GetParticularRepresentation reads it back
            // on the next line.
            RepManager.RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            representation = RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(), (int)(component as PartObjectComponent).partDataCDC.OFFImageID);
            if (representation != null)
            {
                if (representation is ComplexRepresentation)
                {
                    // Flange and switch IDs are narrowed to ushort before registering. A null
                    // flange is skipped while the switches are still registered.
                    if ((representation as ComplexRepresentation).FlangeRepresentation != null)
                    {
                        RepManager.RepresentationManager.Default.RegisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, eEntityType.E_POTENTIOMETER);
                    }
                    if ((representation as ComplexRepresentation).SwitchArray.Length != 0)
                    {
                        foreach (RMSwitch value in (representation as ComplexRepresentation).SwitchArray)
                        {
                            RepManager.RepresentationManager.Default.RegisterRepresentation((ushort)value.SwitchRepresentation.Id, eEntityType.E_POTENTIOMETER);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Set color LastSelected Property for Group Component While undo the removal of the Group componet after ungrouping.
        /// Alarm display -->Last On/ON Color
        /// Key button -->Last OFF/OFF Color
        /// </summary>
        /// <param name="componentType"></param>
        private void SetColorlastSelectedPropertyForGroupComponentWhileAddingGroupComponent(String componentType)
        {
            // Reads the component field, not a parameter. If IsGroupComponent matches, the On
            // colors of the last alarm log, alarm list, video, data log or line chart child are
            // copied into both the On and Off settings of each KEYBUTTON child. Otherwise a keypad
            // group passes its own properties down, and a group that is neither stays unchanged.
            if (WNVScreenEntityManager.Default.IsGroupComponent(component, componentType))
            {
                Color onOrSwitchForeColorTemp = new Color();
                Color onOrSwitchBackColorTemp = new Color();
                ePattern switchPatternTemp = ePattern.BLACK;
                foreach (IComponent comp in (component as GroupComponent).ComponentList)
                {
                    if (comp is AlarmLogDisplayComponent || comp is AlarmListDisplayComponent || comp is VideoDisplayComponent ||
                        comp is DataLogDisplayComponent || comp is LineChartComponent)
                    {
                        onOrSwitchForeColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor;
                        onOrSwitchBackColorTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor;
                        switchPatternTemp = (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern;
                    }
                }
                foreach (IComponent comp in (component as GroupComponent).ComponentList)
                {
                    if (comp.ComponentType == "KEYBUTTON")
                    {
                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor = onOrSwitchForeColorTemp;
                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor = onOrSwitchBackColorTemp;
                        (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern = switchPatternTemp;
                        (comp as PartObjectComponent).partDataCDC.OffOrFlangeForeColor = onOrSwitchForeColorTemp;
                        (comp as PartObjectComponent).partDataCDC.OffOrFlangeBackColor = onOrSwitchBackColorTemp;
                        (comp as PartObjectComponent).partDataCDC.OffOrFlangePattern = switchPatternTemp;
                    }
                }
            }
            else if((component as GroupComponent).partDataCDC.EntityType== eEntityType.E_KEYPAD)
            {
                SetKeypadPropertiesToSubKeyButtons(component);
            }
        }

        /// <summary>
        /// Copies the group's Off colors and pattern into both the Off and On settings of each
        /// KEYBUTTON child, along with font, text style, magnification, OFF label color and outline
        /// font size. For example, an Off back color of gray gives every key button gray in both
        /// states. Other children are untouched.
        /// </summary>
        private static void SetKeypadPropertiesToSubKeyButtons(IComponent component)
        {
            foreach (IComponent comp in (component as GroupComponent).ComponentList)
            {
                if (comp.ComponentType == "KEYBUTTON")
                {
                    //Inherit properties of Group component to its child components. 
                    (comp as PartObjectComponent).partDataCDC.OffOrFlangeForeColor = (component as GroupComponent).partDataCDC.OffOrFlangeForeColor;                    
                    (comp as PartObjectComponent).partDataCDC.OffOrFlangeBackColor = (component as GroupComponent).partDataCDC.OffOrFlangeBackColor;
                    (comp as PartObjectComponent).partDataCDC.OffOrFlangePattern = (component as GroupComponent).partDataCDC.OffOrFlangePattern;
                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchForeColor = (component as GroupComponent).partDataCDC.OffOrFlangeForeColor;
                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchBackColor = (component as GroupComponent).partDataCDC.OffOrFlangeBackColor;
                    (comp as PartObjectComponent).partDataCDC.OnOrSwitchPattern = (component as GroupComponent).partDataCDC.OffOrFlangePattern;
                    (comp as PartObjectComponent).partDataCDC.FontIndex = (component as GroupComponent).partDataCDC.FontIndex;
                    (comp as PartObjectComponent).partDataCDC.FontSizeIndex = (component as GroupComponent).partDataCDC.FontSizeIndex;
                    (comp as PartObjectComponent).partDataCDC.FontName = (component as GroupComponent).partDataCDC.FontName;
                    (comp as PartObjectComponent).partDataCDC.TextStyle = (component as GroupComponent).partDataCDC.TextStyle;
                    (comp as PartObjectComponent).partDataCDC.WidthMagnification = (component as GroupComponent).partDataCDC.WidthMagnification;
                    (comp as PartObjectComponent).partDataCDC.HeightMagnification = (component as GroupComponent).partDataCDC.HeightMagnification;
                    ((PartLabelCDC)(comp as PartObjectComponent).partDataCDC).OFFLabelColor = ((PartLabelCDC)(component as GroupComponent).partDataCDC).OFFLabelColor;
                    (comp as PartObjectComponent).partDataCDC.OutlineFontSize = (component as GroupComponent).partDataCDC.OutlineFontSize;
                }
            }
        }

        /// <summary>
        /// Same lookup and registration as RegisterImageForPotentiometer, but it reads the
        /// group-path component field instead of an argument, so SetState must have stored a group
        /// component first.
        /// </summary>
        private void RegisterImageForPotentiometerForGroupComponent()
        {
            Representation representation = null;
            RepManager.RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            representation = RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(), (int)(component as PartObjectComponent).partDataCDC.OFFImageID);
            if (representation != null)
            {
                if (representation is ComplexRepresentation)
                {
                    if ((representation as ComplexRepresentation).FlangeRepresentation != null)
                    {
                        RepManager.RepresentationManager.Default.RegisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, eEntityType.E_POTENTIOMETER);
                    }
                    if ((representation as ComplexRepresentation).SwitchArray.Length != 0)
                    {
                        foreach (RMSwitch value in (representation as ComplexRepresentation).SwitchArray)
                        {
                            RepManager.RepresentationManager.Default.RegisterRepresentation((ushort)value.SwitchRepresentation.Id, eEntityType.E_POTENTIOMETER);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
