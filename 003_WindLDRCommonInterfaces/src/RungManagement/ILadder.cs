/*
 * Declares a whole ladder on top of IProgram. The main program is joined by subroutines,
 * user-defined macros and recipe blocks, each exposed as a read-only view with Create, Add, Rename
 * and Remove members for changes. It also holds data such as email settings, expansion module info
 * and print settings, together with the backup and reset steps used for online editing and
 * testing. Subroutine additions and removals are announced through events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface ILadder : IProgram, IProgramEditor
    {
        IPrintSettings PrintSettings { get; set; }

        void IsDuplicateOperand(string programName, int programID, int rungIndex, ISymbolTable symbolTable);

        /// <summary>
        /// Takes both the new and old IPlc, so an implementation can work from the two models at
        /// once; convertOperands is a separate flag and a bool is returned.
        /// </summary>
        bool ConvertInstructions(string programName, int ProgramID, IPlc newPLC, IPlc oldPLC, ISymbolTable symbolTable, bool convertOperands);

        /// <summary>
        /// operandsConverted is passed by ref, so the implementation updates the caller's counter
        /// and calls for successive rung elements can share one total.
        /// </summary>
        void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement, ISymbolTable symbolTable, int rungIndex, ref int operandsConverted);

        ICircuitTableList CircuitTableList { get; set; }

        IEmailAddressBook EmailAddressBook { get; set; }

        IEmails Emails { get; set; }

        List<IEmbededDataBlock> ListOfCopiedEmbededDataBlocks { get; set; }

        IExpansionModulesInfo ExpansionModulesInfo { get; set; }

        IFC6AExpansionModulesInfo FC6AExpansionModulesInfo { get; set; }

        /// <summary>
        /// These three name concrete classes rather than interfaces, so code using ILadder depends
        /// on those classes directly.
        /// </summary>
        GartaVan.BACNet.DataClasses.BACnetIPDataTable BACnetIPDataTableData { get; set; }

        List<WindLDR.DataClasses.PLCs.FunctionAreaSettings.PLCProtocolTable> PLCProtocolTableList { get; }

        WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteBluetoothDeviceList RemoteBluetoothDeviceList { get; }

        /// <summary>
        /// The HTTPS (SSL/TLS) data of the web server, emptied when the model loses SSL/TLS.
        /// </summary>
        System.Collections.Hashtable HttpsTableData { get; }

        /// <summary>
        /// PartProtectedRung is read-write, CalculatePartProtectRung returns a bool and
        /// CalculatePartProtectAddress returns nothing; IFunctionAreaSettings carries PartProtectId
        /// and PartProtectAddress.
        /// </summary>
        int PartProtectedRung { get; set; }

        void CalculatePartProtectAddress();

        bool CalculatePartProtectRung();

        void CompareUploadedLadder(ILadder uploadedLadder, ICompareResult compareResult);

        /// <summary>
        /// IsTestDownloaded is read-only, and the methods after it back up the ladder for online
        /// edit or test, reset or clear those backups, or back up again after a test is confirmed.
        /// </summary>
        bool IsTestDownloaded { get; }

        void BackupLadderForOnlineEdit();

        void ResetLadderForOnlineEdit();

        void BackupLadderForOnlineTest();

        void ClearBackupLadderForOnlineTest();

        void BackupLadderAfterConfirmTest();

        /// <summary>
        /// Takes a ladder argument as well as being a member of ILadder, so the calculation can be
        /// done for any ladder and PLC type passed in.
        /// </summary>
        UInt16 CalculateSystemVersionForFC4A(ILadder ladder, EnumPLCTypes plcType);

        /// <summary>
        /// Works on the IMnemonicList passed in rather than on one held by the ladder.
        /// </summary>
        void RemoveDuplicateENDs(IMnemonicList mnemonicList);

        bool IsCRDataUpdateRequired { get; set; }

        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);

        int GetInstructionCountOnLadderDiagram(int coilType);

        /// <summary>
        /// The search members report a hit through ref rungID and logicalPosition, so the caller
        /// supplies the variables that receive the position.
        /// </summary>
        bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition);

        bool FindInstruction(string instructionName, Search searchParameters, ref int rungID, ref Point logicalPosition);

        /// <summary>
        /// Also bounded by a start and end rung index, and it hands back pointToReplace by ref as
        /// well.
        /// </summary>
        bool FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, Search searchParameter,
           ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition, ref int pointToReplace, bool searchForInvert);

        void AddContinuationLines();

        void RemoveContinuationLines();

        void RecalculateRungStartPixels();

        IEnumerable<IRung> AllRungs { get; }

        IEnumerable<IRung> UncommentedRungs { get; }
        /// <summary>
        /// MainProgram is get-only; AllPrograms enumerates the programs and GetCurrentProgram looks
        /// one up by ID.
        /// </summary>
        IProgram MainProgram { get;}

        IEnumerable<IProgram> AllPrograms { get; }

        /// <summary>
        /// The program (main program or subroutine) whose ID is programID, or null.
        /// </summary>
        IProgram GetCurrentProgram(int programID);

        /// <summary>
        /// The name shown for the program whose ID is programID, or an empty string when there
        /// is none.
        /// </summary>
        string GetProgramIDName(int programID);

        int GetMainRungCount();

        /// <summary>
        /// A read-only limit, like the macro and recipe maximums, that callers can check before
        /// creating another one.
        /// </summary>
        int MaximumSupportedSubroutines
        {
            get;
        }

        /// <summary>
        /// Read-only view; changes go through the bool-returning Add, Remove and Rename methods
        /// below.
        /// </summary>
        ReadOnlyCollection<ISubroutine> Subroutines
        {
            get;
        }

        ISubroutine GetSubroutine(int subroutineNumber);

        ISubroutine GetSubroutine(string subroutineName);

        bool AddSubroutine(ISubroutine newSubroutine);

        bool RemoveSubroutine(ISubroutine subroutine);

        bool RemoveSubroutine(int subroutineNumber);

        bool RemoveAllSubroutines();

        /// <summary>
        /// Renaming can also change the number, so the subroutine is named by its old number and
        /// given its new number and name in one call.
        /// </summary>
        bool RenameSubroutine(int oldSubroutineNo, int newSubroutineNumber, string newSubroutineName);

        ISubroutine CreateNewSubroutine(int subroutineNumber);

        ISubroutine CreateNewSubroutine(int number, string name);

        /// <summary>
        /// IsSubroutineNumberAvailable and NextSubroutineNumber let a caller choose a number before
        /// calling CreateNewSubroutine.
        /// </summary>
        bool IsSubroutineNumberAvailable(int subroutineNumber);

        int NextSubroutineNumber { get; }

        int SubroutineCount { get; }

        /// <summary>
        /// Removal is reported with SubroutineAddedEventArgs as well, the same argument type as
        /// addition.
        /// </summary>
        event EventHandler<SubroutineAddedEventArgs> SubroutineAdded;
        event EventHandler<SubroutineAddedEventArgs> SubroutineRemoved;

        /// <summary>
        /// A SortedList keyed by int keeps entries in key order; IPlc.GetProgramEndAddress takes a
        /// list of this same type.
        /// </summary>
        SortedList<int, string> SubroutineInfoList { get; set; }

        void DeleteCommentFromRungCommentArray(UInt32 address);

        /// <summary>
        /// The user-defined macros, keyed and numbered by their internal numbers (see
        /// UserDefineMacro.ConvertToInternalNo); read-only view.
        /// </summary>
        ReadOnlyCollection<IUserDefineMacro> UserDefineMacros { get; }

        int UserDefineMacroCount { get; }

        int MaximumSupportedUserDefineMacros { get; }

        /// <summary>
        /// The lowest free internal macro number.
        /// </summary>
        int NextUserDefineMacroNumber { get; }

        bool IsUserDefineMacroNumberAvailable(int internalMacroNo);

        IUserDefineMacro GetUserDefineMacro(int internalMacroNo);

        /// <summary>
        /// Takes an external macro number, while the lookup, rename and remove members use internal
        /// numbers, so the two numberings are not interchangeable.
        /// </summary>
        IUserDefineMacro CreateNewUserDefineMacro(int externalMacroNo, string name);

        bool RenameUserDefineMacro(int oldInternalMacroNo, int newInternalMacroNo, string newName);

        bool RemoveUserDefineMacro(int internalMacroNo);

        bool RemoveAllUserDefineMacros();

        /// <summary>
        /// Display text of each macro, keyed by internal number.
        /// </summary>
        SortedList<int, string> UserDefineMacroInfoList { get; set; }

        /// <summary>
        /// The recipe blocks in block number order; read-only view.
        /// </summary>
        ReadOnlyCollection<IRecipeBlock> Recipies { get; }

        /// <summary>
        /// MaximumRecipeSupported and NextRecipeNumber let a caller choose a block number for
        /// CreateNewRecipe.
        /// </summary>
        int MaximumRecipeSupported { get; }

        int NextRecipeNumber { get; }

        IRecipeBlock GetRecipe(int blockNumber);

        IRecipeBlock CreateNewRecipe(int blockNumber);

        /// <summary>
        /// Adds the block, replacing a block of the same number.
        /// </summary>
        bool AddRecipe(IRecipeBlock recipeBlock);

        /// <summary>
        /// Removes by block number; RemoveAllRecipeBlock clears every block, and both return a
        /// bool.
        /// </summary>
        bool RemoveRecipeBlock(int blockNumber);

        bool RemoveAllRecipeBlock();
    }
}
