using System.Diagnostics;
using System.Reflection;
using CommunicationManager.TCE;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The link with a second WindLDR that opens a project to import from (036 WindLDRCommunicator).
    /// </summary>
    public class ImportCompanionTests
    {
        [Fact]
        public void SecondInstanceRefusesToStartWithoutTheImportingInstancesProcessID()
        {
            // Started without "/WLRPID:", it serves nothing and MainForm_Load reports PLCSpecError.
            Assert.False(WindLDRCommunicator.Instance.InitCommunicatorSub(null));
        }

        // Job: the second copy, started with the arguments StartWindLDR passes ("/WLRPID:<importer's process ID>
        // /SHOW:False"), is read by Main's own argument helpers as the import's companion (Main's "/WLRPID:" branch:
        // FC5AT), with its window hidden. The project comes over the link (IWindLDRServerToWindLDR.OpenProject).
        [Fact]
        public void SecondCopy_ArgumentsAsTheImporterPassesThem_ReadByMainAsTheImportsCompanion()
        {
            string processArgument = (string)typeof(WindLDRCommunicator).GetField("PROCESS_ARGUMENT", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string[] arguments = { "WindLDR.exe", processArgument + Process.GetCurrentProcess().Id, "/SHOW:False" };
            object Helper(string name, params object[] parameters) =>
                typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, parameters);

            Assert.True((bool)Helper("CheckArgument", arguments, "/WLRPID:"));
            Assert.Equal("False", Helper("GetArgumentValue", arguments[(int)Helper("GetArgumentIndex", arguments, "/SHOW:")]));
        }
    }
}
