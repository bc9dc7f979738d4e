/*
 * Exchanges IComMessage objects between windows by serializing them to XML and sending the text in
 * a WM_COPYDATA message. Activate must run first so the hidden window has a handle. Send passes
 * that handle as the sender, and the receiving side's WndProc turns the text back into a message
 * and raises Received. Dispose destroys the handle.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICom.Interfaces;

namespace ICom
{
    /// <summary>
    /// Carries messages as WM_COPYDATA to the window whose handle is the address; this program's
    /// address is the handle of a hidden message window.
    /// </summary>
    public class WinMessenger : NativeWindow, IMessenger
    {
        private const int WM_COPYDATA = 0x004A;
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(IComMessage));

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        public event Action<IComMessage> Received;

        public IntPtr Hwnd
        {
            get { return Handle; }
        }

        public void Activate(string appID)
        {
            if (Handle == IntPtr.Zero)
            {
                CreateHandle(new CreateParams { Caption = "ICom " + appID });
            }
        }

        public bool Send(IComMessage message)
        {
            // Nothing is sent and false is returned when ToAppID is not a whole number or is 0.
            // Otherwise the result is true, whatever the receiver answers.
            long handle;
            if (!long.TryParse(message.ToAppID, out handle) || handle == 0)
            {
                return false;
            }
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, message);
            string text = writer.ToString();
            // cbData counts the UTF-16 bytes plus the terminating null, so a 10-character text
            // gives 22.
            COPYDATASTRUCT data = new COPYDATASTRUCT { cbData = (text.Length + 1) * 2, lpData = Marshal.StringToHGlobalUni(text) };
            try
            {
                SendMessage(new IntPtr(handle), WM_COPYDATA, Handle, ref data);
            }
            finally
            {
                // SendMessage returns only after the receiver has handled the message, so the
                // unmanaged copy can be freed here.
                Marshal.FreeHGlobal(data.lpData);
            }
            return true;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT data = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                IComMessage message = (IComMessage)serializer.Deserialize(new StringReader(Marshal.PtrToStringUni(data.lpData)));
                if (Received != null)
                {
                    Received(message);
                }
                // A result of 1 marks WM_COPYDATA as handled, and all other messages go to default
                // handling.
                m.Result = new IntPtr(1);
                return;
            }
            base.WndProc(ref m);
        }

        public void Dispose()
        {
            DestroyHandle();
        }
    }
}
