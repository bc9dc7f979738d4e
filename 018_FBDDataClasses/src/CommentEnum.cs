namespace FBDDataClasses
{
    /// <summary>
    /// Comment sections of the comment data uploaded with a program, by section index.
    /// </summary>
    public enum CommentEnum
    {
        Tag = 0,
        RemoteComment = 7,
        TextObject = 9
    }
}
