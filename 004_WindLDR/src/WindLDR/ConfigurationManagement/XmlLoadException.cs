/*
 * Declares a more specific configuration management exception, so handlers that catch
 * ConfigurationManagentException also catch this one. Each of its five constructors forwards its
 * arguments unchanged to the matching base constructor and adds no state.
 */
using System;
using WindLDR.CommonExceptions;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Error while loading the Configuration Data of the project
    /// </summary>

    public class XmlLoadException:ConfigurationManagentException
    {
        /// <summary>
        /// ModuleType keeps the base default because the base field is private and none of these
        /// constructors can set it.
        /// </summary>
        public XmlLoadException(Facility facility, short errorNo) : base(facility, errorNo)
        {
        }

        public XmlLoadException(Facility facility, short errorNo, string message) : base(facility, errorNo, message)
        {
        }

        public XmlLoadException(Facility facility, short errorNo, string message, Exception inner) : base(facility, errorNo, message, inner)
        {
        }

        public XmlLoadException(Facility facility, short errorNo, string message, string context) : base(facility, errorNo, message, context)
        {
        }

        public XmlLoadException(Facility facility, short errorNo, string message, string context, Exception inner) : base(facility, errorNo, message, context, inner)
        {
        }
    }
}
