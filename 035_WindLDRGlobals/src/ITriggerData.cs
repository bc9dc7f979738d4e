namespace WindLDR.Globals
{
    /// <summary>
    /// The trigger condition data of a screen part (input and display conditions).
    /// </summary>
    public interface ITriggerData
    {
    }
}
