/*
 * Four transfer modes: Pasv 0, Active 1, Explicit 2, Passive 3.
 */
namespace WindOINV3.CDC
{
    public enum TransferMode
    {
        Pasv = 0,
        Active = 1,
        Explicit,
        Passive
    }
}
