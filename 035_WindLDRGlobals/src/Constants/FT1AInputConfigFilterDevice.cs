namespace WindLDR.Globals.Constants
{
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// FT1A Input Config tab filter devices
    /// </summary>
    public class FT1AInputConfigFilterDevice
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of filter devices
        /// </summary>
        private string[] filterDevice = new string[] { "0000", "0010", "0020", "0030" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1AInputConfigFilterDevice" /> class
        /// </summary>
        public FT1AInputConfigFilterDevice()
        {
            // Every filter device label gets the localized input prefix in front of its four-digit
            // number. With a prefix P, the entries become P0000, P0010, P0020 and P0030.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The array is rewritten in place. The field initializer gives each instance a fresh
            // array, so the prefix is applied exactly once per instance.
            for (int i = 0;i < this.filterDevice.Length;i++)
            {
                // The stored value already contains the prefix, so callers must not add it again.
                this.filterDevice[i] = inputChara + this.filterDevice[i];
            }
        }

        /// <summary>
        /// Get filter device string
        /// </summary>
        /// <param name="i">index</param>
        /// <returns>fileter device</returns>
        public string this[int i]
        {
            // Valid indexes are 0 to 3. Any other index throws IndexOutOfRangeException.
            get { return this.filterDevice[i]; }
        }
    }
}
