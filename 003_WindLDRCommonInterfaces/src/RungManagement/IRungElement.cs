/*
 * Declares the contract for one element of a rung, such as a contact, coil or line, placed on the
 * grid between a start and an end Point. Each element holds a list of OperandStruct operands with
 * per-operand positions, repeat flags and types, an index list of connections, a set of left-side
 * and right-side indicator bits, and a container of communication strings. Elements write
 * themselves into an IMnemonicList through the AppendMnemonic members, and they answer
 * classification questions, such as whether they act as a load, an output or a timer, that rung
 * layout checks rely on.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRungElement
    {
        int MnemonicAddress
        {
            get;
            set;
        }

        Point StartPosition
        {
            get;
            set;
        }
        Point EndPosition
        {
            get;
            set;
        }

        int NextContinuationNo
        {
            get;
            set;
        }

        int PrevContinuationNo
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as an array of uint, so one element can hold more than one value.
        /// </summary>
        uint[] CurrentValue
        {
            get;
            set;
        }

        bool IsModified
        {
            get;
            set;
        }

        bool CounterPush
        {
            get;
            set;
        }

        int MacroReadWrite
        {
            get;
            set;
        }

        int MacroStartingType
        {
            get;
            set;
        }

        EnumDataTypes DataType
        {
            get;
            set;
        }

        /// <summary>
        /// HelpID and ID have getters only, so they cannot be changed through this interface.
        /// </summary>
        int HelpID
        {
            get;
        }

        bool IsPrinted
        {
            get;
            set;
        }

        int RungCommentLineCount
        {
            get;
            set;
        }

        int RungMnemonicLineCount
        {
            get;
            set;
        }

        bool SimulationSupported
        {
            get;
            set;
        }

        uint ID
        {
            get;
        }

        IRungElementConfiguration RungElementConfiguration
        {
            get;
            set;
        }

        int GetCoilType();

        string GetMnemonicSymbol();

        string GetDataTypeSymbol();
        string GetInstructionName();
        string GetSymbolName();
        /// <summary>
        /// Repeat flags are read and written per operand index, but SetRepeatCount takes only the
        /// count, with no operand index.
        /// </summary>
        bool HasRepeatFlag(int operandIndex);
        bool GetRepeatFlag(int operandIndex);
        void SetRepeatFlag(int operandIndex, bool newValue);
        int GetRepeatCount(int operandIndex);
        void SetRepeatCount(int repeatCount);
        string GetOperandPrompt(int operandIndex);
        /// <summary>
        /// Per-operand start positions can be read and set, while end positions can only be read.
        /// </summary>
        Point GetStartPosition(int operandNumber);
        void SetStartPosition(int operandNumber, Point newPosition);
        Point GetEndPosition(int operandNumber);
        Size GetRungElementSize();
        int GetNoOfInputPositions();
        int GetNoOfOperands();
        /// <summary>
        /// Operands can be read or written one at a time by number, or swapped in as a whole list
        /// with SetOperandList.
        /// </summary>
        OperandStruct GetOperand(int operandNumber);
        void SetOperand(int operandNumber, OperandStruct value);
        EnumOperandFieldType GetOperandFieldType(int operandIndex);
        EnumDataTypes GetOperandFieldDataType(int operandIndex);
        List<OperandStruct> GetOperandList();
        void SetOperandList(List<OperandStruct> operandStructList);
        /// <summary>
        /// The index list is a single IIndexList that can be grown one index at a time, replaced as
        /// a whole or cleared.
        /// </summary>
        void AddToIndexList(int addIndex);
        IIndexList GetIndexList();
        void SetIndexList(IIndexList indexList);
        void ClearIndexList();
        bool OutputMustBeConnected();
        /// <summary>
        /// There are three ways to write mnemonics: a short overload, a full overload and
        /// AppendMnemonicEx, with the last two also taking a symbol table and an integer
        /// restoration value. All three report success as a bool.
        /// </summary>
        bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction);
        bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration);
        void SetOutputFlag(bool outputFlag);
        bool IsStandAloneCoil();
        bool IsLODEquivalent();
        bool IsLODNot();
        bool IsANDable();
        bool ShouldPlaceNextToRPR();
        bool MustNotFollowLOD();
        bool IsOutputEquivalent();
        bool IsTimerEquivalent();
        /// <summary>
        /// The LSU, LSD, RSU and RSD setters take no value, so a single indicator can be switched
        /// on here but is only cleared through ClearLSRSIndicator or by writing the whole value
        /// with SetLSRSIndicator.
        /// </summary>
        int ClearLSRSIndicator();
        void SetLSUIndicator();
        bool GetLSUIndicator();
        void SetLSDIndicator();
        bool GetLSDIndicator();
        void SetRSUIndicator();
        bool GetRSUIndicator();
        void SetRSDIndicator();
        bool GetRSDIndicator();
        int GetLSRSIndicator();
        void SetLSRSIndicator(int LSRSIndicator);
        bool CanEditWithoutEditDialog(int operandIndex);
        bool ReformElement();
        void SetRPRInfo(bool isRPRFixed, int RPRColumnNo, bool canShowContinuousRung);
        /// <summary>
        /// Both monitor lookups take an operand index and an allocation number string;
        /// GetMonitorType returns a byte and GetRawMonitorType returns an int.
        /// </summary>
        byte GetMonitorType(int operandIndex, string allocationNumber);
        int GetRawMonitorType(int operandIndex, string allocationNumber);
        /// <summary>
        /// Communication data is an index-addressed container of strings that can be resized with
        /// SetCommunicationDataSize, written by index, counted and emptied.
        /// </summary>
        string GetCommunicationData(int index);
        int GetCommunicationDataItemsInContainer();
        void DestroyCommunicationDataContents();
        void SetCommunicationData(int index, string newValue);
        void SetCommunicationDataSize(int length);
        bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration);
        EnumDataTypes GetDataTypeOfEachOperand(int operandIndex);
        int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable);
        ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable);
        string DisplaySearchResult(ISymbolTable symbolTable);
        OperandStruct GetSelectedOperand(Point givenPoint);
        List<OperandStruct> GetSelectedOperandForSingleColumnMultiOperandInstruction(Point givenPoint);
        bool IsOperandEditable(int operandIndex);
        /// <summary>
        /// The second overload limits the change to one operand index; both overloads take a symbol
        /// table and a flag that decides whether to validate the instruction.
        /// </summary>
        void IncrementDecrementOperands(int incrementValue, ISymbolTable symbolTable, bool validateInstruction);
        void IncrementDecrementOperands(int operandIndex, int incrementValue, ISymbolTable symbolTable, bool validateInstruction);
        Point GetOperandPosition(int operandIndex);
        int GetCursorType();
    }
}
