/*
 * Turns a rung's data elements into the view objects that draw them. CreateRungView walks the
 * rung's elements in index order and asks CreateRungElementView for a view matched to each
 * element's runtime type. It then hands every view the rung's symbol table and editor mode and
 * adds it to rungElementViews, so the view list follows the element order. CreateRungElementView
 * is a first-match chain of type tests that ends in a generic advanced-instruction view, so it
 * never returns null.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.TwoInputElements;
using WindLDR.ScreenEntityManager.InstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.LineElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView;

namespace WindLDR.ScreenEntityManager
{
    public partial class RungView
    {
        /// <summary>
        /// Rebuilds the element views from the rung's elements, one view per element, each of the
        /// view class that draws its kind of instruction. The views take the rung's symbol table
        /// and the current editor mode.
        /// </summary>
        private void CreateRungView()
        {
            // Emptying the list first makes a rebuild replace the old views instead of appending a
            // second set after them.
            rungElementViews.Clear();
            // The element count is read on each pass, and a rung with zero elements leaves the
            // list empty.
            for (int index = 0; index < rungObject.GetRungElementCount(); index++)
            {
                RungElementView view = CreateRungElementView(rungObject.GetRungElement(index));
                // Symbol table and mode are set here, after construction, so every view gets them
                // whichever branch of CreateRungElementView built it.
                view.SymbolTable = symbolTable;
                view.EditorMode = editorMode;
                // Views are added in element order, so the view at position i draws the element at
                // index i.
                rungElementViews.Add(view);
            }
        }

        /// <summary>
        /// The view for one element; subclasses are tested before the classes they derive from.
        /// </summary>
        private static RungElementView CreateRungElementView(IRungElement element)
        {
            // The cast yields null when the element is not a RungElement. The branches that take
            // instruction pass that value on as it is, while the other branches cast element to
            // their own type.
            RungElement instruction = element as RungElement;

            // Line elements
            if (element is LeftPowerRail) return new LeftPowerRailView((LeftPowerRail)element);
            // Each test returns at once, so an element that would pass several tests gets the view
            // of the first one reached, and reordering these lines can change which view draws an
            // element.
            if (element is RightPowerRail) return new RightPowerRailView((RightPowerRail)element);
            if (element is VerticalLine) return new VerticalLineView((VerticalLine)element);
            if (element is ContinuationLineNext) return new ContinuationLineNextView((ContinuationLineNext)element);
            if (element is ContinuationLinePrev) return new ContinuationLinePrevView((ContinuationLinePrev)element);
            if (element is HorizontalLine) return new HorizontalLineView((HorizontalLine)element);

            // Contacts and coils
            if (element is NormallyClosed) return new NormallyClosedView((NormallyClosed)element);
            if (element is NormallyOpen) return new NormallyOpenView((NormallyOpen)element);
            if (element is OutputNot) return new OutputNotView((OutputNot)element);
            if (element is Set) return new SetView((Set)element);
            if (element is Reset) return new ResetView((Reset)element);
            if (element is Output) return new OutputView((Output)element);

            // Timers, counters, data register comparisons and shift registers
            if (element is Timer) return new TimerView(instruction);
            if (element is Counter) return new CounterView(instruction);
            if (element is DataRegisterEqual) return new DataRegisterView(instruction);
            // Both shift register directions share one view, which gets the element as a
            // RungElement rather than as its own type.
            if (element is ForwardShiftRegister || element is ReverseShiftRegister) return new ShiftRegisterView(instruction);

            // Box elements and bookmarks
            if (element is LabelReturn) return new LabelReturnView((LabelReturn)element);
            // Because LabelReturn is tested first, a LabelReturn gets LabelReturnView even if it
            // also counts as a BoxElement. Any other box element gets the shared view, given its
            // element through the initializer instead of a constructor.
            if (element is BoxElement) return new BoxElementsView { RungElement = element };
            if (element is Bookmark) return new BookmarkView((Bookmark)element);

            // Macro instructions
            if (element is ANST) return new ANSTView((ANST)element);
            if (element is PIDST) return new PIDSTView((PIDST)element);
            if (element is CommunicationMacro) return new CommunicationMacroView((CommunicationMacro)element);
            // MacroInstructions comes after ANST, PIDST and CommunicationMacro, so it catches only
            // the macro elements those three tests pass over.
            if (element is MacroInstructions) return new MacroInstructionsView(instruction);

            // Advanced instructions with a view of their own
            if (element is Encode) return new EncodeView((Encode)element);
            if (element is AsciiToBCD) return new AsciiToBCDView((AsciiToBCD)element);
            if (element is PIDControlEx) return new PIDControlExView((PIDControlEx)element);
            // PIDControlEx is tested ahead of PIDControl, so an element passing both checks gets
            // PIDControlExView.
            if (element is PIDControl) return new PIDControlView((PIDControl)element);
            if (element is PIDTouch) return new PIDFT1ATouchView(instruction);
            if (element is LabelJump) return new LabelJumpView((LabelJump)element);
            if (element is LabelCall) return new LabelCallView((LabelCall)element);
            if (element is IORefresh) return new IORefreshView((IORefresh)element);
            if (element is CVDT) return new CVDTView((CVDT)element);
            if (element is WeekTable) return new WeekTableView((WeekTable)element);
            if (element is CharacterDisplay) return new CharacterDisplayView((CharacterDisplay)element);
            // DataLogView is written with its global-qualified name because its namespace lies
            // outside the ones imported above.
            if (element is Logging) return new global::ScreenEntityManager.InstructionsView.Logging.DataLogView(instruction);
            if (element is ARAMP) return new ARAMPView(instruction);
            if (element is ScriptInstruction) return new ScriptInstructionView(instruction);

            // Advanced instructions drawn by the view of their group
            if (element is BinaryArithmetic) return new BinaryArithmeticView(instruction);
            if (element is ANDWord) return new BooleanComputationView(instruction);
            if (element is DataComparison) return new DataComparisonView(instruction);
            if (element is LoadCompare) return new LoadCompareView(instruction);
            if (element is DataConversion) return new DataConversionView(instruction);
            if (element is ShiftAndRotate) return new ShiftAndRotateView(instruction);
            // Eight move and data-set types share one view, and an element matching any of them
            // gets MoveInstructionsView.
            if (element is Move || element is IndirectMove || element is IndirectMoveNot || element is IndirectBitMove
                || element is BlockMove || element is NDataSet || element is NDataRepeatSet || element is Exchange)
                return new MoveInstructionsView(instruction);
            if (element is Logarithm || element is Power || element is Root) return new LogarithmPowerView(instruction);
            // All eight trigonometric and angle-unit types map to one view.
            if (element is Sin || element is Cos || element is Tan || element is ASin || element is ACos || element is ATan
                || element is Radian || element is Degree)
                return new TrignometricFunctionsView(instruction);
            if (element is CoordinateConversion) return new CoordinateConversionView(instruction);
            if (element is Pulse) return new PulseView(instruction);
            if (element is EthernetReceive || element is EthernetTransmit || element is PING || element is EMAIL)
                return new EthernetInstructionView(instruction);
            if (element is UserCommunication) return new UserCommunicationView(instruction);
            if (element is WeeklyTimer) return new WeeklyTimerView(instruction);
            if (element is YearlyTimer) return new YearlyTimerView(instruction);
            if (element is WeekTimer || element is WeekCompare) return new WeekProgrammerView(instruction);
            if (element is TADD || element is TSUB) return new TSubADDView(instruction);
            if (element is Hour || element is STOH) return new ClockView(instruction);
            if (element is DualTimer || element is TeachingTimer) return new DualTeachingTimerView(instruction);
            if (element is FC5AFirstInFirstOutFormat || element is FC5AFirstInExecution || element is NDataSearch)
                return new FileDataProcessingView(instruction);
            if (element is Label || element is DecrementJumpNonzero) return new BranchingInstructionView(instruction);
            if (element is Display || element is DigitalRead || element is EI || element is Interrupt)
                return new InterfaceView(instruction);
            if (element is IntelligentModule) return new IntelligentModuleView(instruction);

            // Every element that passes no test above, including one of a type this chain does not
            // know, falls through to the generic advanced-instruction view, so the caller always
            // gets a view to configure.
            return new AdvancedInstructionsView { RungElement = element };
        }
    }
}
