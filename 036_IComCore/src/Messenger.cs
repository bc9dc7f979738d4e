using System;
using System.Collections.Generic;
using System.Threading;
using ICom.Core;
using ICom.Defines;
using ICom.Interfaces;
using TCE.ICore.Interfaces;

namespace ICom
{
    /// <summary>
    /// The program's end of the messages with the other programs: it sends messages, and hands
    /// each received message to the handler subscribed to its ID, with the data and tag read into
    /// the subscribed type. Handlers run on the thread that activated the messenger.
    /// </summary>
    public class Messenger
    {
        private class Subscription
        {
            public MsgHandlerDelegate Handler;
            public Type DataType;
        }

        private readonly Dictionary<int, Subscription> subscriptions = new Dictionary<int, Subscription>();
        private IMessenger transport;
        private SynchronizationContext context;
        private string appID = string.Empty;

        public ResolveMsgDelegate ResolveMsg { get; set; }

        /// <summary>
        /// Folder through which large data is exchanged with the other program.
        /// </summary>
        public string FileXChangePath { get; set; }

        public IntPtr Hwnd
        {
            get { return (transport == null) ? IntPtr.Zero : transport.Hwnd; }
        }

        public void Activate(string appID)
        {
            this.appID = appID;
            context = SynchronizationContext.Current;
            transport = MessengerFactory.Instance.ActiveMessenger;
            transport.Received += OnReceived;
            transport.Activate(appID);
        }

        public void SubscribeMsg(int msgID, MsgHandlerDelegate handler, Type dataType)
        {
            subscriptions[msgID] = new Subscription { Handler = handler, DataType = dataType };
        }

        public bool SendMsg(IComMessage message)
        {
            if (transport == null)
            {
                return false;
            }
            message.FromAppID = Hwnd.ToString();
            return transport.Send(message);
        }

        /// <summary>
        /// The name of a message ID as the program resolves it, or the number.
        /// </summary>
        public string GetMsgName(int msgID)
        {
            string name = (ResolveMsg == null) ? string.Empty : ResolveMsg(msgID);
            return string.IsNullOrEmpty(name) ? msgID.ToString() : name;
        }

        private void OnReceived(IComMessage message)
        {
            Subscription subscription;
            if (!subscriptions.TryGetValue(message.MsgID, out subscription))
            {
                return;
            }
            if (context != null)
            {
                context.Post(state => Dispatch(message, subscription), null);
            }
            else
            {
                Dispatch(message, subscription);
            }
        }

        private static void Dispatch(IComMessage message, Subscription subscription)
        {
            IComSerialize data = Read(subscription.DataType, message.Data);
            IComSerialize tag = Read(subscription.DataType, message.Tag);
            subscription.Handler(ref data, ref tag);
        }

        private static IComSerialize Read(Type type, string text)
        {
            if (type == null || string.IsNullOrEmpty(text))
            {
                return null;
            }
            IComSerialize value = (IComSerialize)Activator.CreateInstance(type);
            value.DeSerialize(text);
            return value;
        }
    }
}
