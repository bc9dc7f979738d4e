using DevComponents.DotNetBar;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.GlobalPropertySheetManager.UserControls;
using WindOINV4.WCFNetNamedPipeService;
using DialogResult = System.Windows.Forms.DialogResult;

namespace WINDLDR
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        private PropertyGridWindow propertyWindow;
        public PropertyGridWindow PropertyWindow
        {
            get { return propertyWindow; }
            set
            {
                this.propertyWindow = value;
            }
        }
        private static string openFilePath = string.Empty;
        /// <summary>
        /// Sequential layout keeps the fields in native order so hook data can be marshalled into
        /// these classes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected class MousePoint
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        protected class MouseHookStruct
        {
            public MousePoint pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        /// <summary>
        /// Lets a raw window handle serve as a dialog owner.
        /// </summary>
        public class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            public WindowWrapper(System.IntPtr handle)
            {
                _hwnd = handle;
            }
            public System.IntPtr Handle
            {
                get { return _hwnd; }
            }
            private System.IntPtr _hwnd;
        }

        public class ArgumentConstants
        {
            public const string HideLDRWindow = "-H";
            /// <summary>
            /// This is the same switch text as WCFHandle, just as WindOINV2 matches NV2Handle.
            /// Change the paired names together or they will parse differently.
            /// </summary>
            public const string WindConfigure = "/WCFHWND:";
            public const string AutomationOrganizerUpdater = "AOU";
            public const string ProgramFile = "/PRGFILE:";
            public const string WCFHandle = "/WCFHWND:";
            public const string Show = "/SHOW:";
            public const string Handle = "/HWND:";
            public const string WindOINV2 = "/NV2HWND:";
            public const string NV2Handle = "/NV2HWND:";
            public const string ExePath = "/EXEPATH:";
            public const string WindOINV4 = "/NV4HWND:";
            public const string SUB = "/SUB";
            public const string WindOINV4SIMU = "/NV4SIMUHWND:";
        }

        /// <summary>
        /// Field order must stay dwData, size, destinationAddress, because the struct is read as a
        /// native data-copy block. Copies share one pointer, so dispose only one of them.
        /// </summary>
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public Int32 size;
            public IntPtr destinationAddress;

            /// <summary>
            /// The memory must come from a LocalAlloc-compatible allocator. Zeroing the field makes
            /// a second Dispose on the same instance do nothing.
            /// </summary>
            public void Dispose()
            {
                if (destinationAddress != IntPtr.Zero)
                {
                    LocalFree(destinationAddress);
                    destinationAddress = IntPtr.Zero;
                }
            }

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr LocalFree(IntPtr p);
        }

        public class ImportInfo
        {
            public int diagramID;
            public string pageType;
        }
    }
}
