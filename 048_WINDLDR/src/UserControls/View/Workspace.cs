// The ribbon group "Workspace" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Workspace : UserControl
    {
        public ButtonItem btnCorssReference;
        public ButtonItem btnInfoWindow;
        public ButtonItem btnProjectWindow;
        public ButtonItem btnPropertySheet;
        public ButtonItem btnTagEditor;
        public ButtonItem btnToolBox;
        public ButtonItem btnUserDefinedMacroSheet;
        public RibbonBar ribWorkspace;

        public Workspace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the seven buttons, gives each a Name and caption, and adds them to ribWorkspace
        /// in field order; ribWorkspace, sized 420 x 92, becomes this control's only child.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCorssReference = new ButtonItem();
            this.btnInfoWindow = new ButtonItem();
            this.btnProjectWindow = new ButtonItem();
            this.btnPropertySheet = new ButtonItem();
            this.btnTagEditor = new ButtonItem();
            this.btnToolBox = new ButtonItem();
            this.btnUserDefinedMacroSheet = new ButtonItem();
            this.ribWorkspace = new RibbonBar();
            this.SuspendLayout();
            this.btnCorssReference.Name = "btnCorssReference";
            this.btnCorssReference.Text = "Corss Reference";
            this.btnInfoWindow.Name = "btnInfoWindow";
            this.btnInfoWindow.Text = "Info Window";
            this.btnProjectWindow.Name = "btnProjectWindow";
            this.btnProjectWindow.Text = "Project Window";
            this.btnPropertySheet.Name = "btnPropertySheet";
            this.btnPropertySheet.Text = "Property Sheet";
            this.btnTagEditor.Name = "btnTagEditor";
            this.btnTagEditor.Text = "Tag Editor";
            this.btnToolBox.Name = "btnToolBox";
            this.btnToolBox.Text = "Tool Box";
            this.btnUserDefinedMacroSheet.Name = "btnUserDefinedMacroSheet";
            this.btnUserDefinedMacroSheet.Text = "User Defined Macro Sheet";
            this.ribWorkspace.Items.AddRange(new BaseItem[] {
            this.btnCorssReference,
            this.btnInfoWindow,
            this.btnProjectWindow,
            this.btnPropertySheet,
            this.btnTagEditor,
            this.btnToolBox,
            this.btnUserDefinedMacroSheet});
            this.ribWorkspace.Name = "ribWorkspace";
            this.ribWorkspace.Text = "Workspace";
            this.ribWorkspace.Size = new System.Drawing.Size(420, 92);
            this.Controls.Add(this.ribWorkspace);
            this.Name = "Workspace";
            this.ResumeLayout(false);
        }
    }
}
