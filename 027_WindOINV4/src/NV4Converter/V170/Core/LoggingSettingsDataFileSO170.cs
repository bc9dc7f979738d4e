using WindOINV4.NV4Converter.Core;

namespace WindOINV4.NV4Converter.V170.Core
{
    /// <summary>
    /// This class handles the serialization of Logging Settings File (LST) data
    /// for version 1.4.4 and later versions.
    /// </summary>
    public class LoggingSettingsDataFileSO170 : LoggingSettingsDataFileSOBaseV170
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingSettingsDataFileSO170"/> class.
        /// </summary>
        public LoggingSettingsDataFileSO170()
            : base()
        {
        }

        #endregion
    }
}
