// The ribbon group "Subroutine" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Subroutine : UserControl
    {
        /// <summary>
        /// Has the four btnSubMenuImport items as its drop-down entries.
        /// </summary>
        public ButtonItem btnImportSubroutine;
        public ButtonItem btnListSubroutine;
        /// <summary>
        /// Has the two btnSubMenuNew items as its drop-down entries.
        /// </summary>
        public ButtonItem btnNewSubroutine;
        public ButtonItem btnSubMenuImportAll;
        public ButtonItem btnSubMenuImportMainProgram;
        public ButtonItem btnSubMenuImportSubroutine;
        public ButtonItem btnSubMenuImportUserDefinedMacro;
        public ButtonItem btnSubMenuNewSubroutine;
        public ButtonItem btnSubMenuNewUserDefinedMacro;
        public ItemContainer itemContainerSubroutine;
        public RibbonBar ribSubroutine;

        public Subroutine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sub-items are attached to their parent buttons before the parents join ribSubroutine;
        /// only the four top-level items go on the bar itself, so its width is 4 × 60 = 240.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnImportSubroutine = new ButtonItem();
            this.btnListSubroutine = new ButtonItem();
            this.btnNewSubroutine = new ButtonItem();
            this.btnSubMenuImportAll = new ButtonItem();
            this.btnSubMenuImportMainProgram = new ButtonItem();
            this.btnSubMenuImportSubroutine = new ButtonItem();
            this.btnSubMenuImportUserDefinedMacro = new ButtonItem();
            this.btnSubMenuNewSubroutine = new ButtonItem();
            this.btnSubMenuNewUserDefinedMacro = new ButtonItem();
            this.itemContainerSubroutine = new ItemContainer();
            this.ribSubroutine = new RibbonBar();
            this.SuspendLayout();
            this.btnImportSubroutine.Name = "btnImportSubroutine";
            this.btnImportSubroutine.Text = "Import Subroutine";
            this.btnListSubroutine.Name = "btnListSubroutine";
            this.btnListSubroutine.Text = "List Subroutine";
            this.btnNewSubroutine.Name = "btnNewSubroutine";
            this.btnNewSubroutine.Text = "New Subroutine";
            this.btnSubMenuImportAll.Name = "btnSubMenuImportAll";
            this.btnSubMenuImportAll.Text = "Sub Menu Import All";
            this.btnSubMenuImportMainProgram.Name = "btnSubMenuImportMainProgram";
            this.btnSubMenuImportMainProgram.Text = "Sub Menu Import Main Program";
            this.btnSubMenuImportSubroutine.Name = "btnSubMenuImportSubroutine";
            this.btnSubMenuImportSubroutine.Text = "Sub Menu Import Subroutine";
            this.btnSubMenuImportUserDefinedMacro.Name = "btnSubMenuImportUserDefinedMacro";
            this.btnSubMenuImportUserDefinedMacro.Text = "Sub Menu Import User Defined Macro";
            this.btnSubMenuNewSubroutine.Name = "btnSubMenuNewSubroutine";
            this.btnSubMenuNewSubroutine.Text = "Sub Menu New Subroutine";
            this.btnSubMenuNewUserDefinedMacro.Name = "btnSubMenuNewUserDefinedMacro";
            this.btnSubMenuNewUserDefinedMacro.Text = "Sub Menu New User Defined Macro";
            this.itemContainerSubroutine.Name = "itemContainerSubroutine";
            this.btnImportSubroutine.SubItems.AddRange(new BaseItem[] {
            this.btnSubMenuImportAll,
            this.btnSubMenuImportMainProgram,
            this.btnSubMenuImportSubroutine,
            this.btnSubMenuImportUserDefinedMacro});
            this.btnNewSubroutine.SubItems.AddRange(new BaseItem[] {
            this.btnSubMenuNewSubroutine,
            this.btnSubMenuNewUserDefinedMacro});
            this.ribSubroutine.Items.AddRange(new BaseItem[] {
            this.btnImportSubroutine,
            this.btnListSubroutine,
            this.btnNewSubroutine,
            this.itemContainerSubroutine});
            this.ribSubroutine.Name = "ribSubroutine";
            this.ribSubroutine.Text = "Subroutine";
            this.ribSubroutine.Size = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.ribSubroutine);
            this.Name = "Subroutine";
            this.ResumeLayout(false);
        }
    }
}
