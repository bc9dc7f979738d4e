/*
 * Keeps a separate undo stack, redo stack and on/off image map for each screen key behind one
 * shared instance. Before an undo or redo, it also blanks device addresses in a part's settings
 * that no longer validate. Every per-screen lookup goes through CheckAndAddNewEntryForScreen,
 * which creates the screen's entry on first use and points the UndoStack and RedoStack fields at
 * that screen's stacks, so MenuUndo and MenuRedo report on whichever screen was looked up last.
 * AddCommand, Undo and Redo move ICommand objects between the two stacks of one screen, and the
 * undo side is capped at 20 commands. VerifyDeviceBeforeUndoRedo dispatches on the component's
 * type string to a checker that runs each device field through
 * NV3HelperFunctions.ValidateDeviceAddressInTCE and clears what fails, recursing into groups; most
 * checkers finish by cleaning the part's input and visibility trigger conditions, including the
 * entry registered in TriggerConditionManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;


namespace WindOINV3.Data
{
    /// <summary>
    /// Only one instance exists, reached through Default; the constructor is private, so no other
    /// code can create another.
    /// </summary>
    public class UndoRedoManager
    {
        /// <summary>
        /// Maps a screen key to that screen's undo stack, redo stack and on/off image dictionary.
        /// An entry is added the first time a key is looked up. Only CheckAndDeletetEntryForScreen
        /// or ClearUndoRedoStackList remove entries; ClearOnCloseScreen empties an entry but leaves
        /// it in the map.
        /// </summary>
        Dictionary<string, UndorRedoStackManager> mapScreenUndoRedoList = new Dictionary<string, UndorRedoStackManager>();

        /// <summary>
        /// Points at the undo stack of the most recently looked-up screen rather than owning a
        /// stack; each per-screen lookup reassigns it. Before any lookup, and after
        /// ClearOnCloseScreen, it holds a stack that belongs to no map entry.
        /// </summary>
        private Stack<ICommand> UndoStack;
        /// <summary>
        /// After AddOnOffImage this points at the image dictionary of that call's screen;
        /// ClearUndoRedoStackList empties whatever dictionary it points at.
        /// </summary>
        private Dictionary<string, eImage> DicOnOffImageForScreens;
        /// <summary>
        /// Redo counterpart of UndoStack, reassigned by the same lookups.
        /// </summary>
        private Stack<ICommand> RedoStack;
        /// <summary>
        /// Per-screen cap on undo history: AddCommand drops the oldest command once a stack reaches
        /// this size. ClearOnCloseScreen also uses it as the initial capacity of its fresh stacks.
        /// </summary>
        private const int MAXCOMMANDS = 20;
        public bool hasMessageDisplayed;
        /// <summary>
        /// Exposes the current screen's undo stack. Setting it only swaps the current pointer; the
        /// screen's map entry keeps its own stack, and the next per-screen lookup overwrites the
        /// value.
        /// </summary>
        public Stack<ICommand> IsUndoStack
        {
            get { return UndoStack; }
            set { UndoStack = value; }
        }

        /// <summary>
        /// Same as IsUndoStack, for the redo side.
        /// </summary>
        public Stack<ICommand> IsRedoStack
        {
            get { return RedoStack; }
            set { RedoStack = value; }
        }
        //Logic for singleton pattern
        #region combination of private constructor and a static variable, to achieve singleton functionality



        private static UndoRedoManager _Default = new UndoRedoManager();

        /// <summary>
        /// The shared instance, created by the static initializer when the class is first used.
        /// </summary>
        public static UndoRedoManager Default
        {
            get { return _Default; }
        }

        public int no = 1;
        /// <summary>
        /// Starts with empty stacks and an empty image map that belong to no screen, so MenuUndo
        /// and MenuRedo read false until a screen is used.
        /// </summary>
        private UndoRedoManager()
        {
            UndoStack = new Stack<ICommand>();
            RedoStack = new Stack<ICommand>();
            DicOnOffImageForScreens = new Dictionary<string, eImage>();
        }
        #endregion

        /// <summary>
        /// Stores one image type under key for the given screen and replaces any earlier value for
        /// that key. Fetching the dictionary also creates the screen's entry if needed and makes
        /// that screen current.
        /// </summary>
        public void AddOnOffImage(string screenKey, string key, eImage imageType)
        {
            DicOnOffImageForScreens = GetOnOffImagesForScreen(screenKey);
            if (DicOnOffImageForScreens.ContainsKey(key))
            {
                // Removing the old value first keeps Add from throwing on a duplicate key, so a
                // second call with the same key overwrites the first.
                DicOnOffImageForScreens.Remove(key);
            }

            DicOnOffImageForScreens.Add(key, imageType);
        }

        //method to add a new command to the stack
        public void AddCommand(ICommand Addcmd, string key)
        {
            // Fetching both stacks makes this screen current, so MenuUndo and MenuRedo describe it
            // after the command is added.
            UndoStack = GetUndoStackForScreen(key);
            RedoStack = GetRedoStackForScreen(key);

            //Commands only the most last 20 are to be stored
            if (UndoStack.Count >= MAXCOMMANDS)
            {
                // With 20 commands already stored, the oldest one is dropped, leaving 19; the push
                // below brings the count back to 20.
                ProcessStack(UndoStack);
            }
            //method to remove the redo commands upon saving the current operation.
            if (RedoStack.Count > 0)
            {
                // A new command discards the redo history: after undoing two commands and then
                // adding a new one, neither undone command can be redone.
                RedoStack.Clear();
            }
            // The new command becomes the top of the undo stack and is the next one Undo reverts.
            UndoStack.Push(Addcmd);
        }
        public void Execute()
        {
        }
        /// <summary>
        /// Pops the screen's newest command, reverts it through its own Undo and moves it to the
        /// redo stack. With an empty undo stack nothing moves, but the screen still becomes current
        /// through the lookups.
        /// </summary>
        public void Undo(string key)
        {
            UndoStack = GetUndoStackForScreen(key);
            RedoStack = GetRedoStackForScreen(key);

            if (UndoStack.Count > 0)
            {
                // The command leaves the undo stack before its Undo runs and reaches the redo
                // stack only afterwards.
                ICommand Command = UndoStack.Pop();
                Command.Undo();
                RedoStack.Push(Command);
            }
        }
        //Redo last command that was undone
        public void Redo(string key)
        {
            UndoStack = GetUndoStackForScreen(key);
            RedoStack = GetRedoStackForScreen(key);
            if (RedoStack.Count > 0)
            {
                // Redo uses Peek here and Pop at the end, so the command is pushed back onto the
                // undo stack before its Redo runs and leaves the redo stack only after Redo
                // returns. An empty redo stack changes nothing.
                ICommand Command = RedoStack.Peek();
                UndoStack.Push(Command);
                Command.Redo();
                RedoStack.Pop();
            }
        }
        /// <summary>
        /// Drops every screen entry and also empties the stacks and image dictionary the current
        /// fields point at, so MenuUndo and MenuRedo read false afterwards. When the map is already
        /// empty the method does nothing, and the current fields are left as they are.
        /// </summary>
        public void ClearUndoRedoStackList()
        {
            if (mapScreenUndoRedoList.Count > 0)
            {                
                mapScreenUndoRedoList.Clear();
                // After the map is cleared, the current fields may still reference the last
                // screen's stacks; clearing them empties those stack objects as well.
                UndoStack.Clear();
                RedoStack.Clear();
                DicOnOffImageForScreens.Clear();
            }
      }

        /// <summary>
        /// Empties the screen's stacks and image map in place and keeps its entry in the map; a key
        /// never used before first gets an empty entry. The current fields are then pointed at new
        /// stacks that belong to no screen.
        /// </summary>
        public void ClearOnCloseScreen(string key)
        {
            UndorRedoStackManager screenList = CheckAndAddNewEntryForScreen(key);
            screenList.UndoStack.Clear();
            screenList.RedoStack.Clear();
            screenList.OnOffImages.Clear();
            // These fresh stacks are in no map entry, so MenuUndo and MenuRedo read false until
            // the next per-screen lookup reassigns the fields.
            UndoStack = new Stack<ICommand>(MAXCOMMANDS);
            RedoStack = new Stack<ICommand>(MAXCOMMANDS);
        }

        /// <summary>
        /// True when the current undo stack holds at least one command; "current" means the screen
        /// of the most recent per-screen call, or no screen after ClearOnCloseScreen.
        /// </summary>
        public bool MenuUndo

        {
            get { return UndoStack.Count > 0; }
        }
        /// <summary>
        /// Redo counterpart of MenuUndo, with the same dependence on the last screen looked up.
        /// </summary>
        public bool MenuRedo

        {
            get { return RedoStack.Count > 0; }
        }


        /// <summary>
        /// Removes the bottom (oldest) entry of the stack and keeps the rest in their original
        /// order. Each call drops exactly one entry whatever the size; a stack with one entry ends
        /// up empty, and an empty stack is left as it is.
        /// </summary>
        public void ProcessStack(Stack<ICommand> stack)
        {
            if (stack.Count > 0)
            {
                int count = stack.Count;
                List<ICommand> undoList = new List<ICommand>(count);
                for (int i = 0; i < count; i++)
                {
                    undoList.Add(stack.Pop());
                }
                stack.Clear();

                //Start from bottom to top
                for (int j = count - 2; j >= 0; j--)
                {
                    // Popping filled undoList newest first, so index 0 is the newest and index
                    // count-1 the oldest; pushing from count-2 down to 0 rebuilds the stack
                    // without the oldest. Example: bottom A, then B, top C gives the list [C, B,
                    // A]; pushing B and then C leaves bottom B, top C.
                    stack.Push(undoList[j]);
                }
            }
        }

        /// <summary>
        /// Returns the entry for key, creating an empty one if the key is new, and points UndoStack
        /// and RedoStack at its stacks. Every Get...ForScreen method, and through them AddCommand,
        /// Undo, Redo, AddOnOffImage and GetImage, passes through here. A null key makes the
        /// Dictionary calls throw ArgumentNullException.
        /// </summary>
        public UndorRedoStackManager CheckAndAddNewEntryForScreen(string key)
        {
            if(!mapScreenUndoRedoList.ContainsKey(key))
            {
                mapScreenUndoRedoList.Add(key, new UndorRedoStackManager());
            }

            UndorRedoStackManager screenList = new UndorRedoStackManager();
            // The object built on the line above is replaced here; TryGetValue always finds the
            // key, because the key was added just before if it was missing.
            mapScreenUndoRedoList.TryGetValue(key, out screenList);
            UndoStack = screenList.UndoStack;
            RedoStack = screenList.RedoStack;
            return screenList;
        }

        /// <summary>
        /// Removes the screen's entry and ignores an unknown key. If that screen was the last one
        /// looked up, the current fields still reference its stacks afterwards.
        /// </summary>
        public void CheckAndDeletetEntryForScreen(string key)
        {
            if (mapScreenUndoRedoList.ContainsKey(key))
            {
                mapScreenUndoRedoList.Remove(key);
            }
        }

        /// <summary>
        /// Returns the screen's live stack, not a copy, so callers change the stored history
        /// directly; each call also makes the screen current.
        /// </summary>
        public Stack<ICommand> GetUndoStackForScreen(string key)
        {
            return CheckAndAddNewEntryForScreen(key).UndoStack;
        }

        /// <summary>
        /// Returns the screen's live redo stack and makes the screen current, like
        /// GetUndoStackForScreen.
        /// </summary>
        public Stack<ICommand> GetRedoStackForScreen(string key)
        {
            return CheckAndAddNewEntryForScreen(key).RedoStack;
        }

        /// <summary>
        /// Returns the screen's live image dictionary; AddOnOffImage writes to it and GetImage
        /// reads from it.
        /// </summary>
        public Dictionary<string, eImage> GetOnOffImagesForScreen(string key)
        {
            return CheckAndAddNewEntryForScreen(key).OnOffImages;
        }


        
        /// <summary>
        /// Returns the image type stored under key for the screen. When none is stored it returns
        /// -1 cast to eImage, and callers detect absence by comparing against that value. The
        /// lookup also creates the screen's entry if needed and makes the screen current.
        /// </summary>
        public eImage GetImage(string screenKey,string key)
        {
            eImage img = (eImage)(-1);
            Dictionary<string, eImage> OnOffImages = GetOnOffImagesForScreen(screenKey);
            if (OnOffImages.ContainsKey(key))
            {
                img = OnOffImages[key];
            }
            return img;

        }

        #region Methods For Undo/Redo After Changing Datatype, Devices



        /// <summary>
        /// Entry point before an undo or redo; it forwards to VerifyDeviceBeforeUndoRedo and adds
        /// nothing of its own.
        /// </summary>
        public void CheckBeforeUndoRedo(IComponent component)
        {
            VerifyDeviceBeforeUndoRedo(component);
        }

        /// <summary>
        /// Edits the component's part data object in place: each checker validates device address
        /// fields and sets a failing one to an empty string, removes failing channel entries, or
        /// strips failing addresses out of condition and arithmetic texts.
        /// </summary>
        public void VerifyDeviceBeforeUndoRedo(IComponent component)
        {
            PartLabelCDC partlbl = new PartLabelCDC();

            // To ensure that invalid device id should be cleared from undo/redo data
            string strCompType = component.ComponentType;
            // Dispatches on the exact type string. Any type string not listed falls through, and
            // the component is left unchanged.
            switch (strCompType)
            {
                // Each part case assumes the component is a PartObjectComponent whose partDataCDC
                // has the checker's type. The direct cast throws InvalidCastException otherwise,
                // and an as-cast that yields null makes the checker's first member access throw.
                case "BITBUTTON":
                    CheckBitButtonForInvalidDevice(component);
                    break;
                case "WORDBUTTON":
                    CheckWordButtonForInvalidDevice(component);
                    break;
                case "KEYBUTTON":
                // KEYBUTTON and PRINTBUTTON share a checker that reads only the reference/trigger
                // device and the trigger condition, so it works on the base PartDataCDC.
                case "PRINTBUTTON":
                    CheckKeyButtonForInvalidDevice(component);
                    break;
                case "GOTOSCREENBUTTON":
                // Both the button and the command form share this checker, which uses EntityType
                // to skip the reference/trigger device for the command form.
                case "GOTOSCREENCOMMAND":
                    CheckGoToScreenButtonForInvalidDevice(((PartObjectComponent)component).partDataCDC as GotoScreenButtonCDC);
                    break;
                case "MULTIBUTTON":
                // Both forms share one checker, which compares the type string to decide whether
                // to check the reference/trigger device.
                case "MULTICOMMAND":
                    CheckMultiButtonForInvalidDevice(component);
                    break;
                case "NUMERICALDISPLAY":
                    CheckNumericalDisplayForInvalidDevice(component);
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    CheckMessageSwichingDisplayForInvalidDevice(component);
                    break;
                case "MESSAGEDISPLAY":
                    CheckMessageDisplayForInvalidDevice(component);
                    break;
                case "PILOTLAMP":
                    CheckPilotLampForInvalidDevice(component);
                    break;
                case "MULTISTATELAMP":
                    CheckMultiStateLampForInvalidDevice(component);
                    break;
                case "PICTUREDISPLAY":
                    CheckPictureDisplayForInvalidDevice(component);
                    break;
                case "CALENDAR":
                    CheckCalendarForInvalidDevice(component);
                    break;
                case "NUMERICALINPUT":
                    CheckNumericalInputForInvalidDevice(component);
                    break;
                case "CHARACTERINPUT":
                    CheckCharacterInputForInvalidDevice(component);
                    break;
                case "BARCHART":
                    CheckBarChartForInvalidDevice(component);
                    break;
                case "LINECHART":
                    CheckLineChartForInvalidDevice(component);
                    break;
                case "PIECHART":
                    CheckPieChartForInvalidDevice(component);
                    break;
                case "METER":
                    CheckMeterForInvalidDevice(component);
                    break;
                case "VIDEODISPLAY":
                    CheckVideoDisplayForInvalidDevice(component);
                    break;
                case "SELECTORSWITCH":
                    CheckSelectorSwitchForInvalidDevice(component);
                    break;
                case "POTENTIOMETER":
                    CheckPotentionMeterForInvalidDevice(component);
                    break;
                case "ALARMLISTDISPLAY":
                    CheckAlarmListDisplayForInvalidDevice(component);
                    break;
                case "BITCOMMAND":
                    // The bit and word command checkers take the typed data object directly,
                    // because multi-function buttons also call them for their sub-commands.
                    CheckBitCommandForInvalidDevice(((PartObjectComponent)component).partDataCDC as BitWriteCommandCDC);
                    break;
                case "WORDCOMMAND":
                    CheckWordCommandForInvalidDevice(((PartObjectComponent)component).partDataCDC as WordWriteCommandCDC);
                    break;
                case "PRINTCOMMAND":
                    // Unlike PRINTBUTTON, the print command's checker reads no reference/trigger
                    // device, only the trigger condition.
                    CheckPrintCommandForInvalidDevice(component);
                    break;
                case "SCRIPTCOMMAND":
                    CheckScriptCommandForInvalidDevice(component);
                    break;
                case "TIMER":
                    CheckTimerForInvalidDevice(component);
                    break;
                case "DATALOGDISPLAY":
                    CheckDataLogDisplayForInvalidDevcie(component);
                    break;

                case "QRCODEDISPLAY":
                    CheckQRcodeDisplayForInvalidDevice(component);
                    break;

                case "GROUP":
                    // A group has no part data of its own; each child is checked by recursion, so
                    // nested groups are handled at any depth.
                    foreach (IComponent component1 in ((GroupComponent)component).ComponentList)
                    {
                        VerifyDeviceBeforeUndoRedo(component1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Cleans a part's input and visibility trigger conditions. The settings come from the
        /// condition registered under the part's DeviceORTriggerCondtnID in
        /// TriggerConditionManager. When that ID is 0 or less, or the registered entry's setting is
        /// null, a new TriggerConditionSettingCDC is examined instead. Edge and on/off trigger
        /// types are checked by TrigCondtnParser and cleared completely on error.
        /// Condition-expression types keep their text, but each failing address is replaced by "[]"
        /// and the matching device operands are blanked.
        /// </summary>
        private void CheckTriggerConditionDevice(PartDataCDC partCDC)
        {
            TriggerConditionCDC cdc = partCDC.TriggerConditionCDC;
            TriggerConditionSettingCDC InputCDC = new TriggerConditionSettingCDC();
            string partID = string.Empty;

            // Passed by reference to both VerifyDeviceInBracket calls; this method does not read
            // it afterwards.
            bool bDelete = false;

            string strCompondCondition = string.Empty;

            // Input Trigger Condition
            if (cdc.DeviceORTriggerCondtnID > 0)
            {
                RegCondtnOccuranceData.sRegCondtnOccuranceData cond;

                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.TryGetValue(cdc.DeviceORTriggerCondtnID, out cond);

                // InputCDC holds the registered setting when one exists; the cleanup below also
                // writes its results back to the registered entry by ID.
                InputCDC = cond.m_TriggerCondtnSettingCDC != null ? cond.m_TriggerCondtnSettingCDC : InputCDC;
            }
            // The input expression text is loaded before the switch; CheckForDeviceError and
            // VerifyDeviceInBracket receive it by reference and may rewrite it.
            strCompondCondition = InputCDC.InputCondition;
            eTriggerType eInputTriggerType = InputCDC.InputTriggerType;
            // Only the six trigger types listed change anything; any other value leaves the input
            // condition as it is.
            switch (eInputTriggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_FALLING_EDGE:
                    // CheckForDeviceError gets false as its third argument here and true in the
                    // visibility pass. When it returns false, the whole input condition is cleared
                    // through TriggerConditionManager and its text is emptied.
                    TrigCondtnParser parser1 = new TrigCondtnParser(cdc, InputCDC, false);
                    if (!parser1.CheckForDeviceError(ref strCompondCondition, ref partID, false, true, false))
                    {
                        TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(InputCDC);
                        InputCDC.InputCondition = string.Empty;
                    }
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    // InvalidDeviceAddress is a static list that this code reads after
                    // VerifyDeviceInBracket returns. It is emptied first so that addresses
                    // collected for an earlier field are not applied to this one.
                    NV3HelperFunctions.InvalidDeviceAddress.Clear();
                    // Nothing changes when verification succeeds; the text and the operands are
                    // rewritten only on failure.
                    if (!NV3HelperFunctions.VerifyDeviceInBracket(ref strCompondCondition, ref bDelete, false, false))
                    {
                        if (NV3HelperFunctions.InvalidDeviceAddress.Count != 0)
                        {
                            foreach (string strInvalidDeviceNum in NV3HelperFunctions.InvalidDeviceAddress.ToArray())
                            {
                                // The address is removed only where it fills a whole "[...]", so a
                                // longer address that contains it stays. An empty entry is skipped.
                                strCompondCondition = (!string.IsNullOrEmpty(strInvalidDeviceNum)) ? strCompondCondition.Replace("[" + strInvalidDeviceNum + "]", "[]") : strCompondCondition;

                                // Every device operand whose ID equals the failing address loses
                                // its ID and value; other operand kinds and other addresses are
                                // untouched. Example: with X as the failing address, "[X]" in the
                                // text becomes "[]", and a device operand with strDeviceID X gets
                                // an empty ID and value.
                                for (int i = 0; i < InputCDC.arrInputOperands.Count; i++)
                                {
                                    sTriggerOperandInfo info = InputCDC.arrInputOperands[i];
                                    if (InputCDC.arrInputOperands[i].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE && InputCDC.arrInputOperands[i].strDeviceID.Equals(strInvalidDeviceNum))
                                    {
                                        info.strDeviceID = string.Empty;
                                        info.m_sVal = string.Empty;
                                        // The element was copied into info and edited there;
                                        // storing it back by index is what makes the edit reach
                                        // the list if sTriggerOperandInfo is a struct.
                                        InputCDC.arrInputOperands[i] = info;
                                    }
                                }
                            }
                        }
                        InputCDC.InputCondition = strCompondCondition;
                        // Writes the cleaned operands and text to the entry registered under the
                        // part's ID; this indexer lookup expects the ID to be registered.
                        TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap[cdc.DeviceORTriggerCondtnID].m_TriggerCondtnSettingCDC.arrInputOperands = InputCDC.arrInputOperands;
                        TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap[cdc.DeviceORTriggerCondtnID].m_TriggerCondtnSettingCDC.InputCondition = strCompondCondition;
                    }
                    break;
                default:
                    break;
            }


            // Visibility trigger condition
            strCompondCondition = InputCDC.VisibleCondition;
            // The visibility condition goes through the same two paths, using VisibleTriggerType,
            // arrVisibleOperands, ClearVisibleTriggerCondition and VisibleCondition.
            // strCompondCondition was reloaded just above, so no text from the input pass carries
            // over.
            eTriggerType eVisibleTriggerType = InputCDC.VisibleTriggerType;
            switch (eVisibleTriggerType)
            {

                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_FALLING_EDGE:
                    TrigCondtnParser parser1 = new TrigCondtnParser(cdc, InputCDC, false);
                    // Differs from the input-pass call only in its third argument, true here; on
                    // failure the visibility condition is cleared and its text emptied.
                    if (!parser1.CheckForDeviceError(ref strCompondCondition, ref partID, true, true, false))
                    {
                        TriggerConditionManager.TriggerConditionManager.Default.ClearVisibleTriggerCondition(InputCDC);
                        InputCDC.VisibleCondition = string.Empty;
                    }
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    // Emptied again because the input pass may have left addresses in the shared
                    // list.
                    NV3HelperFunctions.InvalidDeviceAddress.Clear();
                    if (!NV3HelperFunctions.VerifyDeviceInBracket(ref strCompondCondition, ref bDelete, false, false))
                    {
                        if (NV3HelperFunctions.InvalidDeviceAddress.Count != 0)
                        {
                            foreach (string strInvalidDeviceNum in NV3HelperFunctions.InvalidDeviceAddress.ToArray())
                            {
                                strCompondCondition = (!string.IsNullOrEmpty(strInvalidDeviceNum)) ? strCompondCondition.Replace("[" + strInvalidDeviceNum + "]", "[]") : strCompondCondition;

                                for (int i = 0; i < InputCDC.arrVisibleOperands.Count; i++)
                                {
                                    sTriggerOperandInfo info = InputCDC.arrVisibleOperands[i];
                                    if (InputCDC.arrVisibleOperands[i].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE && InputCDC.arrVisibleOperands[i].strDeviceID.Equals(strInvalidDeviceNum))
                                    {
                                        info.strDeviceID = string.Empty;
                                        info.m_sVal = string.Empty;
                                        InputCDC.arrVisibleOperands[i] = info;
                                    }
                                }
                            }
                        }
                        InputCDC.VisibleCondition = strCompondCondition;
                        TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap[cdc.DeviceORTriggerCondtnID].m_TriggerCondtnSettingCDC.arrVisibleOperands = InputCDC.arrVisibleOperands;
                        TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap[cdc.DeviceORTriggerCondtnID].m_TriggerCondtnSettingCDC.VisibleCondition = strCompondCondition;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the bracket cleanup to a part's two arithmetic expressions, Display_Arithmatic
        /// first and Input_Arithmatic second. VerifyDeviceInBracket gets true as its third argument
        /// here, unlike the trigger-condition calls. Each text is written back only when its
        /// verification fails, and there are no operand lists to update.
        /// </summary>
        private void CheckArithmeticDevice(PartDataCDC partCDC)
        {
            bool bDel = false;
            string strText = partCDC.Display_Arithmatic;
            // The shared list is emptied before each expression, so each expression's replacements
            // use only the addresses found in that expression.
            NV3HelperFunctions.InvalidDeviceAddress.Clear();
            if (!NV3HelperFunctions.VerifyDeviceInBracket(ref strText, ref bDel, true, false))
            {
                if (NV3HelperFunctions.InvalidDeviceAddress.Count != 0)
                {
                    foreach (string strInvalidDeviceNum in NV3HelperFunctions.InvalidDeviceAddress.ToArray())
                    {
                        // Each invalid address is removed wherever it fills a whole "[...]".
                        // Empty entries are skipped.
                        strText = (!string.IsNullOrEmpty(strInvalidDeviceNum)) ? strText.Replace("[" + strInvalidDeviceNum + "]", "[]") : strText;
                    }
                }
                // Stored even when no address was recorded; the text is then kept as
                // VerifyDeviceInBracket left it.
                partCDC.Display_Arithmatic = strText;
            }

            // The input expression reuses strText and bDel, and starts from its own stored text.
            strText = partCDC.Input_Arithmatic;
            NV3HelperFunctions.InvalidDeviceAddress.Clear();
            if (!NV3HelperFunctions.VerifyDeviceInBracket(ref strText, ref bDel, true, false))
            {
                if (NV3HelperFunctions.InvalidDeviceAddress.Count != 0)
                {
                    foreach (string strInvalidDeviceNum in NV3HelperFunctions.InvalidDeviceAddress.ToArray())
                    {
                        strText = (!string.IsNullOrEmpty(strInvalidDeviceNum)) ? strText.Replace("[" + strInvalidDeviceNum + "]", "[]") : strText;
                    }
                }
                partCDC.Input_Arithmatic = strText;
            }
        }

        #region Check Device For Particular Part

        //================= Check Device For Parts ========================//

        private void CheckBitButtonForInvalidDevice(IComponent com)
        {
            BitButtonCDC cdc = ((PartObjectComponent)com).partDataCDC as BitButtonCDC;
            // identityID receives an out value from every validation call in these checkers, but
            // nothing reads it; only the boolean result decides whether a field is cleared.
            string identityID = string.Empty;
            // Every validation call in this file passes true and false as the last two arguments.
            // Fields named as destinations are validated against "BIT_RW" or "WORD_RW", and most
            // other fields against "BIT_R_RW" or "WORD_R_RW".
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SDestinationDevice, "BIT_RW", out identityID, true, false))
            {
                cdc.SDestinationDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSourceDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SSourceDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckWordButtonForInvalidDevice(IComponent com)
        {
            // Word button: five word fields and one bit reference/trigger device are each
            // validated and blanked on their own, so one failing field leaves the others as they
            // are.
            WordButtonCDC cdc = ((PartObjectComponent)com).partDataCDC as WordButtonCDC;
            string identityID = string.Empty;
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SDestinationDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.SDestinationDevice = string.Empty;
            }

            //(8D4C) ** 別デバイス値の呼出
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSourceDataDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SSourceDataDevice = string.Empty;
            }

            //(8D4F) ** 同一番地
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDestDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDestDevice = string.Empty;
            }

            //(8D4F) ** 同一番地
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSource1Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SSource1Device = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }
            CheckTriggerConditionDevice(cdc);
        }

        private void CheckKeyButtonForInvalidDevice(IComponent com)
        {
            // Works on the base PartDataCDC because it reads only members every part has: the
            // reference/trigger device and the trigger condition.
            PartDataCDC cdc = ((PartObjectComponent)com).partDataCDC;
            string identityID = string.Empty;
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }
            CheckTriggerConditionDevice(cdc);
        }

        /// <summary>
        /// Takes the data object directly, so it serves the GOTOSCREENBUTTON and GOTOSCREENCOMMAND
        /// cases as well as goto-screen sub-commands of a multi-function button. The three
        /// reference devices are always checked, as word devices.
        /// </summary>
        private void CheckGoToScreenButtonForInvalidDevice(GotoScreenButtonCDC cdc)
        {
            string identityID = string.Empty;
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDeviceX, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDeviceX = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDeviceY, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDeviceY = string.Empty;
            }
            // E_GOTOSCREENCOMMAND data, whether top-level or inside a multi-function button, keeps
            // its reference/trigger device unchecked.
            if (cdc.EntityType == eEntityType.E_GOTOSCREENBUTTON)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
                {
                    cdc.SReferenceOrTriggerDevice = string.Empty;
                }
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckMultiButtonForInvalidDevice(IComponent com)
        {
            // Serves both MULTIBUTTON and MULTICOMMAND; both map to MultiFunctionButtonCDC.
            MultiFunctionButtonCDC cdc = ((PartObjectComponent)com).partDataCDC as MultiFunctionButtonCDC;
            string identityID = string.Empty;
            // The reference/trigger device is checked only for the button form; a MULTICOMMAND
            // keeps its value.
            if (com.ComponentType == "MULTIBUTTON")
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
                {
                    cdc.SReferenceOrTriggerDevice = string.Empty;
                }
            }

            // Each sub-command is dispatched on its EntityType to the matching command checker,
            // which also cleans that sub-command's trigger condition. Sub-commands of any other
            // entity type are not examined. The multi-function button's own trigger condition is
            // cleaned last.
            for (int j = 0; j < cdc.LstCommandType.Count; j++)
            {
                PartDataCDC partCDC = cdc.LstCommandType[j];
                if (partCDC.EntityType == eEntityType.E_GOTOSCREENCOMMAND)
                {
                    CheckGoToScreenButtonForInvalidDevice((GotoScreenButtonCDC)partCDC);
                }
                else if (partCDC.EntityType == eEntityType.E_BITWRITECOMMAND)
                {
                    CheckBitCommandForInvalidDevice((BitWriteCommandCDC)partCDC);
                }
                else if (partCDC.EntityType == eEntityType.E_WORDWRITECOMMAND)
                {
                    CheckWordCommandForInvalidDevice((WordWriteCommandCDC)partCDC);
                }
            }
            CheckTriggerConditionDevice(cdc);
        }

        private void CheckNumericalDisplayForInvalidDevice(IComponent com)
        {
            // Numerical display: checks the display and reference word devices, two bit devices,
            // and the min, max and report devices of commonDataOverStruct, then the trigger
            // condition and the arithmetic expressions.
            NumericDisplayCDC cdc = ((PartObjectComponent)com).partDataCDC as NumericDisplayCDC;
            string identityID = string.Empty;

            //(8D2C) 表示先
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DisplayDeviceAddr, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DisplayDeviceAddr = string.Empty;
            }

            //** 別デバイス値の呼出
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.ReferenceDeviceAddr, "WORD_R_RW", out identityID, true, false))
            {
                cdc.ReferenceDeviceAddr = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device1, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device1 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device3, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device3 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.minDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.minDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.MaxDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.MaxDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.ReportDevice, "BIT_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.ReportDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);

            // Runs after the trigger-condition cleanup; each step empties the shared
            // InvalidDeviceAddress list first, so the order does not leak addresses between them.
            CheckArithmeticDevice(cdc);

        }

        private void CheckMessageSwichingDisplayForInvalidDevice(IComponent com)
        {
            // Message switching display: the trigger device is validated as a word device, and
            // Device1 and Device3 as bit devices.
            MessageSwitchingDisplayCDC cdc = ((PartObjectComponent)com).partDataCDC as MessageSwitchingDisplayCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.TriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.TriggerDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device1, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device1 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device3, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device3 = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);

        }
        private void CheckMessageDisplayForInvalidDevice(IComponent com)
        {
            MessageDisplayCDC cdc = ((PartObjectComponent)com).partDataCDC as MessageDisplayCDC;
            string identityID = string.Empty;

            // Channels whose device fails are removed from the list rather than blanked; a null
            // list is skipped.
            if (cdc.ChannelInfoStruct != null)
            {
                // v holds the shrinking count and i steps back after each removal, so the element
                // that moves into slot i is examined next. Example: channels A, B, C with B
                // failing: at i = 1, B is removed, v becomes 2 and i becomes 0; the loop then
                // increments i to 1 and checks C.
                for (int v = cdc.ChannelInfoStruct.Count, i = 0; i < v; ++i)
                {
                    MessageDisplayCDC.CHANNEL_INFO_STRUCT strTemp = cdc.ChannelInfoStruct[i];
                    if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strTemp.Device, "WORD_R_RW", out identityID, true, false))
                    {
                        cdc.ChannelInfoStruct.Remove(strTemp);
                        --v;
                        --i;
                    }
                }
            }

            // Here Device1 and Device3 are validated as bit devices and Device2 as a word device.
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device1, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device1 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device2, "WORD_R_RW", out identityID, true, false))
            {
                cdc.Device2 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device3, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device3 = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);

        }

        private void CheckPilotLampForInvalidDevice(IComponent com)
        {
            // Pilot lamp: only the reference/trigger device, as a bit device, plus the trigger
            // condition.
            PilotLampCDC cdc = ((PartObjectComponent)com).partDataCDC as PilotLampCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckMultiStateLampForInvalidDevice(IComponent com)
        {
            // Multi-state lamp: its trigger device is validated as a word device.
            MultiStateLampCDC cdc = ((PartObjectComponent)com).partDataCDC as MultiStateLampCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.STriggerDeviceID, "WORD_R_RW", out identityID, true, false))
            {
                cdc.STriggerDeviceID = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckPictureDisplayForInvalidDevice(IComponent com)
        {
            // Picture display: the trigger device and the four dynamic position and size devices
            // are all validated as word devices.
            PictureDisplayCDC cdc = ((PartObjectComponent)com).partDataCDC as PictureDisplayCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.TriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.TriggerDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DynamicPostionXDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DynamicPostionXDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DynamicPostionYDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DynamicPostionYDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DynamicSizeHDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DynamicSizeHDevice = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DynamicSizeWDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DynamicSizeWDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckCalendarForInvalidDevice(IComponent com)
        {
            // Calendar: the report device is validated as a bit device, then the seven on-time and
            // seven off-time devices (year, month, day, day of week, hour, minute, second) as word
            // devices; each failing one is blanked on its own.
            CalendarCDC cdc = ((PartObjectComponent)com).partDataCDC as CalendarCDC;
            string identityID = string.Empty;

            #region ON device
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.ReportDeviceText, "BIT_RW", out identityID, true, false))
            {
                cdc.ReportDeviceText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.YearOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.YearOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MonthOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MonthOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DayOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DayOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DayOftheWeekOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DayOftheWeekOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.HourOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.HourOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MinuteOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MinuteOnTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SecondOnTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SecondOnTimeText = string.Empty;
            }
            #endregion

            #region Off device
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.YearOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.YearOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MonthOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MonthOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DayOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DayOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DayOftheWeekOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.DayOftheWeekOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.HourOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.HourOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MinuteOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MinuteOffTimeText = string.Empty;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SecondOffTimeText, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SecondOffTimeText = string.Empty;
            }
            #endregion

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckNumericalInputForInvalidDevice(IComponent com)
        {
            // Numerical input follows the numerical display checks, except that its destination is
            // validated as "WORD_RW"; the arithmetic expressions are cleaned last.
            NumericalInputCDC cdc = ((PartObjectComponent)com).partDataCDC as NumericalInputCDC;
            string identityID = string.Empty;
            //(7D0C)書込先
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.StrDestinationDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.StrDestinationDevice = string.Empty;
            }

            //** 別デバイス値の呼出
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.StrReferenceDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.StrReferenceDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device1, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device1 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device3, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device3 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.minDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.minDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.MaxDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.MaxDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.ReportDevice, "BIT_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.ReportDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);

            CheckArithmeticDevice(cdc);
        }

        private void CheckCharacterInputForInvalidDevice(IComponent com)
        {
            // Character input: destination, reference/trigger, format-page trigger and two bit
            // devices, then the trigger condition; no arithmetic cleanup runs for this part.
            CharacterInputCDC cdc = ((PartObjectComponent)com).partDataCDC as CharacterInputCDC;
            string identityID = string.Empty;

            //(7D0C)**	書込先
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DestinationDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.DestinationDevice = string.Empty;
            }

            //** 別デバイス値の呼出
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }
            // Restriction method used for history and trigger data
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.StNumericalCharacterInputFormatPageStruct.TriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                // The format-page value is copied, its trigger device is cleared and the copy is
                // assigned back. That assignment is what stores the change on the CDC when the
                // member is a struct.
                PartCommonDataCDC.NumericalCharacterInputFormatPageStruct strTemp = cdc.StNumericalCharacterInputFormatPageStruct;
                strTemp.TriggerDevice = string.Empty;
                cdc.StNumericalCharacterInputFormatPageStruct = strTemp;
            }
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device1, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device1 = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Device3, "BIT_R_RW", out identityID, true, false))
            {
                cdc.Device3 = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);

        }
        private void CheckBarChartForInvalidDevice(IComponent com)
        {
            // Bar chart: origin, min and max devices, the three commonDataOverStruct devices, and
            // then the reference device of each bar entry.
            BarChartCDC cdc = ((PartObjectComponent)com).partDataCDC as BarChartCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.OriginDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.OriginDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MinDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MinDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MaxDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MaxDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.minDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.minDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.MaxDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.MaxDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.commonDataOverStruct.ReportDevice, "BIT_RW", out identityID, true, false))
            {
                cdc.commonDataOverStruct.ReportDevice = string.Empty;
            }

            // Each bar's reference device is cleared in place through the list indexer; an empty
            // list means no bar is checked.
            for (int i = 0; i < cdc.BarGraphDataList.Count; i++)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.BarGraphDataList[i].ReferenceDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.BarGraphDataList[i].ReferenceDevice = string.Empty;
                }
            }

            CheckTriggerConditionDevice(cdc);
        }
        private void CheckLineChartForInvalidDevice(IComponent com)
        {
            // Line chart: the X-axis devices, then Y-axis devices that depend on the chart type,
            // then the cursor, log output and reference/trigger devices, and finally the trigger
            // condition.
            LineChartCDC cdc = ((PartObjectComponent)com).partDataCDC as LineChartCDC;
            string identityID = string.Empty;

            #region x Axis data
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.DisplayPointDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.DisplayPointDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.ScrollSizeDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.ScrollSizeDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.ControlDisplayDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.ControlDisplayDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.LeftScrollDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.LeftScrollDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.RightScrollDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.RightScrollDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.ScrollNumberDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.ScrollNumberDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.DisplayFromSpecifiedDateDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.DisplayFromSpecifiedDateDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.StartDateDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.StartDateDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.DisplayPeriodDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.DisplayPeriodDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.EndDateDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.EndDateDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.DisplayDataAtCenterDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.DisplayDataAtCenterDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.XAxisData.DateTimeAtCenterDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.AxisData.XAxisData.DateTimeAtCenterDevice = string.Empty;
            }
            #endregion

            #region Y Axis Data
            // A pen recorder checks only the first Y scale's limits and the single
            // PenDeviceDataStruct, so LstYScaleData must hold at least one entry. Other chart
            // types check YAxisCount scales, including each scale's pen channels.
            if (cdc.LineChartType == eLineChartType.E_PEN_RECORDER)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.YAxisData.LstYScaleData[0].MinDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.AxisData.YAxisData.LstYScaleData[0].MinDevice = string.Empty;
                }

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.YAxisData.LstYScaleData[0].MaxDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.AxisData.YAxisData.LstYScaleData[0].MaxDevice = string.Empty;
                }

                // The pen device struct is copied, its four devices are checked on the copy, and
                // the copy is assigned back at the end, so all four results are stored in one
                // assignment.
                PEN_CHANNEL_DATA_STRUCT strPenDeviceDataStruct = cdc.AxisData.YAxisData.PenDeviceDataStruct;

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strPenDeviceDataStruct.ReferenceDevice, "WORD_R_RW", out identityID, true, false))
                {
                    strPenDeviceDataStruct.ReferenceDevice = string.Empty;
                }

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strPenDeviceDataStruct.LineTypeDevice, "WORD_R_RW", out identityID, true, false))
                {
                    strPenDeviceDataStruct.LineTypeDevice = string.Empty;
                }

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strPenDeviceDataStruct.LineSizeDevice, "WORD_R_RW", out identityID, true, false))
                {
                    strPenDeviceDataStruct.LineSizeDevice = string.Empty;
                }

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strPenDeviceDataStruct.LineColorDevice, "WORD_R_RW", out identityID, true, false))
                {
                    strPenDeviceDataStruct.LineColorDevice = string.Empty;
                }
                cdc.AxisData.YAxisData.PenDeviceDataStruct = strPenDeviceDataStruct;
            }
            else
            {
                // Loops YAxisCount times rather than over LstYScaleData.Count, so the list must
                // hold at least that many scales, and scales beyond it go unchecked. Example: with
                // YAxisCount 2 and three stored scales, indexes 0 and 1 are checked.
                for (int i = 0; i < cdc.AxisData.YAxisData.YAxisCount; i++)
                {
                    if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.YAxisData.LstYScaleData[i].MinDevice, "WORD_R_RW", out identityID, true, false))
                    {
                        cdc.AxisData.YAxisData.LstYScaleData[i].MinDevice = string.Empty;
                    }

                    if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AxisData.YAxisData.LstYScaleData[i].MaxDevice, "WORD_R_RW", out identityID, true, false))
                    {
                        cdc.AxisData.YAxisData.LstYScaleData[i].MaxDevice = string.Empty;
                    }


                    for (int j = 0; j < cdc.AxisData.YAxisData.LstYScaleData[i].LstPenChannelDataStruct.Count; j++)
                    {
                        // Each pen channel is copied, edited and stored back by index; only its
                        // display device is checked, as a bit device.
                        PEN_CHANNEL_DATA_STRUCT strTemp = cdc.AxisData.YAxisData.LstYScaleData[i].LstPenChannelDataStruct[j];

                        if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strTemp.DisplayDevice, "BIT_R_RW", out identityID, true, false))
                        {
                            strTemp.DisplayDevice = string.Empty;
                        }
                        cdc.AxisData.YAxisData.LstYScaleData[i].LstPenChannelDataStruct[j] = strTemp;
                    }
                }
            }
            #endregion

            #region Cursor Data:Cursor Display Position Control Device
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.CursorPositionControlDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.CursorPositionControlDevice = string.Empty;
            }
            #endregion

            #region Log Out-put device
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DataLogDataDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.DataLogDataDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DateAndTimeDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.DateAndTimeDevice = string.Empty;
            }
            #endregion

            // The line chart validates its reference/trigger device as a word device, whereas the
            // button and lamp checkers use "BIT_R_RW" for the same property.
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }
        private void CheckPieChartForInvalidDevice(IComponent com)
        {
            // Pie chart: only the reference device of each PieChartDataList entry is checked, and
            // no trigger-condition cleanup runs for this part.
            PieChartCDC cdc = ((PartObjectComponent)com).partDataCDC as PieChartCDC;
            string identityID = string.Empty;

            for (int i = 0; i < cdc.PieChartDataList.Count; i++)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.PieChartDataList[i].ReferenceDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.PieChartDataList[i].ReferenceDevice = string.Empty;
                }
            }
        }
        private void CheckMeterForInvalidDevice(IComponent com)
        {
            // Meter: the min, max and reference devices and the four limit devices are validated
            // as word devices; like the pie chart, its trigger condition is not checked.
            MeterCDC cdc = ((PartObjectComponent)com).partDataCDC as MeterCDC;
            string identityID = string.Empty;
            #region  Scale Info
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MinDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MinDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.MaxDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.MaxDevice = string.Empty;
            }
            #endregion

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceOrTriggerDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SReferenceOrTriggerDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Limit1Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.Limit1Device = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Limit2Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.Limit2Device = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Limit3Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.Limit3Device = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.Limit4Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.Limit4Device = string.Empty;
            }
        }

        private void CheckVideoDisplayForInvalidDevice(IComponent com)
        {
        }
        private void CheckSelectorSwitchForInvalidDevice(IComponent com)
        {
            // Selector switch: validates the destination device of the first two or three notches,
            // then the trigger condition.
            SelectorSwitchCDC cdc = ((PartObjectComponent)com as PartObjectComponent).partDataCDC as SelectorSwitchCDC;
            string identityID = string.Empty;
            // The notch count depends on enum order: a SwitchType ordered before
            // E_3NOTCH_NO_RETURN gives 2, and E_3NOTCH_NO_RETURN or any later value gives 3.
            // Example: SwitchType equal to E_3NOTCH_NO_RETURN sets iMax to 3, so notches 0, 1 and
            // 2 are checked. NotchList must hold at least iMax entries.
            int iMax = cdc.SwitchType < eSwitchType.E_3NOTCH_NO_RETURN ? 2 : 3;
            for (int i = 0; i < iMax; i++)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.NotchList[i].StrDestDevice, "BIT_RW", out identityID, true, false))
                {
                    // The notch is copied, its destination is cleared and the copy is stored back
                    // by index, so the list entry itself changes.
                    SelectorSwitchCDC.NotchStruct notchStruct = cdc.NotchList[i];
                    notchStruct.StrDestDevice = string.Empty;
                    cdc.NotchList[i] = notchStruct;
                }
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckPotentionMeterForInvalidDevice(IComponent com)
        {
            // Potentiometer: only its destination, validated as "WORD_RW", plus the trigger
            // condition.
            PotentiometerCDC cdc = ((PartObjectComponent)com as PartObjectComponent).partDataCDC as PotentiometerCDC;

            string identityID = string.Empty;

            //(7D0C)**	書込先
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DestinationDeviceString, "WORD_RW", out identityID, true, false))
            {
                cdc.DestinationDeviceString = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        private void CheckAlarmListDisplayForInvalidDevice(IComponent com)
        {
            // Alarm list display: the destination device and each alarm block's trigger device;
            // this part gets no trigger-condition cleanup.
            AlarmListDisplayCDC cdc = ((PartObjectComponent)com as PartObjectComponent).partDataCDC as AlarmListDisplayCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.DestinationDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.DestinationDevice = string.Empty;
            }

            for (int i = 0; i < cdc.AlarmBlockSetting.Count; i++)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.AlarmBlockSetting[i].triggerDevice, "WORD_R_RW", out identityID, true, false))
                {
                    // The block setting is copied, edited and stored back by index, so the cleared
                    // trigger device reaches the list.
                    AlarmListDisplayCDC.ALARMBLOCKSETTINGS structAlarmSetting = cdc.AlarmBlockSetting[i];
                    structAlarmSetting.triggerDevice = string.Empty;
                    cdc.AlarmBlockSetting[i] = structAlarmSetting;
                }
            }
        }
        private void CheckDataLogDisplayForInvalidDevcie(IComponent com)
        {
            // Data log display: a bit device and a word device are checked; no trigger-condition
            // cleanup runs here.
            DataLogDisplayCDC cdc = ((PartObjectComponent)com as PartObjectComponent).partDataCDC as DataLogDisplayCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SpecialDateDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SpecialDateDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.StartDateDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.StartDateDevice = string.Empty;
            }
        }
        /// <summary>
        /// Shared by the BITCOMMAND case and bit-write sub-commands of multi-function buttons. It
        /// checks the destination and source and then the command's own trigger condition, but no
        /// reference/trigger device, unlike the bit button.
        /// </summary>
        private void CheckBitCommandForInvalidDevice(BitWriteCommandCDC cdc)
        {
            string identityID = string.Empty;
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SDestinationDevice, "BIT_RW", out identityID, true, false))
            {
                cdc.SDestinationDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSourceDevice, "BIT_R_RW", out identityID, true, false))
            {
                cdc.SSourceDevice = string.Empty;
            }

            CheckTriggerConditionDevice(cdc);
        }

        /// <summary>
        /// Word-write command: the same word fields as the word button, without the
        /// reference/trigger device; also reached from multi-function button sub-commands.
        /// </summary>
        private void CheckWordCommandForInvalidDevice(WordWriteCommandCDC cdc)
        {
            string identityID = string.Empty;
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SDestinationDevice, "WORD_RW", out identityID, true, false))
            {
                cdc.SDestinationDevice = string.Empty;
            }

            //(8D4C) ** 別デバイス値の呼出
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSourceDataDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SSourceDataDevice = string.Empty;
            }

            //(8D4F) ** 同一番地
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDestDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDestDevice = string.Empty;
            }

            //(8D4F) ** 同一番地
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SUseRefDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SUseRefDevice = string.Empty;
            }

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SSource1Device, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SSource1Device = string.Empty;
            }
            CheckTriggerConditionDevice(cdc);
        }


        private void CheckPrintCommandForInvalidDevice(IComponent com)
        {
            // Print command: only the trigger condition is cleaned; no device field of its own is
            // validated.
            PrintCommandCDC cdc = ((PartObjectComponent)com).partDataCDC as PrintCommandCDC;
            CheckTriggerConditionDevice(cdc);

        }
        private void CheckScriptCommandForInvalidDevice(IComponent com)
        {
            // Script command: like the print command, only the trigger condition is cleaned.
            ScriptCommandCDC cdc = ((PartObjectComponent)com).partDataCDC as ScriptCommandCDC;
            CheckTriggerConditionDevice(cdc);
        }
        private void CheckTimerForInvalidDevice(IComponent com)
        {
            // Timer: the reference device is validated as a word device, then the trigger
            // condition.
            TimerCDC cdc = ((PartObjectComponent)com).partDataCDC as TimerCDC;
            string identityID = string.Empty;

            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.SReferenceDevice, "WORD_R_RW", out identityID, true, false))
            {
                cdc.SReferenceDevice = string.Empty;
            }
            CheckTriggerConditionDevice(cdc);

        }

        private void CheckQRcodeDisplayForInvalidDevice(IComponent com)
        {
            // QR code display: each optional device is checked only when the setting that enables
            // it is on, then channels with failing devices are removed, and the trigger condition
            // is cleaned last.
            QRCodeDisplayCDC cdc = ((PartObjectComponent)com).partDataCDC as QRCodeDisplayCDC;
            string identityID = string.Empty;

            //(1D2C) Text ID
            if (cdc.UseTextID)
            {
                // The text ID device is checked only when UseTextID is set; otherwise it is kept
                // even if it would fail.
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.TextIDDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.TextIDDevice = string.Empty;
                }
            }
            // The refresh device is checked when a text ID is used or at least one channel exists.
            // The channel count is read before failing channels are removed below, so the refresh
            // device is still checked even when every channel later fails.
            if (cdc.UseTextID || (cdc.ChannelInfoStruct != null && cdc.ChannelInfoStruct.Count > 0))
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.RefreshDevice, "BIT_R_RW", out identityID, true, false))
                {
                    cdc.RefreshDevice = string.Empty;
                }
            }
            // The status device is checked only when SetStatusDevice is set.
            if (cdc.SetStatusDevice)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(cdc.StatusDevice, "WORD_R_RW", out identityID, true, false))
                {
                    cdc.StatusDevice = string.Empty;
                }
            }
            if (cdc.ChannelInfoStruct != null)
            {
                // Same removal loop as in the message display: v shrinks and i steps back on each
                // removal, so no channel is skipped.
                for (int v = cdc.ChannelInfoStruct.Count, i = 0; i < v; ++i)
                {
                    QRCodeDisplayCDC.CHANNEL_INFO_STRUCT strTemp = cdc.ChannelInfoStruct[i];
                    if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(strTemp.Device, "WORD_R_RW", out identityID, true, false))
                    {
                        cdc.ChannelInfoStruct.Remove(strTemp);
                        --v;
                        --i;
                    }
                }
            }
            CheckTriggerConditionDevice(cdc);
        }

        #endregion





        #endregion


    }


}
