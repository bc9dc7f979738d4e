/*
 * Default property values for each screen object type: image and pattern IDs, colors as "#RRGGBB"
 * hex strings, and width and height in pixels. Members are grouped by object.
 * ObjectMonoDefPreValue holds gray-only replacements for several of the color names used here.
 */
namespace WindLDR.Globals.Constants
{
    public class ObjectDefPreValue
    {
        //共通
        public const string DEFAULT_FONTNAME = "Windows";
        /// <summary>
        /// A second default font name, kept beside DEFAULT_FONTNAME.
        /// </summary>
        public const string DEFAULT_FONTNAME2 = "Western";

        //点滅状態、表示状態の初期値。
        public const int DEFAULT_FLASH_STATE = 0;
        /// <summary>
        /// Flash state and display state both start at 0.
        /// </summary>
        public const int DEFAULT_DISPLAY_STATE = 0;

        //ボタン・ランプ
        public const ushort BUTTON_IMAGE = 155;
		public const int	BUTTON_PATTERN = 42;

		/// <summary>
		/// The off state pairs a light gray foreground with white, and the on state pairs a darker
		/// gray with light gray.
		/// </summary>
		public const string BUTTON_OFF_FOREGROUND = "#CCCCCC";
		public const string BUTTON_OFF_BACKGROUND = "#FFFFFF";
		public const string BUTTON_ON_FOREGROUND = "#666666";
		public const string BUTTON_ON_BACKGROUND = "#CCCCCC";
        /// <summary>
        /// Buttons and lamps default to a 61 × 61 square.
        /// </summary>
        public const int BUTTONLAMP_WIDTH = 61;
        public const int BUTTONLAMP_HEIGHT = 61;
		
		//キーパッド
		public const ushort KEYPAD_IMAGE = 6001;
		public const string KEYPAD_BUTTON_FOREGROUND_COLOR = "#CCCCCC";
		public const string KEYPAD_BUTTON_BACKGROUND_COLOR = "#FFFFFF";
        /// <summary>
        /// The keypad defaults to a 161 × 161 square.
        /// </summary>
        public const int KEYPAD_WIDTH = 161;
        public const int KEYPAD_HEIGHT = 161;
		
		//セレクタースイッチ
		public const ushort SS_IMAGE = 5001;
		public const int	 SS_PATTERN = 2;
		
		/// <summary>
		/// The selector switch knob defaults to red. Flange and switch both use light gray on
		/// black.
		/// </summary>
		public const string KNOB_COLOR = "#FF0000";
		public const string SS_FLANGE_FOREGROUND_COLOR = "#CCCCCC";
		public const string SS_FLANGE_BACKGROUND_COLOR = "#000000";
		public const string SS_SWITCH_FOREGROUND_COLOR = "#CCCCCC";
		public const string SS_SWITCH_BACKGROUND_COLOR = "#000000";
		
        /// <summary>
        /// The selector switch is 121 wide by 161 tall.
        /// </summary>
        public const int SS_WIDTH = 121;
        public const int SS_HEIGHT = 161;
		
		//ポテンショメータ
		public const ushort PM_IMAGE = 5205;
		
		/// <summary>
		/// The potentiometer slider is red on a white plate. The flange and switch use light gray
		/// on white, unlike the black of the selector switch.
		/// </summary>
		public const string SLIDER_COLOR = "#FF0000";
		public const string PM_PLATE_COLOR = "#FFFFFF";
		public const string PM_FLANGE_FOREGROUND_COLOR = "#CCCCCC";
		public const string PM_FLANGE_BACKGROUND_COLOR = "#FFFFFF";
		public const string PM_SWITCH_FOREGROUND_COLOR = "#CCCCCC";
		public const string PM_SWITCH_BACKGROUND_COLOR = "#FFFFFF";
		
        /// <summary>
        /// The potentiometer is 121 wide by 81 tall.
        /// </summary>
        public const int PM_WIDTH = 121;
        public const int PM_HEIGHT = 81;
		
