// The ribbon group "Text Style" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Format
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class TextStyle : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar of six buttons, three for text colours and three for the regular,
        /// bold and shadow styles, all exposed as public fields that are set only once the
        /// constructor has called InitializeComponent.
        /// </summary>
        public RibbonBar RibbonBarTextStyle;
        public ButtonItem btnTextBackColor;
        public ButtonItem btnTextColor;
        public ButtonItem btnTextShadowColor;
        public ButtonItem btnTextStyleBold;
        public ButtonItem btnTextStyleRegular;
        public ButtonItem btnTextStyleShadow;

        public TextStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bar is added to Controls last, after its items and size are set, and becomes the
        /// control's only child.
        /// </summary>
        private void InitializeComponent()
        {
            this.RibbonBarTextStyle = new RibbonBar();
            this.btnTextBackColor = new ButtonItem();
            this.btnTextColor = new ButtonItem();
            this.btnTextShadowColor = new ButtonItem();
            this.btnTextStyleBold = new ButtonItem();
            this.btnTextStyleRegular = new ButtonItem();
            this.btnTextStyleShadow = new ButtonItem();
            this.SuspendLayout();
            this.btnTextBackColor.Name = "btnTextBackColor";
            this.btnTextBackColor.Text = "Text Back Color";
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Text = "Text Color";
            this.btnTextShadowColor.Name = "btnTextShadowColor";
            this.btnTextShadowColor.Text = "Text Shadow Color";
            this.btnTextStyleBold.Name = "btnTextStyleBold";
            this.btnTextStyleBold.Text = "Text Style Bold";
            this.btnTextStyleRegular.Name = "btnTextStyleRegular";
            this.btnTextStyleRegular.Text = "Text Style Regular";
            this.btnTextStyleShadow.Name = "btnTextStyleShadow";
            this.btnTextStyleShadow.Text = "Text Style Shadow";
            this.RibbonBarTextStyle.Items.AddRange(new BaseItem[] {
            this.btnTextBackColor,
            this.btnTextColor,
            this.btnTextShadowColor,
            this.btnTextStyleBold,
            this.btnTextStyleRegular,
            this.btnTextStyleShadow});
            this.RibbonBarTextStyle.Name = "RibbonBarTextStyle";
            this.RibbonBarTextStyle.Text = "Text Style";
            this.RibbonBarTextStyle.Size = new System.Drawing.Size(360, 92);
            this.Controls.Add(this.RibbonBarTextStyle);
            this.Name = "TextStyle";
            this.ResumeLayout(false);
        }
    }
}
