/*
 * Keeps the application-wide communication error counters up to date and turns changes in them
 * into localized error dialogs. Three increment entry points feed CommunicationError: generic NG
 * codes from a PLC reply, CommErrorType values, and Win32-style serial error bit masks. Two
 * further helpers map raw ack and nack codes to numeric generic NG codes. IncrementNGErrorCount
 * also snapshots every counter into a static array, and the three-argument ShowErrorMessage later
 * compares the current counters against that snapshot to choose which message to show. The message
 * methods look up text through the shared XMLResourceManager and show it in a new
 * CommunicationMessageDialog on each call; the ShowMessage overloads also record whether auto
 * detection succeeded.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// The only per-instance state is the auto-detection result. The before-snapshot is static, so
    /// every instance shares it.
    /// </summary>
    public class PLCCommunicationException
    {
        #region Constants
        /// <summary>
        /// Each constant is a single bit in the layout of the Win32 CE_ communication error mask.
        /// One error code can therefore carry several of them, and IncrementErrorCause tests each
        /// one on its own.
        /// </summary>
        const UInt32 CE_RXOVER = 0x0001;  // Receive Queue overflow 
        const UInt32 CE_OVERRUN = 0x0002;  // Receive Overrun Error 
        const UInt32 CE_RXPARITY = 0x0004;  // Receive Parity Error 
        const UInt32 CE_FRAME = 0x0008;  // Receive Framing error 
        const UInt32 CE_BREAK = 0x0010;  // Break Detected 
        const UInt32 CE_TXFULL = 0x0100;  // TX Queue is full 
        const UInt32 CE_PTO = 0x0200;  // LPTx Timeout 
        const UInt32 CE_IOE = 0x0400;  // LPTx I/O Error 
        const UInt32 CE_DNS = 0x0800;  // LPTx Device not selected 
        const UInt32 CE_OOP = 0x1000;  // LPTx Printer out of paper 
        const UInt32 CE_MODE = 0x8000;  // Requested mode unsupported 
        #endregion

        #region Members
        /// <summary>
        /// Set only by the two ShowMessage overloads from the dialog's result. It stays false on a
        /// new instance until one of them runs, and the three-argument ShowErrorMessage leaves it
        /// unchanged.
        /// </summary>
        bool isAutoDetectionSuccessfull;
        /// <summary>
        /// Because this is static, the snapshot taken by IncrementNGErrorCount on one instance is
        /// what ShowErrorMessage compares against on any other instance. Until the first snapshot
        /// it is the all-zero array from this initializer, so any counter above zero counts as
        /// newly raised.
        /// </summary>
        static long[] errorCountBefore = new long[(int)CommErrorType.CommErrorMax];
        /// <summary>
        /// Every message lookup goes through this shared default instance, keyed by the ToString
        /// name of a PlcCommunicationResourceId.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        delegate void ShowProgressMessage(PlcCommunicationResourceId errorTitle, PlcCommunicationResourceId errorCause, int bitmapId, bool isAutodetect, int helpId);
        #endregion Members

        public PLCCommunicationException()
        {
        }

        #region Error Management

        /// <summary>
        /// Stores the current error counts and increments the error count of the given generic NG code.
        /// </summary>
        /// <param name="GenericNGCode">Generic NG code</param>
        public void IncrementNGErrorCount(uint GenericNGCode)
        {
            // A fresh array replaces the old snapshot, so only the baseline from the latest call
            // is kept.
            errorCountBefore = new long[(int)CommErrorType.CommErrorMax];

            //Store error count before
            for (int i = 0; i < (int)CommErrorType.CommErrorMax; ++i)
            {
                // The snapshot is taken before any increment below. The later comparison therefore
                // sees at least the all-errors and PLC-returned-NG counters as risen, plus the one
                // specific counter chosen by the switch.
                errorCountBefore[i] = CommunicationError.GetErrorCount(i);
            }
            // These two counters rise for every NG reply whatever its code; exactly one specific
            // counter then follows from the switch.
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorAllErrors);
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorPLCReturnedNG);

            // The uint is cast straight to CommErrorType, so the caller must pass a value numbered
            // as in that enum. Any value that matches no case, including non-NG CommErrorType
            // values, lands in NGCode_Other.
            switch ((CommErrorType)GenericNGCode)
            {
                case CommErrorType.NGCode_IllegalOperandCode:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_IllegalOperandCode);
                    break;
                case CommErrorType.NGCode_ReadWriteProtected:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ReadWriteProtected);
                    break;
                case CommErrorType.NGCode_DataOverrun:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_DataOverrun);
                    break;
                case CommErrorType.NGCode_ForceBufferFull:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ForceBufferFull);
                    break;
                case CommErrorType.NGCode_ForceSearchFailed:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ForceSearchFailed);
                    break;
                case CommErrorType.NGCode_ReceiveError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ReceiveError);
                    break;
                case CommErrorType.NGCode_ProgramSizeError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ProgramSizeError);
                    break;
                case CommErrorType.NGCode_WriteDuringRun:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_WriteDuringRun);
                    break;
                case CommErrorType.NGCode_RomPackWriteError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_RomPackWriteError);
                    break;
                case CommErrorType.NGCode_ReadWriteError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ReadWriteError);
                    break;
                case CommErrorType.NGCode_CRCError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_CRCError);
                    break;
                case CommErrorType.NGCode_OvertimeFramingError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_OvertimeFramingError);
                    break;
                case CommErrorType.NGCode_ExtensionUnitError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ExtensionUnitError);
                    break;
                case CommErrorType.NGCode_ProtectError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ProtectError);
                    break;
                case CommErrorType.NGCode_ProtectCodeError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ProtectCodeError);
                    break;
                case CommErrorType.NGCode_TimCntPresetError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_TimCntPresetError);
                    break;
                case CommErrorType.NGCode_ClockDataError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ClockDataError);
                    break;
                case CommErrorType.NGCode_DataClearError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_DataClearError);
                    break;
                case CommErrorType.NGCode_BCCError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_BCCError);
                    break;
                case CommErrorType.NGCode_DataError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_DataError);
                    break;
                case CommErrorType.NGCode_CommandError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_CommandError);
                    break;
                case CommErrorType.NGCode_ProcedureDataCountError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ProcedureDataCountError);
                    break;
                case CommErrorType.NGCode_HardwareError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_HardwareError);
                    break;
                case CommErrorType.NGCode_CpuPortError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_CpuPortError);
                    break;
                case CommErrorType.NGCode_MemoryCartridgeUploadError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_MemoryCartridgeUploadError);
                    break;
                case CommErrorType.NGCode_ConnectionSettingsError:
                    CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_ConnectionSettingsError);
                    break;

        // Example: a code equal to the value of CommErrorTimeoutWaitingForReply has no case here,
        // so NGCode_Other is incremented along with the two general counters.
        default:
        CommunicationError.IncrementErrorCount((int)CommErrorType.NGCode_Other);
            break;
    }


}

/// <summary>
/// Increments a particular Communication Error
/// </summary>
/// <param name="CommErrorId">Communication error type</param>
public void IncrementErrorCount(CommErrorType CommErrorId)
{
    // The all-errors counter is bumped for every other id. Passing CommErrorAllErrors itself
    // increments nothing, because it is excluded here and has no case in the switch.
    if (CommErrorId != CommErrorType.CommErrorAllErrors)
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorAllErrors);
    }

    // Ids without a case, such as CommErrorRXOVER and its serial siblings or any NGCode value,
    // only raise the all-errors counter. This method takes no snapshot, so its increments show up
    // as new in the next ShowErrorMessage comparison.
    switch (CommErrorId)
    {
        case CommErrorType.CommErrorValidSendRequest:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorValidSendRequest);
            break;
        case CommErrorType.CommErrorInvalidSendRequest:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorInvalidSendRequest);
            break;
        case CommErrorType.CommErrorEchoBackMismatch:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorEchoBackMismatch);
            break;
        case CommErrorType.CommErrorTimeoutSendOnSendChar:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorTimeoutSendOnSendChar);
            break;
        case CommErrorType.CommErrorTimeoutWaitingForEchoBack:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorTimeoutWaitingForEchoBack);
            break;
        case CommErrorType.CommErrorTimeoutWaitingForChar:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorTimeoutWaitingForChar);
            break;
        case CommErrorType.CommErrorTimeoutWaitingForReply:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorTimeoutWaitingForReply);
            break;
        case CommErrorType.CommErrorInvalidReplyCode:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorInvalidReplyCode);
            break;
        case CommErrorType.CommErrorSumCheckMismatch:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorSumCheckMismatch);
            break;
        case CommErrorType.CommErrorUnableToOpenComPort:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorUnableToOpenComPort);
            break;
        case CommErrorType.CommErrorUnableToSelectDevice:
            CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorUnableToSelectDevice);
            break;
        default:
            break;
    }
}

/// <summary>
/// Increments a particular Communication Error from the Cause
/// This function is not suitable in all cases.
/// </summary>
/// <param name="ErrorCode">Communication error flags</param>
public void IncrementErrorCause(uint ErrorCode)
{
    // Raised once per call even when ErrorCode is zero; in that case it is the only counter that
    // changes.
    CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorAllErrors);

    // Each flag is tested on its own, and a nonzero masked uint means the bit is set. Example:
    // ErrorCode 0x000A holds CE_OVERRUN (0x0002) and CE_FRAME (0x0008), so the all-errors, OVERRUN
    // and FRAME counters each rise by one.
    if (0 < (ErrorCode & PLCCommunicationException.CE_RXOVER))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorRXOVER);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_OVERRUN))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOVERRUN);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_RXPARITY))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorRXPARITY);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_FRAME))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorFRAME);
    }
    if ((ErrorCode & PLCCommunicationException.CE_BREAK) > 0)
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorBREAK);
    }
    if ((ErrorCode & PLCCommunicationException.CE_TXFULL) > 0)
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorTXFULL);
    }

    // The five parallel-port and mode flags share one counter, which rises once per set bit. For
    // example, ErrorCode 0x0600 (CE_PTO plus CE_IOE) raises CommErrorOther by two.
    if (0 < (ErrorCode & PLCCommunicationException.CE_PTO))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOther);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_IOE))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOther);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_DNS))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOther);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_OOP))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOther);
    }
    if (0 < (ErrorCode & PLCCommunicationException.CE_MODE))
    {
        CommunicationError.IncrementErrorCount((int)CommErrorType.CommErrorOther);
    }
}
/// <summary>
/// Maps a raw ack code to a numeric generic NG code through a fixed table. Codes 10, 11, 15 to 17
/// and any code above 18 fall to the default 24. Codes 13, 14 and 18 depend on
/// GlobalFunctions.PLCType, so the same ack code can give a different result when the selected PLC
/// type changes.
/// </summary>
public uint GenericNGCodeFromAckCode(uint ackCode)
{
    switch (ackCode)
    {
        case 0: return 25;
        case 1: return 18;
        case 2: return 26;
        case 3: return 19;
        case 4: return 22;
        case 5: return 27;
        case 6: return 12;
        case 7: return 28;
        case 8: return 29;
        case 9: return 30;
        case 12: return 35;
        // Example: ack code 13 returns 36 on an FC5A book type or on FC5A_C10R2, and 24 on any
        // other PLC type.
        case 13:
            if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType)
                || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2)
            {
                return 36;
            }
            return 24;
        // Ack code 14 returns 37 for any FC5A or FT1A type and 24 otherwise.
        case 14:
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                return 37;
            }
            return 24;
        // Ack code 18 has its own value only for the FC6A_MA16N type.
        case 18:
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MA16N)
            {
                return 38;
            }
            return 24;
        default:
            return 24;
    }
}
/// <summary>
/// Works the same way for nack codes: 0 through 4 have their own values, and every other code
/// returns 24.
/// </summary>
public uint GenericNGCodeFromNackCode(uint nackCode)
{
    switch (nackCode)
    {
        case 0: return 31;
        case 1: return 23;
        case 2: return 32;
        case 3: return 33;
        case 4: return 34;
        default: return 24;
    }
}

/// <summary>
/// Shows the communication related error messages.
/// </summary>
/// <param name="messageId">Message resource id</param>
public void ShowErrorMessage(PlcCommunicationResourceId messageId)
{
    // Each call builds a new dialog, so nothing carries over between messages.
    CommunicationMessageDialog dialog = new CommunicationMessageDialog();
    // The enum member's name is the resource key, so renaming a member needs a matching resource
    // entry.
    string message = xmlResourceManager.GetMLString(messageId.ToString());
    dialog.ShowCommunicationError(message);
}

/// <summary>
/// Shows the communication related error messages.
/// </summary>
/// <param name="errorCaptionId">Message resource id</param>
/// <param name="paremeter">Text that replaces %s in the message</param>
public void ShowErrorMesage(PlcCommunicationResourceId errorCaptionId, string paremeter)
{
    CommunicationMessageDialog dialog = new CommunicationMessageDialog();
    string message = xmlResourceManager.GetMLString(errorCaptionId.ToString());
    // Every "%s" in the text is replaced, not only the first; text without one is shown unchanged.
    message = message.Replace("%s", paremeter);
    dialog.ShowCommunicationError(message);
}

/// <summary>
/// Method to show error message with help part
/// </summary>
/// <param name="errorCaptionId"></param>
/// <param name="errorTitleId"></param>
/// <param name="helpId"></param>
public void ShowErrorMessage(PlcCommunicationResourceId errorCaptionId, PlcCommunicationResourceId errorTitleId, int helpId)
{
    CommunicationMessageDialog dlgCommunicationError = new CommunicationMessageDialog();
    string errorCaption = xmlResourceManager.GetMLString(errorCaptionId.ToString());
    string errorTitle = xmlResourceManager.GetMLString(errorTitleId.ToString());
    // Reads the current value of every counter so it can be compared with the static snapshot from
    // the last IncrementNGErrorCount call.
    long[] errorCountAfter = new long[(int)CommErrorType.CommErrorMax];
    for (int cnt = 0; cnt < (int)CommErrorType.CommErrorMax; ++cnt)
    {
        errorCountAfter[cnt] = CommunicationError.GetErrorCount(cnt);
    }
    // Some errors are saved in PLC when any command from PC is executed. 
    // So the reported generic error by PLC is based on PLC communication error error counter.
    // valid request and ng response counter error can report a generic error.
    // so increment these internal errors temporarily at PLC disconnection and store count values. 
    // after disconnection determine errors based on count values.
    dlgCommunicationError.HelpId = helpId;
    List<int> errorCounter = new List<int>();
    // These defaults are used when no counter rose since the snapshot: the unknown-error text and
    // error number 0.
    string errorMsgDetails = xmlResourceManager.GetMLString(PlcCommunicationResourceId.IDS_UnknownCommunicationError.ToString());
    int currentErrorNo = 0;
    // The helper fills errorCounter in ascending index order, so the first entry that is not the
    // PLC-returned-NG counter decides the message.
    if (IsCommunicationErrorOccurred(errorCountBefore, errorCountAfter, errorCounter))
    {
        for(int i = 0; i < errorCounter.Count; ++i)
        {
            errorMsgDetails = CommunicationErrorMessage(errorCounter[i]);
            currentErrorNo = errorCounter[i];   // Store last error no
            // The generic NG-reply entry does not stop the scan. Example: with the list
            // [PLC-returned-NG index, CRC error index], the first pass sets the NG-reply text and
            // goes on, and the second sets the CRC text and breaks. If the NG-reply index is the
            // only entry, its text and number are what is shown.
            if(errorCounter[i] != (int)CommErrorType.CommErrorPLCReturnedNG)  // neglect communication error.
            {
                break;
            }
        }
    }
    // The dialog size follows the chosen error number; with number 0 it uses whatever resource id
    // index 0 maps to.
    dlgCommunicationError.ChangeDialogSize(CommunicationErrorMessageId(currentErrorNo));
    if (CommErrorType.NGCode_ProtectError == (CommErrorType)currentErrorNo)
    { 
        // Auto detection is not offered here, so isAutoDetectionSuccessfull keeps its previous
        // value.
        dlgCommunicationError.InvokeCommunicationMessageDialog(errorCaption, errorMsgDetails, errorTitle, false, 1, 0);
    }
    else
    { 
        dlgCommunicationError.InvokeCommunicationMessageDialog(errorCaption, errorMsgDetails, errorTitle, false, 1, 0);
    }
}
/// <summary>
/// Displays a message box
/// </summary>
/// <param name="errorTitle">Message box title</param>
/// <param name="errorCause">Message box caption</param>
/// <param name="errorMessageId">Message box body</param>
/// <param name="bitmapId">Message box icon image</param>
/// <param name="isAutodetect">Flag to specify whether auto detection is offered</param>
/// <param name="helpId">Help id</param>
public void ShowMessage(PlcCommunicationResourceId errorTitle, PlcCommunicationResourceId errorCause, PlcCommunicationResourceId errorMessageId, int bitmapId, 
                                                                                                    bool isAutodetect, int helpId)
{
    CommunicationMessageDialog dlgCommunicationError = new CommunicationMessageDialog();
    // The dialog is sized from the message id, before any text is looked up or shown.
    dlgCommunicationError.ChangeDialogSize(errorMessageId);
    string errorCaption = xmlResourceManager.GetMLString(errorCause.ToString());
    string messageTitle = xmlResourceManager.GetMLString(errorTitle.ToString());
    string errorMessage = xmlResourceManager.GetMLString(errorMessageId.ToString());
    dlgCommunicationError.HelpId = helpId;
    // helpId goes both into the HelpId property and into the last argument of this call.
    dlgCommunicationError.InvokeCommunicationMessageDialog(errorCaption, errorMessage , messageTitle, isAutodetect, bitmapId, helpId);
    // Read after the dialog call returns, so the property reflects this dialog's outcome.
    isAutoDetectionSuccessfull = dlgCommunicationError.IsAutodetectionSuccessfull;
}
/// <summary>
/// Displays a message box
/// </summary>
/// <param name="errorTitle">Message box title</param>
/// <param name="errorCause">Message box caption</param>
/// <param name="bitmapId">Message box icon image</param>
/// <param name="isAutodetect">Flag to specify whether auto detection is offered</param>
/// <param name="helpId">Help id</param>
public void ShowMessage(PlcCommunicationResourceId errorTitle, PlcCommunicationResourceId errorCause, int bitmapId,
                                                                                                                    bool isAutodetect, int helpId)
{
    CommunicationMessageDialog dlgCommunicationError = new CommunicationMessageDialog();
    string errorCaption = xmlResourceManager.GetMLString(errorCause.ToString());
    // This overload shows only a caption and a title. The body is left empty and the dialog size
    // is not changed.
    string errorMessage = string.Empty;
    string messageTitle = xmlResourceManager.GetMLString(errorTitle.ToString());
    dlgCommunicationError.HelpId = helpId;
    dlgCommunicationError.InvokeCommunicationMessageDialog(errorCaption, errorMessage, messageTitle, isAutodetect, bitmapId, helpId);
    // Overwrites the result of any earlier ShowMessage call on this instance.
    isAutoDetectionSuccessfull = dlgCommunicationError.IsAutodetectionSuccessfull;
}
/// <summary>
/// Checks the error Ocurrance count and adds the error no to so that respective erro messages are displayed on PLC connection failure.
/// </summary>
/// <param name="ErrorCountBefore"></param>
/// <param name="ErrorCountAfter"></param>
/// <param name="ErrorNo"></param>
/// <returns>returns a bool</returns>
private bool IsCommunicationErrorOccurred(long[] ErrorCountBefore, long[] ErrorCountAfter, List<int> ErrorNo)
{
    bool CommErrorOccurred = false;
    if (null == ErrorCountBefore)
    {
        return false;
    }
    // Index 0 acts as the gate. If that counter did not rise, no individual error is collected and
    // false is returned, even if other counters changed.
    CommErrorOccurred = (ErrorCountBefore[0]) < ErrorCountAfter[0];
    if (CommErrorOccurred)
    {
        // Both arrays must hold at least CommErrorMax entries. Index 0 is skipped because it was
        // already used as the gate.
        for (int i = 1; i < (int)CommErrorType.CommErrorMax; ++i)
        {
            // Invalid send requests are never collected, even when their counter rose.
            if (i != (int)CommErrorType.CommErrorInvalidSendRequest &&
                (ErrorCountBefore[i]) < ErrorCountAfter[i])
            {
                ErrorNo.Add(i);
            }
        }
    }
    return CommErrorOccurred;
}
/// <summary>
/// Gets the respective communication error message.
/// </summary>
/// <param name="ErrorNo">Communication error no</param>
/// <returns>returns a string</returns>
private string CommunicationErrorMessage(int ErrorNo)
{
    // Gets the base text for the error number; numbers without a mapping get the unknown-error
    // text from CommunicationErrorMessageId's default.
    string commErrorMsg = xmlResourceManager.GetMLString(CommunicationErrorMessageId(ErrorNo).ToString());
    // The range check relies on the numeric order of CommErrorType. Every value from
    // IllegalOperandCode to ProcedureDataCountError, except ProtectError, gets the NG-reply text
    // appended after its own.
    if(ErrorNo >= (int)CommErrorType.NGCode_IllegalOperandCode 
        && ErrorNo <= (int)CommErrorType.NGCode_ProcedureDataCountError 
        && ErrorNo != (int)CommErrorType.NGCode_ProtectError)
    {
        commErrorMsg += xmlResourceManager.GetMLString(CommunicationErrorMessageId((int)CommErrorType.CommErrorPLCReturnedNG).ToString());
    }
    return commErrorMsg;
}
/// <summary>
/// Gets resource manager id corresponding with respective error.
/// </summary>
/// <param name="ErrorNo">Communication error no</param>
/// <returns>returns PlcCommunicationResourceId</returns>
private PlcCommunicationResourceId CommunicationErrorMessageId(int ErrorNo)
{
    // Maps counter indexes to resource ids, and the names on the two sides do not always match.
    // NGCode_ProtectError maps to IDS_NGCodeSDAccessError and NGCode_Other to
    // IDS_NGCodeHardwareError. Indexes without a case, such as NGCode_MemoryCartridgeUploadError,
    // get the unknown-error text.
    switch (ErrorNo)
    {
        case ((int)CommErrorType.CommErrorAllErrors):
            return PlcCommunicationResourceId.IDS_CommunicationError;
        case ((int)CommErrorType.CommErrorRXOVER):
            return PlcCommunicationResourceId.IDS_RXOVERError;
        case ((int)CommErrorType.CommErrorOVERRUN):
            return PlcCommunicationResourceId.IDS_OVERRUNError;
        case ((int)CommErrorType.CommErrorRXPARITY):
            return PlcCommunicationResourceId.IDS_RXPARITYError;
        case ((int)CommErrorType.CommErrorFRAME):
            return PlcCommunicationResourceId.IDS_FRAMEError;
        case ((int)CommErrorType.CommErrorBREAK):
            return PlcCommunicationResourceId.IDS_BREAKError;
        case ((int)CommErrorType.CommErrorTXFULL):
            return PlcCommunicationResourceId.IDS_TXFULLError;
        case ((int)CommErrorType.CommErrorOther):
            return PlcCommunicationResourceId.IDS_LPTPortError;
        case ((int)CommErrorType.CommErrorValidSendRequest):
            return PlcCommunicationResourceId.IDS_ValidSendRequest;
        case ((int)CommErrorType.CommErrorInvalidSendRequest):
            return PlcCommunicationResourceId.IDS_InvalidSendRequest;
        case ((int)CommErrorType.CommErrorEchoBackMismatch):
            return PlcCommunicationResourceId.IDS_EchoBackMismatch;
        case ((int)CommErrorType.CommErrorTimeoutSendOnSendChar):
            return PlcCommunicationResourceId.IDS_TimeoutSendOnSendChar;
        case ((int)CommErrorType.CommErrorTimeoutWaitingForEchoBack):
            return PlcCommunicationResourceId.IDS_TimeoutWaitingForEchoBack;
        case ((int)CommErrorType.CommErrorTimeoutWaitingForChar):
            return PlcCommunicationResourceId.IDS_TimeoutWaitingForChar;
        case ((int)CommErrorType.CommErrorTimeoutWaitingForReply):
            return PlcCommunicationResourceId.IDS_TimeoutWaitingForReply;
        case ((int)CommErrorType.CommErrorInvalidReplyCode):
            return PlcCommunicationResourceId.IDS_InvalidReplyCode;
        case ((int)CommErrorType.CommErrorSumCheckMismatch):
            return PlcCommunicationResourceId.IDS_SumCheckMismatch;
        case ((int)CommErrorType.CommErrorUnableToOpenComPort):
            return PlcCommunicationResourceId.IDS_UnableToOpenComPort;
        case ((int)CommErrorType.CommErrorUnableToSelectDevice):
            return PlcCommunicationResourceId.IDS_UnableToSelectDevice;
        case ((int)CommErrorType.CommErrorPLCReturnedNG):
            return PlcCommunicationResourceId.IDS_NGReplyReceived;
        case ((int)CommErrorType.NGCode_IllegalOperandCode):
            return PlcCommunicationResourceId.IDS_NGCodeIllegalOperandCode;
        case ((int)CommErrorType.NGCode_ReadWriteProtected):
            return PlcCommunicationResourceId.IDS_NGCodeReadWriteProtected;
        case ((int)CommErrorType.NGCode_DataOverrun):
            return PlcCommunicationResourceId.IDS_NGCodeDataOverrun;
        case ((int)CommErrorType.NGCode_ForceBufferFull):
            return PlcCommunicationResourceId.IDS_NGCodeForceBufferFull;
        case ((int)CommErrorType.NGCode_ForceSearchFailed):
            return PlcCommunicationResourceId.IDS_NGCodeForceSearchFailed;
        case ((int)CommErrorType.NGCode_ReceiveError):
            return PlcCommunicationResourceId.IDS_NGCodeReceiveError;
        case ((int)CommErrorType.NGCode_ProgramSizeError):
            return PlcCommunicationResourceId.IDS_NGCodeProgramSizeError;
        case ((int)CommErrorType.NGCode_WriteDuringRun):
            return PlcCommunicationResourceId.IDS_NGCodeWriteDuringRun;
        case ((int)CommErrorType.NGCode_RomPackWriteError):
            return PlcCommunicationResourceId.IDS_NGCodeRomPackWriteError;
        case ((int)CommErrorType.NGCode_ReadWriteError):
            return PlcCommunicationResourceId.IDS_NGCodeReadWriteError;
        case ((int)CommErrorType.NGCode_CRCError):
            return PlcCommunicationResourceId.IDS_NGCodeCRCError;
        case ((int)CommErrorType.NGCode_OvertimeFramingError):
            return PlcCommunicationResourceId.IDS_NGCodeOvertimeFramingError;
        case ((int)CommErrorType.NGCode_ExtensionUnitError):
            return PlcCommunicationResourceId.IDS_NGCodeExtensionUnitError;
        case ((int)CommErrorType.NGCode_ProtectError):
            return PlcCommunicationResourceId.IDS_NGCodeSDAccessError;
        case ((int)CommErrorType.NGCode_ProtectCodeError):
            return PlcCommunicationResourceId.IDS_NGCodeProtectCodeError;
        case ((int)CommErrorType.NGCode_TimCntPresetError):
            return PlcCommunicationResourceId.IDS_NGCodeTimCntPresetError;
        case ((int)CommErrorType.NGCode_ClockDataError):
            return PlcCommunicationResourceId.IDS_NGCodeClockDataError;
        case ((int)CommErrorType.NGCode_DataClearError):
            return PlcCommunicationResourceId.IDS_NGCodeDataClearError;
        case ((int)CommErrorType.NGCode_BCCError):
            return PlcCommunicationResourceId.IDS_NGCodeBCCError;
        case ((int)CommErrorType.NGCode_DataError):
            return PlcCommunicationResourceId.IDS_NGCodeDataError;
        case ((int)CommErrorType.NGCode_CommandError):
            return PlcCommunicationResourceId.IDS_NGCodeCommandError;
        case ((int)CommErrorType.NGCode_ProcedureDataCountError):
            return PlcCommunicationResourceId.IDS_NGCodeProcedureDataCountError;
        case ((int)CommErrorType.NGCode_Other):
            return PlcCommunicationResourceId.IDS_NGCodeHardwareError;
        case ((int)CommErrorType.NGCode_HardwareError):
            return PlcCommunicationResourceId.IDS_NGCodeMicroSmartHardwareError;
        case ((int)CommErrorType.NGCode_CpuPortError):
            return PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError;
        case ((int)CommErrorType.NGCode_ConnectionSettingsError):
            return PlcCommunicationResourceId.IDS_NGCodeConnectionSettingsError;
        default:
            return PlcCommunicationResourceId.IDS_UnknownCommunicationError;
    }
}
#endregion
    /// <summary>
    /// Returns the result of the last ShowMessage call on this instance, or false if none has run.
    /// </summary>
    public bool IsAutoDetectionSuccessfull
    {
        get
        {
            return isAutoDetectionSuccessfull;
        }
    }
}
}