		//ランプ
		public const ushort LAMP_IMAGE = 860;
		/// <summary>
		/// The lamp pattern 38 is the same as MLAMP_PATTERN.
		/// </summary>
		public const int	LAMP_PATTERN = 38;
		
		public const string LAMP_OFF_FOREGROUND = "#66CC00";
		public const string LAMP_OFF_BACKGROUND = "#003300";
		public const string LAMP_ON_FOREGROUND = "#CCFF99";
		public const string LAMP_ON_BACKGROUND = "#00FF00";
		
		//多灯ランプ
		public const int MLAMP_STATE = 4;
		/// <summary>
		/// MLAMP_IMAGE shares its last three digits with LAMP_IMAGE 860.
		/// </summary>
		public const ushort MLAMP_IMAGE = 1860;
		public const int	MLAMP_PATTERN = 38;
		
		public const string MLAMP_OFF_FOREGROUND = "#CCCCCC";
		public const string MLAMP_OFF_BACKGROUND = "#666666";
		/// <summary>
		/// Indices 0 to 3 give one color pair for each state, four in all, matching MLAMP_STATE.
		/// The OFF pair and the plain MLAMP pair share the same gray values.
		/// </summary>
		public const string MLAMP_0_FOREGROUND = "#CCFF99";
		public const string MLAMP_0_BACKGROUND = "#00FF00";
		public const string MLAMP_1_FOREGROUND = "#FFFF99";
		public const string MLAMP_1_BACKGROUND = "#FFFF00";
		public const string MLAMP_2_FOREGROUND = "#FFCC99";
		public const string MLAMP_2_BACKGROUND = "#FF0000";
		public const string MLAMP_3_FOREGROUND = "#CCFFFF";
		public const string MLAMP_3_BACKGROUND = "#00FFFF";
		public const string MLAMP_FOREGROUND = "#CCCCCC";
		public const string MLAMP_BACKGROUND = "#666666";
		
		//数値入力
		public const int	FLANGE_PATTERN = 2;
		/// <summary>
		/// Image 1105 is also used by NUMDIS_IMAGE and CALENDAR_IMAGE.
		/// </summary>
		public const int	NUMINPUT_IMAGE = 1105;
		public const string DISPLAY_PLATE_COLOR = "#FFFFFF";
		public const string DISPLAY_FLANGE_FORE_COLOR = "#CCCCCC";
		public const string DISPLAY_FLANGE_BACK_COLOR = "#000000";
        /// <summary>
        /// Numeric input is 161 × 41. Character input and message display are both 181 × 41.
        /// </summary>
        public const int NUM_WIDTH = 161;
        public const int NUM_HEIGHT = 41;
		
		//文字入力
		public const int CHARINPUT_IMAGE = 906;
        public const int CHARINPUT_WIDTH = 181;
        public const int CHARINPUT_HEIGHT = 41;

        public const int PICTUREDISPLAY_WIDTH = 144;
        public const int PICTUREDISPLAY_HEIGHT = 61;
		
		//動画再生
		public const int VIDEODISPLAY_IMAGE = 6505;
		/// <summary>
		/// Video display uses a white flange background here, where numeric input uses black.
		/// </summary>
		public const string DISPLAY_FLANGE_BACK_COLOR2 = "#FFFFFF";
		public const string DISPLAY_BTN_FORE_COLOR = "#CCCCCC";
		public const string DISPLAY_BTN_BACK_COLOR = "#FFFFFF";
        /// <summary>
        /// Video is the largest default object at 427 × 398.
        /// </summary>
        public const int VIDEO_WIDTH = 427;
        public const int VIDEO_HEIGHT = 398;
		
