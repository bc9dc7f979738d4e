namespace GlobalPropertySheetManager
{
    /// <summary>
    /// Prefixes are matched with string Contains against grid property names, so a name holding
    /// "Input_" also matches any longer name that embeds it.
    /// </summary>
    public class PropertySheetConstants
    {
        //Input Node Instance 
        public const string Input = "Input_";
        //OutPut Node Instance 
        public const string OutPut = "Output_";

        //Input Node Instance 
        public const string InputInverted = "InputInverted_";
        //OutPut Node Instance 
        public const string OutPutInverted = "OutPutInverted_";
        //Device Address Instance 
        public const string DeviceAddress = "DeviceAddress_";
        //Tag Name Instance 
        public const string TagName = "TagName_";
        //Comment Instance 
        public const string Comment = "Comment_";
        //Block number Instance 
        public const string BlockNumber = "BlockNumber_";

        /// <summary>
        /// MinValue and MaxValue carry no trailing underscore, unlike the instance prefixes above.
        /// </summary>
        public const string MinValue = "MinVal";
        public const string MaxValue = "MaxVal";
        //Data Settings constant
        public const string DataSettings = "DataSettings";

    }
}
