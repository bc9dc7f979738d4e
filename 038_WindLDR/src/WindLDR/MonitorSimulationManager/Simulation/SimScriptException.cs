namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System;

    /// <summary>
    /// This is an extended exception class of simulation.
    /// </summary>
    public class SimScriptException : System.SystemException
    {
        #region Enums

        /// <summary>
        /// This is an enumralate to store exception status code.
        /// </summary>
        public enum ScriptStatusCode
        {
            /// <summary>
            /// There is no error.
            /// </summary>
            Normal = 0,

            /// <summary>
            /// Calculation instructions fail.
            /// </summary>
            CalculationError = 1,

            /// <summary>
            /// In S2, operand is out of range or it is not a script ID.
            /// </summary>
            ScriptIDError = 2,

            /// <summary>
            /// Access, to which cannot be accessed in normal ladder instruction.
            /// </summary>
            DeviceAccessError = 3,
        }
        #endregion

        #region Variables

        private ScriptStatusCode statusCode;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SimScriptException()
            : base()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a status code.
        /// </summary>
        public ScriptStatusCode StatusCode
        {
            get
            {
                return this.statusCode;
            }

            set
            {
                this.statusCode = value;
            }
        }

        #endregion
    }
}
