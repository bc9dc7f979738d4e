// The ribbon group "Touch Screen" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
// Online Target, Online Clear and Format Memory Card stand in the item container the ribbon mask finds by its name
// (itemContainer1); the clear commands are Online Clear's sub items, which the masks set with it.
namespace WINDLDR.NV3UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class TouchScreen : UserControl
    {
        public ButtonItem ButtonClearAlarmLogData;
        public ButtonItem ButtonClearAllData;
        public ButtonItem ButtonClearDataLogData;
        public ButtonItem ButtonClearLKRAndLKData;
        public ButtonItem ButtonClearMemoryCardData;
        public ButtonItem ButtonClearOperationLogData;
        public ButtonItem ButtonFormatMemoryCard;
        /// <summary>
        /// Online Clear's six clear items appear in its drop-down in the AddRange order, Clear All
        /// Data first, not in field declaration order.
        /// </summary>
        public ButtonItem ButtonOnlineClear;
        public ButtonItem ButtonOnlineTarget;
        /// <summary>
        /// This container is the bar's sole item. Online Target, Online Clear and Format Memory
        /// Card are its sub items, not direct items of the bar.
        /// </summary>
        public ItemContainer itemContainer1;
        public RibbonBar RibbonBarTouchScreen;

        public TouchScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonClearAlarmLogData = new ButtonItem();
            this.ButtonClearAllData = new ButtonItem();
            this.ButtonClearDataLogData = new ButtonItem();
            this.ButtonClearLKRAndLKData = new ButtonItem();
            this.ButtonClearMemoryCardData = new ButtonItem();
            this.ButtonClearOperationLogData = new ButtonItem();
            this.ButtonFormatMemoryCard = new ButtonItem();
            this.ButtonOnlineClear = new ButtonItem();
            this.ButtonOnlineTarget = new ButtonItem();
            this.itemContainer1 = new ItemContainer();
            this.RibbonBarTouchScreen = new RibbonBar();
            this.SuspendLayout();
            this.ButtonClearAlarmLogData.Name = "ButtonClearAlarmLogData";
            this.ButtonClearAlarmLogData.Text = "Clear Alarm Log Data";
            this.ButtonClearAllData.Name = "ButtonClearAllData";
            this.ButtonClearAllData.Text = "Clear All Data";
            this.ButtonClearDataLogData.Name = "ButtonClearDataLogData";
            this.ButtonClearDataLogData.Text = "Clear Data Log Data";
            this.ButtonClearLKRAndLKData.Name = "ButtonClearLKRAndLKData";
            this.ButtonClearLKRAndLKData.Text = "Clear LKR And LK Data";
            this.ButtonClearMemoryCardData.Name = "ButtonClearMemoryCardData";
            this.ButtonClearMemoryCardData.Text = "Clear Memory Card Data";
            this.ButtonClearOperationLogData.Name = "ButtonClearOperationLogData";
            this.ButtonClearOperationLogData.Text = "Clear Operation Log Data";
            this.ButtonFormatMemoryCard.Name = "ButtonFormatMemoryCard";
            this.ButtonFormatMemoryCard.Text = "Format Memory Card";
            this.ButtonOnlineClear.Name = "ButtonOnlineClear";
            this.ButtonOnlineClear.Text = "Online Clear";
            this.ButtonOnlineClear.SubItems.AddRange(new BaseItem[] {
            this.ButtonClearAllData,
            this.ButtonClearAlarmLogData,
            this.ButtonClearDataLogData,
            this.ButtonClearOperationLogData,
            this.ButtonClearLKRAndLKData,
            this.ButtonClearMemoryCardData});
            this.ButtonOnlineTarget.Name = "ButtonOnlineTarget";
            this.ButtonOnlineTarget.Text = "Online Target";
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new BaseItem[] {
            this.ButtonOnlineTarget,
            this.ButtonOnlineClear,
            this.ButtonFormatMemoryCard});
            this.RibbonBarTouchScreen.Items.AddRange(new BaseItem[] {
            this.itemContainer1});
            this.RibbonBarTouchScreen.Name = "RibbonBarTouchScreen";
            this.RibbonBarTouchScreen.Text = "Touch Screen";
            this.RibbonBarTouchScreen.Size = new System.Drawing.Size(540, 92);
            this.Controls.Add(this.RibbonBarTouchScreen);
            this.Name = "TouchScreen";
            this.ResumeLayout(false);
        }
    }
}
