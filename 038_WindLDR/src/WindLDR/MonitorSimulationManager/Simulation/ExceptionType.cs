namespace WindLDR.MonitorSimulationManager
{
    namespace Simulation
    {
        /// <summary>
        /// To provide the different exceptions.
        /// </summary>
        enum ExceptionType
        {
            /// <summary>
            /// Kinds of simulated interruption; PowerFailure matches the power failure call on the
            /// simulation handler.
            /// </summary>
            PowerFailure,
            WatchDogErrorException,
            TerminateException
        }
    }
}
