using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.MessageHandler
{
    public partial class MessageHandler
    {
        /// <summary>
        /// Drops the messages that point at rungs the ladder no longer has, after rungs were
        /// rebuilt.
        /// </summary>
        public static void SynchronizeMessageList(ILadder ladder)
        {
            if (ladder == null)
            {
                return;
            }
            int rungCount = ladder.GetRungCount();
            GetCurrentMessageList().GetErrorList().RemoveAll(error => error.RungIndex >= rungCount && error.ProgramID == ladder.ID);
        }
    }
}
