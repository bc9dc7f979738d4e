namespace WindLDR.MessageHandler
{
    /// <summary>
    /// The messages of one ladder diagram (or of the whole application for id -1).
    /// </summary>
    public class MessageList : MessageHandler
    {
        public MessageList(int errorListId)
        {
            ErrorListId = errorListId;
        }
    }
}
