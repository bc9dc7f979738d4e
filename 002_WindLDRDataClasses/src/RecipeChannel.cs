using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One channel of a recipe block: the start device, the data written to it, and the recipe
    /// file that holds the data.
    /// </summary>
    [Serializable]
    public class RecipeChannel
    {
        public RecipeChannel()
        {
            ChannelName = string.Empty;
            StartDeviceAddr = string.Empty;
            FileName = string.Empty;
            DataList = new List<string>();
        }

        public string ChannelName { get; set; }

        public string StartDeviceAddr { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// RecipeEditor.EnumRadSetDataType as int.
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// RecipeEditor.EnumCmbItemDisplayFormat as int.
        /// </summary>
        public int DisplayFormat { get; set; }

        public List<string> DataList { get; set; }

        public RecipeChannel DeepClone()
        {
            RecipeChannel copy = (RecipeChannel)MemberwiseClone();
            copy.DataList = new List<string>(DataList);
            return copy;
        }
    }
}
