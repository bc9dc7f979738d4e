namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// What the main window serves to other WindLDR instances. No instance calls it through this
    /// contract, so it names no operations.
    /// </summary>
    public interface IWindLDRServerToWindLDR
    {
    }
}
