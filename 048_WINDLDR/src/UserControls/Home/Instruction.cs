// The ribbon group "Instruction" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Instruction : UserControl
    {
        public ButtonItem btnAdvancedInstructions;
        public ButtonItem btnBasicInstructions;
        public ButtonItem btnMacroInstructions;
        public ButtonItem btnSelectAll;
        public ButtonItem btnSelectCoil;
        public ButtonItem btnSelectCoilMain;
        public ButtonItem btnSelectRung;
        public ButtonItem btnTerminal;
        public RibbonBar ribInstruction;

        public Instruction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the items are set up, and ResumeLayout(false) restores it
        /// without forcing an immediate layout pass; the eight buttons fill ribInstruction at 60
        /// pixels each, giving a width of 480.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdvancedInstructions = new ButtonItem();
            this.btnBasicInstructions = new ButtonItem();
            this.btnMacroInstructions = new ButtonItem();
            this.btnSelectAll = new ButtonItem();
            this.btnSelectCoil = new ButtonItem();
            this.btnSelectCoilMain = new ButtonItem();
            this.btnSelectRung = new ButtonItem();
            this.btnTerminal = new ButtonItem();
            this.ribInstruction = new RibbonBar();
            this.SuspendLayout();
            this.btnAdvancedInstructions.Name = "btnAdvancedInstructions";
            this.btnAdvancedInstructions.Text = "Advanced Instructions";
            this.btnBasicInstructions.Name = "btnBasicInstructions";
            this.btnBasicInstructions.Text = "Basic Instructions";
            this.btnMacroInstructions.Name = "btnMacroInstructions";
            this.btnMacroInstructions.Text = "Macro Instructions";
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Text = "Select All";
            this.btnSelectCoil.Name = "btnSelectCoil";
            this.btnSelectCoil.Text = "Select Coil";
            this.btnSelectCoilMain.Name = "btnSelectCoilMain";
            this.btnSelectCoilMain.Text = "Select Coil Main";
            this.btnSelectRung.Name = "btnSelectRung";
            this.btnSelectRung.Text = "Select Rung";
            this.btnTerminal.Name = "btnTerminal";
            this.btnTerminal.Text = "Terminal";
            this.ribInstruction.Items.AddRange(new BaseItem[] {
            this.btnAdvancedInstructions,
            this.btnBasicInstructions,
            this.btnMacroInstructions,
            this.btnSelectAll,
            this.btnSelectCoil,
            this.btnSelectCoilMain,
            this.btnSelectRung,
            this.btnTerminal});
            this.ribInstruction.Name = "ribInstruction";
            this.ribInstruction.Text = "Instruction";
            this.ribInstruction.Size = new System.Drawing.Size(480, 92);
            this.Controls.Add(this.ribInstruction);
            this.Name = "Instruction";
            this.ResumeLayout(false);
        }
    }
}
