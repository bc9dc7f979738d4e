/*
 * Holds the column widths, column flags, always-on-top flag, header heights and range-interval
 * settings as plain get/set properties with no validation. The four widths start at 100 and the
 * three flags at true, while the interval, auto-hide flag and both header heights start at zero
 * and false. TagRangeReader reads INTERVAL and INTERVALCOMBOAUTOHIDE through
 * ConfigManager.Instance.TceDispSettting when it splits device ranges into sections.
 */
namespace Config.Core
{
    public class TCEDisplaySetting
    {
        private int tagWidth = 100;
        private int addressWidth = 100;
        private int commnetWidth = 100;
        private int usedWidth = 100;
        private bool hideTagCoulmn = true;
        private bool hideCommentCoulmn = true;
        private bool tceOnTop = true;

        /// <summary>
        /// Widest span one section may cover in TagRangeReader.CreateSections; any device range
        /// wider than this is cut into pieces of this size.
        /// </summary>
        private ulong interval;
        /// <summary>
        /// Copied into each device's IsActiveRangeCombo before CreateSections may turn that flag
        /// on, so true here shows the combo for every device.
        /// </summary>
        private bool intervalcomboautohide;
        private int headerHeight;
        private int headerEditorHeight;

        public TCEDisplaySetting()
        {
        }

        public int TagWidth
        {
            get { return tagWidth; }
            set { tagWidth = value; }
        }

        public int AddressWidth
        {
            get { return addressWidth; }
            set { addressWidth = value; }
        }

        public int CommnetWidth
        {
            get { return commnetWidth; }
            set { commnetWidth = value; }
        }

        public int UsedWidth
        {
            get { return usedWidth; }
            set { usedWidth = value; }
        }

        public bool ShowTagCoulmn
        {
            get { return hideTagCoulmn; }
            set { hideTagCoulmn = value; }
        }

        public bool ShowCommentCoulmn
        {
            get { return hideCommentCoulmn; }
            set { hideCommentCoulmn = value; }
        }

        public bool TCEOnTop
        {
            get { return tceOnTop; }
            set { tceOnTop = value; }
        }

        public ulong INTERVAL
        {
            get { return interval; }
            set { interval = value; }
        }
        public bool INTERVALCOMBOAUTOHIDE
        {
            get { return intervalcomboautohide; }
            set { intervalcomboautohide = value; }
        }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set { headerHeight = value; }
        }

        public int HeaderEditorHeight
        {
            get { return headerEditorHeight; }
            set { headerEditorHeight = value; }
        }

        
    }
}
