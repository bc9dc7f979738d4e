/*
 * Pairs turning an object into an XML string with restoring its state from one.
 */
using System.Xml.Serialization;

namespace WindLDR.CommonInterfaces.CommunicationManager
{
    public interface ISerialize
    {
        void DeSerialize(string xml);
        string Serialize();
    }
}
