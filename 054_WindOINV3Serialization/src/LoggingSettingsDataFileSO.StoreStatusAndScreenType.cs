namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        #region Internal Methods

        /// <summary>
        /// Maps a stored byte code to a store status: 0 is E_NO_STORE, 1 is E_STORE.
        /// </summary>
        private WindOINV3.CDC.eStoreStatus GetStoreStatus(byte a_byStoreStatus)
        {
            // Any byte other than 0 or 1 falls through the switch and yields E_NO_STORE, so an
            // unknown stored code loads as E_NO_STORE without an error.
            WindOINV3.CDC.eStoreStatus eStoreStatus = WindOINV3.CDC.eStoreStatus.E_NO_STORE;

            switch (a_byStoreStatus)
            {
                case 0:
                    eStoreStatus = WindOINV3.CDC.eStoreStatus.E_NO_STORE;
                    break;
                case 1:
                    eStoreStatus = WindOINV3.CDC.eStoreStatus.E_STORE;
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
            // A value outside the three reference screen kinds is written as the not-used code.
            byte byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE;

            switch (a_eRefScreenType)
            {
                case WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE;
                    break;
                case WindOINV3.CDC.eRefScreenType.E_REF_BASESCREN:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.E_REF_BASESCREN;
                    break;
                case WindOINV3.CDC.eRefScreenType.E_REF_POPUPSCREEN:
                    byRefScreenType = (byte)WindOINV3.CDC.eRefScreenType.E_REF_POPUPSCREEN;
                    break;
            }

            return byRefScreenType;
        }

        private WindOINV3.CDC.eRefScreenType GetRefScreenType(byte a_byRefScreenType)
        {
            // An unrecognized byte reads back as not used, so the two overloads round-trip only the
            // three listed kinds.
            WindOINV3.CDC.eRefScreenType eRefScreenType = WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE;

            switch (a_byRefScreenType)
            {
                case (byte)WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.E_REF_NOT_USE;
                    break;
                case (byte)WindOINV3.CDC.eRefScreenType.E_REF_BASESCREN:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.E_REF_BASESCREN;
                    break;
                case (byte)WindOINV3.CDC.eRefScreenType.E_REF_POPUPSCREEN:
                    eRefScreenType = WindOINV3.CDC.eRefScreenType.E_REF_POPUPSCREEN;
                    break;
            }

            return eRefScreenType;
        }

        #endregion Internal Methods
    }
}
