/*
 * Numbers the screen and file kinds from 0 in declaration order, so BASE_SCREEN is 0 and TAG is
 * 13.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for screen type.
    /// </summary>
    public enum SOType
    {
        BASE_SCREEN,
        POPUP_SCREEN,
        P2F,
        T2F,
        V2F,
        U2F,
        S2F,
        C2F,
        B2F,
        M2F,
        L2F,
        Q2F,
        E2F,
        TAG,
    }
}
