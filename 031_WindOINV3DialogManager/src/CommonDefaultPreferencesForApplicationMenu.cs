/*
 * A WinForms user control that shows default application preferences as a DotNetBar explorer bar
 * with common, color and monochrome sections. The common section shows the Windows font's name,
 * size, style and character set, with a change button and Basic/Advance edit-mode checkboxes. The
 * color and mono sections hold pickers for the base, popup and password-input screen backgrounds,
 * plus nested explorer bars with one group per screen part type. Most inputs and value labels are
 * public fields, so other code reads and writes preference values through them directly. The
 * control's own code only constructs and disposes.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    public partial class CommonDefaultPreferencesForApplicationMenu : UserControl
    {
        /// <summary>
        /// Item panel that Dispose releases explicitly, before the base class cleanup runs.
        /// </summary>
        private ItemPanel ScreenAndPartsPanel;
        private LabelItem lblDefaultPreferencesMain;
        /// <summary>
        /// Public, like the other inputs here, so code outside the control can handle its clicks.
        /// </summary>
        public ButtonX btnSetDefault;

        // --- Common Panel ---
        public ExplorerBar explorerBarDefault;
        private ExplorerBarGroupItem expGrpDataCommon;
        private ControlContainerItem controlContainerCommonPnl;

        // --- Color Panel ---
        private ExplorerBarGroupItem expGrpDataColor;
        private ControlContainerItem controlContainerColorPnl;

        // --- Mono Panel ---
        private ExplorerBarGroupItem expGrpDataMono;
        private ControlContainerItem controlContainerMonoPnl;

        // ---------------------------------------------------------------
        // CommonPanel
        // ---------------------------------------------------------------
        private Panel commonPanel;
        private LabelX lblWindowsFont;
        private LabelX lblWindowsFontFont;
        private LabelX lblWindowsFontSize;
        private LabelX lblWindowsFontStyle;
        private LabelX lblWindowsFontCharacterSet;
        /// <summary>
        /// The public value labels pair with the private caption labels above, so outside code can
        /// set the displayed font values.
        /// </summary>
        public LabelX lblWindowsFontFontValue;
        public LabelX lblWindowsFontSizeValue;
        public LabelX lblWindowsFontStyleValue;
        public LabelX lblWindowsFontCharacterSetValue;
        public ButtonX btnWindowsFontChange;
        public LabelX lblEditMode;
        /// <summary>
        /// rbAdvance and rbBasic are two separate CheckBoxX fields for the edit mode that
        /// lblEditMode captions.
        /// </summary>
        public CheckBoxX rbAdvance;
        public CheckBoxX rbBasic;

        // ---------------------------------------------------------------
        // ColorPanel
        // ---------------------------------------------------------------
        public Panel colorPanel;
        private LabelX lblBackgroundColor;
        private LabelX lblColorsBaseScreen;
        public CustomColorPicker btnColorsBaseScreen;
        private LabelX lblColorsPopupScreen;
        public CustomColorPicker btnColorsPopupScreen;
        /// <summary>
        /// Color password-screen picker; its caption label, lblColorsPasswordInputScreen, is
        /// declared after the constructor.
        /// </summary>
        public CustomColorPicker btnColorsPasswordScreen;

        // Monochrome Panel
        public CustomColorPicker btnMonoPasswordScreen;
        public Panel monoPanel;
        private LabelX lblBackgroundMono;
        private LabelX lblMonoBaseScreen;
        public CustomColorPicker btnMonoBaseScreen;
        private LabelX lblMonoPopupScreen;
        public CustomColorPicker btnMonoPopupScreen;
        /// <summary>
        /// Nested bar of per-part color groups; unlike the mono list further down, it includes
        /// video display and QR code groups.
        /// </summary>
        private ExplorerBar explorerBarColor;
        public ExplorerBarGroupItem bitbuttonColorGrp;
        public ExplorerBarGroupItem wordbuttonColorGrp;
        public ExplorerBarGroupItem screenbuttonColorGrp;
        public ExplorerBarGroupItem printButtonColorGrp;
        public ExplorerBarGroupItem keyButtonColorGrp;
        public ExplorerBarGroupItem multiButtonColorGrp;
        public ExplorerBarGroupItem keyPadColorGrp;
        public ExplorerBarGroupItem selectorSwitchColorGrp;
        public ExplorerBarGroupItem potentiometerColorGrp;
        public ExplorerBarGroupItem pilotLampColorGrp;
        public ExplorerBarGroupItem multiStateLampColorGrp;
        public ExplorerBarGroupItem numericalInputColorGrp;
        public ExplorerBarGroupItem characterInputColorGrp;
        public ExplorerBarGroupItem pictureDisplayColorGrp;
        public ExplorerBarGroupItem videoDisplayColorGrp;
        public ExplorerBarGroupItem messageDisplayColorGrp;
        public ExplorerBarGroupItem messageSwitchingDisplayColorGrp;
        public ExplorerBarGroupItem alarmListDisplayColorGrp;
        public ExplorerBarGroupItem alarmLogDisplayColorGrp;
        public ExplorerBarGroupItem dataLogDisplayColorGrp;
        public ExplorerBarGroupItem numericalDisplayColorGrp;
        public ExplorerBarGroupItem calendarColorGrp;
        public ExplorerBarGroupItem barChartColorGrp;
        public ExplorerBarGroupItem lineChartColorGrp;
        public ExplorerBarGroupItem pieChartColorGrp;
        public ExplorerBarGroupItem meterColorGrp;
        public ExplorerBarGroupItem qrcodeDisplayColorGrp;
        /// <summary>
        /// Mono counterpart of explorerBarColor, with one group per part type except video display
        /// and QR code.
        /// </summary>
        public ExplorerBar explorerBarMono;
        public ExplorerBarGroupItem bitbuttonMonoGrp;
        public ExplorerBarGroupItem wordbuttonMonoGrp;
        public ExplorerBarGroupItem screenbuttonMonoGrp;
        public ExplorerBarGroupItem printButtonMonoGrp;
        public ExplorerBarGroupItem keyButtonMonoGrp;
        public ExplorerBarGroupItem multiButtonMonoGrp;
        public ExplorerBarGroupItem keyPadMonoGrp;
        public ExplorerBarGroupItem selectorSwitchMonoGrp;
        public ExplorerBarGroupItem potentiometerMonoGrp;
        public ExplorerBarGroupItem pilotLampMonoGrp;
        public ExplorerBarGroupItem multiStateLampMonoGrp;
        public ExplorerBarGroupItem numericalInputMonoGrp;
        public ExplorerBarGroupItem characterInputMonoGrp;
        public ExplorerBarGroupItem pictureDisplayMonoGrp;
        public ExplorerBarGroupItem messageDisplayMonoGrp;
        public ExplorerBarGroupItem messageSwitchingDisplayMonoGrp;
        public ExplorerBarGroupItem alarmListDisplayMonoGrp;
        public ExplorerBarGroupItem alarmLogDisplayMonoGrp;
        public ExplorerBarGroupItem dataLogDisplayMonoGrp;
        public ExplorerBarGroupItem numericalDisplayMonoGrp;
        public ExplorerBarGroupItem calendarMonoGrp;
        public ExplorerBarGroupItem barChartMonoGrp;
        public ExplorerBarGroupItem lineChartMonoGrp;
        public ExplorerBarGroupItem pieChartMonoGrp;
        public ExplorerBarGroupItem meterMonoGrp;

        public CheckBoxX SetDeviceAutoCheckBox;
        private System.Windows.Forms.Label lineLabelCommonPanel;

        /// <summary>
        /// Only runs InitializeComponent and loads no preference values, so callers fill the public
        /// labels, pickers and checkboxes after construction.
        /// </summary>
        public CommonDefaultPreferencesForApplicationMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption labels and separator lines declared after the constructor; their position has no
        /// effect because none of these fields has an initializer.
        /// </summary>
        private LabelX lblColorsPasswordInputScreen;
        private LabelX lblMonoPasswordInputScreen;
        private LabelX lblColorObjectProperties;
        private LabelX lblMonoObjectProperties;
        private System.Windows.Forms.Label lineLabelColorPanel;
        private System.Windows.Forms.Label lineLabelMonoPanel;

        /// <summary>
        /// When disposing is true (an explicit Dispose rather than finalization), releases
        /// ScreenAndPartsPanel; the null check covers a panel that was never assigned. When
        /// disposing is false, only the base call runs, because managed objects must not be touched
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ScreenAndPartsPanel != null)
            {
                ScreenAndPartsPanel.Dispose();
            }
            // Runs in both cases and comes last, so the base UserControl cleanup happens after the
            // panel is released.
            base.Dispose(disposing);
        }
    }
}
