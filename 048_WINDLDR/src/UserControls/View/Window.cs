// The ribbon group "Window" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Window : UserControl
    {
        public ButtonItem btnCloseAll;
        public ButtonItem btnWindowCapture;
        public ItemContainer itemContainerWindow;
        public RibbonBar ribWindow;

        public Window()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnCloseAll = new ButtonItem();
            this.btnWindowCapture = new ButtonItem();
            this.itemContainerWindow = new ItemContainer();
            this.ribWindow = new RibbonBar();
            this.SuspendLayout();
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.Text = "Close All";
            this.btnWindowCapture.Name = "btnWindowCapture";
            this.btnWindowCapture.Text = "Window Capture";
            this.itemContainerWindow.Name = "itemContainerWindow";
            this.ribWindow.Items.AddRange(new BaseItem[] {
            this.btnCloseAll,
            this.btnWindowCapture,
            this.itemContainerWindow});
            this.ribWindow.Name = "ribWindow";
            this.ribWindow.Text = "Window";
            this.ribWindow.Size = new System.Drawing.Size(180, 92);
            this.Controls.Add(this.ribWindow);
            this.Name = "Window";
            this.ResumeLayout(false);
        }
    }
}
