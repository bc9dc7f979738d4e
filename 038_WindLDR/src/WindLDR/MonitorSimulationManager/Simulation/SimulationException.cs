/*
 * Wraps an ExceptionType code in an Exception; the constructor sets it once and GetExceptionType
 * reads it back, while the base message stays default.
 */
using System;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimulationException : Exception
    {
        private ExceptionType exceptionType;

        #region Constructor
        public SimulationException(ExceptionType e)
        {
            exceptionType = e;
        }
        #endregion

        #region Public methods
        public ExceptionType GetExceptionType()
        {
            return exceptionType;
        }
        #endregion
    }
}
