/*
 * Combines the ladder info, programmer and user person info, and a free comment string.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface ILadderInfoSettings

    public interface ILadderInfoSettings
    {
        ILadderInfo LadderInfo { get; set; }
        IPersonInfo ProgrammerInfo { get; set; }
        IPersonInfo UserInfo { get; set; }
        string Comment { get; set; }
    }
    #endregion
}
