namespace WindOINV3
{
    /// <summary>
    /// A text ID's change while screens are pasted between projects (WNVScreenEntityManager keeps one
    /// per old text ID; nothing reads a member of it yet).
    /// </summary>
    public class ChangingValues
    {
    }
}
