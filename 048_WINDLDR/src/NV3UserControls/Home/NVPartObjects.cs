// The ribbon group "NV Part Objects" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images). The part buttons stand under the bar's five
// group buttons (Buttons, Lamps, Data Displays, Charts, Commands), grouped as the screen's context menu groups them: the
// editor enables and disables a group's parts as its sub items. A part button's Description names the part it draws
// (btnDrawing_Click hands it to the screens as their drawing tool).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVPartObjects : UserControl
    {
        public ButtonItem BtnWNVCommands;
        public ButtonItem ButtonAlarmListDisplay;
        public ButtonItem ButtonAlramLogDisplay;
        public ButtonItem ButtonBarChart;
        public ButtonItem ButtonCalendar;
        public ButtonItem ButtonCharacterInput;
        public ButtonItem ButtonDataLogDisplay;
        public ButtonItem ButtonINumericInput;
        public ButtonItem ButtonLineChart;
        public ButtonItem ButtonMessageDisplay;
        public ButtonItem ButtonMessageSwitchDisplay;
        public ButtonItem ButtonMeter;
        public ButtonItem ButtonMultiCommand;
        public ButtonItem ButtonNumericalDisplay;
        public ButtonItem ButtonPictureDisplay;
        public ButtonItem ButtonPieChart;
        public ButtonItem ButtonQRCodeDisplay;
        public ButtonItem ButtonVideoDisplay;
        public ButtonItem ButtonWNVBitButton;
        public ButtonItem ButtonWNVBitWriteCommand;
        public ButtonItem ButtonWNVButtons;
        public ButtonItem ButtonWNVCharts;
        public ButtonItem ButtonWNVDataDisplays;
        public ButtonItem ButtonWNVGoToScreenCommand;
        public ButtonItem ButtonWNVGotoScreen;
        public ButtonItem ButtonWNVKey;
        public ButtonItem ButtonWNVKeyPad;
        public ButtonItem ButtonWNVLamps;
        public ButtonItem ButtonWNVMultiButton;
        public ButtonItem ButtonWNVMultiStateLamp;
        public ButtonItem ButtonWNVPilotLamp;
        public ButtonItem ButtonWNVPotentiometer;
        public ButtonItem ButtonWNVPrint;
        public ButtonItem ButtonWNVPrintCommand;
        public ButtonItem ButtonWNVScriptCommand;
        public ButtonItem ButtonWNVSelectorSwitch;
        public ButtonItem ButtonWNVTimer;
        public ButtonItem ButtonWNVWordButton;
        public ButtonItem ButtonWNVWordWriteCommand;
        public RibbonBar RibbonBarPartObjects;

        public NVPartObjects()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BtnWNVCommands = new ButtonItem();
            this.ButtonAlarmListDisplay = new ButtonItem();
            this.ButtonAlramLogDisplay = new ButtonItem();
            this.ButtonBarChart = new ButtonItem();
            this.ButtonCalendar = new ButtonItem();
            this.ButtonCharacterInput = new ButtonItem();
            this.ButtonDataLogDisplay = new ButtonItem();
            this.ButtonINumericInput = new ButtonItem();
            this.ButtonLineChart = new ButtonItem();
            this.ButtonMessageDisplay = new ButtonItem();
            this.ButtonMessageSwitchDisplay = new ButtonItem();
            this.ButtonMeter = new ButtonItem();
            this.ButtonMultiCommand = new ButtonItem();
            this.ButtonNumericalDisplay = new ButtonItem();
            this.ButtonPictureDisplay = new ButtonItem();
            this.ButtonPieChart = new ButtonItem();
            this.ButtonQRCodeDisplay = new ButtonItem();
            this.ButtonVideoDisplay = new ButtonItem();
            this.ButtonWNVBitButton = new ButtonItem();
            this.ButtonWNVBitWriteCommand = new ButtonItem();
            this.ButtonWNVButtons = new ButtonItem();
            this.ButtonWNVCharts = new ButtonItem();
            this.ButtonWNVDataDisplays = new ButtonItem();
            this.ButtonWNVGoToScreenCommand = new ButtonItem();
            this.ButtonWNVGotoScreen = new ButtonItem();
            this.ButtonWNVKey = new ButtonItem();
            this.ButtonWNVKeyPad = new ButtonItem();
            this.ButtonWNVLamps = new ButtonItem();
            this.ButtonWNVMultiButton = new ButtonItem();
            this.ButtonWNVMultiStateLamp = new ButtonItem();
            this.ButtonWNVPilotLamp = new ButtonItem();
            this.ButtonWNVPotentiometer = new ButtonItem();
            this.ButtonWNVPrint = new ButtonItem();
            this.ButtonWNVPrintCommand = new ButtonItem();
            this.ButtonWNVScriptCommand = new ButtonItem();
            this.ButtonWNVSelectorSwitch = new ButtonItem();
            this.ButtonWNVTimer = new ButtonItem();
            this.ButtonWNVWordButton = new ButtonItem();
            this.ButtonWNVWordWriteCommand = new ButtonItem();
            this.RibbonBarPartObjects = new RibbonBar();
            this.SuspendLayout();
            this.BtnWNVCommands.Name = "BtnWNVCommands";
            this.BtnWNVCommands.Text = "Commands";
            this.ButtonAlarmListDisplay.Name = "ButtonAlarmListDisplay";
            this.ButtonAlarmListDisplay.Text = "Alarm List Display";
            this.ButtonAlramLogDisplay.Name = "ButtonAlramLogDisplay";
            this.ButtonAlramLogDisplay.Text = "Alram Log Display";
            this.ButtonBarChart.Name = "ButtonBarChart";
            this.ButtonBarChart.Text = "Bar Chart";
            this.ButtonCalendar.Name = "ButtonCalendar";
            this.ButtonCalendar.Text = "Calendar";
            this.ButtonCharacterInput.Name = "ButtonCharacterInput";
            this.ButtonCharacterInput.Text = "Character Input";
            this.ButtonDataLogDisplay.Name = "ButtonDataLogDisplay";
            this.ButtonDataLogDisplay.Text = "Data Log Display";
            this.ButtonINumericInput.Name = "ButtonINumericInput";
            this.ButtonINumericInput.Text = "I Numeric Input";
            this.ButtonLineChart.Name = "ButtonLineChart";
            this.ButtonLineChart.Text = "Line Chart";
            this.ButtonMessageDisplay.Name = "ButtonMessageDisplay";
            this.ButtonMessageDisplay.Text = "Message Display";
            this.ButtonMessageSwitchDisplay.Name = "ButtonMessageSwitchDisplay";
            this.ButtonMessageSwitchDisplay.Text = "Message Switch Display";
            this.ButtonMeter.Name = "ButtonMeter";
            this.ButtonMeter.Text = "Meter";
            this.ButtonMultiCommand.Name = "ButtonMultiCommand";
            this.ButtonMultiCommand.Text = "Multi Command";
            this.ButtonNumericalDisplay.Name = "ButtonNumericalDisplay";
            this.ButtonNumericalDisplay.Text = "Numerical Display";
            this.ButtonPictureDisplay.Name = "ButtonPictureDisplay";
            this.ButtonPictureDisplay.Text = "Picture Display";
            this.ButtonPieChart.Name = "ButtonPieChart";
            this.ButtonPieChart.Text = "Pie Chart";
            this.ButtonQRCodeDisplay.Name = "ButtonQRCodeDisplay";
            this.ButtonQRCodeDisplay.Text = "QR Code Display";
            this.ButtonVideoDisplay.Name = "ButtonVideoDisplay";
            this.ButtonVideoDisplay.Text = "Video Display";
            this.ButtonWNVBitButton.Name = "ButtonWNVBitButton";
            this.ButtonWNVBitButton.Text = "Bit Button";
            this.ButtonWNVBitButton.Description = "BITBUTTON";
            this.ButtonWNVBitWriteCommand.Name = "ButtonWNVBitWriteCommand";
            this.ButtonWNVBitWriteCommand.Text = "Bit Write Command";
            this.ButtonWNVButtons.Name = "ButtonWNVButtons";
            this.ButtonWNVButtons.Text = "Buttons";
            this.ButtonWNVCharts.Name = "ButtonWNVCharts";
            this.ButtonWNVCharts.Text = "Charts";
            this.ButtonWNVDataDisplays.Name = "ButtonWNVDataDisplays";
            this.ButtonWNVDataDisplays.Text = "Data Displays";
            this.ButtonWNVGoToScreenCommand.Name = "ButtonWNVGoToScreenCommand";
            this.ButtonWNVGoToScreenCommand.Text = "Go To Screen Command";
            this.ButtonWNVGotoScreen.Name = "ButtonWNVGotoScreen";
            this.ButtonWNVGotoScreen.Text = "Goto Screen";
            this.ButtonWNVKey.Name = "ButtonWNVKey";
            this.ButtonWNVKey.Text = "Key";
            this.ButtonWNVKeyPad.Name = "ButtonWNVKeyPad";
            this.ButtonWNVKeyPad.Text = "Key Pad";
            this.ButtonWNVLamps.Name = "ButtonWNVLamps";
            this.ButtonWNVLamps.Text = "Lamps";
            this.ButtonWNVMultiButton.Name = "ButtonWNVMultiButton";
            this.ButtonWNVMultiButton.Text = "Multi Button";
            this.ButtonWNVMultiStateLamp.Name = "ButtonWNVMultiStateLamp";
            this.ButtonWNVMultiStateLamp.Text = "Multi State Lamp";
            this.ButtonWNVPilotLamp.Name = "ButtonWNVPilotLamp";
            this.ButtonWNVPilotLamp.Text = "Pilot Lamp";
            this.ButtonWNVPilotLamp.Description = "PILOTLAMP";
            this.ButtonWNVPotentiometer.Name = "ButtonWNVPotentiometer";
            this.ButtonWNVPotentiometer.Text = "Potentiometer";
            this.ButtonWNVPrint.Name = "ButtonWNVPrint";
            this.ButtonWNVPrint.Text = "Print";
            this.ButtonWNVPrintCommand.Name = "ButtonWNVPrintCommand";
            this.ButtonWNVPrintCommand.Text = "Print Command";
            this.ButtonWNVScriptCommand.Name = "ButtonWNVScriptCommand";
            this.ButtonWNVScriptCommand.Text = "Script Command";
            this.ButtonWNVSelectorSwitch.Name = "ButtonWNVSelectorSwitch";
            this.ButtonWNVSelectorSwitch.Text = "Selector Switch";
            this.ButtonWNVTimer.Name = "ButtonWNVTimer";
            this.ButtonWNVTimer.Text = "Timer";
            this.ButtonWNVWordButton.Name = "ButtonWNVWordButton";
            this.ButtonWNVWordButton.Text = "Word Button";
            this.ButtonWNVWordWriteCommand.Name = "ButtonWNVWordWriteCommand";
            this.ButtonWNVWordWriteCommand.Text = "Word Write Command";
            this.ButtonWNVButtons.SubItems.AddRange(new BaseItem[] { this.ButtonWNVBitButton, this.ButtonWNVWordButton, this.ButtonWNVGotoScreen, this.ButtonWNVPrint, this.ButtonWNVKey, this.ButtonWNVMultiButton, this.ButtonWNVKeyPad, this.ButtonWNVSelectorSwitch, this.ButtonWNVPotentiometer });
            this.ButtonWNVLamps.SubItems.AddRange(new BaseItem[] { this.ButtonWNVPilotLamp, this.ButtonWNVMultiStateLamp });
            this.ButtonWNVDataDisplays.SubItems.AddRange(new BaseItem[] { this.ButtonINumericInput, this.ButtonCharacterInput, this.ButtonPictureDisplay, this.ButtonVideoDisplay, this.ButtonMessageDisplay, this.ButtonMessageSwitchDisplay, this.ButtonAlarmListDisplay, this.ButtonAlramLogDisplay, this.ButtonDataLogDisplay, this.ButtonNumericalDisplay, this.ButtonCalendar, this.ButtonQRCodeDisplay });
            this.ButtonWNVCharts.SubItems.AddRange(new BaseItem[] { this.ButtonBarChart, this.ButtonLineChart, this.ButtonPieChart, this.ButtonMeter });
            this.BtnWNVCommands.SubItems.AddRange(new BaseItem[] { this.ButtonWNVBitWriteCommand, this.ButtonWNVWordWriteCommand, this.ButtonWNVGoToScreenCommand, this.ButtonWNVPrintCommand, this.ButtonWNVScriptCommand, this.ButtonMultiCommand, this.ButtonWNVTimer });
            this.RibbonBarPartObjects.Items.AddRange(new BaseItem[] { this.ButtonWNVButtons, this.ButtonWNVLamps, this.ButtonWNVDataDisplays, this.ButtonWNVCharts, this.BtnWNVCommands });
            this.RibbonBarPartObjects.Name = "ribBarParts";
            this.RibbonBarPartObjects.Text = "NV Part Objects";
            this.RibbonBarPartObjects.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarPartObjects);
            this.Name = "NVPartObjects";
            this.ResumeLayout(false);
        }
    }
}
