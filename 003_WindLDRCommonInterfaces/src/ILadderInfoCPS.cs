/*
 * One bool per ILadderInfo field, held by ICoverPageSettings as its ladder info flag set.
 */
using System;

namespace WindLDR.CommonInterfaces
{
    #region public interface ILadderInfoCPS

    public interface ILadderInfoCPS
    {
        bool Title { get; set; }
        bool CreatedOn { get; set; }
        bool DeliveredOn { get; set; }
        bool ControlNo { get; set; }
        bool Version { get; set; }
    }
    #endregion
}
