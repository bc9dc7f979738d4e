/*
 * Holds two device strings with their integer indexes and two flags. The constructor empties both
 * strings and clears both flags; the indexes start at 0 as plain int fields and change only
 * through Device1Index and Device2Index.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ArgumentInfo
    {
        private int device1Index;
        private int device2Index;
        public string device1;
        public string device2;
        public bool isInitialized;
        public bool isOffset;

        public int Device1Index
        {
            get
            {
                return device1Index;
            }
            set
            {
                device1Index = value;
            }
        }

        public int Device2Index
        {
            get
            {
                return device2Index;
            }
            set
            {
                device2Index = value;
            }
        }

        public ArgumentInfo()
        {
            device1 = string.Empty;
            device2 = string.Empty;
            isInitialized = false;
            isOffset = false;
        }
    }
}