		//メッセージ表示
		public const int MESSAGE_IMAGE = 908;
		/// <summary>
		/// The message object has a second image ID and a parts ID next to MESSAGE_IMAGE. The
		/// calendar has the same trio.
		/// </summary>
		public const int MESSAGE_IMAGE_2 = 1708;
		public const int MESSAGE_IMAGE_PARTS_ID = 17;
        public const int MESSAGE_WIDTH = 181;
        public const int MESSAGE_HEIGHT = 41;
		
		//アラームトレンド表示
		public const int ALT_IMAGE = 6103;
		/// <summary>
		/// The alarm trend line color switch is 0 with black. DLD uses switch 1 with gray.
		/// </summary>
		public const int LINE_COLOR_ONOFF = 0;
		public const string LINE_COLOR = "#000000";
        /// <summary>
        /// The alarm trend object is 241 × 141, and the ALD object that follows is 301 × 141.
        /// </summary>
        public const int ALT_WIDTH = 241;
        public const int ALT_HEIGHT = 141;
		
		public const int ALD_IMAGE = 6203;
        public const int ALD_WIDTH = 301;
        public const int ALD_HEIGHT = 141;
		
		public const int DLD_IMAGE = 6301;
		public const int LINE_COLOR_ONOFF2 = 1;
		public const string LINE_COLOR2 = "#666666";
        /// <summary>
        /// The DLD object is 315 × 241.
        /// </summary>
        public const int DLD_WIDTH = 315;
        public const int DLD_HEIGHT = 241;
		
		//数値トレンド表示
		public const int NUMDIS_IMAGE = 1105;
		
		//カレンダー表示
		public const int CALENDAR_IMAGE = 1105;
		public const int CALENDAR_IMAGE_2 = 1605;
		public const int CALENDAR_IMAGE_PARTS_ID = 16;
        /// <summary>
        /// The calendar is 261 × 41.
        /// </summary>
        public const int CALENDAR_WIDTH = 261;
        public const int CALENDAR_HEIGHT = 41;
		
		//棒グラフ
		public const int BAR_IMAGE = 1205;
		/// <summary>
		/// Zero leaves no gap between adjacent bars.
		/// </summary>
		public const int SPACE_BETWEEN_BARS = 0;
        public const int BAR_WIDTH = 181;
        public const int BAR_HEIGHT = 181;
		
		//折れ線グラフ
		public const int LINE_IMAGE = 6604;
        /// <summary>
        /// The line chart is 321 × 241. The bar and pie charts are each 181 × 181.
        /// </summary>
        public const int LINE_WIDTH = 321;
        public const int LINE_HEIGHT = 241;
		
		//円グラフ
		public const int PIE_IMAGE = 1440;
        public const int PIE_WIDTH = 181;
        public const int PIE_HEIGHT = 181;
		
		//メータ
		public const int METER_IMAGE = 1544;
		public const string NEEDLE_COLOR = "#CC0000";
        /// <summary>
        /// The meter is 241 × 201, with a dark red needle.
        /// </summary>
        public const int METER_WIDTH = 241;
        public const int METER_HEIGHT = 201;
		
		 //41249 NVシリーズ/FTシリーズの解像度の制限
        public const int MAXSCREENSIZENV4_W = 1024;
        /// <summary>
        /// Screen size limit for NV and FT series, 1024 × 768. Every default object size in this
        /// class fits within it.
        /// </summary>
        public const int MAXSCREENSIZENV4_H = 768;

 		//QRcode表示
		public const int QRCODEDISPLAY_WIDTH = 59;
        /// <summary>
        /// The QR code display is a 59 × 59 square, with margin state 0 by default.
        /// </summary>
        public const int QRCODEDISPLAY_HEIGHT = 59;
		public const int DEFAULT_ADD_MARGION_STATE = 0;

		/// <summary>
		/// QR code modules are drawn black on a white background.
		/// </summary>
		public const string QRCODEDISPLAY_FORE_COLOR = "#000000";
		public const string QRCODEDISPLAY_BACK_COLOR = "#FFFFFF";
    }
}
