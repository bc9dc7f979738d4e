// The ribbon group "Work Space" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class WNVWorkSpace : UserControl
    {
        /// <summary>
        /// All thirteen items are ButtonItems, and none has a click handler attached here, so each
        /// does nothing until other code hooks one onto these public fields.
        /// </summary>
        public ButtonItem ButtonControlFunction;
        public ButtonItem ButtonWNVLDRToolBox;
        public ButtonItem ButtonWNVProjectComparison;
        public ButtonItem ButtonWNVShowCrossRef;
        public ButtonItem ButtonWNVShowInfoWindow;
        public ButtonItem ButtonWNVShowObjectList;
        public ButtonItem ButtonWNVShowPartList;
        public ButtonItem ButtonWNVShowProjectWindow;
        public ButtonItem ButtonWNVShowScreenDiagram;
        public ButtonItem ButtonWNVShowScreenList;
        public ButtonItem ButtonWNVShowTCE;
        public ButtonItem ButtonWNVToolBox;
        public ButtonItem ButtonWebPageEditor;
        public RibbonBar RibbonBarWorkSpace;

        public WNVWorkSpace()
        {
            // The item fields stay null until this returns.
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the items are built and resumed with false, so adding the bar
        /// forces no immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonControlFunction = new ButtonItem();
            this.ButtonWNVLDRToolBox = new ButtonItem();
            this.ButtonWNVProjectComparison = new ButtonItem();
            this.ButtonWNVShowCrossRef = new ButtonItem();
            this.ButtonWNVShowInfoWindow = new ButtonItem();
            this.ButtonWNVShowObjectList = new ButtonItem();
            this.ButtonWNVShowPartList = new ButtonItem();
            this.ButtonWNVShowProjectWindow = new ButtonItem();
            this.ButtonWNVShowScreenDiagram = new ButtonItem();
            this.ButtonWNVShowScreenList = new ButtonItem();
            this.ButtonWNVShowTCE = new ButtonItem();
            this.ButtonWNVToolBox = new ButtonItem();
            this.ButtonWebPageEditor = new ButtonItem();
            this.RibbonBarWorkSpace = new RibbonBar();
            this.SuspendLayout();
            this.ButtonControlFunction.Name = "ButtonControlFunction";
            this.ButtonControlFunction.Text = "Control Function";
            this.ButtonWNVLDRToolBox.Name = "ButtonWNVLDRToolBox";
            this.ButtonWNVLDRToolBox.Text = "LDR Tool Box";
            this.ButtonWNVProjectComparison.Name = "ButtonWNVProjectComparison";
            this.ButtonWNVProjectComparison.Text = "Project Comparison";
            this.ButtonWNVShowCrossRef.Name = "ButtonWNVShowCrossRef";
            this.ButtonWNVShowCrossRef.Text = "Show Cross Ref";
            this.ButtonWNVShowInfoWindow.Name = "ButtonWNVShowInfoWindow";
            this.ButtonWNVShowInfoWindow.Text = "Show Info Window";
            this.ButtonWNVShowObjectList.Name = "ButtonWNVShowObjectList";
            this.ButtonWNVShowObjectList.Text = "Show Object List";
            this.ButtonWNVShowPartList.Name = "ButtonWNVShowPartList";
            this.ButtonWNVShowPartList.Text = "Show Part List";
            this.ButtonWNVShowProjectWindow.Name = "ButtonWNVShowProjectWindow";
            this.ButtonWNVShowProjectWindow.Text = "Show Project Window";
            this.ButtonWNVShowScreenDiagram.Name = "ButtonWNVShowScreenDiagram";
            this.ButtonWNVShowScreenDiagram.Text = "Show Screen Diagram";
            this.ButtonWNVShowScreenList.Name = "ButtonWNVShowScreenList";
            this.ButtonWNVShowScreenList.Text = "Show Screen List";
            this.ButtonWNVShowTCE.Name = "ButtonWNVShowTCE";
            this.ButtonWNVShowTCE.Text = "Show TCE";
            this.ButtonWNVToolBox.Name = "ButtonWNVToolBox";
            this.ButtonWNVToolBox.Text = "Tool Box";
            this.ButtonWebPageEditor.Name = "ButtonWebPageEditor";
            this.ButtonWebPageEditor.Text = "Web Page Editor";
            this.RibbonBarWorkSpace.Items.AddRange(new BaseItem[] {
            this.ButtonControlFunction,
            this.ButtonWNVLDRToolBox,
            this.ButtonWNVProjectComparison,
            this.ButtonWNVShowCrossRef,
            this.ButtonWNVShowInfoWindow,
            this.ButtonWNVShowObjectList,
            this.ButtonWNVShowPartList,
            this.ButtonWNVShowProjectWindow,
            this.ButtonWNVShowScreenDiagram,
            this.ButtonWNVShowScreenList,
            this.ButtonWNVShowTCE,
            this.ButtonWNVToolBox,
            this.ButtonWebPageEditor});
            this.RibbonBarWorkSpace.Name = "RibbonBarWorkSpace";
            this.RibbonBarWorkSpace.Text = "Work Space";
            this.RibbonBarWorkSpace.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarWorkSpace);
            this.Name = "WNVWorkSpace";
            this.ResumeLayout(false);
        }
    }
}
