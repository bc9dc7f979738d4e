using TCE.ICore.Interfaces;

namespace ICom.Defines
{
    /// <summary>
    /// How the messenger reaches the other programs: loopback sockets or Windows messages.
    /// </summary>
    public enum CommunicationType
    {
        SOCKET,
        WIN32MSG,
    }

    /// <summary>
    /// Gives the name of a message ID, for the log; an unknown ID gives an empty string.
    /// </summary>
    public delegate string ResolveMsgDelegate(int msgID);

    /// <summary>
    /// Handles a received message whose data and tag were read into the subscribed type.
    /// </summary>
    public delegate bool MsgHandlerDelegate(ref IComSerialize data, ref IComSerialize tag);
}
