namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// An analog I/O expansion module. The model name tells its channels: after "FC6A-", J and a
    /// count are inputs, K and a count outputs, L and a count inputs and outputs together, two
    /// inputs to each output.
    /// </summary>
    public class FC6AAnalogIOModule : FC6AExpansionModuleBase
    {
        private bool isAnalogModuleConfigured;

        public FC6AAnalogIOModule(string moduleType)
            : base(moduleType)
        {
        }

        /// <summary>
        /// Set once the channels of the module have been configured.
        /// </summary>
        public bool IsAnalogModuleConfigured
        {
            get
            {
                return this.isAnalogModuleConfigured;
            }
            set
            {
                this.isAnalogModuleConfigured = value;
            }
        }

        public FC6AAnalogIOModule DeepClone()
        {
            FC6AAnalogIOModule clone = new FC6AAnalogIOModule(this.FC6AExpansionModuleType);
            clone.isAnalogModuleConfigured = this.isAnalogModuleConfigured;
            return clone;
        }

        public static int GetNoOfInputChannelsForCurrentModule(string moduleType)
        {
            int channels = GetNoOfChannels(moduleType, 'J');
            if (channels == 0)
            {
                channels = GetNoOfChannels(moduleType, 'L') * 2 / 3;
            }
            return channels;
        }

        public static int GetNoOfOutputChannelsForCurrentModule(string moduleType)
        {
            int channels = GetNoOfChannels(moduleType, 'K');
            if (channels == 0)
            {
                channels = GetNoOfChannels(moduleType, 'L') / 3;
            }
            return channels;
        }

        /// <summary>
        /// The count after the given letter in an analog model name ("FC6A-J4A1" and 'J' give 4),
        /// 0 when the name is not an analog I/O module of that letter.
        /// </summary>
        private static int GetNoOfChannels(string moduleType, char kind)
        {
            const string prefix = "FC6A-";
            if (!FC6AExpansionModulesInfo.IsAnalogIOModule(moduleType) || moduleType[prefix.Length] != kind)
            {
                return 0;
            }
            int end = prefix.Length + 1;
            while (end < moduleType.Length && char.IsDigit(moduleType[end]))
            {
                end++;
            }
            return int.Parse(moduleType.Substring(prefix.Length + 1, end - prefix.Length - 1));
        }
    }
}
