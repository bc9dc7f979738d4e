/*
 * Declares supporting types for the main form: a delegate shaped like a Windows hook callback, a
 * program size status enum, three private delegates taking a connection flag or a label item with
 * a colour or text, and an exception type that passes each constructor's arguments to
 * BaseException.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;

using WindLDR.CommonClasses;
using System.ServiceModel;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.Serialization;
using WindLDR.PLCCommunication;
using System.Resources;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        /// <summary>
        /// Matches the Win32 hook procedure shape: nCode tells the hook how to treat the call, and
        /// wParam and lParam carry message-specific data.
        /// </summary>
        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Each value is set explicitly, so code that stores or compares the integer form keeps its
        /// meaning if members are reordered.
        /// </summary>
        public enum PROGRAM_SIZE_STATUS
        {
            Normal = 0,
            Initial = 1,
            SizeOverError = 2,
            OtherError = 3,
        }

        private delegate void SetToolStripConnectionImageCallback(bool status);
        private delegate void SetToolStripItemColorCallback(LabelItem labelItem, Color color);
        private delegate void SetToolStripItemStringCallback(LabelItem labelItem, string color);
    }

    class WindLDRException : BaseException
    {
        private string moduleType = String.Empty;
        public WindLDRException(Facility facility, short errorNo) : base(facility, errorNo) { }
        public WindLDRException(Facility facility, short errorNo, string message) : base(facility, errorNo, message) { }
        public WindLDRException(Facility facility, short errorNo, string message, System.Exception inner) : base(facility, errorNo, message, inner) {}
        public WindLDRException(Facility facility, short errorNo, string message, string context) : base(facility, errorNo, message, context) { }
        public WindLDRException(Facility facility, short errorNo, string message, string context, System.Exception inner) : base(facility, errorNo, message, context, inner) { }
        /// <summary>
        /// Read-only; returns the moduleType field, which every constructor here leaves at
        /// String.Empty.
        /// </summary>
        public string ModuleType { get { return this.moduleType; } }
    }
}
