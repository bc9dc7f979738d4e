using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WindOINV4.SimulatorUtility
{
    /// <summary>
    /// 清除 SimulatorFWBoot 與 Simulator 的 runtime 異常殘留進程。
    /// </summary>
    public class SimulatorGarbageProcessManager
    {
        /// <summary>
        /// 刪除所有 SimulatorFWBoot 與 Simulator 的 runtime 異常殘留進程。
        /// </summary>
        public static void KillAllGarbageSimulatorProcess()
        {
            // Both processes are killed only when their parent is gone, so instances still owned
            // by a live launcher survive.
            KillProcess("WindOINV4.Simulator");
            KillProcess("WindOINV4.SimulatorFWBoot");
        }

        /// <summary>
        /// 刪除指定開啟的進程。
        /// </summary>
        /// <param name="processName"></param>
        private static void KillProcess(string processName)
        {
            Process[] arrayProcesses = Process.GetProcessesByName(processName);
            foreach (var process in arrayProcesses)
            {
                using (process)
                {
                    // Reading proc.Handle needs access rights to the process and can throw; such a
                    // process is skipped.
                    try
                    {
                        Process parentProcess = ParentProcessUtilities.GetParentProcess(process);

                        if (parentProcess == null)
                        {
                            process.Kill();
                        }
                        else
                        {
                            parentProcess.Dispose();
                        }
                    }
                    catch (Win32Exception)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 取得指定 process 的 parent process 。
        /// </summary>
        public struct ParentProcessUtilities
        {
            internal IntPtr Reserved1;
            internal IntPtr PebBaseAddress;
            internal IntPtr Reserved2_0;
            internal IntPtr Reserved2_1;
            internal IntPtr UniqueProcessId;
            internal IntPtr InheritedFromUniqueProcessId;

            [DllImport("ntdll.dll")]
            private static extern int NtQueryInformationProcess(IntPtr processHandle,
                                                                int processInformationClass,
                                                                ref ParentProcessUtilities processInformation,
                                                                int processInformationLength,
                                                                out int returnLength);

            /// <summary>
            /// Gets the parent process of the specified process.
            /// </summary>
            /// <returns>	
            /// 	<para>An instance of the Process class.</para>
            /// </returns>
            public static Process GetParentProcess(Process proc)
            {
                return GetParentProcess(proc.Handle);
            }
           
            /// <summary>
            /// Gets the parent process of specified process.
            /// </summary>
            /// <param name="handle">	
            /// 	<para>The process handle.</para>
            /// </param>
            /// <returns>	
            /// 	<para>An instance of the Process class.</para>
            /// </returns>
            public static Process GetParentProcess(IntPtr handle)
            {
                Process parentProcess = null;

                ParentProcessUtilities pbi = new ParentProcessUtilities();
                int returnLength;
                // Information class 0 requests the basic information block; status 0 means
                // success.
                int status = NtQueryInformationProcess(handle,
                                                        0,
                                                        ref pbi,
                                                        Marshal.SizeOf(pbi),
                                                        out returnLength);

                if (status == 0)
                {
                    try
                    {
                        // The parent id may already be reused by an unrelated process, which then
                        // counts as a live parent.
                        parentProcess = Process.GetProcessById(pbi.InheritedFromUniqueProcessId.ToInt32());
                    }
                    catch (ArgumentException)
                    {
                        // not found
                    }
                }

                return parentProcess;
            }
        }
    }
}
