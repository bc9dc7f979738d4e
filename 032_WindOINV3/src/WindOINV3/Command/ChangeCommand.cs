/*
 * Converts parts on the active screen from one part type to another as an undoable command.
 * SetState clones the chosen components, keeps only those allowed to become the target type,
 * builds draw copies from the current selection and records their trigger condition settings.
 * Execute then builds a new part of the target type for each kept component. It copies the shared
 * and type-specific data across and swaps the new part into the screen's component list at the old
 * position. Undo and Redo swap the two saved sets back and forth through ChangePartObject, so
 * SetState must run before Execute, and Execute before Undo or Redo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using System.Reflection;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using static WindOINV3.CDC.PartCommonDataCDC;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Factory;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data;
using WindOINV4.TagManager;

namespace WindOINV3.Command
{
    /// <summary>
    /// The state set holds the originals and the component set holds the converted parts; each pair
    /// of lists must stay aligned index by index, because every pass pairs entry i of one list with
    /// entry i of the other.
    /// </summary>
    public class ChangeCommand : ICommand
    {
        /// <summary>
        /// Clones of the original components taken in SetState; they are restored on Undo.
        /// </summary>
        DataComponents<IComponent> states;
        /// <summary>
        /// Draw copies made for the originals, built from the active screen's selection.
        /// </summary>
        DrawList<IDrawComponent> drawStates;
        /// <summary>
        /// New parts of the target type created by Execute; null until Execute has run.
        /// </summary>
        DataComponents<IComponent> components;
        DrawList<IDrawComponent> drawComponents;
        /// <summary>
        /// Target part type of the change; CopyDrawComponent, CreatePartObject and CopyPartDataCDC
        /// all read it.
        /// </summary>
        string componentTypeName = string.Empty;

        List<string> ButtonTypeList = new List<string>();
        List<string> CommandTypeList = new List<string>();
        /// <summary>
        /// Trigger condition settings gathered from the originals in SetState and replayed by Undo.
        /// </summary>
        List<TriggerConditionSettingCDC> triggerConditionSettingCDCListForUndo = new List<TriggerConditionSettingCDC>();
        /// <summary>
        /// Trigger condition settings gathered from the new parts in CreatePartObject and replayed
        /// by Redo.
        /// </summary>
        List<TriggerConditionSettingCDC> triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();
        public ChangeCommand()
        {
            // Fills the button and command type lists that FiltrationComponentTypes reads.
            SetComponentTypeList();
        }

        /// <summary>
        /// The other ICommand overloads have empty bodies; only the two DataComponents overloads of
        /// SetState store state.
        /// </summary>
        public void SetComponent(IComponent component) { }
        public void SetState(IComponent component, bool UpDown){}
        public void SetState(List<IComponent> lstcomponents, bool UpDown){}
        public void SetState(IComponent iComponent) { }
        public void SetComponent(DataComponents<IComponent> lstcomponents) { }
        public void SetState(IComponent component1, IComponent component2) { }
        /// <summary>
        /// Saves the originals and their draw copies; componentTypeName should already be set,
        /// since CopyDrawComponent builds each draw copy with that type.
        /// </summary>
        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            // Cloned so later edits on screen do not change the saved undo state.
            states = lstcomponents.clone();
            // Names are used to match selected draw objects to the saved components.
            List<string> componentNameList = states.List.Select(s => s.Name).ToList();
            drawStates = new DrawList<IDrawComponent>();
            // The order of drawStates follows the screen's selection order, not the order of
            // states, and only selected components get a draw copy.
            for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
            {
                if (componentNameList.Contains(WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent().Name))
                {
                    // Find returns the first clone with a matching name, so duplicate names all
                    // pair with the same clone.
                    drawStates.Add(CopyDrawComponent(WNVManager.Default.ActiveScreen.SelectedComponents[i] as DrawComponent,
                        states.List.Find(com => com.Name == WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent().Name)));
                }
            }

            for (int i = 0; i < states.List.Count; i++)
            {
                // Called once per original; the shared list passed by ref accumulates the settings
                // of all components in order.
                WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(states.List[i], ref triggerConditionSettingCDCListForUndo);
            }
        }
        /// <summary>
        /// Entry point used for a type change: stores the target type first, then filters the
        /// clones before saving them.
        /// </summary>
        public void SetState(DataComponents<IComponent> lstcomponents, string componentTypeName)
        {
            this.componentTypeName = componentTypeName;

            // Example: with target "NUMERICALINPUT" only "NUMERICALDISPLAY" components stay; a
            // target outside the handled cases leaves an empty set and the command changes
            // nothing.
            SetState(FiltrationComponentTypes(lstcomponents.clone(), componentTypeName));
        }
        public void Undo()
        {
            // Shared cursor into the saved settings list; passing it by ref lets each component
            // continue where the previous one stopped.
            int index = 0;
            foreach (IComponent componet in states.List)
            {
                if (triggerConditionSettingCDCListForUndo.Count > 0)
                {
                    WNVScreenEntityManager.Default.RegisterTrigerConditionForUndoRedo(componet, ref index, ref triggerConditionSettingCDCListForUndo);
                }
            }
            // Old parts are the converted ones and new parts are the originals, so the screen goes
            // back to the state before Execute.
            ChangePartObject(components, drawComponents, states, drawStates);
        }
        public void Redo()
        {
            int index = 0;
            foreach (IComponent componet in components.List)
            {
                if (triggerConditionSettingCDCListForRedo.Count > 0)
                {
                    WNVScreenEntityManager.Default.RegisterTrigerConditionForUndoRedo(componet, ref index, ref triggerConditionSettingCDCListForRedo);
                }
            }
            // Mirror of Undo: the originals are replaced again by the converted parts built in
            // Execute.
            ChangePartObject(states, drawStates, components, drawComponents);
        }

        public void Execute()
        {
            CreatePartObject();
        }
        /// <summary>
        /// Returns the saved originals, not the converted parts.
        /// </summary>
        public object GetState()
        {
            return states;
        }

        /// <summary>
        /// Builds a fresh draw object of the target type at the same start and end points and
        /// drawing site; the data component is attached only when one is passed.
        /// </summary>
        private IDrawComponent CopyDrawComponent(DrawComponent drawComponent, IComponent iComponent = null)
        {
            IDrawComponent IDrawCom = DrawFactory.GetDrawComponent(componentTypeName, drawComponent.StartCoordinate, drawComponent.EndCoordinate, drawComponent.DrawingSite);
            if (iComponent != null)
            {
                IDrawCom.SetComponent(iComponent);
            }
            return IDrawCom;
        }

        /// <summary>
        /// Returns the components whose current type may be turned into ComponentTypeName; the
        /// parameter is the target type, not a type to keep.
        /// </summary>
        public DataComponents<IComponent> FiltrationComponentTypes(DataComponents<IComponent> lstcomponents, string ComponentTypeName)
        {
            List<string> remainList = new List<string>();

            // Example: target "PRINTBUTTON" keeps BITBUTTON, WORDBUTTON, GOTOSCREENBUTTON,
            // KEYBUTTON and MULTIBUTTON parts, but not other PRINTBUTTONs.
            if (ButtonTypeList.Contains(ComponentTypeName))
            {
                remainList.AddRange(ButtonTypeList);
                remainList.Remove(ComponentTypeName);
            }
            else if(ComponentTypeName == "NUMERICALINPUT")
            {
                remainList.Add("NUMERICALDISPLAY");
            }
            else if (ComponentTypeName == "NUMERICALDISPLAY")
            {
                remainList.Add("NUMERICALINPUT");
            }
            else if (ComponentTypeName == "MULTICOMMAND")
            {
                // MULTICOMMAND accepts every command type; a MULTIBUTTON target falls in the
                // button branch and accepts the other button types.
                remainList.AddRange(CommandTypeList);
            }

            DataComponents<IComponent> newComponents = new DataComponents<IComponent>();
            // Keeps the input order; components not in remainList are dropped silently.
            lstcomponents.List.Where(com => remainList.Contains(com.ComponentType)).ToList().ForEach(newComponents.Add);

            return newComponents;
        }

        private void SetComponentTypeList()
        {
            ButtonTypeList.AddRange(GetButtonTypes());
            CommandTypeList.AddRange(GetCommandTypes());
        }

        /// <summary>
        /// A new list is built on each call, so callers can change it freely.
        /// </summary>
        public static List<string> GetButtonTypes()
        {
            return new List<string>() { "BITBUTTON", "WORDBUTTON", "GOTOSCREENBUTTON", "PRINTBUTTON", "KEYBUTTON", "MULTIBUTTON" };
        }
        public static List<string> GetCommandTypes()
        {
            return new List<string>() { "BITCOMMAND", "WORDCOMMAND", "GOTOSCREENCOMMAND", "PRINTCOMMAND", "SCRIPTCOMMAND" };
        }

        /// <summary>
        /// Builds one replacement part per saved original; it needs states and drawStates to have
        /// the same count and order.
        /// </summary>
        private void CreatePartObject()
        {
            components = new DataComponents<IComponent>();
            drawComponents = new DrawList<IDrawComponent>();

            for (int i = 0; i < states.List.Count; i++)
            {
                // Requires each saved component to be an ICloneable PartObjectComponent, otherwise
                // the casts throw InvalidCastException.
                PartObjectComponent partObjectComponent = (PartObjectComponent)((ICloneable)states.List[i]).Clone();
                // This copy is used only for its coordinates and drawing site.
                DrawComponent drawComponent = (DrawComponent)CopyDrawComponent(drawStates.List[i] as DrawComponent);
                ScreenPropertyComponent screenProperty = WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent;

                IDrawComponent keydrawCOM = DrawFactory.GetDrawComponent(componentTypeName, drawComponent.StartCoordinate, drawComponent.EndCoordinate, drawComponent.DrawingSite);
                // The data component of the target type is created by the screen at the old
                // rectangle with no extra points.
                IComponent keyCOM = screenProperty.CreateComponent(componentTypeName, new Point[] { }, drawComponent.StartCoordinate, drawComponent.EndCoordinate);
                // Copies the shared data and maps the type-specific fields from the old part into
                // the new one.
                CopyPartDataCDC(keyCOM as PartObjectComponent, partObjectComponent);
                keyCOM.IsSelected = true;
                // View and selection state come from the old part, so the new draw object looks
                // selected the same way.
                keydrawCOM.SetViewState(partObjectComponent);
                keydrawCOM.SetSelected(partObjectComponent.IsSelected);
                keydrawCOM.SetComponent(keyCOM);
                drawComponents.Add(keydrawCOM);
                components.Add(keyCOM);

                // Indexing components.List[i] works because one item was just added for each pass.
                WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(components.List[i], ref triggerConditionSettingCDCListForRedo);

                // The old part is located by its type and EntityID; if no match exists FindIndex
                // gives -1 and RemoveAt throws ArgumentOutOfRangeException.
                int index = WNVManager.Default.ActiveScreen.Components.List.FindIndex(dcom => { return dcom.GetComponent().ComponentType == partObjectComponent.ComponentType && dcom.GetComponent().EntityID == partObjectComponent.EntityID; });
                // Replacing at the same index keeps the part's position in the screen's drawing
                // order.
                WNVManager.Default.ActiveScreen.Components.List.RemoveAt(index);
                WNVManager.Default.ActiveScreen.Components.List.Insert(index, keydrawCOM);
                // The screen updates its own records from the old part to the new one, and the
                // object list row keyed by the old type and ID is rewritten.
                screenProperty.UpdateComponentForChangeType(keyCOM, partObjectComponent);
                WindOINV3.Windows.ObjectListManager.Default.UpdateRow(keyCOM, partObjectComponent.ComponentType, partObjectComponent.EntityID.ToString());
            }
            WNVScreenEntityManager.Default.NotifyObservers(true);
            // Marks the screen as changed and not yet saved internally.
            WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
            WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
        }

        /// <summary>
        /// Copies the data that both part types share, then adds the handling each target type
        /// needs.
        /// </summary>
        private void CopyPartDataCDC(PartObjectComponent copyPartObjectComponent, PartObjectComponent sourcePartObjectComponent)
        {
            copyPartObjectComponent.LayerOrder = sourcePartObjectComponent.LayerOrder;
            // The new part's entity type is saved here and restored at the end, so the field copy
            // cannot overwrite it with the old part's value.
            eEntityType entityType = copyPartObjectComponent.partDataCDC.EntityType;

            switch (componentTypeName)
            {
                case "BITBUTTON":
                case "WORDBUTTON":
                    // Copies every field of PartLabelCDC and its base classes; both data objects
                    // must be of that type or derived from it, or reflection throws
                    // ArgumentException.
                    CopyFields(copyPartObjectComponent.partDataCDC, sourcePartObjectComponent.partDataCDC, typeof(PartLabelCDC));
                    // A part converted to a bit or word button always starts in ADJUST_VALUE mode,
                    // whatever mode it had before.
                    copyPartObjectComponent.partDataCDC.ActionMode = eActionMode.ADJUST_VALUE;
                    break;
                case "KEYBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                    CopyFields(copyPartObjectComponent.partDataCDC, sourcePartObjectComponent.partDataCDC, typeof(PartLabelCDC));
                    break;
                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    CopyFields(copyPartObjectComponent.partDataCDC, sourcePartObjectComponent.partDataCDC, typeof(PartLabelCDC));
                    SetCommand(copyPartObjectComponent, sourcePartObjectComponent);
                    break;
                case "NUMERICALINPUT":
                    // Numerical parts copy only the common base fields; their own fields differ by
                    // name and are mapped one by one in the next call.
                    CopyFields(copyPartObjectComponent.partDataCDC, sourcePartObjectComponent.partDataCDC, typeof(PartCommonDataCDC));
                    ChangeToInputFromDisplay(copyPartObjectComponent, sourcePartObjectComponent);
                    break;
                case "NUMERICALDISPLAY":
                    CopyFields(copyPartObjectComponent.partDataCDC, sourcePartObjectComponent.partDataCDC, typeof(PartCommonDataCDC));
                    ChangeToDisplayFromInput(copyPartObjectComponent, sourcePartObjectComponent);
                    break;
            }

            copyPartObjectComponent.partDataCDC.EntityType = entityType;
        }
        /// <summary>
        /// Copies fields by reflection as a shallow copy, so reference-type fields afterwards point
        /// to the same objects in source and copy.
        /// </summary>
        private void CopyFields(object copy, object source, Type type, bool flattenHierarchy = true)
        {
            // Base classes are copied first, walking up until BaseType is null past System.Object.
            if (flattenHierarchy && type.BaseType != null && !type.BaseType.IsPrimitive)
            {
                CopyFields(copy, source, type.BaseType, true);
            }

            // Without DeclaredOnly this returns the type's own fields plus inherited public
            // fields, but not private fields of base classes; the recursion above covers those.
            FieldInfo[] fieldInfoList = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (FieldInfo fieldInfo in fieldInfoList)
            {
                var beforeChangeValue = fieldInfo.GetValue(source);
                fieldInfo.SetValue(copy, beforeChangeValue);
            }
        }

        /// <summary>
        /// Both casts throw InvalidCastException unless the new part holds NumericalInputCDC and
        /// the source holds NumericDisplayCDC.
        /// </summary>
        private void ChangeToInputFromDisplay(PartObjectComponent copyComponent, PartObjectComponent sourceComponent)
        {
            NumericalInputCDC numericalInputCDC = (NumericalInputCDC)copyComponent.partDataCDC;
            NumericDisplayCDC numericDisplayCDC = (NumericDisplayCDC)sourceComponent.partDataCDC;

            NumericalCharacterInputFormatPageStruct numericalCharacterInputFormatPageStruct = numericalInputCDC.StNumericalCharacterInputFormatPageStruct;
            // Created only to provide the default entry-mode colour.
            NumericalCharacterInputFormatPageStruct defaulttime_sp = new NumericalCharacterInputFormatPageStruct(true);

            numericalCharacterInputFormatPageStruct.clrDisplayMode = numericDisplayCDC.TextColor;
            // CheckColorIsNull is true for Color.Empty, so an unset entry colour gets the default
            // while a set colour is kept.
            numericalCharacterInputFormatPageStruct.clrEntryMode = CheckColorIsNull(numericalCharacterInputFormatPageStruct.clrEntryMode) ? defaulttime_sp.clrEntryMode : numericalCharacterInputFormatPageStruct.clrEntryMode;
            numericalCharacterInputFormatPageStruct.eReverse = eCheckState.E_CHECKED;
            numericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = eCheckState.E_UNCHECKED;
            // The edited value is assigned back so the changes take effect even when the property
            // hands out a copy.
            numericalInputCDC.StNumericalCharacterInputFormatPageStruct = numericalCharacterInputFormatPageStruct;

            // Trigger condition and input options are reset on the new part rather than carried
            // over.
            ResetOptionAndTriggerCondition(numericalInputCDC);

            numericalInputCDC.DisplayType = numericDisplayCDC.DisplayTypeProp;
            numericalInputCDC.DataType = numericDisplayCDC.DataType;
            numericalInputCDC.Digits = (byte)numericDisplayCDC.ByDigits;
            numericalInputCDC.FloatingPoints = numericDisplayCDC.FloatingPoints;
            numericalInputCDC.FloatingDigits = (byte)numericDisplayCDC.ByFloatingDigits;
            numericalInputCDC.SuppresZeros = numericDisplayCDC.SuppresZeros;
            numericalInputCDC.NotDisplayZero = numericDisplayCDC.DisplayZeros;
            numericalInputCDC.ErrorSign = numericDisplayCDC.ErrorSign;
            numericalInputCDC.DisplayMinusSign = numericDisplayCDC.DisplayNegativeSign;
            numericalInputCDC.DisplayPlusSign = numericDisplayCDC.DisplayPositiveSign;
            numericalInputCDC.StrDestinationDevice = numericDisplayCDC.DisplayDeviceAddr;
            numericalInputCDC.TextMessage = numericDisplayCDC.TextMessage;

            // When validation against "BIT_R" and "WORD_R" returns true, the destination is
            // cleared instead of copied.
            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(numericalInputCDC.StrDestinationDevice, new List<string>(new string[] { "BIT_R", "WORD_R" })) == true)
            {
                numericalInputCDC.StrDestinationDevice = string.Empty;
            }

            // The reference device is carried over only in LIBRARY_MODE; in any other mode it is
            // turned off and its address emptied.
            if (numericDisplayCDC.CurrentMode == eCurrentMode.LIBRARY_MODE)
            {
                numericalInputCDC.UseRefDevice = numericDisplayCDC.UseReferenceDevice;
                numericalInputCDC.StrReferenceDevice = numericDisplayCDC.ReferenceDeviceAddr;
            }
            else
            {
                numericalInputCDC.UseRefDevice = eCheckState.E_UNCHECKED;
                numericalInputCDC.StrReferenceDevice = string.Empty;
            }

            // Registers symbols for both addresses, which may be empty strings.
            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(numericalInputCDC.StrDestinationDevice);
            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(numericalInputCDC.StrReferenceDevice);
        }
        /// <summary>
        /// Reverse of ChangeToInputFromDisplay; the casts throw unless the new part holds
        /// NumericDisplayCDC and the source holds NumericalInputCDC.
        /// </summary>
        private void ChangeToDisplayFromInput(PartObjectComponent cppyComponent, PartObjectComponent sourceComponent)
        {
            NumericDisplayCDC numericDisplayCDC = (NumericDisplayCDC)cppyComponent.partDataCDC;
            NumericalInputCDC numericalInputCDC = (NumericalInputCDC)sourceComponent.partDataCDC;

            NumericalCharacterInputFormatPageStruct numericalCharacterInputFormatPageStruct = numericDisplayCDC.StNumericalCharacterInputFormatPageStruct;
            NumericalCharacterInputFormatPageStruct defaulttime_sp = new NumericalCharacterInputFormatPageStruct(true);

            // The text colour comes from the new part's own format settings, not from the source.
            numericDisplayCDC.TextColor = numericalCharacterInputFormatPageStruct.clrDisplayMode;
            // The entry colour is always set back to the default here, without the empty check the
            // other direction uses.
            numericalCharacterInputFormatPageStruct.clrEntryMode = defaulttime_sp.clrEntryMode;
            numericalCharacterInputFormatPageStruct.eReverse = eCheckState.E_CHECKED;
            numericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = eCheckState.E_UNCHECKED;
            numericDisplayCDC.StNumericalCharacterInputFormatPageStruct = numericalCharacterInputFormatPageStruct;

            ResetOptionAndTriggerCondition(numericDisplayCDC);

            numericDisplayCDC.DisplayTypeProp = numericalInputCDC.DisplayType;
            numericDisplayCDC.DataType = numericalInputCDC.DataType;
            numericDisplayCDC.ByDigits = (int)numericalInputCDC.Digits;
            numericDisplayCDC.FloatingPoints = numericalInputCDC.FloatingPoints;
            numericDisplayCDC.ByFloatingDigits = (int)numericalInputCDC.FloatingDigits;
            numericDisplayCDC.SuppresZeros = numericalInputCDC.SuppresZeros;
            numericDisplayCDC.DisplayZeros = numericalInputCDC.NotDisplayZero;
            numericDisplayCDC.ErrorSign = numericalInputCDC.ErrorSign;
            numericDisplayCDC.DisplayNegativeSign = numericalInputCDC.DisplayMinusSign;
            numericDisplayCDC.DisplayPositiveSign = numericalInputCDC.DisplayPlusSign;
            numericDisplayCDC.DisplayDeviceAddr = numericalInputCDC.StrDestinationDevice;
            numericDisplayCDC.UseReferenceDevice = numericalInputCDC.UseRefDevice;
            numericDisplayCDC.ReferenceDeviceAddr = numericalInputCDC.StrReferenceDevice;
            numericDisplayCDC.TextMessage = numericalInputCDC.TextMessage;

            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(numericDisplayCDC.DisplayDeviceAddr);
            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(numericDisplayCDC.ReferenceDeviceAddr);
        }
        /// <summary>
        /// Gives the part's trigger condition a bit trigger with no condition and no comment, and
        /// turns off touch sound, input arithmetic and the security group.
        /// </summary>
        private void ResetOptionAndTriggerCondition(PartCommonDataCDC partCommonDataCDC)
        {
            partCommonDataCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.OUTPUT_OFF;
            partCommonDataCDC.TriggerConditionCDC.VisibleComment = string.Empty;
            partCommonDataCDC.TriggerConditionCDC.VisibleSelectedTriggerType = eTriggerType.TRIGGER_BIT;

            // The setting is fetched by the ID in the part's trigger condition and edited in
            // place.
            TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partCommonDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);

            triggerConditionSettingCDC.VisibleTriggerType = eTriggerType.TRIGGER_BIT;
            triggerConditionSettingCDC.VisibleDataType = eDataType.E_DT_WORD;
            triggerConditionSettingCDC.VisibleCondition = string.Empty;
            // All parsed parts of the visible condition are cleared so they match the empty
            // condition string.
            triggerConditionSettingCDC.ArrVisibleByteCode.Clear();
            triggerConditionSettingCDC.arrVisibleFormatInfo.Clear();
            triggerConditionSettingCDC.arrVisibleOperands.Clear();
            triggerConditionSettingCDC.arrVisibleOperators.Clear();
            triggerConditionSettingCDC.arrVisibleParentheses.Clear();

            partCommonDataCDC.NoTouchSound = eCheckState.E_UNCHECKED;
            partCommonDataCDC.InputArithmatic = eCheckState.E_UNCHECKED;
            partCommonDataCDC.Input_Arithmatic = string.Empty;
            partCommonDataCDC.InputSecurityGroupID = 0;
        }

        /// <summary>
        /// Builds one command from the source part and appends it to the new multi-function part's
        /// command list.
        /// </summary>
        private void SetCommand(PartObjectComponent copyComponent, PartObjectComponent sourceComponent)
        {
            // Cast with as; the target type is a multi-function button or command whenever this is
            // called.
            MultiFunctionButtonCDC multiFunctionButtonCDC = copyComponent.partDataCDC as MultiFunctionButtonCDC;
            // Button types map to command types; command types pass through unchanged.
            string mulSourceButtonType = ChangeButtonToCommandTypes(sourceComponent.ComponentType);
            // A throwaway part of the mapped type is created only to obtain fresh command data
            // with the next free ID.
            PartDataCDC dataCDC = new PartObjectComponent((WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).GetFirstOrNextPartButtonID(mulSourceButtonType), mulSourceButtonType).partDataCDC;
            dataCDC.PartName = sourceComponent.partDataCDC.PartName;
            dataCDC.CurrentMode = sourceComponent.partDataCDC.CurrentMode;

            // Source types without a case, such as MULTIBUTTON, return without adding anything.
            switch (sourceComponent.ComponentType)
            {
                case "BITBUTTON":
                    SetBitCommand(dataCDC as BitWriteCommandCDC, sourceComponent.partDataCDC as BitButtonCDC);
                    break;
                case "WORDBUTTON":
                    SetWordCommand(dataCDC as WordWriteCommandCDC, sourceComponent.partDataCDC as WordButtonCDC);
                    break;
                case "GOTOSCREENBUTTON":
                    CopyFields(dataCDC, sourceComponent.partDataCDC, typeof(GotoScreenButtonCDC), false);
                    break;
                case "PRINTBUTTON":
                    CopyFields(dataCDC, sourceComponent.partDataCDC, typeof(PrintButtonCDC), false);
                    break;
                case "KEYBUTTON":
                    CopyFields(dataCDC, sourceComponent.partDataCDC, typeof(KeyButtonCDC), false);
                    break;
                case "BITCOMMAND":
                    SetBitCommand(dataCDC as BitWriteCommandCDC, sourceComponent.partDataCDC as BitWriteCommandCDC);
                    break;
                case "WORDCOMMAND":
                    SetWordCommand(dataCDC as WordWriteCommandCDC, sourceComponent.partDataCDC as WordButtonCDC);
                    break;
                case "GOTOSCREENCOMMAND":
                    CopyFields(dataCDC, sourceComponent.partDataCDC, typeof(GotoScreenButtonCDC), false);
                    break;
                case "PRINTCOMMAND":
                    CopyFields(dataCDC, sourceComponent.partDataCDC, typeof(PrintButtonCDC), false);
                    break;
                case "SCRIPTCOMMAND":
                    // A script command carries only the script ID.
                    dataCDC.ScriptID = sourceComponent.partDataCDC.ScriptID;
                    break;
                default:
                    return;
            }

            // Appended after any commands the field copy brought over.
            multiFunctionButtonCDC.LstCommandType.Add(dataCDC);
        }

        /// <summary>
        /// Example: "WORDBUTTON" gives "WORDCOMMAND"; "KEYBUTTON" and any unlisted type come back
        /// unchanged.
        /// </summary>
        private string ChangeButtonToCommandTypes(string buttonTypes)
        {
            string commandTypes = buttonTypes;

            switch (buttonTypes)
            {
                case "BITBUTTON":
                    commandTypes = "BITCOMMAND";
                    break;
                case "WORDBUTTON":
                    commandTypes = "WORDCOMMAND";
                    break;
                case "GOTOSCREENBUTTON":
                    commandTypes = "GOTOSCREENCOMMAND";
                    break;
                case "PRINTBUTTON":
                    commandTypes = "PRINTCOMMAND";
                    break;
                case "KEYBUTTON":
                    commandTypes = "KEYBUTTON";
                    break;
            }

            return commandTypes;
        }

        /// <summary>
        /// Used when the source is a bit button; copies the devices, write value and action mode.
        /// </summary>
        private void SetBitCommand(BitWriteCommandCDC copyCommandCDC, BitButtonCDC sourceCDC)
        {
            copyCommandCDC.SDestinationDevice = sourceCDC.SDestinationDevice;
            copyCommandCDC.SSourceDevice = sourceCDC.SSourceDevice;
            copyCommandCDC.Write = sourceCDC.Write;
            copyCommandCDC.ActionMode = sourceCDC.ActionMode;
        }
        /// <summary>
        /// Same copy for a source that is already a bit write command.
        /// </summary>
        private void SetBitCommand(BitWriteCommandCDC copyCommandCDC, BitWriteCommandCDC sourceCDC)
        {
            copyCommandCDC.SDestinationDevice = sourceCDC.SDestinationDevice;
            copyCommandCDC.SSourceDevice = sourceCDC.SSourceDevice;
            copyCommandCDC.Write = sourceCDC.Write;
            copyCommandCDC.ActionMode = sourceCDC.ActionMode;
        }
        private void SetWordCommand(WordWriteCommandCDC copyCommandCDC, WordButtonCDC sourceCDC)
        {
            // Copies only the fields GetFields returns for WordButtonCDC; DataType and ActionMode
            // are then set through their properties.
            CopyFields(copyCommandCDC, sourceCDC, typeof(WordButtonCDC), false);
            copyCommandCDC.DataType = sourceCDC.DataType;
            copyCommandCDC.ActionMode = sourceCDC.ActionMode;
        }

        /// <summary>
        /// Color.Empty has the Name "0", the same text as IntPtr.Zero.ToString(), so it counts as
        /// null; named and ARGB colours do not.
        /// </summary>
        private bool CheckColorIsNull(Color color)
        {
            bool IsNull = true;
            if (color.Name != string.Empty &&
                color.Name != IntPtr.Zero.ToString())
            {
                IsNull = false;
            }
            else
            {
                IsNull = true;
            }

            return IsNull;
        }

        /// <summary>
        /// Swaps every old part on the screen for the new part at the same list index; the lists
        /// must line up index by index.
        /// </summary>
        private void ChangePartObject(DataComponents<IComponent> oldPropertyComponents, DrawList<IDrawComponent> oldDrawComponents,
            DataComponents<IComponent> newPropertyComponents, DrawList<IDrawComponent> newDrawComponents)
        {
            int index = 0;
            // Cleared once per undo or redo pass, before CheckBeforeUndoRedo runs for each part.
            WindOINV3.Data.UndoRedoManager.Default.hasMessageDisplayed = false;

            for (int i = 0; i < oldPropertyComponents.List.Count; i++)
            {
                WindOINV3.Data.UndoRedoManager.Default.CheckBeforeUndoRedo(newPropertyComponents.List[i]);
                // The old part is matched by type and EntityID; a missing match gives -1 and the
                // RemoveAt below throws.
                index = WNVManager.Default.ActiveScreen.Components.List.FindIndex(dcom => { return dcom.GetComponent().ComponentType == oldDrawComponents.List[i].GetComponent().ComponentType && dcom.GetComponent().EntityID == oldDrawComponents.List[i].GetComponent().EntityID; });
                // Remove and insert at one index keep the drawing order unchanged.
                WNVManager.Default.ActiveScreen.Components.List.RemoveAt(index);
                WNVManager.Default.ActiveScreen.Components.List.Insert(index, newDrawComponents.List[i]);

                (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).UpdateComponentForChangeType(newPropertyComponents.List[i], oldPropertyComponents.List[i]);
                // Restored parts are selected so the selection refresh below can show them.
                newPropertyComponents.List[i].IsSelected = true;

                WindOINV3.Windows.ObjectListManager.Default.UpdateRow(newPropertyComponents.List[i], oldPropertyComponents.List[i].ComponentType, oldPropertyComponents.List[i].EntityID.ToString());
            }

            // Observers are told once after all parts are swapped, not once per part.
            WNVScreenEntityManager.Default.NotifyObservers(true);

            if (newPropertyComponents != null)
            {
                // The object list selection is refreshed from the restored parts.
                WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionForUpDown(newPropertyComponents.List, false, false);
            }
        }
    }
}
