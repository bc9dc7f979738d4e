using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// A recipe block of the FC6A: where its data is kept (AccessTarget), what it does (Action),
    /// its read and write trigger devices and its channels.
    /// </summary>
    [Serializable]
    public class RecipeBlock : IRecipeBlock
    {
        public enum EnumAccessTarget
        {
            SDMemoryCard = 0,
            InternalMemory_UserProgram = 1,
            InternalMemory_ROMRange1 = 2,
            InternalMemory_ROMRange2 = 3
        }

        /// <summary>
        /// Channels of a block, one for each row of the recipe editor's channel grid.
        /// </summary>
        public const int MaxChannels = 16;

        public RecipeBlock(int blockNumber)
        {
            BlockNumber = blockNumber;
            BlockName = string.Empty;
            ReadTriggerDevice = string.Empty;
            WriteTriggerDevice = string.Empty;
            ChannelContents = new List<RecipeChannel>();
            for (int i = 0; i < MaxChannels; i++)
                ChannelContents.Add(new RecipeChannel());
        }

        public int BlockNumber { get; set; }

        public string BlockName { get; set; }

        /// <summary>
        /// EnumAccessTarget as int.
        /// </summary>
        public int AccessTarget { get; set; }

        /// <summary>
        /// Index of the action: 0 read/write, 1 read only, 2 write only.
        /// </summary>
        public int Action { get; set; }

        public string ReadTriggerDevice { get; set; }

        public string WriteTriggerDevice { get; set; }

        public bool IsFileNameChecked { get; set; }

        public List<RecipeChannel> ChannelContents { get; set; }

        /// <summary>
        /// A copy of this block, with copies of its channels, under the given block number.
        /// </summary>
        public object DeepClone(int blockNumber)
        {
            RecipeBlock copy = (RecipeBlock)this.MemberwiseClone();
            copy.BlockNumber = blockNumber;
            copy.ChannelContents = ChannelContents.ConvertAll(c => c.DeepClone());
            return copy;
        }
    }
}
