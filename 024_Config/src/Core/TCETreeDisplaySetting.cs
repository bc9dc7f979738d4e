/*
 * Holds one data-type column flag and four column widths as plain get/set properties with no range
 * checks; each width starts at 100 and the flag at true. Values are stored exactly as set, so zero
 * or negative widths pass through unchanged.
 */
namespace Config.Core
{
    public class TCETreeDisplaySetting
    {
        private bool hideABDatatypeColumn = true;
        private int abTagWidth = 100;
        private int abDataTypeWidth = 100;
        private int abUsedWidth = 100;
        private int abAttributeWidth = 100;

        public TCETreeDisplaySetting()
        {
        }

        public bool ShowABDatatypeColumn
        {
            get { return hideABDatatypeColumn; }
            set { hideABDatatypeColumn = value; }
        }

        public int ABTagWidth
        {
            get { return abTagWidth; }
            set { abTagWidth = value; }
        }

        public int ABDataTypeWidth
        {
            get { return abDataTypeWidth; }
            set { abDataTypeWidth = value; }
        }

        public int ABUsedWidth
        {
            get { return abUsedWidth; }
            set { abUsedWidth = value; }
        }

        public int ABAttributeWidth
        {
            get { return abAttributeWidth; }
            set { abAttributeWidth = value; }
        }
    }
}
