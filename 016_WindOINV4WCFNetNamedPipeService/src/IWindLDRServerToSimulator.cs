using System.ServiceModel;
using System.Threading.Tasks;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Server-Client interface between WindLDR and Simulator.
    /// </summary>
    [ServiceContract]
    public interface IWindLDRServerToSimulator
    {
        /// <summary>
        /// Start Association Simulation - In WindLDR Offline State. WindO/I-NV4 &lt;= WindLDR Client
        /// </summary>
        /// <param name="handle">WindLDR Handle</param>
        /// <returns>WindLDRAssociationInit Instance</returns>
        [OperationContract]
        Task<WindLDRAssociationInit> StartAssociationSimulation(int handle);

        /// <summary>
        /// Stop Association Simulation - In WindLDR Offline State. WindO/I-NV4 &lt;= WindLDR Client
        /// </summary>
        [OperationContract]
        void StopAssociationSimulation();

        /// <summary>
        /// Get Simulator State. Protocol.NET(-1), UDP(0), or RPS(1)
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int AssociationSimulationState();

        /// <summary>
        /// Show WindO/I-NV4 Window
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int ShowWindLDRWindow();
    }
}
