namespace WINDLDR
{
    public partial class RecipeEditor
    {
        /// <summary>
        /// Refreshes the recipe nodes of the project window after a block is renamed or renumbered.
        /// </summary>
        private delegate void DelegateUpdateProjectWindow();

        /// <summary>
        /// Items of the Access To combo, in the order RecipeBlock.EnumAccessTarget gives them.
        /// </summary>
        public enum EnumCmbItemAccessTo
        {
            SDMemoryCard = 0,
            /// <summary>The SD memory card (its item reads EXTERNAL_MEMORY_1).</summary>
            ExternalMemory = SDMemoryCard,
            InternalMemory_UserProgram = 1,
            InternalMemory_ROMRange1 = 2,
            InternalMemory_ROMRange2 = 3
        }

        /// <summary>
        /// Data type of a channel's data (RecipeChannel.DataType).
        /// </summary>
        public enum EnumRadSetDataType
        {
            Word = 0,
            SignedBinary = 1,
            UnSignedBinary = 2,
            BCD = 3,
            FloatingPoint = 4
        }

        /// <summary>
        /// Display format of a channel's data (RecipeChannel.DisplayFormat).
        /// </summary>
        public enum EnumCmbItemDisplayFormat
        {
            Decimal = 0,
            Hexadecimal = 1
        }

        /// <summary>
        /// An item of the Access To combo: the value and the text shown.
        /// </summary>
        public class CmbItemSetAccessTo
        {
            public CmbItemSetAccessTo(EnumCmbItemAccessTo valueItem, string dispItem)
            {
                ValueItem = valueItem;
                DispItem = dispItem;
            }

            public EnumCmbItemAccessTo ValueItem { get; set; }

            public string DispItem { get; set; }

            public override string ToString()
            {
                return DispItem;
            }
        }
    }
}
