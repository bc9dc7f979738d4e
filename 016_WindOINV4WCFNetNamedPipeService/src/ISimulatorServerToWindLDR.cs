using System.ServiceModel;
using System.Windows.Forms;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Server - Client interface between Simulator and WindLDR.
    /// </summary>
    [ServiceContract]
    public interface ISimulatorServerToWindLDR
    {
        /// <summary>
        /// WindLDR Simulation Start-Up complete notification WindO/I-NV4 &lt;= Client WindLDR
        /// </summary>
        /// <param name="windLDRInfo">WindLDRAssociationInit Instance</param>
        [OperationContract]
        void WindLDRSimulationStartupComplete(WindLDRAssociationInit windLDRInfo);

        /// <summary>
        /// Stop Simulation Notification WindO/I-NV4 &lt;= Client WindLDR
        /// </summary>
        [OperationContract]
        void StopAssociationSimulationFromWindLDR();

        /// <summary>
        /// Device Out of Range Notification
        /// </summary>
        [OperationContract]
        void DeviceOutOfRangeErrorFromWindLDR();
    }
}
