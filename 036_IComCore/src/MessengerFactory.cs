/*
 * Lazily creates one shared factory that supplies a messenger for the selected communication type.
 * Callers set ActiveCommType first, then read ActiveMessenger.
 */
using ICom.Interfaces;
using ICom.Defines;

namespace ICom.Core
{
    public class MessengerFactory
    {
        private static MessengerFactory instance;

        private CommunicationType activeCommType;
        /// <summary>
        /// Holds the last messenger built. It is returned unchanged when the type matches neither
        /// case, so it stays null until a matching type is read.
        /// </summary>
        private IMessenger msgr;

        private MessengerFactory()
        {

        }
        public static MessengerFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MessengerFactory();
                }
                return instance;
            }
        }

        public CommunicationType ActiveCommType
        {
            get { return activeCommType; }
            set { activeCommType = value; }
        }
        public IMessenger ActiveMessenger
        {
            get
            {
                // Each read constructs a new instance, so callers needing one messenger should
                // keep the result.
                switch (ActiveCommType)
                {
                    case CommunicationType.SOCKET:
                        msgr = new SockMessenger();
                        break;

                    case CommunicationType.WIN32MSG:
                        msgr = new WinMessenger();
                        break;
                }
                return msgr;
            }
        }
    }
}
