using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Provide the general error inforamtion.
    /// </summary>
    public class GeneralError
    {
        private bool m_bPowerDown;
        private bool m_bWatchDog;
        private bool userExecutionError;

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralError()
        {
            m_bPowerDown = false;
            m_bWatchDog = false;
        }

        /// <summary>
        /// Initialize the member variables.
        /// </summary>
        public void Initialize()
        {
            m_bPowerDown = false;
            m_bWatchDog = false;
            // Only Initialize clears the user execution error; the constructor leaves it at its
            // default of false.
            userExecutionError = false;
        }

        /// <summary>
        /// Set the power down general error status.
        /// </summary>
        public void SetPowerFailure()
        {
            m_bPowerDown = true;
        }

        /// <summary>
        /// Reset the power down general error status.
        /// </summary>
        public void ResetPowerFailure()
        {
            m_bPowerDown = false;
        }

        /// <summary>
        /// Set the watch dog general error status.
        /// </summary>
        public void SetWatchDogError()
        {
            m_bWatchDog = true;
        }

        /// <summary>
        /// Reset the watch dog general error status.
        /// </summary>
        public void ResetWatchDogError()
        {
            m_bWatchDog = false;
        }
        /// <summary>
        /// Get if the watch dog error is occured .
        /// </summary>
        /// <returns>the Watch dog error status</returns>
        public bool GetWatchDogStatus()
        {
            return m_bWatchDog;
        }


        /// <summary>
        /// Set the user errror status.
        /// </summary>
        public void SetUserExecutionError()
        {
            userExecutionError = true;
        }

        /// <summary>
        /// Reset the user error status.
        /// </summary>
        public void ResetUserExecutionError()
        {
            userExecutionError = false;
        }

        /// <summary>
        /// Get the binary data of general error.
        /// </summary>
        /// <returns></returns>
        public ushort GetBinaryData()
        {
            ushort data = 0;
            if (m_bPowerDown)
            {
                data |= 0x1; //0x0001 = BIT0 = 0000 0000 0000 0001
            }
            if (m_bWatchDog)
            {
                data |= 0x2; //0x0002 = BIT1 = 0000 0000 0000 0010
            }
            // Bit 13 is reported only for FT1A controllers; on other types the flag is kept but
            // never shown.
            if(GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (userExecutionError)
                {
                    data |= 0x2000; //0x2000 = BIT13 = 0010 0000 0000 0000
                }
            }
            return data;
        }
    }
}
