/*
 * Bundles twelve independent boolean flags, one per named kind of data, in a value type, so
 * assignment copies every flag and a default instance has them all false.
 */
namespace WindOINV3.CDC
{
    public struct CF_STRUCT
    {
        public bool m_bAlarmLogData;
        public bool m_bLoggingData;
        public bool m_bRecipeData;
        public bool m_bScreenHardCopyData;
        public bool m_bProjectData;
        public bool m_bOperationData;
        public bool m_bPictureData;
        public bool m_bSoundData;
        public bool m_bPLCLadderData;
        public bool m_bMovieFilesData;
        public bool m_bMovieList;
        public bool m_bMovieRecordData;
    }
}
