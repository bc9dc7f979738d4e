namespace WindLDR.CommonClasses.DataClasses.RepositoryHandler
{
    /// <summary>
    /// Default start devices handed to new blocks: the first data register and internal relay a
    /// temperature (PID) module block starts at (TemperatureModuleBlocks starts at the same).
    /// </summary>
    public class RepositoryHandler
    {
        private static readonly RepositoryHandler instance = new RepositoryHandler();

        public static RepositoryHandler Instance
        {
            get { return instance; }
        }

        public string DefaultDataRegister
        {
            get { return "D0000"; }
        }

        public string DefaultCoil
        {
            get { return "M0000"; }
        }
    }
}
