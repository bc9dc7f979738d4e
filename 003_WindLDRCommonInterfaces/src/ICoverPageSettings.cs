/*
 * Groups the cover-page flag sets for ladder info and for programmer and user info, which share
 * one type.
 */
namespace WindLDR.CommonInterfaces
{

    #region public interface ICoverPageSettings

    public interface ICoverPageSettings
    {
        ILadderInfoCPS LadderInfoCPS { get; set; }
        IPersonInfoCPS ProgrammerInfoCPS { get; set; }
        IPersonInfoCPS UserInfoCPS { get; set; }
    }
    #endregion
}
