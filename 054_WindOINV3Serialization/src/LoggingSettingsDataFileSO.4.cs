namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        #region Internal Methods

        /// <summary>
        /// Maps a stored byte code to a store status: 0 is Primary, 1 is Backup.
        /// </summary>
        private WindOINV3.CDC.eStoreStatus GetStoreStatus(byte a_byStoreStatus)
        {
            // Any byte other than 0 or 1 falls through the switch and yields Primary, so an
            // unknown stored code loads as Primary without an error.
            WindOINV3.CDC.eStoreStatus eStoreStatus = WindOINV3.CDC.eStoreStatus.Primary;

            switch (a_byStoreStatus)
            {
                case 0:
                    eStoreStatus = WindOINV3.CDC.eStoreStatus.Primary;
                    break;
                case 1:
                    eStoreStatus = WindOINV3.CDC.eStoreStatus.Backup;
                    break;
            }

            return eStoreStatus;
        }

        /// <summary>
        /// The byte written is the enum's own numeric value, so the file format changes if
        /// eRefScreenType members are renumbered.
        /// </summary>
        private byte GetRefScreenType(WindOINV3.CDC.eRefScreenType a_eRefScreenType)
        {
            // A value outside Script, AMC and Method is written as the Script code.
            byte byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.Script;

            switch (a_eRefScreenType)
            {
                case WindOINV3.CDC.eRefScreenType.Script:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.Script;
                    break;
                case WindOINV3.CDC.eRefScreenType.AMC:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.AMC;
                    break;
                case WindOINV3.CDC.eRefScreenType.Method:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.Method;
                    break;
            }

            return byRefScreenType;
        }

        private WindOINV3.CDC.eRefScreenType GetRefScreenType(byte a_byRefScreenType)
        {
            // An unrecognized byte reads back as Script, so the two overloads round-trip only the
            // three listed kinds.
            WindOINV3.CDC.eRefScreenType eRefScreenType = WindOINV3.CDC.eRefScreenType.Script;

            switch (a_byRefScreenType)
            {
                case (byte)WindOINV3.CDC.eRefScreenType.Script:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.Script;
                    break;
                case (byte)WindOINV3.CDC.eRefScreenType.AMC:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.AMC;
                    break;
                case (byte)WindOINV3.CDC.eRefScreenType.Method:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.Method;
                    break;
            }

            return eRefScreenType;
        }

        #endregion Internal Methods
    }
}
