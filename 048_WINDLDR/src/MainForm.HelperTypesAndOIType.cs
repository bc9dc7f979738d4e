/*
 * Extends the main ribbon form with small interop and helper types, and with the workflow that
 * changes the target operator-interface type of an open project. A change starts at the status-bar
 * button and passes a monitoring check. ChangeOIType then validates the pair of current and chosen
 * types and builds a confirmation message. It hands off to ProcessConvert, which saves, converts
 * and reopens the project. Other members keep ribbon and quick-access-toolbar (QAT) state in step,
 * marshal work onto the UI thread, and take the start-up callback from the WindLDR process; much
 * shared state sits in WNVManager.Default and its surrogate CDC object.
 */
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
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        /// <summary>
        /// Backing field for PropertyWindow; the setter stores any value, null included, with no
        /// checks or side effects.
        /// </summary>
        private PropertyGridWindow propertyWindow;
        public PropertyGridWindow PropertyWindow
        {
            get { return propertyWindow; }
            set
            {
                this.propertyWindow = value;
            }
        }
        /// <summary>
        /// Static, so one value is shared by every MainForm instance; it starts as an empty string
        /// rather than null.
        /// </summary>
        private static string openFilePath = string.Empty;
        /// <summary>
        /// Sequential layout keeps x and y in declared order as two 32-bit ints, the same shape as
        /// a Win32 POINT, so the pair can be copied to and from native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected class MousePoint
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// A class with sequential layout, so marshalling can fill it from a native pointer; the
        /// field order pt, mouseData, flags, time, dwExtraInfo defines the native layout and must
        /// not be rearranged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected class MouseHookStruct
        {
            /// <summary>
            /// A plain new MouseHookStruct() leaves this reference null; it holds a point only once
            /// something fills or sets it.
            /// </summary>
            public MousePoint pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        /// <summary>
        /// Adapts a raw window handle to IWin32Window, so a window known only by its handle can be
        /// passed as the owner of WinForms dialogs and message boxes.
        /// </summary>
        public class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            public WindowWrapper(System.IntPtr handle)
            {
                // The handle is stored unchecked; IntPtr.Zero is accepted and returned as it is.
                _hwnd = handle;
            }
            public System.IntPtr Handle
            {
                get { return _hwnd; }
            }
            private System.IntPtr _hwnd;
        }

        /// <summary>
        /// Thirteen switch texts for command-line handling. Ten end in a colon, while
        /// HideLDRWindow, AutomationOrganizerUpdater and SUB do not, and two of the texts each
        /// appear under two names.
        /// </summary>
        public class ArgumentConstants
        {
            /// <summary>
            /// Starts with a dash rather than the slash the other switches use.
            /// </summary>
            public const string HideLDRWindow = "-H";
            public const string WindConfigure = "/WCFHWND:";
            public const string AutomationOrganizerUpdater = "AOU";
            public const string ProgramFile = "/PRGFILE:";
            /// <summary>
            /// Same text as WindConfigure, so a comparison against either constant matches the same
            /// argument.
            /// </summary>
            public const string WCFHandle = "/WCFHWND:";
            public const string Show = "/SHOW:";
            public const string Handle = "/HWND:";
            public const string WindOINV2 = "/NV2HWND:";
            /// <summary>
            /// Same text as WindOINV2, so both names match the same argument.
            /// </summary>
            public const string NV2Handle = "/NV2HWND:";
            public const string ExePath = "/EXEPATH:";
            /// <summary>
            /// Neither this text nor WindOINV4SIMU is a prefix of the other, so a prefix test
            /// cannot confuse the two switches.
            /// </summary>
            public const string WindOINV4 = "/NV4HWND:";
            public const string SUB = "/SUB";
            public const string WindOINV4SIMU = "/NV4SIMUHWND:";
        }

        /// <summary>
        /// Fields follow the Win32 COPYDATASTRUCT used with WM_COPYDATA: a caller-defined value, a
        /// byte count and a data pointer. Structs default to sequential layout, so this order
        /// carries over when the value is marshalled.
        /// </summary>
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            /// <summary>
            /// Byte count of the buffer at destinationAddress; Dispose neither reads nor resets it.
            /// </summary>
            public Int32 size;
            /// <summary>
            /// Dispose releases this with LocalFree, so it must point to memory from LocalAlloc or
            /// Marshal.AllocHGlobal, which allocates that way on Windows, and no other code may
            /// free it as well.
            /// </summary>
            public IntPtr destinationAddress;

            /// <summary>
            /// Frees the buffer once and zeroes the pointer, so a second Dispose on the same
            /// variable does nothing. Because this is a struct, a copy taken before disposal still
            /// holds the old pointer.
            /// </summary>
            public void Dispose()
            {
                if (destinationAddress != IntPtr.Zero)
                {
                    // LocalFree returns null on success; the return value is ignored here.
                    LocalFree(destinationAddress);
                    destinationAddress = IntPtr.Zero;
                }
            }

            /// <summary>
            /// SetLastError = true lets a caller read the failure code with
            /// Marshal.GetLastWin32Error after the call.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr LocalFree(IntPtr p);
        }

        /// <summary>
        /// Plain pair of a diagram id and a page-type string with public fields and no validation;
        /// a new instance holds 0 and null.
        /// </summary>
        public class ImportInfo
        {
            public int diagramID;
            public string pageType;
        }
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.OITypeChange.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using DevComponents.DotNetBar;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using ScriptManager;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using TCE;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.DialogEventHandlers;
    using WindOINV3.ProjectDB;
    using WindOINV4.WebPageEditor;
    using WindOINV4.WNVHelp;
    using DialogResult = System.Windows.Forms.DialogResult;
    using WindOINV4.WCFNetNamedPipeService;
    using System.ServiceModel;
    using WindOINV3.Common.MultiOIType;
    using WINDLDR.NV3UserControls.Home;
    using WINDLDR.NV3UserControls.View;
    using WINDLDR.NV3UserControls.Configuration;
    using TALVINIA.WNV.ExceptionManager;
    using WindOINV4.TagManager;
    using WindOINV4.NV4Converter;
    using WindOINV3.Data;
    using System.ServiceModel.Channels;
    using WindOINV4.MonitorManager;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using CommonInterfaces;
    using System.Reflection;
    using System.Linq;
    using CoreTweet;
    using System.Media;
    using Size = System.Drawing.Size;
    using Graphics = System.Drawing.Graphics;
    using WindOINV4.WindLDRManager;
    using System.Xml.Linq;
    using WindOINV3.Serialization484;
    using WindOINV4.SerializationNV3Ver578;
    using WNV4CommonDialog = WindOINV4.CommonDialog;

    partial class MainForm
    {
        private static bool value = false;

        public static DockContainerItem currentDockContainerItem = currentDockContainerItem;

        private static string filePathFromCommandLine = string.Empty;

        public static int CurrentType = 2;

        public static string ApplicationTrial = string.Empty;

        /// <summary>
        /// Defines the <see cref="PasswordInputScreenCheckInfo" />
        /// </summary>
        private partial struct PasswordInputScreenCheckInfo
        {
            #region Fields

            /// <summary>
            /// Defines the altKeyButtonInfo.
            /// </summary>
            internal List<Tuple<string, string, string>> altKeyButtonInfo;

            /// <summary>
            /// Defines the cancelKeyCountInPasswordInputScreen.
            /// </summary>
            internal int cancelKeyCountInPasswordInputScreen;

            /// <summary>
            /// Defines the entKeyCountInPasswordInputScreen.
            /// </summary>
            internal int entKeyCountInPasswordInputScreen;

            /// <summary>
            /// Defines the nextUserKeyButtonCountInPasswordInputScreen.
            /// </summary>
            internal int nextUserKeyButtonCountInPasswordInputScreen;

            /// <summary>
            /// Defines the passwordAsDisplayCharacterInputCountInOtherScreen.
            /// </summary>
            internal int passwordAsDisplayCharacterInputCountInOtherScreen;

            /// <summary>
            /// Defines the passwordAsDisplayCharacterInputCountInPasswordInputScreen.
            /// </summary>
            internal int passwordAsDisplayCharacterInputCountInPasswordInputScreen;

            /// <summary>
            /// Defines the passwordAsDisplayCharacterInputUseInOtherScreenInfo.
            /// </summary>
            internal List<string> passwordAsDisplayCharacterInputUseInOtherScreenInfo;

            /// <summary>
            /// Defines the passwordInputKeyButtonUseInOtherScreenInfo.
            /// </summary>
            internal List<Tuple<string, string>> passwordInputKeyButtonUseInOtherScreenInfo;

            /// <summary>
            /// Defines the previousUserKeyButtonCountInPasswordInputScreen.
            /// </summary>
            internal int previousUserKeyButtonCountInPasswordInputScreen;

            /// <summary>
            /// Defines the userNameAsDisplayCharacterInputCountInOtherScreen.
            /// </summary>
            internal int userNameAsDisplayCharacterInputCountInOtherScreen;


            /// <summary>
            /// Defines the userNameAsDisplayCharacterInputCountInPasswordInputScreen.
            /// </summary>
            internal int userNameAsDisplayCharacterInputCountInPasswordInputScreen;

            /// <summary>
            /// Defines the userNameAsDisplayCharacterInputUseInOtherScreenInfo.
            /// </summary>
            internal List<string> userNameAsDisplayCharacterInputUseInOtherScreenInfo;

            #endregion Fields
        }

        /// <summary>
        /// The ArrangeTheHostIfDriverBtns.
        /// </summary>
        private void ArrangeTheHostIfDriverBtns()
        {
            // Gives the host-interface driver buttons on the status bar one common width. The
            // first pass finds the widest button, and the second widens each narrower one through
            // FixedSize while keeping its height. For widths 80, 95 and 70 the maximum is 95, so
            // the first and third buttons become 95 wide. No button is ever narrowed, and starting
            // from 0 means any positive width wins the first comparison.
            int maxBtnWidth = 0;

            if (Instance.btnWNVStbrHostIFDriver.Size.Width > maxBtnWidth)
            {
                maxBtnWidth = Instance.btnWNVStbrHostIFDriver.Size.Width;
            }

            if (Instance.btnWNVStbrHostIFDriver1.Size.Width > maxBtnWidth)
            {
                maxBtnWidth = Instance.btnWNVStbrHostIFDriver1.Size.Width;
            }

            if (Instance.btnWNVStbrHostIFDriver2.Size.Width > maxBtnWidth)
            {
                maxBtnWidth = Instance.btnWNVStbrHostIFDriver2.Size.Width;
            }

            // The fourth button counts only while the current type has no control device enabled;
            // otherwise its width is neither measured here nor changed below.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                if (Instance.btnWNVStbrHostIFDriver3.Size.Width > maxBtnWidth)
                {
                    maxBtnWidth = Instance.btnWNVStbrHostIFDriver3.Size.Width;
                }
            }

            if (Instance.btnWNVStbrHostIFDriver.Size.Width < maxBtnWidth)
            {
                Instance.btnWNVStbrHostIFDriver.FixedSize = new Size(maxBtnWidth, Instance.btnWNVStbrHostIFDriver.Size.Height);
            }

            if (Instance.btnWNVStbrHostIFDriver1.Size.Width < maxBtnWidth)
            {
                Instance.btnWNVStbrHostIFDriver1.FixedSize = new Size(maxBtnWidth, Instance.btnWNVStbrHostIFDriver1.Size.Height);
            }

            if (Instance.btnWNVStbrHostIFDriver2.Size.Width < maxBtnWidth)
            {
                Instance.btnWNVStbrHostIFDriver2.FixedSize = new Size(maxBtnWidth, Instance.btnWNVStbrHostIFDriver2.Size.Height);
            }

            // Same condition as in the measuring pass, so a button left out of the maximum is also
            // left out of the resize.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                if (Instance.btnWNVStbrHostIFDriver3.Size.Width < maxBtnWidth)
                {
                    Instance.btnWNVStbrHostIFDriver3.FixedSize = new Size(maxBtnWidth, Instance.btnWNVStbrHostIFDriver3.Size.Height);
                }
            }

            // Repaints the status bar so the new fixed widths show at once.
            Instance.mainWNVStatusBar.Refresh();
        }

        /// <summary>
        /// The ProceedMonitorWhenChangeHostIFDriver.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool ProceedMonitorWhenChangeHostIFDriver()
        {
            // Returns true exactly when IsMonitorContinued returns true for the host-interface
            // change message; the local flag only mirrors that result.
            bool isMonitorContinued = false;
            string msg = XMLResourceManager.Default.GetMLString("WNV_CHANGE_HOST_IF_WHEN_MONITORING_CONFIRMATION_50");
            if (IsMonitorContinued(msg))
            {
                isMonitorContinued = true;
            }
            return isMonitorContinued;
        }

        /// <summary>
        /// The btnWNVStbrOIType_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        public void btnWNVStbrOIType_Click(object sender, EventArgs e)
        {
            // Any exception from the check or from the change is logged through ErrorLogHandler
            // and not rethrown, so the click handler itself does not throw.
            try
            {
                string msg = XMLResourceManager.Default.GetMLString("WNV_CHANGE_OI_TYPE_WHEN_MONITORING_CONFIRMATION_50");
                // A true result ends the handler and leaves the type unchanged; only false lets
                // ChangeOIType run, with all three optional paths null.
                if (IsMonitorContinued(msg))
                {
                    return;
                }
                ChangeOIType();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The ChangeOIType.
        /// </summary>
        /// <param name="projectFilePath">The projectFilePath<see cref="string"/>.</param>
        /// <param name="versionInCDC">The versionInCDC<see cref="string"/>.</param>
        /// <param name="tmpFolderPath">The tmpFolderPath<see cref="string"/>.</param>
        public void ChangeOIType(string projectFilePath = null, string versionInCDC = null, string tmpFolderPath = null)
        {
            // The handler is built from the project's surrogate CDC and this form. The code below
            // reads its chosen type, model, installation type and dialog result with no further
            // call to show it.
            OITypeDlgHandler objOITypeDlg = new OITypeDlgHandler(WindOINV3.WNVManager.Default.objProjectSurrogateCDC, Instance, true);

            // S503F-1156 Is the display supporting the HG3G-RZ?
            if (((WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG5G/4G/3G-V")
                  || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG2G-V")
                  || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG2J-7U")
                  || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG1J-4F")
                  || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "FT2J-7U")
                  || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "FT1J-4F"))
                  && (objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG2G-5F"
                  || objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG4G/3G"
                  || objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG4G/3G(Multimedia)")
                  || !IsConvertValidForRZType(objOITypeDlg.objOI_HOSTType.SelectedOIType))
            {
                // Reached when the current and chosen types form a blocked pair from the two lists
                // above, or when IsConvertValidForRZType rejects the choice. Because && binds
                // before ||, the RZ check blocks on its own whatever the current type is. Each
                // type appears in the error by its OITypeDictionary display name when the
                // dictionary exists and has that key, else by its raw text.
                String convertError_oiTypeToConvert = ConfigurationDataBase.Default.ProjectData.OITypeDictionary != null
                    && ConfigurationDataBase.Default.ProjectData.OITypeDictionary.Keys.Contains(WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType)
                        ? ConfigurationDataBase.Default.ProjectData.OITypeDictionary[WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType]
                        : WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType;
                String convertError_convertToOIType = ConfigurationDataBase.Default.ProjectData.OITypeDictionary != null
                    && ConfigurationDataBase.Default.ProjectData.OITypeDictionary.Keys.Contains(objOITypeDlg.objOI_HOSTType.SelectedOIType)
                        ? ConfigurationDataBase.Default.ProjectData.OITypeDictionary[objOITypeDlg.objOI_HOSTType.SelectedOIType]
                        : objOITypeDlg.objOI_HOSTType.SelectedOIType;
                // After this error the method returns with nothing saved, converted or changed.
                MessageBox.Show(
                    String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_CONVERT_ERROR_50"), convertError_oiTypeToConvert, convertError_convertToOIType),
                    XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }
            // S503F-1178 Display HG1P warning.
            else if (objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG1P" || objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG1P-RZ")
            {
                // This warning does not stop the change; after OK the method goes on to the checks
                // below.
                MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_HG1P_OITYPE_WARNING_50"), ConfigurationDataBase.Default.ProjectData.OITypeDictionary[objOITypeDlg.objOI_HOSTType.SelectedOIType]), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Goes on only when the type, model or installation type differs from the project's,
            // so confirming the same three values changes nothing.
            if ((WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType != objOITypeDlg.objOI_HOSTType.SelectedOIType)
                                || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedModel != objOITypeDlg.objOI_HOSTType.SelectedModel)
                                || (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.InstallationType != objOITypeDlg.objOI_HOSTType.InstallationType))
            {
                // Cancelling the dialog also leaves the project untouched.
                if (objOITypeDlg.OITypeDialog.DialogResult == DialogResult.OK)
                {
                    // A change of type gets a warning or question first; a change of only model or
                    // installation type goes straight to ProcessConvert.
                    if (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType != objOITypeDlg.objOI_HOSTType.SelectedOIType)
                    {
                        // The main warning is WARNING_MESSAGE1 formatted with two parts; each
                        // branch below fills those parts, and two empty strings give the plain
                        // warning.
                        string OIChangeWarningMsg = string.Empty;
                        string OIChangeWarningMsg1 = string.Empty;
                        string OIChangeWarningMsg2 = string.Empty;
                        // In a normal session the branches below choose extra text by source and
                        // target family; while an old project is being converted, one confirmation
                        // question is asked instead.
                        if (!GlobalFunctions.IsConvertingOldProjectFromNV3)
                        {
                            // S503F-1008 Convert from HGxJ.
                            if (IsHGxJ(objOITypeDlg.objOI_HOSTType.SelectedOIType) && !IsHGxJ(WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType))
                            {
                                // S503F-1156 Display a notification that the HG5G/3G-V data is deleted when HGxJ Communication Driver is selected.
                                if (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG5G/4G/3G-V" || WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG2G-V")
                                {
                                    // Filled only when the current type is one of the two
                                    // V-suffixed types; otherwise the second part stays empty.
                                    OIChangeWarningMsg2 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE6_50"), "6");
                                }
                                // The digit strings passed here and in the branches below are
                                // inserted into the resource texts as they are.
                                OIChangeWarningMsg1 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE3_50"), "5");
                                OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), OIChangeWarningMsg1, OIChangeWarningMsg2);
                            }
                            // S503F-1008 Convert from HGxJ.
                            else if (IsFTxJ(objOITypeDlg.objOI_HOSTType.SelectedOIType))
                            {
                                // Moving into the FTxJ family from outside it: the first part
                                // joins several resource texts and ends with the V-type part when
                                // that part applies.
                                if (!IsFTxJ(WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType))
                                {
                                    // S503F-1156 Display a notification that the HG5G/3G-V data is deleted when HGxJ Communication Driver is selected.
                                    if (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG5G/4G/3G-V" || WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "HG2G-V")
                                    {
                                        OIChangeWarningMsg2 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE6_50"), "10");
                                    }
                                    OIChangeWarningMsg1 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE3_50"), "7")
                                     + XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE5_50")
                                     + String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE4_50"), "9")
                                     + OIChangeWarningMsg2;
                                    // Here the fixed MESSAGE2 text fills the first slot and the
                                    // assembled details fill the second, the reverse of the order
                                    // the other branches use.
                                    OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE2_50"), OIChangeWarningMsg1);
                                }
                                else
                                {
                                    // Within the FTxJ family only the 7U-to-4F move adds a detail
                                    // part; any other move inside the family, the reverse
                                    // included, gets the plain warning.
                                    if (WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType == "FT2J-7U" && objOITypeDlg.objOI_HOSTType.SelectedOIType == "FT1J-4F")
                                    {
                                        OIChangeWarningMsg1 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE7_50"), "5");
                                        OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), OIChangeWarningMsg1, String.Empty);
                                    }
                                    else
                                    {
                                        OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), String.Empty, String.Empty);
                                    }
                                }
                            }
                            // S503F-1156 Convert from HG5G/4G/3G-V
                            else if (objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG5G/4G/3G-V" || objOITypeDlg.objOI_HOSTType.SelectedOIType == "HG2G-V")
                            {
                                // A V-suffixed target adds the second part only when the current
                                // type is in either J family.
                                if (IsHGxJ(WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType) || IsFTxJ(WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType))
                                {
                                    OIChangeWarningMsg2 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE6_50"), "6");
                                }
                                OIChangeWarningMsg1 = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE4_50"), "5");
                                OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), OIChangeWarningMsg1, OIChangeWarningMsg2);
                            }
                            else
                            {
                                // Any other target gets the plain warning with both parts empty.
                                OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_WARNING_MESSAGE1_50"), String.Empty, String.Empty);
                            }

                            // Only OK runs ProcessConvert. The path arguments stay null here, and
                            // ProcessConvert reads them only during an old-project conversion.
                            if (MessageBox.Show(OIChangeWarningMsg, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50")
                                                , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                ProcessConvert(objOITypeDlg);
                            }
                        }
                        else
                        {
                            OIChangeWarningMsg = String.Format(XMLResourceManager.Default.GetMLString("WNV_OPEN_WNV3_PROJECT_CONFIRM_MESSAGE"));
                            if (MessageBox.Show(OIChangeWarningMsg, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50")
                                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                // The conversion paths are passed through because ProcessConvert
                                // needs tmpFolderPath to find the converted files.
                                ProcessConvert(objOITypeDlg, projectFilePath, versionInCDC, tmpFolderPath);
                            }
                        }
                    }
                    else
                    {
                        // Same type with a different model or installation type is converted with
                        // no message.
                        ProcessConvert(objOITypeDlg, projectFilePath, versionInCDC, tmpFolderPath);
                    }
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison with two type strings; any other value, null included,
        /// gives false.
        /// </summary>
        private Boolean IsHGxJ(string oiType)
        {
            return oiType == "HG2J-7U"
                                    || oiType == "HG1J-4F";
        }

        /// <summary>
        /// Same rule as IsHGxJ, applied to the two FTxJ type strings.
        /// </summary>
        private Boolean IsFTxJ(string oiType)
        {
            return oiType == "FT2J-7U"
                                    || oiType == "FT1J-4F";
        }

        private Boolean IsConvertValidForRZType(string convertToType)
        {
            // Starts valid and is cleared by either of two rules. Since && binds before ||, the
            // first rule reads (target non-empty and the current first RZ type leaving its own
            // pair) or (the current second RZ type leaving its own pair), so its second half
            // applies even to an empty target.
            Boolean result = true;
            string currentOIType = WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType;
            // S503F-1178 Fix that changes from RZ type to G type can be set or changed from type to RZ type is not valid.
            if (!string.IsNullOrEmpty(convertToType)
                && (
                    (currentOIType == "HG1G-RZ") && (convertToType != "HG1G") && (convertToType != "HG1G-RZ"))
                    || (currentOIType == "HG1P-RZ") && (convertToType != "HG1P") && (convertToType != "HG1P-RZ"))
            {
                // Example: a current X-RZ may only go to X or stay X-RZ; any other target lands
                // here.
                result = false;

            }
            else if (currentOIType != "HG1G" && currentOIType != "HG1G-RZ" && convertToType == "HG1G-RZ"
                    || currentOIType != "HG1P" && currentOIType != "HG1P-RZ" && convertToType == "HG1P-RZ"
                    )
            {
                // The second rule blocks choosing an RZ type from outside its own pair: a current
                // X may become X-RZ, but any other current type choosing X-RZ gives false.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Processes the Convert when the PLC/OI setup changes.
        /// </summary>
        /// <param name="OITypeDlg"> PLC/OI Setup Dialog.</param>
        private void ProcessConvert(OITypeDlgHandler OITypeDlg, string projectFilePath = null, string versionInCDC = null, string tmpFolderPath = null)
        {
            // Stays empty unless the save step succeeds; it names the file reopened when the
            // change process fails.
            string savePath = String.Empty;
            // Set to true before any save call below.
            flagForSaveMessage = true;
            // During an old-project conversion, short-circuit evaluation skips SaveProject;
            // otherwise a failed save ends the method with nothing changed.
            if (GlobalFunctions.IsConvertingOldProjectFromNV3 || SaveProject())
            {
                // Path of the project before the change: the save folder with a separator ensured,
                // the project name, a dot, and the extension taken from the file-type filter.
                savePath = GlobalFunctions.AppendDirectorySeparator(WindOINV3.WNVManager.Default.SaveProjectPath) + WindOINV3.WNVManager.Default.ProjectName + "." + GlobalFunctions.GetExtensionFromFileTypeFilter("WindO/I-NV3 Project (*.nft) | *.nft");
                // The user picks where the changed project goes; saveAsResult holds the outcome,
                // and anything but OK ends the method here.
                SaveWNVProjectAs(XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES_SAVE_AS_TITLE_50"));
                if (saveAsResult == DialogResult.OK)
                {
                    if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        // The parameter is replaced by the path just chosen in the save-as dialog,
                        // so the caller's value is not used.
                        projectFilePath = WindOINV3.WNVManager.Default.CurrentProjectSavePath;
                        bool result = MainController.Instance.ConvertProject(projectFilePath, versionInCDC, tmpFolderPath, false, GlobalFunctions.IsConvertingOldProjectFromNV3, true);
                        // Only the first match is copied, and Directory.GetFiles returns names in
                        // no guaranteed order. When no .pjw file exists, the first .cod and .cmt
                        // files are copied instead. Target names are fixed, and existing files
                        // there are overwritten.
                        string[] files = System.IO.Directory.GetFiles(tmpFolderPath, "*.pjw");
                        if (files.Length > 0 && System.IO.File.Exists(files[0]))
                        {
                            System.IO.File.Copy(files[0], WindOINV3.WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + "project.pjw", true);
                        }
                        else
                        {
                            files = System.IO.Directory.GetFiles(tmpFolderPath, "*.cod");
                            if (files.Length > 0)
                            {
                                if (System.IO.File.Exists(files[0]))
                                {
                                    System.IO.File.Copy(files[0], WindOINV3.WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + "project.cod", true);
                                }
                            }
                            files = System.IO.Directory.GetFiles(tmpFolderPath, "*.cmt");
                            if (files.Length > 0)
                            {
                                if (System.IO.File.Exists(files[0]))
                                {
                                    System.IO.File.Copy(files[0], WindOINV3.WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + "project.cmt", true);
                                }
                            }
                        }

                        // The copies above run before this check, so they are made even when
                        // ConvertProject returned false.
                        if (!result)
                        {
                            return;
                        }
                    }

                    // The backup timer is switched off before the change process runs, and this
                    // method does not switch it back on.
                    MainController.Instance.BackUpTimerSwitching(false);
                    // The change process runs inside this handler's construction, since its
                    // success flags are read right after with no other call.
                    ChangeProcessDlgHandler objChangeProcessDlgHandler = new ChangeProcessDlgHandler(
                        XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES")
                       , WindOINV3.CDC.ChangeType.OIChanged
                       , OITypeDlg.objOI_HOSTType);

                    // Read after the change process, so it holds the save path current at that
                    // point; the success branch reopens this file.
                    string savedProjectPathFile = WindOINV3.WNVManager.Default.CurrentProjectSavePath;

                    // A WindLDR communication failure is checked first. It closes the project and
                    // skips both branches and the flag reset below.
                    if (!objChangeProcessDlgHandler.SucceedFlagForWindLDR)
                    {
                        WindOINV3.WNVManager.Default.ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                        return;
                    }
                    if (objChangeProcessDlgHandler.SucceedFlag)
                    {
                        // The surrogate takes the new type, model and installation type before
                        // CompressProject and the reopen run.
                        WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedIOType = OITypeDlg.objOI_HOSTType.SelectedOIType;
                        WindOINV3.WNVManager.Default.objProjectSurrogateCDC.SelectedModel = OITypeDlg.objOI_HOSTType.SelectedModel;
                        WindOINV3.WNVManager.Default.objProjectSurrogateCDC.InstallationType = OITypeDlg.objOI_HOSTType.InstallationType;
                        //Corrected so that the initialized website is deleted when converting old project
                        NV4WebPageEditor.DeleteInitialFiles(WindOINV3.WNVManager.Default.GetWebPageFolderPath());
                        MainController.Instance.CompressProject();
                        MainController.Instance.OpenWNV3Project(savedProjectPathFile, false);
                    }
                    else
                    {
                        // On failure the project is closed and the pre-change file at savePath is
                        // reopened.
                        MainController.mainForm.CloseProject(CloseReason.None);
                        MainController.Instance.OpenWNV3Project(savePath, false);
                    }

                    // Both outcomes end with the modify flags reset and the finished script ids
                    // cleared.
                    WindOINV3.WNVManager.Default.ResetModifyFlags();
                    ScriptHelper.Default.DeleteScriptIdInFinishList();
                }
            }
        }

        /// <summary>
        /// The GetGraphics.
        /// </summary>
        /// <returns>The <see cref="Graphics"/>.</returns>
        public Graphics GetGraphics()
        {
            // Called off the UI thread, it calls itself again through Invoke on the main form, so
            // the Graphics is always created on the thread that owns the window; the calling
            // thread blocks until then.
            Graphics graphics = null;

            if (InvokeRequired)
            {
                graphics = (Graphics)WindOINV3.WNVManager.Default.mainForm.Invoke(new GetGraphicsInvokeCallback(GetGraphics));
            }
            else
            {
                // Graphics.FromHwnd creates a new object on each call, and Graphics is
                // IDisposable, so the caller owns the result and must dispose it.
                graphics = Graphics.FromHwnd(this.Handle);
            }

            return graphics;
        }

        /// <summary>
        /// 水平垂直の最大値をPLCにあわせて入力欄の最大値を調整
        /// </summary>
        public void ResetMaximumSizeForFormat()
        {
            // Reads the size of the screen type named "Base Screen" and sets each input's Maximum
            // one above it: an 800 by 480 screen gives maxima of 801 and 481.
            var screenRect = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            NvFromatsize.intInptWidth.Maximum = screenRect.Width + 1;
            NvFromatsize.intInptHeight.Maximum = screenRect.Height + 1;
        }

        /// <summary>
        /// CmbBxItmWNVStbrActiveUser_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        public void cmbBxItmWNVStbrActiveUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ribbon combo's handler is detached so that setting its index below raises no
            // change back into this form; it is attached again at the end.
            try
            {
                mainForm.nvScreens.ComboBoxActiveUser.SelectedIndexChanged -= mainForm.ComboBoxActiveUser_SelectedIndexChanged; //comboBoxActiveUser one-way synchronization.
                nvScreens.ComboBoxActiveUser.SelectedIndex = cmbBxItmWNVStbrActiveUser.SelectedIndex;
                // SelectedItem is turned into text with ToString; with no selection this throws,
                // and the catch logs it.
                activeUserName = cmbBxItmWNVStbrActiveUser.SelectedItem.ToString();

                // After the user changes, the no-display selection is cleared; the active screen
                // is then redrawn, and with no active screen only the selection is cleared.
                ClearNoDisplaySelection();
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
                // Attached again last, after the redraw, so the ribbon combo reacts to user
                // changes once more.
                mainForm.nvScreens.ComboBoxActiveUser.SelectedIndexChanged += mainForm.ComboBoxActiveUser_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsProjectClosed
        /// </summary>
        public bool IsProjectClosed
        {
            // Plain wrapper over isProjectCLosed with no side effects.
            get { return isProjectCLosed; }
            set { isProjectCLosed = value; }
        }

        /// <summary>
        /// Set qat layout.
        /// </summary>
        private void SetUseQATItems()
        {
            // Layout text from the QATLAYOUT section and QATLayout key of NV4PREFERENCES.INI,
            // empty when absent. The three steps run in order: buttons are placed, the name list
            // is built, and the tooltips use that list.
            string qatLayout = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT", "QATLayout", string.Empty);

            // S503F-2542 QAT layout set when opening a project.
            SetQuickAccessbarButtons(qatLayout);

            // S503F-2542 Fetch the button name list which is similar to setting qat layout progress.
            buttonNameListForQAT = GetButtonNameListForQAT();

            // S503F-2542 Set ToolTips for buttons in qat layout.
            SetToolTipsForQAT(ribbonMain.QuickToolbarItems, buttonNameListForQAT);
        }

        /// <summary>
        /// Clear all buttons in QAT
        /// </summary>
        /// <param name="qatLayout"></param>
        private void RefreshQATItems(string qatLayout)
        {
            //Clear all except default items
            for (int i = 1; i < (ribbonMain.QuickToolbarItems.Count - 2); i--, i++)
            {
                // Decrementing and incrementing i in the same step keeps it at 1, so each pass
                // calls Remove(1) while the collection holds more than three items.
                ribbonMain.QuickToolbarItems.Remove(i);
            }

            // The layout is stored on the ribbon and split at commas; each name's position in that
            // list is used as its insert index.
            ribbonMain.QatLayout = qatLayout;
            string[] displayItems = qatLayout.Split(',');
            for (int i = 0; i < displayItems.Length; i++)
            {
                // Only btnUndo and btnRedo are inserted. For btnRemoteIO only the image of the
                // item already at that index is replaced, and that item must be a ButtonItem;
                // other names get no handling here.
                if (displayItems[i] == "btnUndo")
                {
                    ribbonMain.QuickToolbarItems.Insert(i, btnUndo);
                }
                else if (displayItems[i] == "btnRedo")
                {
                    ribbonMain.QuickToolbarItems.Insert(i, btnRedo);
                }
                else if (displayItems[i] == "btnRemoteIO")
                {
                    ((ButtonItem)(ribbonMain.QuickToolbarItems[i])).Image = WINDLDR.Properties.Resources.RemoteIOSlave16;
                }
            }
        }

        /// <summary>
        /// Clear buttons
        /// </summary>
        private void ClearComboboxInQat()
        {
            // Empties the active-user and text-group combo boxes wherever they appear in the QAT,
            // whether as items of their own or inside the screens ribbon group added as one item.
            foreach (BaseItem subItem in ribbonMain.QuickToolbarItems)
            {
                // Direct items are matched by the names of the ribbon combos. A group item is
                // named "qt_" plus its ribbon bar's name; its RibbonBar is the control of the
                // first sub-item of its first sub-item, and both combos are fetched from it by
                // name.
                if (subItem.Name == nvScreens.ComboBoxActiveUser.Name
                    || subItem.Name == nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Name)
                {
                    ((ComboBoxItem)subItem).Items.Clear();
                }
                else if (subItem.Name == $"qt_{mainForm.nvScreens.RibbonBarViewScreens.Name}")

                {
                    ((ComboBoxItem)((RibbonBar)((ControlContainerItem)subItem.SubItems[0].SubItems[0]).Control).GetItem(mainForm.nvScreens.ComboBoxActiveUser.Name)).Items.Clear();
                    ((ComboBoxItem)((RibbonBar)((ControlContainerItem)subItem.SubItems[0].SubItems[0]).Control).GetItem(mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Name)).Items.Clear();
                }
            }
        }

        /// <summary>
        /// Refresh buttons in QAT layout after changing backlight protection and power loss timer.
        /// </summary>
        public void RefreshQATForSystemSetupRibbonBar()
        {
            // Rebuilds the QAT only when the layout lists the system-setup group entry ("qt_" plus
            // that ribbon bar's name); the current layout is passed back, so the same entries are
            // rebuilt.
            string[] displayItems = ribbonMain.QatLayout.Split(',');
            if (displayItems.Contains($"qt_{nvSystemSetup.RibbonBarSystemSetup.Name}"))
            {
                RefreshQATItems(ribbonMain.QatLayout);
            }
        }

        /// <summary>
        /// Called when the WindLDR process has finished its initialization.
        /// </summary>
        /// <param name="windLDRInfo">The WindLDR process information.</param>
        public void CompleteInitializeWindLDR(WindLDRInit windLDRInfo)
        {
            // The wait handle is set first on every call, before errcode is checked, so a thread
            // waiting on it resumes whether start-up succeeded or failed.
            try
            {
                // S503F-1090 Blocking post-processing until a callback / connection is received from the WindLDR.
                WindOINV3.WNVManager.Default.WCFWaitHandle.Set();

                // Zero means success; the process id and window handle are stored on the UI thread
                // through BeginInvoke, which returns without waiting.
                if (windLDRInfo.errcode == 0)
                {
                    MethodInvoker invoker = delegate
                    {
                        WindOINV3.WNVManager.Default.WindLDRProcessID = windLDRInfo.processID;
                        WindOINV3.WNVManager.Default.WindLDRHwnd = windLDRInfo.handle;

                        // The pending action continues before IsWindLDRStartingComplete is set,
                        // and the blocking form is removed last.
                        WindOINV3.WNVManager.Default.ContinueWindLDRByAction();
                        WindOINV3.WNVManager.Default.IsWindLDRStartingComplete = true;
                        WindOINV3.WNVManager.Default.DisposeWLRBlockingForm();
                    };
                    mainForm.BeginInvoke(invoker);
                }
                else
                {
                    // S503F-1955 Command Timed Out and Connection Lost Processing.
                    WindOINV3.WNVManager.Default.DisposeWLRBlockingForm();
                    // Any nonzero errcode takes this path on the calling thread, not the UI
                    // thread: it removes the blocking form, records the code and the connect-error
                    // type, drops the proxy and closes the project.
                    WindOINV3.WNVManager.Default.SetUploadErrorCode(windLDRInfo.errcode);
                    WindOINV3.WNVManager.Default.CommunicationErrorType = WindLDRConstants.CommunicationErrorType.WindLDRConnectError;
                    WindOINV3.WNVManager.Default.DisposeWindLDRProxy();
                    WindOINV3.WNVManager.Default.ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                }
            }
            catch (Exception ex)
            {
                // Any exception in this method is written to the WCF-related log instead of
                // propagating to the caller.
                WindOINV3.WNVManager.Default.ShowWindLDRWCFRelatedLog(ex);
            }
        }

        /// <summary>
        /// Initialize Ribbon Menu button for Expansion Module
        /// </summary>
        /// <param name="enabled"></param>
        public void InitialRibbonForExpansionModuleDownload(bool enabled)
        {
            // Applies the same enabled state to the expansion-module download buttons on both the
            // project and transfer tabs, so the two stay in step.
            this.nvProjects.ButtonDownloadExpansionModule.Enabled = enabled;
            this.nvTransfer.ButtonDownloadExpansionModule.Enabled = enabled;
        }
    }
}
