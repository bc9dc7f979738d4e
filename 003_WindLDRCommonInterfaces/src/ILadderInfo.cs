/*
 * Descriptive fields of a ladder program: title, created and delivered dates, control number and
 * version string.
 */
using System;

namespace WindLDR.CommonInterfaces
{
    #region public interface ILadderInfo

    public interface ILadderInfo
    {
        string Title { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime DeliveredOn { get; set; }

        string ControlNo { get; set; }

        string Version { get; set; }
    }

    #endregion

}
