namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// Objects that travel as XML text between the programs through ICom messages.
    /// </summary>
    public interface IComSerialize
    {
        string Serialize();

        void DeSerialize(string xmlString);

        IComSerialize Clone();
    }
}
