/*
 * The set of e-mails: a count, the list, per-entry configured flags and a byte list.
 * GenerateBinaryCodes takes a ladder and a list of EmailSizeError values, and ClearEmailData
 * clears one entry by index.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    #region public interface IEmails
    public interface IEmails : ICloneable
    {
        int GetNumberOfEmails();

        List<IEmail> EmailList { get; set; }
        List<byte> BinaryCodes { get; }

        void GenerateBinaryCodes(ILadder ladder, List<EmailSizeError> isEmailSizeExceeded);
        bool ClearEmailData(int index);
        List<bool> IsConfigured { get; }

    }
    #endregion
}
