/*
 * Defines an exception type for configuration management that carries a facility and a short error
 * number. Its constructors add no logic and pass every argument unchanged to BaseException, which
 * handles the message, context and inner exception.
 */
using System;
using WindLDR.CommonExceptions;

namespace WindLDR.ConfigurationManagement
{
    public class ConfigurationManagentException:BaseException
    {
        /// <summary>
        /// None of the constructors here set this field, so ModuleType returns an empty string
        /// rather than null.
        /// </summary>
        private string moduleType=string.Empty;

        public string ModuleType
        {
            get { return moduleType; }
        }
        public ConfigurationManagentException(Facility facility, short errorNo) : base(facility, errorNo)
        {
        }

        public ConfigurationManagentException(Facility facility, short errorNo, string message) : base(facility, errorNo, message)
        {
        }

        public ConfigurationManagentException(Facility facility, short errorNo, string message, Exception inner) : base(facility, errorNo, message, inner)
        {
        }

        public ConfigurationManagentException(Facility facility, short errorNo, string message, string context) : base(facility, errorNo, message, context)
        {
        }

        public ConfigurationManagentException(Facility facility, short errorNo, string message, string context, Exception inner) : base(facility, errorNo, message, context, inner)
        {
        }
    }
}
