/*
 * Connector kinds with explicit values 0 to 3, so reordering members changes nothing.
 */
namespace FBD.CommonEnumerations
{
    [System.Serializable]
    public enum ConnectorType
    {
        Connectable = 0, NonInverted = 1, Inverted = 2, Informative = 3
    }
}
