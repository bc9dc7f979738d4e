// The ribbon group "Font" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    public partial class Font : UserControl
    {
        public ButtonItem btnFontBold;
        public ButtonItem btnFontItalic;
        public ButtonItem btnFontUnderline;
        /// <summary>
        /// Filled at construction with the Name of each family in FontFamily.Families, in that
        /// order; nothing is selected.
        /// </summary>
        public ComboBoxItem cmbFontName;
        /// <summary>
        /// Its sixteen items are text, from "8" to "72", added in numeric order.
        /// </summary>
        public ComboBoxItem cmbFontSize;
        /// <summary>
        /// The comboItem numbers follow the list order: comboItem1 is "8", comboItem9 is "20" and
        /// comboItem16 is "72".
        /// </summary>
        public ComboItem comboItem1;
        public ComboItem comboItem10;
        public ComboItem comboItem11;
        public ComboItem comboItem12;
        public ComboItem comboItem13;
        public ComboItem comboItem14;
        public ComboItem comboItem15;
        public ComboItem comboItem16;
        public ComboItem comboItem2;
        public ComboItem comboItem3;
        public ComboItem comboItem4;
        public ComboItem comboItem5;
        public ComboItem comboItem6;
        public ComboItem comboItem7;
        public ComboItem comboItem8;
        public ComboItem comboItem9;
        public ItemContainer itemContainerFont;
        public ItemContainer itemContainerFontName;
        public RibbonBar ribFont;

        public Font()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds all seven items flat to ribFont, leaving both ItemContainers empty, and makes
        /// ribFont this control's only child, while layout stays suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFontBold = new ButtonItem();
            this.btnFontItalic = new ButtonItem();
            this.btnFontUnderline = new ButtonItem();
            this.cmbFontName = new ComboBoxItem();
            this.cmbFontSize = new ComboBoxItem();
            this.comboItem1 = new ComboItem();
            this.comboItem10 = new ComboItem();
            this.comboItem11 = new ComboItem();
            this.comboItem12 = new ComboItem();
            this.comboItem13 = new ComboItem();
            this.comboItem14 = new ComboItem();
            this.comboItem15 = new ComboItem();
            this.comboItem16 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.comboItem4 = new ComboItem();
            this.comboItem5 = new ComboItem();
            this.comboItem6 = new ComboItem();
            this.comboItem7 = new ComboItem();
            this.comboItem8 = new ComboItem();
            this.comboItem9 = new ComboItem();
            this.itemContainerFont = new ItemContainer();
            this.itemContainerFontName = new ItemContainer();
            this.ribFont = new RibbonBar();
            this.SuspendLayout();
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.Text = "Font Bold";
            this.btnFontItalic.Name = "btnFontItalic";
            this.btnFontItalic.Text = "Font Italic";
            this.btnFontUnderline.Name = "btnFontUnderline";
            this.btnFontUnderline.Text = "Font Underline";
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontSize.Name = "cmbFontSize";
            this.comboItem1.Text = "8";
            this.comboItem10.Text = "22";
            this.comboItem11.Text = "24";
            this.comboItem12.Text = "26";
            this.comboItem13.Text = "28";
            this.comboItem14.Text = "36";
            this.comboItem15.Text = "48";
            this.comboItem16.Text = "72";
            this.comboItem2.Text = "9";
            this.comboItem3.Text = "10";
            this.comboItem4.Text = "11";
            this.comboItem5.Text = "12";
            this.comboItem6.Text = "14";
            this.comboItem7.Text = "16";
            this.comboItem8.Text = "18";
            this.comboItem9.Text = "20";
            this.itemContainerFont.Name = "itemContainerFont";
            this.itemContainerFontName.Name = "itemContainerFontName";
            this.cmbFontSize.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16});
            foreach (System.Drawing.FontFamily family in System.Drawing.FontFamily.Families)
            {
                this.cmbFontName.Items.Add(family.Name);
            }
            this.ribFont.Items.AddRange(new BaseItem[] {
            this.btnFontBold,
            this.btnFontItalic,
            this.btnFontUnderline,
            this.cmbFontName,
            this.cmbFontSize,
            this.itemContainerFont,
            this.itemContainerFontName});
            this.ribFont.Name = "ribFont";
            this.ribFont.Text = "Font";
            this.ribFont.Size = new System.Drawing.Size(420, 92);
            this.Controls.Add(this.ribFont);
            this.Name = "Font";
            this.ResumeLayout(false);
        }
    }
}
