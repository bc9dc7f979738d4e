namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Simulation Handler Interface.
    /// </summary>
    public interface ISimulationHandler : IMonitorSimulationHandler
    {
        /// <summary>
        /// This method Execute the PLC.
        /// </summary>
        void Execute();

        /// <summary>
        /// To gets the watchdog preset values.
        /// </summary>
        /// <returns>watchdog preset value</returns>
        int GetWatchDogPreset();

        /// <summary>
        ///  To sets the watchdog preset values.
        /// </summary>
        /// <param name="preset">watchdog preset value</param>
        void SetWatchDogPreset(int preset);

        /// <summary>
        /// To invoke power failure exception.
        /// </summary>
        void PowerFailure();

        /// <summary>
        /// To check power on condition.
        /// </summary>
        void PowerOn();

        /// <summary>
        /// To clear the all the operands of the specified type.
        /// </summary>
        /// <param name="type">operand type</param>
        /// <returns>true if clear operation is executed otherwise return false.</returns>
        bool ClearOperandData(char type);

        /// <summary>
        /// Check,Set,Reset functions.
        /// Suspends all forces.
        /// </summary>
        /// <returns>true if suspend is successful.</returns>
        bool SuspendForce();

        /// <summary>
        /// Check,Set,Reset functions.
        /// Restart the forces.
        /// </summary>
        /// <returns>true if restrts succssfully.</returns>
        bool RestartForce();

        /// <summary>
        /// Check,Set,Reset functions.
        /// To Read the Force Status.
        /// </summary>
        /// <param name="status">Executes status</param>
        /// <returns>Returns the number of suspended contacts.</returns>
        int ReadForceStatus(out int status);

        /// <summary>
        /// To change the automode to manmode runtime.
        /// </summary>
        void ToManualMode();

        /// <summary>
        /// To change the manmode to automode runtime.
        /// </summary>
        void ToAutoMode();
    }
}
