/*
 * Outcomes of opening a project. Fail is 0 and Success is 1, and the later members are numbered 3
 * to 10.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// The OpenProject Result.
    /// </summary>
    public enum OpenProjectResult
    {
        Fail = 0x00,
        Success = 0x01,
        CancelOpen = 0x02,
        Canceled,
        CopyOpenProject,
        CreateNewProjectFrom,
        FAIL_DOWNLOADING,
        FAIL_UNKNOWN,
        Ivalid,
        NOT_WIND,
        OpenOldVersionProject
    }
}
