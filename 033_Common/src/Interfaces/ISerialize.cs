/*
 * Turns an object into a string and back; the parameter name expects XML text.
 */
namespace Common.Interfaces
{
    public interface ISerialize
    {
        string Serialize();
        void DeSerialize(string xmlString);
    }
}
