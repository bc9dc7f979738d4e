/*
 * Declares delegate types that let dialog code call operations it does not implement itself. They
 * cover flagging a ladder diagram as modified and fetching an IProgram by diagram ID. Others
 * search instructions and data with a Search parameter or select an element at a rung position.
 * The rest produce code or mnemonic files from ladders, circuits or scripts.
 */
using System.Drawing;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.DialogManager
{
    public delegate void DelSetModifiedFlag(int ladderDiagramID, bool isModified);
    public delegate IProgram DelShowTabPage(int ladderDiagramID);
    public delegate bool DelSearchInstructionName(string selectedProgram, Search searchParameter, string searchInstructionName,
        string tagName,bool matchWholeInstructionName);

    /// <summary>
    /// foundRungIndex is ref, so a handler can write back a rung index that the caller then reads.
    /// </summary>
    public delegate bool DelSearchData(string selectedProgram, Search stringParameter, string searchData, ref int foundRungIndex);
    public delegate void DelSetSearchData(string selectedProgram, string[] searchData, Search searchParameter);
    public delegate void DelSelectCoil(int programID, int rungIndex, Point rungElementPosition);
    /// <summary>
    /// The program is ref, so the handler can replace the caller's current IProgram reference
    /// outright.
    /// </summary>
    public delegate void DelGetNextProgram(ref IProgram currentProgram);
    public delegate bool DelCompareCustomHTML();
    public delegate void DelShowCrossReferenceThruForceIO(string operand);
    public delegate void DelConvertScriptsToMnemonics(IProgramEditor program);
    public delegate bool DelSpecifiedCircuitToCodeFile(IProgramEditor program,bool convertWithComments,string fileName);
    /// <summary>
    /// codeFileName is ref here and in DelLadderToMnemonics, so a handler may change the file name
    /// the caller ends up with.
    /// </summary>
    public delegate bool DelCircuitToCodeFile(ref string codeFileName,
        bool convertWithComments, bool updateLadderWithCommentSize, bool showError);
    public delegate bool DelLadderToMnemonics(ILadder ladder, 
        ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize);
    public delegate bool DelExtractMPFS2BinFile(string sourcePath, string destinationPath);
    public delegate void DelInsertAutoTerminal(string operand, string blockNumber, int propertyNumer);
    public delegate int DelShowScriptManagerDialog(int ShowScriptManagerDialog, bool isSelectButtonEnable);
}
