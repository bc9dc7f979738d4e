/*
 * Host kinds: -1 marks an invalid host, and valid kinds run from 0 to 2.
 */
namespace WindLDR.Globals
{
    public enum eHostType
    {
        E_INVALID_HOSTTYPE = -1,
        E_HG_HOST_HOSTTYPE = 0,
        E_HG_INTERNAL_HOSTTYPE = 1,
        E_HG_TAG_HOSTTYPE = 2,

    }
}
