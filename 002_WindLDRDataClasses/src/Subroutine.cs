/*
 * Models a subroutine as a numbered, named Program that holds its rungs, recomputes their pixel
 * layout and line numbers, and converts its instructions and timer/counter operands for another
 * PLC. ConvertInstructions walks every rung element, asks the new PLC for a replacement and
 * records warnings in the current message list. For each element it calls
 * ConvertTimerCounterOperands, which calls ConvertOperand to rewrite an allocation number and add
 * a symbol, and it ends by calling RecalculateRungStartPixels. Changing Number raises
 * NumberChanged, and Clone attaches those subscribers to the copy. A small comparer orders integer
 * lists by their second item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDROptions = WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Orders lists by the item at index 1 only, so every list compared must hold at least two
    /// items or the indexing throws. Example: {7, 3} sorts before {1, 9} because 3 is less than 9.
    /// </summary>
    internal class Sorter : Comparer<List<int>>
    {
        public override int Compare(List<int> x, List<int> y)
        {
            return x[1].CompareTo(y[1]);
        }
    }

    public class Subroutine : Program, ISubroutine
    {
        /// <summary>
        /// The parameterless constructors leave this at int.MaxValue and the numbered constructors
        /// set it. It serves as the subroutine number and, through ID, as the program ID.
        /// </summary>
        private int _subroutineNumber = int.MaxValue;

        /// <summary>
        /// Subroutine numbers lie below the internal numbers of the user-defined macros; -1 is the
        /// main program.
        /// </summary>
        public static bool IsSubroutineNo(int programID)
        {
            return programID >= 0 && programID < UserDefineMacro.InternalNoOffset;
        }
        /// <summary>
        /// Default name read from the resources when the object is created. The Name setter falls
        /// back to the same resource entry for a null or empty name.
        /// </summary>
        private string _subroutineName = XMLResourceManager.Default.GetMLString("SUBROUTINE", "Subroutine");
        private ILadder _ladder = null;
        private IRungElement _headerLabel = null;
        private IRungElement _footerLRet = null;
        private string _password = string.Empty;
        private int _startAddress = 0;
        private bool _isProtected = false;
        /// <summary>
        /// Backing delegate for NumberChanged. The Number setter raises it, and Clone copies its
        /// invocation list to the clone.
        /// </summary>
        private EventHandler<SubroutineNumberChangedEventArgs> subroutineNumberChanged;

        #region Constructors

        internal Subroutine()
            : base()
        {
        }

        /// <summary>
        /// Leaves the name at its resource default and the ladder null. The overloads below chain
        /// to this one and add a ladder, a name or both.
        /// </summary>
        internal Subroutine(int subroutineNo)
        {
            _subroutineNumber = subroutineNo;
        }

        public Subroutine(int subroutineNo, ILadder ladder)
            : this(subroutineNo)
        {
            _ladder = ladder;
        }

        public Subroutine(int subroutineNo, string name)
            : this(subroutineNo)
        {
            // Goes through the Name setter, so a null or empty name becomes the resource default.
            Name = name;
        }

        public Subroutine(int subroutineNo, string name, ILadder ladder)
            : this(subroutineNo, name)
        {
            _ladder = ladder;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a clone of the current subroutine.
        /// </summary>
        public ISubroutine Clone()
        {
            // The copy starts with the same number, name and ladder reference. Each rung is copied
            // with CreateDeepCopy, so edits to the clone's rungs do not reach this subroutine.
            // IsProtected, Password and StartAddress are not passed on and keep their defaults in
            // the copy.
            ISubroutine clonedSubroutine = new Subroutine(_subroutineNumber, _subroutineName, _ladder);
            foreach (IRung rung in AllRungs)
            {
                clonedSubroutine.AddNewRung(rung.CreateDeepCopy());
            }

            // Every current NumberChanged subscriber is also attached to the clone. A handler
            // therefore hears number changes of both objects and gets the clone as sender for the
            // clone's changes.
            if (subroutineNumberChanged != null)
            {
                foreach (EventHandler<SubroutineNumberChangedEventArgs> handler in subroutineNumberChanged.GetInvocationList())
                {
                    ((ISubroutine)clonedSubroutine).NumberChanged += handler;
                }
            }
            return clonedSubroutine;
        }

        /// <summary>
        /// Creates a clone of the current subroutine.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return (ISubroutine)(this.Clone());
        }
        #endregion

        #region Properties

        public int Number
        {
            get { return _subroutineNumber; }
            set
            {
                // Assigning the current number does nothing and raises no event.
                if (_subroutineNumber.Equals(value))
                    return;
                SubroutineNumberChangedEventArgs eventArgs = new SubroutineNumberChangedEventArgs();
                eventArgs.Change.OldValue = _subroutineNumber;
                eventArgs.Change.NewValue = value;
                // The field is updated before the handlers run, so a handler that reads Number
                // already sees the new value and finds the old one only in eventArgs. Example:
                // changing 3 to 5 gives OldValue 3, NewValue 5, and Number reads 5 inside the
                // handler.
                _subroutineNumber = value;

                if (subroutineNumberChanged != null)
                {
                    subroutineNumberChanged(this, eventArgs);
                }
            }
        }
        
        public override int ID
        {
            get
            {
                // The program ID is the subroutine number, so renumbering a subroutine also
                // changes its ID.
                return Number;
            }
        }

        public string Name
        {
            get { return _subroutineName; }
            set
            {
                _subroutineName = string.IsNullOrEmpty(value) ?
                    xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine") : value;
            }
        }

        /// <summary>
        /// The number the dialogs and messages show for an internal subroutine number. Subroutines
        /// are shown under their own number (DisplayText, the new-subroutine dialog), so the two
        /// are the same.
        /// </summary>
        public static int ConvertToExternalNo(int internalNo)
        {
            return internalNo;
        }

        /// <summary>
        /// The internal subroutine number for a number shown in a dialog (see ConvertToExternalNo).
        /// </summary>
        public static int ConvertToInternalNo(int externalNo)
        {
            return externalNo;
        }

        /// <summary>
        /// Subroutine Number with name.
        /// </summary>
        public string DisplayText
        {
            // Example: number 4 named Init gives "4 Init". The raw internal number is shown, which
            // matches ConvertToExternalNo.
            get { return string.Format("{0} {1}", _subroutineNumber, Name); }
        }

        public ILadder Ladder
        {
            get { return _ladder; }

            // Only code in this assembly can attach a ladder after construction. GetPlc returns
            // null until one is attached.
            internal set { _ladder = value; }
        }

        public IRungElement HeaderElement
        {
            get
            {
                if (_headerLabel == null)
                {
                    // Built on first read through CreateHeaderElement and cached in _headerLabel,
                    // so later reads return the cached element.
                    CreateHeaderElement();
                }
                return _headerLabel;
            }
        }
        private void CreateHeaderElement()
        {
        }


        public IRungElement FooterElement
        {
            get
            {
                if (_footerLRet == null)
                {
                    // Built on first read through CreateFooterElement and cached in _footerLRet,
                    // so later reads return the cached element.
                    CreateFooterElement();
                }
                return _footerLRet;
            }
        }
        private void CreateFooterElement()
        {
        }

        public int StartAddress
        {
            get { return _startAddress; }
            internal set { _startAddress = value; }
        }

        public bool IsProtected
        {
            get { return _isProtected; }
            set { _isProtected = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        #endregion

        #region Other Methods

        public override int GetStartRungNumber()
        {
            // Subroutine rung numbering always starts at zero.
            return 0;
        }

        public override void RecalculateRungStartPixels()
        {
            // Lays the rungs out top to bottom in one pass. Each rung gets its Y start pixel, its
            // first ladder line number and its index. The widest rung sets the document width, and
            // the totals then set the document size.
            long currentY = 0;
            int currentLine = 1;
            int documentWidth = 0;
            for (int rungIndex = 0; rungIndex < rungArray.Count; rungIndex++)
            {
                IRung rung = rungArray[rungIndex];

                int iRail = rung.GetRightPowerRailPosition().X;
                // Pixel width of one ladder column. Example: a coil width of 40 and a line width
                // of 2 give 42, so a right rail at column 10 needs the reference-area X plus 420
                // pixels.
                int cellWidth = (int)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth +
                                            WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                int cDocWidth = WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (iRail * cellWidth);
                if (documentWidth < cDocWidth)
                    documentWidth = cDocWidth;

                rung.SetStartPixel(currentY);
                // The next rung starts below this rung's height plus a separator counted in
                // character heights. Example: a 120-pixel rung, separator 1 and character height
                // 16 move the next start from 0 to 136.
                currentY += (long)(rung.GetRungSizeInPixels() + WindLDROptions.WindLDROptionsData.LadderPreferences.RungSeperatorHeight * 
                                                      WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                if (rung.IsRungCommented())
                {
                    rung.StartLineNumber = 0;
                }
                else
                {
                    rung.StartLineNumber = (uint)currentLine;
                    currentLine += rung.GetLadderLines();
                }
                rung.RungIndex = rungIndex;
            }
            // Runs after the loop, once every rung has its new start pixel and index.
            RecalculateBookmarkPositions();
            // The height is the running total after the last rung, separator included. An empty
            // subroutine gets a 0 by 0 document.
            SetDocumentSize(new Size(documentWidth, (int)currentY));
        }
        #endregion Other Methods

        #region Program - IProgramEditor Methods

        public IPlc GetPlc()
        {
            if (_ladder != null)
            {
                // The ladder must implement IProgramEditor, or the cast throws
                // InvalidCastException. With no ladder attached the result is null.
                return ((global::CommonInterfaces.IProgramEditor)_ladder).GetPlc();
            }
            return null;
        }

        public int CompareTo(ISubroutine other)
        {
            // Orders subroutines by number only, and names play no part.
            return _subroutineNumber.CompareTo(other.Number);
        }

        public event EventHandler<SubroutineNumberChangedEventArgs> NumberChanged
        {
            add
            {
                subroutineNumberChanged += value;
            }
            remove
            {
                if (subroutineNumberChanged != null)
                {
                    subroutineNumberChanged -= value;
                }
            }
        }
        /// <summary>
        /// Converts the rung elements to the old/new versions as per the platform/PLC in which WindLDR is connected.
        /// The program is reloaded from here.
        /// </summary>
        /// <param name="programName">Current Program Name. This is used for storing Compiler messages. </param>
        /// <param name="programID">Current Program ID. This is used for storing Compiler messages. </param>
        /// <param name="newPLC">The destination PLC (to which the conversion should be done). </param>
        /// <param name="oldPLC">The source PLC (from which the conversion should be done). </param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="convertOperands">Flag to check if the operands are to be converted.</param>
        /// <returns>True if the conversion is successful, else false.</returns>
        public override bool ConvertInstructions(string programName, int programID, IPlc newPLC, IPlc oldPLC,
                                        ISymbolTable symbolTable, bool convertOperands)
        {
            string compilerMessage = string.Empty;

            // With a fixed right power rail, continuation lines are taken out before the element
            // loop and put back after it, and the layout is recomputed last.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                RemoveContinuationLines();
            }

            // Counts the devices that ConvertTimerCounterOperands renamed across all rungs. The
            // count drives the closing notice.
            int rungCount = rungArray.Count;
            int operandsConverted = 0;
            for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
            {
                IRung rung = rungArray[rungIndex];
                // Starts from the rung's current width, which only grows when a replacement
                // reaches further right.
                int maxColumns = rung.GetLadderColumns();
                // The element count is read again on every pass because a replacement deletes one
                // element from this rung and adds another.
                for (int elementIndex = 0; elementIndex < rung.GetRungElementCount(); elementIndex++)
                {
                    IRungElement oldRungElement = rung.GetRungElement(elementIndex);
                    IRungElement newRungElement = null;
                    compilerMessage = string.Empty;
                    //The new rung element will be null in the case of unsupported instructions.
                    //RDD609, RDH, RDT
                    //The coil class HSCM and PWML/PWMX class coil are not supported in older PLCs(1050 & 215). So if new Rung element is null then message will be 
                    // added and also FBD fails. 
                    try
                    {
                        // Any exception from the PLC conversion is swallowed. newRungElement then
                        // stays null, so the element goes to the unsupported-instruction check
                        // below.
                        newRungElement = newPLC.ConvertInstruction(oldRungElement, ref compilerMessage, symbolTable);
                    }
                    catch
                    {
                        //This exception is supposed to happen like when some instruction 
                        //are not supported and convert fn will cause an exception.
                    }

                    // A replacement is applied only when the conversion returned an element and
                    // left a message. compilerMessage is cleared before each element is converted,
                    // so only this element's message is tested here.
                    if (newRungElement != null && !string.IsNullOrEmpty(compilerMessage))
                    {
                        // The old element is removed at its start position before the replacement
                        // is added to the rung.
                        rung.DeleteNonVerticalLineAtPosition(oldRungElement.GetStartPosition(0));
                        rung.AddRungElement(newRungElement);

                        // Right edge of the replacement in columns. Example: start X 8 and width 3
                        // give 11, which widens a 10-column rung to 11.
                        int elementWidth = newRungElement.GetStartPosition(0).X + newRungElement.GetRungElementSize().Width;
                        if (elementWidth > maxColumns)
                        {
                            maxColumns = elementWidth;
                        }

                        IError conversionStatus = new Error()
                        {
                            ProgramID = programID,
                            ProgramName = programName,
                            SeverityType = Severity.Warning,
                            RungIndex = rungIndex,
                            ErrorPositionOnRung = newRungElement.GetStartPosition(0),
                            ModuleType = Facility.Program,
                            ErrorMessage = compilerMessage,
                            RungElementID = newRungElement.ID
                        };

                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(conversionStatus);
                    }
                    else
                    {
                        // A warning naming the old element's symbol is added only when the new PLC
                        // reports the old coil type as unsupported. Otherwise the element stays as
                        // it was and no message is added.
                        if (!newPLC.CheckForUnsupportedInstructions(oldRungElement.GetCoilType()))
                        {
                            IError currentError = new Error()
                            {
                                ProgramID = programID,
                                ProgramName = programName,
                                SeverityType = Severity.Warning,
                                RungIndex = rungIndex,
                                ErrorPositionOnRung = oldRungElement.GetStartPosition(0),
                                ModuleType = Facility.Program,
                                ErrorMessage = string.Format(xmlResourceManager.GetMLString("CONVERSION_ERROR_020"), oldRungElement.GetSymbolName()),
                                RungElementID = oldRungElement.ID
                            };

                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(currentError);
                        }

                    }

                    // When convertOperands is set, operands are converted for every element,
                    // replaced or not, and the element passed on is the one read before
                    // conversion.
                    if ((oldRungElement != null) & convertOperands)
                    {
                        ConvertTimerCounterOperands(programName, programID, oldRungElement, symbolTable, rungIndex,
                                                    ref operandsConverted);
                    }

                    // Runs for every element, whether or not it was converted.
                    CheckSelectedConnection(oldRungElement, newPLC, oldPLC, programName, programID, rungIndex);                    
                }
                // Stores the widest extent seen in this rung, so the column count is never lowered
                // here.
                rung.SetLadderColumns(maxColumns);
            }

            // Adds one summary notice for the whole subroutine, and only when at least one device
            // was renamed.
            if (convertOperands && operandsConverted > 0)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR");
                string message = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION_COMPLETION",
                                                "The conversion completed successfully. {0} devices were converted."), operandsConverted);
                MessageHandler.MessageHandler.AddMessageBoxItem(message, title, Severity.Notification);
            }

            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                AddContinuationLines();
            }
            // The layout is rebuilt after elements and continuation lines may have changed. The
            // method returns true in every case.
            RecalculateRungStartPixels();

            return true;
        }

        /// <summary>
        /// Coverts the operands for a timer, edge up and edge down.
        /// </summary>
        /// <param name="rungIndex">Current rung index.</param>
        /// <param name="programName">Name of the program.</param>
        /// <param name="ProgramID">ID of the program.</param>
        /// <param name="rungElement">Element to be converted.</param>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="operandsConverted">The counter used for keeping the information about the converted operands.</param>
        public override void ConvertTimerCounterOperands(string programName, int ProgramID,
                                        IRungElement rungElement, ISymbolTable symbolTable,
                                        int rungIndex, ref int operandsConverted)
        {
            // Line, power rail and bookmark elements return early and keep their operands as they are.
            // The character display coil rewrites its embedded operands and then continues to the
            // general operand loop below.
            int coilType = rungElement.GetCoilType();
            IConfigurationManager configManager = ConfigurationManager.Instance;
            switch (coilType)
            {
                case Globals.Constants.CoilTypes.HorizontalLine:
                case Globals.Constants.CoilTypes.ContinuationLinePrev:
                case Globals.Constants.CoilTypes.ContinuationLineNext:
                case Globals.Constants.CoilTypes.VerticalLine:
                case Globals.Constants.CoilTypes.LeftPowerRail:
                case Globals.Constants.CoilTypes.RightPowerRail:
                case Globals.Constants.CoilTypes.Bookmark:
                    return;
                case Globals.Constants.CoilTypes.CharacterDisplay:
                    // Only data items that start with '<' hold an embedded operand. The operand is
                    // the text between '<' and the first space, so a space is expected after it.
                    // Example: "<T5 x" gives endIndex 3 and operand "T5".
                    for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
                    {
                        string cData = rungElement.GetCommunicationData(i);
                        if (!string.IsNullOrEmpty(cData) && cData[0] == '<')
                        {
                            int endIndex = cData.IndexOf(" ");
                            string priorOperand = cData.Substring(1, endIndex - 1); ;

                            Enums.EnumOperandTypes priortyOperandType = GlobalFunctions.GetOperandType(priorOperand);
                            if (priortyOperandType == Enums.EnumOperandTypes.Timer || priortyOperandType == Enums.EnumOperandTypes.Counter)
                            {
                                OperandStruct opStruct = new OperandStruct { AllocationNumber = priorOperand };

                                // The target type comes from the configuration for the character
                                // display cursor, always with tag index "1".
                                Enums.EnumOperandTypes convertedPriorOperand = configManager.GetValidTimerCounterType(Globals.Constants.CursorTypes.CDISP.ToString(), "1", rungElement.DataType, priortyOperandType);

                                bool isConverted = ConvertOperand(opStruct, convertedPriorOperand, symbolTable);

                                // Rebuilds the item from '<', opStruct.AllocationNumber and the
                                // original text from the space onward. Example: "<T5 x" keeps its
                                // " x" tail. The item is written back whether or not
                                // ConvertOperand returned true.
                                string replaceString = '<' + opStruct.AllocationNumber + cData.Substring(endIndex);
                                rungElement.SetCommunicationData(i, replaceString);
                                // A caller that passes a negative counter gets neither messages
                                // nor a count increase.
                                if (isConverted && operandsConverted > -1)
                                {
                                    IError conversionStatus = new Error()
                                    {
                                        ProgramID = ProgramID,
                                        ProgramName = programName,
                                        SeverityType = Severity.Notification,
                                        RungIndex = rungIndex,
                                        ErrorPositionOnRung = rungElement.GetStartPosition(0),
                                        ModuleType = Facility.Program,
                                        RungElementID = rungElement.ID,
                                        ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"),
                                        rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol(),
                                        rungElement.GetOperandPrompt(1), priorOperand, opStruct.AllocationNumber)

                                    };
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(conversionStatus);
                                    operandsConverted = operandsConverted + 1;

                                }
                            }
                        }
                    }
                    break;
            }
                
            {
                // Every element type except the line, rail and bookmark types reaches this loop
                // over the element's operands, including the character display after its own pass.
                int cursorID = GlobalFunctions.GetCursorIDFromCoilType(coilType);

                int operandCount = rungElement.GetOperandList().Count;
                for (int operandIndex = 0; operandIndex < operandCount; operandIndex++)
                {
                    OperandStruct tmpOperand = rungElement.GetOperand(operandIndex);
                    Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(tmpOperand.AllocationNumber);
                    if (operandType == Enums.EnumOperandTypes.Timer ||
                        operandType == Enums.EnumOperandTypes.Counter)
                    {
                        // -1 means the operand has no tag slot for this cursor type, so the
                        // operand is skipped.
                        int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorID, tmpOperand.Index, operandCount);
                        if (tagIndex != -1)
                        {
                            switch (cursorID)
                            {
                                // For RUNA and STPA the slot moves up by one when the first
                                // operand is a Time field. For TADD and TSUB it moves up by three
                                // when the first operand's allocation is "1", so slot 2 becomes 5.
                                case Globals.Constants.CursorTypes.RUNA:
                                case Globals.Constants.CursorTypes.STPA:
                                    if (rungElement.GetOperand(0).EnumOperandFieldType == Enums.EnumOperandFieldType.Time)
                                    {
                                        ++tagIndex;
                                    }
                                    break;
                                case Globals.Constants.CursorTypes.TADD:
                                case Globals.Constants.CursorTypes.TSUB:
                                    if (GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)).Equals("1"))
                                    {
                                        tagIndex = tagIndex + 3;
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // The configuration picks the timer or counter type from the cursor,
                            // the slot and the data type. ConvertOperand changes nothing when the
                            // answer is plain Timer or Counter.
                            Enums.EnumOperandTypes convertedOperandType = configManager.GetValidTimerCounterType(cursorID.ToString(), tagIndex.ToString(), rungElement.DataType, operandType);

                            // The old allocation is kept here because ConvertOperand assigns a new
                            // one, and the message reports both.
                            string tagName = tmpOperand.AllocationNumber;
                            if (ConvertOperand(tmpOperand, convertedOperandType, symbolTable) && operandsConverted > -1)
                            {
                                IError conversionStatus = new Error()
                                {
                                    ProgramID = ProgramID,
                                    ProgramName = programName,
                                    SeverityType = Severity.Notification,
                                    RungIndex = rungIndex,
                                    ErrorPositionOnRung = rungElement.GetStartPosition(0),
                                    ModuleType = Facility.Program,
                                    RungElementID = rungElement.ID,
                                    ErrorMessage = string.Format(xmlResourceManager.GetMLString("OPERAND_CONVERSION"),
                                    rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol(),
                                    rungElement.GetOperandPrompt(operandIndex), tagName, tmpOperand.AllocationNumber)
                                };
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(conversionStatus);            
                                operandsConverted = operandsConverted + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Methods to convert operands.
        /// </summary>
        /// <param name="operand">The operand to be converted.</param>
        /// <param name="timerCounterType">The timer counter type.</param>
        /// <param name="symbolTable">The symbol table. If operands is not found in symbol table, then it is created here.</param>
        /// <returns>True is the operand is converted, else false.</returns>
        private Boolean ConvertOperand(OperandStruct operand, Enums.EnumOperandTypes timerCounterType, ISymbolTable symbolTable)
        {
            string attachText = string.Empty;
            // Only Timer2, Timer3, Counter2 and Counter3 targets lead to a rename. Plain Timer,
            // Counter and every other type return false with the operand untouched. The suffix
            // goes on user tag names: "_C" for counters and "_P" for timers.
            switch (timerCounterType)
            {
                case Enums.EnumOperandTypes.Timer:
                case Enums.EnumOperandTypes.Counter:
                    return false;
                case Enums.EnumOperandTypes.Counter2:
                case Enums.EnumOperandTypes.Counter3:
                    attachText = "_C";
                    break;
                case Enums.EnumOperandTypes.Timer2:
                case Enums.EnumOperandTypes.Timer3:
                    attachText = "_P";
                    break;
                default:
                    return false;
            }

            // When the table has no symbol for the allocation, a temporary symbol is used whose
            // tag name equals its allocation number. It is not added to the table.
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(operand.AllocationNumber);
            if (symbol == null)
            {
                symbol = new TagManager.Symbol(operand.AllocationNumber, string.Empty, operand.AllocationNumber, false);
            }

            // The new allocation is the target type's prefix followed by the numeric part of the
            // old allocation, then normalised by ConvertStringIntoAllocationNumberFormat.
            string tempAllocationNumber = GlobalFunctions.GetOperandTypePrefix(timerCounterType) +
                                          GlobalFunctions.GetAllocationNumberValue(symbol.GetAllocationNumber()).ToString();
            tempAllocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tempAllocationNumber);

            //If tagname is already assigned to allocation number then just assign new tag name to the allocation number.
            string newTagName = string.Empty;
            // A tag name equal to the allocation number means there is no user tag, so the new tag
            // is the new allocation itself. Otherwise the suffix is appended, so tag Pump
            // converted to Timer2 becomes Pump_P.
            if (symbol.GetTagName().Equals(symbol.GetAllocationNumber()))
            {
                newTagName = tempAllocationNumber;
            }
            else
            {
                newTagName = symbol.GetTagName() + attachText;
            }

            // If the target allocation is already in the table, its existing symbol is kept and
            // nothing is added. Otherwise a new symbol with the old comment is added. The method
            // returns true in both cases.
            ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(tempAllocationNumber);
            if (newSymbol == null)
            {
                newSymbol = new TagManager.Symbol(newTagName, symbol.GetComment(), 
                                                  tempAllocationNumber, true);
                symbolTable.Add(newSymbol);
            }
            operand.AllocationNumber = newSymbol.GetAllocationNumber();

            return true;
        }

        #endregion IProgramEditor Members
    }
}
