/*
 * Playback modes. The explicit ones start at 1, so a default PlayMode (0) matches no member, and
 * AttachFile through VideoSlideShow continue at 5 to 13.
 */
namespace WindOINV3.CDC
{
    public enum PlayMode
    {        
        DISPLAY_IMAGES_FROM_THE_VIDEO_INPUT = 0x0001,        
        PLAY_THE_MOVIE_FILE_LIST = 0x0002,        
        PLAY_THE_SPECIFIED_MOVIE = 0x0003,        
        PLAY_A_MOVIE_OR_RECORDED_FILE_FROM_THE_FILE_SCREEN = 0x0004,
        AttachFile,
        Loop,
        MOVIE_PLAYBACK,
        MoviePlaybackByDefaultID,
        MultiplePlayback,
        OnCondition,
        VideoCapture,
        VideoInput,
        VideoSlideShow
    }
}
