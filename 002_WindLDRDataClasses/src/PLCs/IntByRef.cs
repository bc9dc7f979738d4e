namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// An int that the helpers reading a code file move along as they go.
    /// </summary>
    public class IntByRef
    {
        public int Value;
    }
}
