using CommunicationManager.TCE;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The link with a second WindLDR that opens a project to import from (036 WindLDRCommunicator).
    /// </summary>
    public class Part036wlrcTests
    {
        [Fact]
        public void SecondInstanceRefusesToStartWithoutTheImportingInstancesProcessID()
        {
            // Started without "/WLRPID:", it serves nothing and MainForm_Load reports PLCSpecError.
            Assert.False(WindLDRCommunicator.Instance.InitCommunicatorSub(null));
        }
    }
}
