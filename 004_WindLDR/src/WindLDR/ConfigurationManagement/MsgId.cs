/*
 * Defines message identifiers, with one member for XML load exceptions.
 */
namespace WindLDR.ConfigurationManagement
{
    public enum MsgId
    {
        XmlLoadExceptionException
    }
}
