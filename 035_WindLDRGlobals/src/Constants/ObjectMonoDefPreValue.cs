/*
 * Gray-only replacements for some colors in ObjectDefPreValue, under matching member names.
 * Multi-lamp states 0 to 3 get darker step by step, with foregrounds from FF to 88 and backgrounds
 * from CC to 22.
 */
namespace WindLDR.Globals.Constants
{
    public class ObjectMonoDefPreValue
    {
        //つまみ
        public const string KNOB_COLOR = "#FFFFFF";
        //スライダ
        public const string SLIDER_COLOR = "#000000";
        
		//ランプ
		public const string LAMP_OFF_FOREGROUND = "#CCCCCC";
		public const string LAMP_OFF_BACKGROUND = "#666666";
		public const string LAMP_ON_FOREGROUND = "#FFFFFF";
		public const string LAMP_ON_BACKGROUND = "#EEEEEE";

		//多灯ランプ
		public const string MLAMP_0_FOREGROUND = "#FFFFFF";
		public const string MLAMP_0_BACKGROUND = "#CCCCCC";
		public const string MLAMP_1_FOREGROUND = "#EEEEEE";
		public const string MLAMP_1_BACKGROUND = "#888888";
		public const string MLAMP_2_FOREGROUND = "#AAAAAA";
		public const string MLAMP_2_BACKGROUND = "#444444";
		public const string MLAMP_3_FOREGROUND = "#888888";
		public const string MLAMP_3_BACKGROUND = "#222222";	
		public const string MLAMP_FOREGROUND = "#CCCCCC";
		public const string MLAMP_BACKGROUND = "#FFFFFF";
		
		//メータ
		public const string NEEDLE_COLOR = "#EEEEEE";
    }
}
