using System;

namespace ICom.Interfaces
{
    /// <summary>
    /// A way of carrying messages to the other programs. Hwnd is this program's address, the
    /// ToAppID the others send to.
    /// </summary>
    public interface IMessenger : IDisposable
    {
        IntPtr Hwnd { get; }

        void Activate(string appID);

        bool Send(IComMessage message);

        event Action<IComMessage> Received;
    }
}
