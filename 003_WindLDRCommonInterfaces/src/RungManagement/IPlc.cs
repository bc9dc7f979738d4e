/*
 * Declares a PLC model's contract for building and reading code files. It converts mnemonics to
 * machine code and back, sizes each part of a code file and writes CRC or sum-check values into
 * it. It holds the function area settings and the symbol table, and it checks instructions,
 * operands, protection and firmware against the model. Model tests such as IsFc5a or IsFT1A let
 * callers branch on the PLC family.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CommonInterfaces;
using global::WindLDR.CommonInterfaces.LadderCompiler;
using global::WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IPlc
    {
        long GetRungCommentCodeSize(IRung a_Rung);

        ISymbolTable SymbolTable { get; set; }

        void ConvertMnemonicToMachineCode(IMnemonicList a_MnemonicList);

        /// <summary>
        /// Takes the current program size as an int and returns a long byte count;
        /// SetCodeFileSizeInBytes writes a size into a buffer passed by ref, so the implementation
        /// may also replace that buffer.
        /// </summary>
        long GetCodeFileSizeInBytes(int a_iCurrentProgramSize);

        void SetCodeFileSizeInBytes(long fileSize, ref byte[] codeFileBuffer);

        EnumPLCTypes GetPLCType();

        int GetFunctionAreaSettingsSize();

        IFunctionAreaSettings GetFunctionAreaSettings();

        /// <summary>
        /// Two overloads: one takes a settings object, the other a raw byte block of the kind
        /// IFunctionAreaSettings.GetFunctionAreaByteArray returns.
        /// </summary>
        void SetFunctionAreaSettings(IFunctionAreaSettings a_IFunctionAreaSettings);

        void SetFunctionAreaSettings(byte[] functionAreaSettings);

        void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable);

        long GetMonitorNumber(string operand);

        int GetInstructionIDFromMnemonic(IMnemonic mnemonic);

        ushort GetLastOperandNumberForKeepClear(EnumOperandTypes operandType);

        bool IsFc5aBook();

        bool IsFc5aBrick();

        bool IsFC6ABrick();

        bool IsFc6a();

        bool IsFc4a();

        bool IsFc3a();

        /// <summary>
        /// Takes a type code as an int named yype and returns its name as text.
        /// </summary>
        string GetPlcTypeName(int yype);

        bool IsOpenNet();

        bool IsFT1A();

        bool IsFT1AController();

        bool IsFT1ADisplay();

        bool IsFc5a();

        bool IsMicroSmart();

        bool IsMicroSmartOrFT1A();

        int GetCoilTypeFromMnemonicCommand(string command);

        /// <summary>
        /// Size getters cover timer, counter, label address, other FB and checksum sections; the
        /// List&lt;Byte&gt; properties below hold timer, counter, label and sum-check data as
        /// read-write lists.
        /// </summary>
        int GetTimerInformationSize();

        int GetCounterInformationSize();

        int GetLabelAdressInformationSize();

        int GetOtherFBsInformationSize();

        int GetCheckSumSize();

        List<Byte> TimerInformationData { get; set; }

        List<Byte> CounterInformationData { get; set; }

        List<Byte> LabelInformationData { get; set; }

        List<Byte> SumCheckData { get; set; }

        /// <summary>
        /// Takes two code file buffers by ref with the code file size, so both buffers can be
        /// written or replaced.
        /// </summary>
        void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte);

        void SetLabelAddressTable(ILadder ladder, long codefileSize);

        Int32 RestoreMacro { get; set; }

        long GetMaximumCodeFileSizeInByte();

        int GetCommentDownloadJumpCodeSize();

        int GetMaximumSizeForCommentDownload();

        void GetJumpCodesForCommentDownload(ArrayList binaryCodes);

        long GetTotalCodeSize(long userProgramSize);

        /// <summary>
        /// Returns a bool and passes errorMessage by ref, so the implementation can set the
        /// caller's message text.
        /// </summary>
        bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage);

        int IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor);

        /// <summary>
        /// Read protection of the program: 0 opens freely, 1 needs the protect code (kept in
        /// ProtectionPassword), 2 may not be read.
        /// </summary>
        int CheckProtectionMode(IProgramEditor programEditor);

        bool IsKeyMatrixSupported();

        /// <summary>
        /// Returns a 32-bit value for the address range from startAddress to endAddress, reading
        /// from the two code file buffers passed by ref.
        /// </summary>
        UInt32 CalculateCRCC(UInt32 startAddress, UInt32 endAddress, ref byte[] codeFile1, ref byte[] codeFile2);

        void MachineCodeToMnemonics(Byte[] machineCode, ILadder ladder, ISymbolTable symboltable);

        bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1);

        byte[] ProgramHeader { get; set; }

        bool ConvertModbusMasterInstruction(IProgramEditor program);

        IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable);

        int GetInstructionMaximumNumber(int coilType);

        bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage);

        string ValidateTXDRXD(int coilType, string communicationData);

        void GetExDataFromCodeFile(ILadder ladder, Byte[] machineCode);

        int GetNumberOfOperandTypesForBatchMonitor(EnumPLCTypes plcType);
        int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType);
        EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex);
        EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex);
        EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex);

        bool CanOnlineEdit(ref string errorMessage);

        /// <summary>
        /// Compares a code file with a PLC status byte array and reports a single
        /// OnlineEditErrorCode.
        /// </summary>
        OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(Byte[] codefile, Byte[] plcStatus);

        bool CheckForUnsupportedInstructions(int coilType);

        /// <summary>
        /// CRC and sumCheck are out parameters, so the implementation must assign both before it
        /// returns normally, whichever bool it returns.
        /// </summary>
        bool GetCRCandSumCheck(Byte[] codeFileData, out Byte[] CRC, out Byte[] sumCheck);

        int GetProgramEndAddress(IMnemonicList mnemonicList, SortedList<int, string> subroutineInfoList);

        void CheckEmailSettings(ILadder ladder);

        int GetPLCSystemVersion(Byte[] codefile);

        int GetSystemVersionFromCODVersionCode(Byte versionCode);

        EnumOperandTypes[] GetOperandTypeForOperandDataEdit();
        
        void ClearWeekYearCount();

        int NextSotNumber { get; set; }

        bool IsD10000Enabled();

        bool IsExDataRegisterSettings();
        string ProtectionPassword { get; set; }

        int ConnectedPLCVersion { get; set; }

        void ClearTimerCounterInformation();
    }
}
