/*
 * Holds one target font setting in a private PartLabelCDC, previews it as sample text, and uses it
 * to find and re-font screen components and text-manager messages. Callers set style, size,
 * magnification and, for font type 16, a Windows font through the properties.
 * isFindComponentNeedReplace then dispatches on the component type string to a per-type check that
 * compares the component's font with those settings; for Windows fonts it also reports which
 * labels or states matched. ChangeComponentFont dispatches the same way to write this instance's
 * font type, index, name and Windows font into the component. Before writing, it shortens texts
 * longer than MAX_BYTE bytes and lets the DoCheckNeedCutText delegate, when set, accept the cut or
 * cancel the change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Global;
using WindOINV3.CDC;
using WindOINV3.Common;
using System.Windows.Forms;

namespace WindOINV3.DialogEventHandlers.HandlerHelper
{
    /// <summary>
    /// One instance carries a single font setting: the check methods compare components against it,
    /// and the Change methods copy it into components.
    /// </summary>
    public class ReplaceFontHelper
    {
        /// <summary>
        /// Every property and check method reads or writes this single CDC, so changes made through
        /// the properties take effect in later checks and changes. paint temporarily switches its
        /// font type and then restores it.
        /// </summary>
        private PartLabelCDC baseCDC = new PartLabelCDC();
        /// <summary>
        /// paint creates a new drawing object on every call; it is not reused between calls.
        /// </summary>
        DrawPartObject textDrawingHandle;
        /// <summary>
        /// Only the constructor sets this flag, for font types 34, 66 and 73, so a later
        /// InitFontInfo call does not change it. When it is set, the checks skip style and
        /// magnification and always compare size.
        /// </summary>
        bool is7senOrStroke = false;

        /// <summary>
        /// Called only when a component's text has to be shortened. Returning true stores the
        /// shortened text and applies the font; returning false leaves that component untouched. If
        /// no delegate is set, the font is changed and the over-long text is kept as it was.
        /// </summary>
        public delegate bool CheckNeedCutText(IComponent component);
        public CheckNeedCutText DoCheckNeedCutText;

        #region public部と編集対象コンポネントと整合を取るプロパティ
        /// <summary>
        /// paint draws this OFFLabel text. The constructor fills it for every font type except 16;
        /// for type 16 the WindowsFont setter fills it instead.
        /// </summary>
        public string SampleText
        {
            get { return this.baseCDC.OFFLabel; }
        }

        public eTextStyle FontStyle
        {
            get { return this.baseCDC.TextStyle; }
            set { this.baseCDC.TextStyle = value; }
        }

        /// <summary>
        /// The getter returns OutlineFontSize. The setter writes the same value into three fields,
        /// and FontWidth keeps only the low byte: for example, 24 gives 24 in all three, while 300
        /// gives a FontWidth of 44.
        /// </summary>
        public int FontSize
        {
            get { return this.baseCDC.OutlineFontSize; }
            set
            {
                this.baseCDC.OutlineFontSize = value;
                this.baseCDC.FontSizeIndex = value;
                this.baseCDC.FontWidth = (byte)value;
            }
        }

        public eMagnification MagnificationW
        {
            get { return this.baseCDC.WidthMagnification; }
            set { this.baseCDC.WidthMagnification = value; }
        }

        public eMagnification MagnificationH
        {
            get { return this.baseCDC.HeightMagnification; }
            set { this.baseCDC.HeightMagnification = value; }
        }

        /// <summary>
        /// The sample text follows the font's character set only when FontType is already 16, so
        /// InitFontInfo or the constructor must set the type before this property is assigned.
        /// </summary>
        public WindowsFontCDC WindowsFont
        {
            get { return this.baseCDC.WinFontOFFCDC; }
            set
            {
                this.baseCDC.WinFontOFFCDC = value;
                if (this.baseCDC.FontType == 16)
                {
                    // The cast to int selects the character-set overload of getSampleText rather
                    // than the font-type overload.
                    this.baseCDC.OFFLabel = this.getSampleText((int)value.WinLogFont.lfCharSet);
                }
            }
        }
        #endregion

        // role:    判定項目
        public enum ReplaceFontCheckItems
        {
            Style,
            Size,
            Magnification
        }

        // role:    標準フォントのフォントタイプ
        public const byte FONT_STANDARD_TYPE = 251;

        // role:    文字列の最大バイト数
        private const uint MAX_BYTE = 3750;

        // role:    フォントプレビューコンストラクタ
        // param:   FontType フォントタイプ　ここで渡された値で各プロパティの値を決める
        public ReplaceFontHelper(byte fontType)
        {
            // Font type, index, name and alignment are set first, so the FontType == 16 test in
            // the WindowsFont setter works from now on.
            this.InitFontInfo(fontType);
            // For type 16 the sample text depends on the Windows font's character set, which is
            // not known until WindowsFont is assigned.
            if (fontType != 16)
            {
                this.baseCDC.OFFLabel = this.getSampleText(fontType);
            }
            if (fontType == 34 || fontType == 66 || fontType == 73)    // フォントタイプが7USEN系or プロポーショナルフォント編集系
            {
                is7senOrStroke = true;
            }
        }

        /// <summary>
        /// Resets type, index, name and alignment, but leaves style, size, magnification and the
        /// Windows font unchanged. paint and IsNumericalChange use this to switch the type
        /// temporarily and then switch it back.
        /// </summary>
        public void InitFontInfo(byte fontType)
        {
            this.baseCDC.FontIndex = this.getFontIndexFromTypeKey(fontType);
            this.baseCDC.FontType = fontType;
            this.baseCDC.FontName = Helper.GetFontNameByFontType(fontType);
            this.baseCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            this.baseCDC.TextAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
        }

        #region 描画系
        // role:    対象描画
        // param:   graphics 描画先
        // note:    描画範囲は、244X107
        public void paint(Graphics graphics)
        {
            // The drawing area is fixed at (0,0)-(244,107), and a new DrawingPanel is created on
            // every paint.
            textDrawingHandle = new DrawPartObject(new Point(0, 0), new Point(244, 107),
                    new Drawing.DrawingPanel(), "SampleText");

            // Types 34, 66 and 73 are drawn through the numeric-object path with the CDC
            // unchanged.
            if (this.is7senOrStroke)
            {
                this.textDrawingHandle.DrawTextForNumericObject(graphics, this.baseCDC, this.SampleText, 1, true);
            }
            else if (this.baseCDC.FontType == ReplaceFontHelper.FONT_STANDARD_TYPE)   // 標準フォント
            {
                // 表示はアウトラインにするか指定フォントで表示するか
                if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {   // アウトラインフォント使用可能
                    // Outline is enabled, so the standard font previews as type 50, which
                    // getFontTypeKeyFromIndex pairs with index 0.
                    this.InitFontInfo(50);
                }
                else
                {
                    // Outline is not available, so the standard font previews as type 1 with index
                    // 0 and size index 0.
                    this.InitFontInfo(1);
                    this.baseCDC.FontIndex = 0;
                    this.baseCDC.FontSizeIndex = 0;
                }
                this.textDrawingHandle.DrawTextForNumericObject(graphics, this.baseCDC, this.SampleText, 1, true);

                // CDCを元に戻す
                this.InitFontInfo(ReplaceFontHelper.FONT_STANDARD_TYPE);
                // Unnumbered line above: InitFontInfo(251) gives index 0, because 251 hits the
                // default case of getFontIndexFromTypeKey. This line puts back the size index that
                // the non-outline branch zeroed, taken from OutlineFontSize through the FontSize
                // getter.
                this.baseCDC.FontSizeIndex = this.FontSize;
            }
            else
            {
                // Font types that are neither standard nor 34, 66 or 73 are drawn as registration
                // text straight from the CDC.
                this.textDrawingHandle.DrawRegistrationText(graphics, this.baseCDC);
            }
        }
        #endregion

        // role:    Index(No)からkeyを取得する
        // param :  fontIndex     : フォントのNo
        //          isOutline     : StrokeFont使用可能判定          
        // return:  フォントタイプ
        public byte getFontTypeKeyFromIndex(int fontIndex, bool isOutline)
        {
            byte key = 0;
            switch (fontIndex)
            {
                // Indexes 0 and 1 map to types 2 and 1 (outline 50 and 49), not 1 and 2. Indexes 2
                // to 7 map to type index+1, and the outline variant adds 48 (for example 3 gives 4
                // or 52).
                case 0:
                    key = (byte)(isOutline ? 50 : 2);
                    break;
                case 1:
                    key = (byte)(isOutline ? 49 : 1);
                    break;
                case 2:
                    key = (byte)(isOutline ? 51 : 3);
                    break;
                case 3:
                    key = (byte)(isOutline ? 52 : 4);
                    break;
                case 4:
                    key = (byte)(isOutline ? 53 : 5);
                    break;
                case 5:
                    key = (byte)(isOutline ? 54 : 6);
                    break;
                case 6:
                    key = (byte)(isOutline ? 55 : 7);
                    break;
                case 7:
                    key = (byte)(isOutline ? 56 : 8);
                    break;
                case 8:
                    // Index 8 is always type 16, which is the Windows-font type that the
                    // WindowsFont and ReplaceWindowsFont code tests for. Index 9 is always type
                    // 34.
                    key = (byte)16;
                    break;
                case 9:
                    key = (byte)34;
                    break;
                case 10:
                    key = (byte)(isOutline ? 73 : 66);
                    break;
                // Any index outside 0 to 10 gives type 0.
                default:
                    key = (byte)0;
                    break;
            }

            return key;
        }

        // role:    keyからIndex(No)を取得する
        // param :  fontType     : フォントタイプ
        // return:  フォントIndex
        public int getFontIndexFromTypeKey(byte fontType)
        {
            int index = 0;
            switch (fontType)
            {
                case 0x02:
		        case 0x32:
			        index = 0;
			        break;
		        case 0x01:
		        case 0x31:
			        index = 1;
			        break;
		        case 0x03:
		        case 0x33:
			        index = 2;
			        break;
		        case 0x04:
		        case 0x34:
			        index = 3;
			        break;
		        case 0x05:
		        case 0x35:
			        index = 4;
			        break;
		        case 0x06:
		        case 0x36:
			        index = 5;
			        break;
		        case 0x07:
		        case 0x37:
			        index = 6;
			        break;
		        case 0x08:
		        case 0x38:
			        index = 7;
			        break;
		        case 0x10:
			        index = 8;
			        break;
		        case 0x22:
			        index = 9;
			        break;
		        case 0x42:
		        case 0x49:
			        index = 10;
			        break;
                // Unknown types, including FONT_STANDARD_TYPE (251), give index 0, the same as
                // types 0x02 and 0x32.
                default:
			        index = 0;
			        break;
            }
            return index;
        }

        // role:    フォントのサンプルテキストを返す
        // param :  fontType     : フォントタイプ
        // return:  サンプル
        private string getSampleText(byte fontType)
        {
            string text = "12345";

            switch (fontType)
            {
                case 0x02:
                case 0x32:  // フォント２　ゴシック系
                    text = "AaBbYyZz";
                    break;
                case 0x01:
                case 0x31:  // フォント１　固定フォント
                    text = "Aaあぁアァ亜宇";
                    break;
                case 0x03:
                case 0x33:  // フォント３　明朝系
                case 0x04:
                case 0x34:  // フォント４　明朝系
                    text = "AaBb啊阿";
                    break;
                case 0x05:
                case 0x35:  // フォント５　韓国語
                    text = "가나다AaBbYyZz";
                    break;
                case 0x06:
                case 0x36:  // フォント６　ITU-T
                    text = "AaBbÁáÔô";
                    break;
                case 0x07:
                case 0x37:  // フォント７　（各欧州言語）
                    text = "AaBbYyZz";
                    break;
                case 0x08:
                case 0x38:  // フォント８　（各欧州言語）
                    text = "AaBbБбФф";
                    break;
                default:
                    text = "12345";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Chosen by Windows character set, as stored in lfCharSet. Unlisted sets, including the
        /// Arabic and Thai cases, fall back to digits.
        /// </summary>
        private string getSampleText(int charSet)
        {
            string text = "12345";
	        switch ( charSet )
	        {
            case 0:     // ANSI
                {
                    text = "AaBbYyZz";
                    break;
                }
            case 128:   // SHIFT_JIS
                {
                    text = "Aaあぁアァ亜宇";
                    break;
                }
            case 129:   // 韓国語(ハングル) KSC5601
            case 130:   // 韓国語(ジョハブ) Johab
                {
                    text = "가나다AaBbYyZz";
                    break;
                }
            case 134:   // GB2312
                {
                    text = "AaBb啊阿";
                    break;
                }
            case 136:   // Big5
                {
                    text = "AaBb啊阿";
                    break;
                }
            case 161:   // ギリシャ語
                {
                    text = "AaBbΑαΒβ";
                    break;
                }
            case 162:   // トルコ語
                {
                    text = "AaBbĞğŞş";
                    break;
                }
            case 177:   // ヘブライ語
                {
                    text = "AaBbנטשת";
                    break;
                }
            case 163:   // ベトナム語
                {
                    text = "AaBbƠơƯư";
                    break;
                }
            case 186:   // バルト語
                {
                    text = "AaBbYyZz";
                    break;
                }
            case 204:   // ロシア語
                {
                    text = "AaBbБбФф";
                    break;
                }
            case 238:   // 中央ヨーロッパ
                {
                    text = "AaBbÁáÔô";
                    break;
                }
            case 178:   // アラビア語
            case 222:   // タイ語
            default:
                text = "12345";
                break;
            }
            return text;
        }

        #region 文字列を含む部品
        /// <summary>
        /// 文字替え対象コンポーネント判定
        /// </summary>
        /// <param name="component">コンポーネント</param>
        /// <param name="checkItems">判定項目[style,size,Magnification]</param>
        /// <param name="needReplaceIndex">文字替が必要な項目のインデックス</param>
        /// <returns>true:文字替え対象, false:文字替え対象でない</returns>
        public bool isFindComponentNeedReplace(IComponent component, bool[] checkItems, out List<int> needReplaceIndex)
        {
            // Each per-type check starts from true and clears it when any compared setting
            // differs, so true means the component's font matches this helper's settings.
            bool result = true;
            string componentType = component.ComponentType;
            // Text and numerical components never add to this list, so the caller gets an empty
            // list for them. Only buttons and multi-state lamps fill it, and only when the font
            // type is 16.
            needReplaceIndex = new List<int>();
            switch (componentType)
            {
                case "TEXTCOMPONENT":
                    // The as-cast gives null if the component object is not of that class, so the
                    // type string must agree with the object's actual class.
                    result = this.IsTextNeedChange(component as Data.DataObjects.ShapeComponents.TextComponent, checkItems);
                    break;
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    result = this.IsButtonNeedChange(component as Data.DataObjects.PartObjectComponent, checkItems, out needReplaceIndex);
                    break;
                case "MULTISTATELAMP":
                    result = this.IsMultiLampChange(component as Data.DataObjects.PartObjectComponent, checkItems, out needReplaceIndex);
                    break;
                case "NUMERICALINPUT":
                case "NUMERICALDISPLAY":
                    result = this.IsNumericalChange(component as Data.DataObjects.PartObjectComponent, checkItems);
                    break;
                // Component types that have no text font are never selected.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 指定フォントとWindowsFont変更判定
        /// </summary>
        /// <param name="winLogFont">コンポーネントのＬＯＧＦＯＮＴ</param>
        /// <returns>true:変更対象</returns>
        private bool IsWindowsFontNeedChange(LOGFONT winLogFont)
        {
            bool result = true;
            if (winLogFont.lfFaceName != this.WindowsFont.WinLogFont.lfFaceName)
            {
                result = false;
            }

            if (result &&
                (Helper.GetFontStyleName(winLogFont) != Helper.GetFontStyleName(this.WindowsFont.WinLogFont)))
            {
                result = false;
            }

            if (result && winLogFont.lfHeight != this.WindowsFont.WinLogFont.lfHeight)
            {
                result = false;
            }

            if (result && winLogFont.lfCharSet != this.WindowsFont.WinLogFont.lfCharSet)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 変更対象項目をコンポーネントに適用する
        /// </summary>
        /// <param name="component">コンポーネント</param>
        /// <param name="needReplaceIndex">文字替が必要な項目のインデックス</param>
        public void ChangeComponentFont(IComponent component, List<int> needReplaceIndex)
        {
            // A null list is treated as empty, so for a component that was already on type 16, no
            // labels or states have their Windows font replaced.
            if (needReplaceIndex == null)
            {
                needReplaceIndex = new List<int>();
            }
            string componentType = component.ComponentType;
            switch (componentType)
            {
                case "TEXTCOMPONENT":
                    this.ChangeTextComponent(component as Data.DataObjects.ShapeComponents.TextComponent);
                    break;
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    this.ChangeButtonComponent(component as Data.DataObjects.PartObjectComponent, needReplaceIndex);
                    break;
                case "MULTISTATELAMP":
                    this.ChangeMultiLampComponent(component as Data.DataObjects.PartObjectComponent, needReplaceIndex);
                    break;
                case "NUMERICALINPUT":
                case "NUMERICALDISPLAY":
                    this.ChangeNumericalComponent(component as Data.DataObjects.PartObjectComponent);
                    break;
            }
            // IsModified is set for any component passed in, including types that match no case
            // and are left otherwise unchanged.
            component.IsModified = true;
            return;
        }

        /// <summary>
        /// 指定フォント適用
        /// </summary>
        /// <param name="orginalFontType">変更対象の部品のフォントタイプ</param>
        /// <param name="changeToFontCDC">変更先のフォントのＣＤＣ</param>
        /// <returns>適用したＣＤＣ</returns>
        private WindowsFontCDC ReplaceWindowsFont(byte orginalFontType, WindowsFontCDC changeToFontCDC)
        {
            if (this.baseCDC.FontType == 16)
            {
                // Cloning means each component gets its own copy and does not share the helper's
                // CDC.
                WindowsFontCDC holdWindowsFontCDC = (WindowsFontCDC)this.WindowsFont.Clone();
                if (orginalFontType != 16)
                {
                    changeToFontCDC = holdWindowsFontCDC;
                }
                else
                {
                    changeToFontCDC.FaceName = holdWindowsFontCDC.FaceName;
                    changeToFontCDC.Size = holdWindowsFontCDC.Size;
                    changeToFontCDC.StyleName = holdWindowsFontCDC.StyleName;
                    changeToFontCDC.CodePage = holdWindowsFontCDC.CodePage;
                    changeToFontCDC.WinLogFont = holdWindowsFontCDC.WinLogFont;
                    changeToFontCDC.IsModified = true;
                }
            }
            return changeToFontCDC;
        }
        #endregion

        #region テキストコンポーネントの編集
        /// <summary>
        /// The component must have the same font type and must not use the text browser. For
        /// non-Windows fonts, checkItems needs at least three entries, in the order of
        /// ReplaceFontCheckItems: style, size, magnification.
        /// </summary>
        private bool IsTextNeedChange(Data.DataObjects.ShapeComponents.TextComponent component, bool[] checkItems)
        {
            bool result = true;
            if (component.TextCDC.FontType == this.baseCDC.FontType &&
                component.TextCDC.UseTextBrowser != eCheckState.E_CHECKED)
            {
                if (this.baseCDC.FontType != 16)
                {
                    if (checkItems[0] && !this.is7senOrStroke && this.FontStyle != component.TextCDC.TextStyle)
                    {
                        result = false;
                    }

                    if (result)
                    {
                        // Size is compared against the text CDC's FontSizeIndex, while the button,
                        // lamp and numerical checks use Helper.GetStrokeFontSize.
                        if (checkItems[1] || this.is7senOrStroke)
                        {
                            if (this.FontSize != component.TextCDC.FontSizeIndex)
                            {
                                result = false;
                            }
                        }
                    }

                    if (result && checkItems[2] &&
                        !this.is7senOrStroke &&
                        (this.MagnificationH != component.TextCDC.HeightMagnification
                        || this.MagnificationW != component.TextCDC.WidthMagnification))
                    {
                        result = false;
                    }

                }
                else
                {
                    // For type 16 only the Windows font decides the result; checkItems is not
                    // used.
                    result = this.IsWindowsFontNeedChange(component.TextCDC.WinFontCDC.WinLogFont);
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Shortens the text first and applies the new font only if the shortening is accepted or
        /// not needed.
        /// </summary>
        private void ChangeTextComponent(Data.DataObjects.ShapeComponents.TextComponent component)
        {
            bool needReplaceExceptionTurnBack = false;
            TextCDC textCDC = component.TextCDC;
            string handleText = textCDC.Text;
            // handleText is a copy, so the component's text changes only when the delegate accepts
            // the cut.
            if (this.IsTextNeedCut(ref handleText, eEntityType.E_TEXT))
            {
                if (this.DoCheckNeedCutText != null)
                {
                    if (this.DoCheckNeedCutText.Invoke(component))
                    {
                        textCDC.Text = handleText;
                    }
                    else
                    {
                        // A rejected cut skips the whole change, including the font type, so the
                        // component keeps its old font and text.
                        needReplaceExceptionTurnBack = true;
                    }
                }
            }

            if (!needReplaceExceptionTurnBack)
            {
                // The old type is captured before it is overwritten, because ReplaceWindowsFont
                // uses it to choose between replacing the CDC and copying fields into it.
                byte turnBackFontType = textCDC.FontType;
                textCDC.FontType = baseCDC.FontType;
                textCDC.FontIndex = this.getFontIndexFromTypeKey(this.baseCDC.FontType);
                textCDC.FontName = Helper.GetFontNameByFontType(this.baseCDC.FontType);
                textCDC.WinFontCDC = this.ReplaceWindowsFont(turnBackFontType, textCDC.WinFontCDC);
                // This runs after the new font type, index, name and Windows font have been stored
                // on the text CDC.
                WNVScreenEntityManager.Default.ConvertTextCoordinateUseTextAreaOFF(component);
                textCDC.IsModified = true;
                textCDC.IsWindowsFont = true;
            }
        }
        #endregion

        #region ボタンコンポーネントの編集
        /// <summary>
        /// The matching conditions are the same as for text components. For type 16, index 0 is
        /// added when the OFF label's Windows font matches and index 1 when the ON label's does,
        /// and the result is false when neither matches.
        /// </summary>
        private bool IsButtonNeedChange(Data.DataObjects.PartObjectComponent component, bool[] checkItems, out List<int> needReplaceIndex)
        {
            bool result = true;
            needReplaceIndex = new List<int>();

            // A PartObjectComponent whose partDataCDC is not a PartLabelCDC gives null here.
            PartLabelCDC partLabelCDC = component.partDataCDC as PartLabelCDC;
            if (partLabelCDC.FontType == this.baseCDC.FontType &&
                partLabelCDC.UseTextBrowser != eCheckState.E_CHECKED)
            {
                if (this.baseCDC.FontType != 16)
                {
                    if (checkItems[0] && !this.is7senOrStroke && this.FontStyle != partLabelCDC.TextStyle)
                    {
                        result = false;
                    }

                    if (result)
                    {
                        if (checkItems[1] || this.is7senOrStroke)
                        {
                            if (this.FontSize != Helper.GetStrokeFontSize(partLabelCDC))
                            {
                                result = false;
                            }
                        }
                    }

                    if (result && checkItems[2] &&
                        !this.is7senOrStroke &&
                        (this.MagnificationH != partLabelCDC.HeightMagnification
                        || this.MagnificationW != partLabelCDC.WidthMagnification))
                    {
                        result = false;
                    }
                }
                else
                {
                    if (this.IsWindowsFontNeedChange(partLabelCDC.WinFontOFFCDC.WinLogFont))
                    {
                        needReplaceIndex.Add(0);
                    }
                    if (this.IsWindowsFontNeedChange(partLabelCDC.WinFontONCDC.WinLogFont))
                    {
                        needReplaceIndex.Add(1);
                    }
                    if (needReplaceIndex.Count == 0)
                    {
                        result = false;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A component that was not on type 16 has both labels measured and re-fonted. A component
        /// already on type 16 only has the labels listed in needReplaceIndex processed (0 is OFF, 1
        /// is ON).
        /// </summary>
        private void ChangeButtonComponent(Data.DataObjects.PartObjectComponent component, List<int> needReplaceIndex)
        {
            bool needReplaceExceptionTurnBack = false;
            PartLabelCDC partLabelCDC = component.partDataCDC as PartLabelCDC;
            byte turnBackFontType = partLabelCDC.FontType;
            // The entity type changes the encoding that IsTextNeedCut uses, so pilot lamps and
            // buttons can be cut at different points.
            eEntityType entityType = component.ComponentType == "PILOTLAMP" ? eEntityType.E_PILOTLAMP : eEntityType.BUTTON;
            string buttonText1 = partLabelCDC.ONLabel;
            string buttonText0 = partLabelCDC.OFFLabel;
            bool needTurnBack = false;
            if (turnBackFontType != 16 ||
                needReplaceIndex.Contains(0))
            {
                // The |= operator keeps a cut on either label, so one delegate question covers
                // both labels.
                needTurnBack |= this.IsTextNeedCut(ref buttonText0, entityType);
            }

            if (turnBackFontType != 16 ||
                needReplaceIndex.Contains(1))
            {
                needTurnBack |= this.IsTextNeedCut(ref buttonText1, entityType);
            }

            // If accepted, both labels are written back. A label that was not cut still holds its
            // original text, so writing it again does not change it.
            if (needTurnBack)
            {
                if (this.DoCheckNeedCutText != null)
                {
                    if (this.DoCheckNeedCutText.Invoke(component))
                    {
                        partLabelCDC.OFFLabel = buttonText0;
                        partLabelCDC.ONLabel = buttonText1;
                    }
                    else
                    {
                        needReplaceExceptionTurnBack = true;
                    }
                }
            }

            // The font type, index and name always switch together. The Windows fonts are replaced
            // only for the same labels that were measured above.
            if (!needReplaceExceptionTurnBack)
            {
                partLabelCDC.FontType = this.baseCDC.FontType;
                partLabelCDC.FontIndex = this.getFontIndexFromTypeKey(this.baseCDC.FontType);
                partLabelCDC.FontName = Helper.GetFontNameByFontType(this.baseCDC.FontType);
                if (turnBackFontType != 16 ||
                    needReplaceIndex.Contains(0))
                {
                    partLabelCDC.WinFontOFFCDC = this.ReplaceWindowsFont(turnBackFontType, partLabelCDC.WinFontOFFCDC);
                }
                if (turnBackFontType != 16 ||
                    needReplaceIndex.Contains(1))
                {
                    partLabelCDC.WinFontONCDC = this.ReplaceWindowsFont(turnBackFontType, partLabelCDC.WinFontONCDC);
                }
                partLabelCDC.IsModified = true;
                partLabelCDC.IsWindowsFont = true;
            }
        }
        #endregion

        #region マルチステートランプコンポーネントの編集
        /// <summary>
        /// For type 16, index 0 stands for the OFF label's font and index i+1 for
        /// StateDataArray[i]. The result is false when nothing matches.
        /// </summary>
        private bool IsMultiLampChange(Data.DataObjects.PartObjectComponent component, bool[] checkItems, out List<int> needReplaceIndex)
        {
            bool result = true;
            needReplaceIndex = new List<int>();
            MultiStateLampCDC multiStateLampCDC = component.partDataCDC as MultiStateLampCDC;
            if (multiStateLampCDC.FontType == this.baseCDC.FontType &&
                multiStateLampCDC.UseTextBrowser != eCheckState.E_CHECKED)
            {
                if (this.baseCDC.FontType != 16)
                {
                    if (checkItems[0] && !this.is7senOrStroke && this.FontStyle != multiStateLampCDC.TextStyle)
                    {
                        result = false;
                    }

                    if (result)
                    {
                        if (checkItems[1] || this.is7senOrStroke)
                        {
                            if (this.FontSize != Helper.GetStrokeFontSize(multiStateLampCDC))
                            {
                                result = false;
                            }
                        }
                    }

                    if (result && checkItems[2] &&
                        !this.is7senOrStroke &&
                        (this.MagnificationH != multiStateLampCDC.HeightMagnification
                        || this.MagnificationW != multiStateLampCDC.WidthMagnification))
                    {
                        result = false;
                    }
                }
                else
                {
                    if(this.IsWindowsFontNeedChange(multiStateLampCDC.WinFontOFFCDC.WinLogFont))
                    {
                        needReplaceIndex.Add(0);
                    }
                    for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
                    {
                        MultiStateLampCDC.STATEDATA_STRUCT stateData = multiStateLampCDC.StateDataArray[index];
                        // This repeats the four-field test of IsWindowsFontNeedChange against the
                        // state's own LOGFONT, checking the same face, character set, height and
                        // style name.
                        if (stateData.FontData.lfFaceName == this.WindowsFont.WinLogFont.lfFaceName &&
                            stateData.FontData.lfCharSet == this.WindowsFont.WinLogFont.lfCharSet &&
                            stateData.FontData.lfHeight == this.WindowsFont.WinLogFont.lfHeight &&
                            Helper.GetFontStyleName(stateData.FontData) == Helper.GetFontStyleName(this.WindowsFont.WinLogFont))
                        {
                            needReplaceIndex.Add(index + 1);
                        }
                    }
                    if (needReplaceIndex.Count == 0)
                    {
                        result = false;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Works like ChangeButtonComponent, extended to every state of the lamp. needReplaceIndex
        /// uses the layout from IsMultiLampChange: 0 for the OFF label and i+1 for state i.
        /// </summary>
        private void ChangeMultiLampComponent(Data.DataObjects.PartObjectComponent component, List<int> needReplaceIndex)
        {
            bool needReplaceExceptionTurnBack = false;
            // Holds one text per state, in state order, whether or not it was cut, so position i
            // lines up with StateDataArray[i] when the texts are written back.
            List<string> revertarTexts = new List<string>();
            MultiStateLampCDC multiStateLampCDC = component.partDataCDC as MultiStateLampCDC;
            string handleText = string.Empty;
            byte turnBackFontType = multiStateLampCDC.FontType;
            string baseText = multiStateLampCDC.OFFLabel;
            bool needTurnBack = false;

            if (turnBackFontType != 16 ||
                needReplaceIndex.Contains(0))
            {
                needTurnBack |= this.IsTextNeedCut(ref baseText, eEntityType.MultiLamp);
            }

            for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
            {
                handleText = multiStateLampCDC.StateDataArray[index].TextString;
                if (turnBackFontType != 16 ||
                    needReplaceIndex.Contains(index + 1))
                {
                    needTurnBack |= this.IsTextNeedCut(ref handleText, eEntityType.MultiLamp);
                }
                // Added outside the if-block so that the list length always equals the state
                // count.
                revertarTexts.Add(handleText);
            }
            handleText = string.Empty;

            if (needTurnBack)
            {
                if (this.DoCheckNeedCutText != null)
                {
                    if (this.DoCheckNeedCutText.Invoke(component))
                    {
                        multiStateLampCDC.OFFLabel = baseText;
                        string[] revertarArray = revertarTexts.ToArray();
                        // Each state is read into a local, given its text from the same position,
                        // and assigned back to the array.
                        for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
                        {
                            MultiStateLampCDC.STATEDATA_STRUCT state = multiStateLampCDC.StateDataArray[index];
                            state.TextString = revertarArray[index];
                            multiStateLampCDC.StateDataArray[index] = state;
                        }
                    }
                    else
                    {
                        needReplaceExceptionTurnBack = true;
                    }
                }
            }

            // A rejected cut leaves the font type and every label and state untouched.
            if (!needReplaceExceptionTurnBack)
            {
                multiStateLampCDC.FontType = this.baseCDC.FontType;
                multiStateLampCDC.FontIndex = this.getFontIndexFromTypeKey(this.baseCDC.FontType);
                multiStateLampCDC.FontName = Helper.GetFontNameByFontType(this.baseCDC.FontType);
                if (turnBackFontType != 16 ||
                    needReplaceIndex.Contains(0))
                {
                    multiStateLampCDC.WinFontOFFCDC = this.ReplaceWindowsFont(turnBackFontType, multiStateLampCDC.WinFontOFFCDC);
                }
                
                for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
                {
                    MultiStateLampCDC.STATEDATA_STRUCT state = multiStateLampCDC.StateDataArray[index];
                    // States get the helper's Windows font only when the target type is 16. For
                    // other target types the states' font data is not rewritten at all.
                    if (this.baseCDC.FontType == 16 &&
                        (turnBackFontType != 16 ||
                        needReplaceIndex.Contains(index + 1)))
                    {                        
                        // A new LOGFONT is built from the helper's LOGFONT for every state that is
                        // rewritten.
                        state.FontData = new LOGFONT(this.WindowsFont.WinLogFont);
                        state.FontName = this.WindowsFont.FaceName;
                        state.FontSize = Convert.ToInt32(this.WindowsFont.Size);
                        state.FontStyle = this.WindowsFont.StyleName;
                        state.CodePage = (Int16)this.WindowsFont.WinLogFont.lfCharSet;
                        // The character-set string is derived from the helper's lfCharSet by going
                        // through Helper's string and enum conversions.
                        state.CharSet = Helper.GetCharactersetString((int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)this.WindowsFont.WinLogFont.lfCharSet)));
                        multiStateLampCDC.StateDataArray[index] = state;
                    }
                }
                multiStateLampCDC.IsModified = true;
                multiStateLampCDC.IsWindowsFont = true;
            }
        }
        #endregion

        #region 数値表示入力コンポーネントの編集
        /// <summary>
        /// Unlike the text, button and lamp checks, this one does not look at UseTextBrowser. When
        /// the target is the standard font and outline is unavailable, the comparison runs against
        /// type 1.
        /// </summary>
        private bool IsNumericalChange(Data.DataObjects.PartObjectComponent component, bool[] checkItems)
        {
            bool result = true;
            bool isDisableOutLine = false;
            PartLabelCDC partLabelCDC = component.partDataCDC as PartLabelCDC;

            // アウトラインフォント対応
            if (this.baseCDC.FontType == ReplaceFontHelper.FONT_STANDARD_TYPE)
            {
                // Switches the shared CDC to type 1 for the comparison below. The end of the
                // method switches it back to 251 through isDisableOutLine.
                if (!Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    this.InitFontInfo(1);
                    isDisableOutLine = true;
                }
            }
            else if (this.baseCDC.FontType == 1)    // 固定幅(12345の文字は数値フォントと同じ幅のため除外対象)
            {
                result = false;
            }

            if (result)
            {
                // With outline enabled, the base type stays 251, so only components on type 251
                // can match.
                if (partLabelCDC.FontType == this.baseCDC.FontType )
                {
                    if (this.baseCDC.FontType != 16)
                    {
                        if (checkItems[0] && !this.is7senOrStroke && this.FontStyle != partLabelCDC.TextStyle)
                        {
                            result = false;
                        }

                        if (result)
                        {
                            if (checkItems[1] || this.is7senOrStroke)
                            {
                                if (this.FontSize != Helper.GetStrokeFontSize(partLabelCDC))
                                {
                                    result = false;
                                }
                            }
                        }

                        if (result && checkItems[2] &&
                            !this.is7senOrStroke &&
                            (this.MagnificationH != partLabelCDC.HeightMagnification
                            || this.MagnificationW != partLabelCDC.WidthMagnification))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        // Only the OFF Windows font is compared; no index list is returned for
                        // numerical components.
                        result = this.IsWindowsFontNeedChange(partLabelCDC.WinFontOFFCDC.WinLogFont);
                    }
                }
                else
                {
                    result = false;
                }
            }
            // The restore runs on every path that did the switch, so the helper leaves this method
            // still set to the standard font.
            if(isDisableOutLine)
            {
                this.InitFontInfo(ReplaceFontHelper.FONT_STANDARD_TYPE);
            }
            return result;
        }

        /// <summary>
        /// No text is shortened here, and the delegate is never called.
        /// </summary>
        private void ChangeNumericalComponent(Data.DataObjects.PartObjectComponent component)
        {
            PartLabelCDC partLabelCDC = component.partDataCDC as PartLabelCDC;
            byte turnBackFontType = partLabelCDC.FontType;

            partLabelCDC.FontType = this.baseCDC.FontType;
            // The index comes from the numerical-font mapping in Helper, not from
            // getFontIndexFromTypeKey.
            partLabelCDC.FontIndex = (int)Helper.GetNumericalFontIndexByFontType(this.baseCDC.FontType);
            partLabelCDC.FontName = Helper.GetFontNameByFontType(this.baseCDC.FontType);
            // Uses the old type captured before the overwrite, as in the other Change methods.
            partLabelCDC.WinFontOFFCDC = this.ReplaceWindowsFont(turnBackFontType, partLabelCDC.WinFontOFFCDC);

            partLabelCDC.IsModified = true;
            partLabelCDC.IsWindowsFont = true;
        }
        #endregion

        #region テキストマネージャCDCの編集
        /// <summary>
        /// Only messages with font index 8 are compared. getFontTypeKeyFromIndex maps index 8 to
        /// type 16, so only messages using a Windows font can match.
        /// </summary>
        public bool IsTextManagerCDCChange(MessageCDC messageCDC)
        {
            bool result = false;
            if (8 == messageCDC.FontIndex)
            {
                result = this.IsWindowsFontNeedChange(messageCDC.WinFontCDC.WinLogFont);
            }
            return result;
        }

        /// <summary>
        /// Returns true when the message had to be shortened. Unlike the component path, the cut is
        /// applied without asking the delegate.
        /// </summary>
        public bool ChangeTextManagerCDC(MessageCDC messageCDC, bool isOutlineFont)
        {
            bool isCut = false;
            string cutedString = string.Empty;
            // The message stores only an index, so its old type is rebuilt from that index. For
            // example, index 8 gives 16, and index 10 gives 73 with outline or 66 without.
            byte turnBackFontType = this.getFontTypeKeyFromIndex(messageCDC.FontIndex, isOutlineFont);
            // The message takes this helper's index, and its type is then derived from that index
            // in Helper, not copied from baseCDC.FontType.
            messageCDC.FontIndex = this.baseCDC.FontIndex;
            messageCDC.FontType = Helper.GetFontTypeByFontIndexInTextManager(messageCDC.FontIndex);
            messageCDC.FontName = Helper.GetFontNameByFontType(this.baseCDC.FontType);
            messageCDC.WinFontCDC = this.ReplaceWindowsFont(turnBackFontType, messageCDC.WinFontCDC);

            // The encoding follows this helper's Windows code page, so the byte count is taken in
            // the font the message is switching to.
            Encoding encoding = Helper.GetEncoding(8, eEntityType.E_TEXT, this.WindowsFont.CodePage, false);
            cutedString = messageCDC.Message;
            // The message is updated only when LimitMaxByteLength reports a cut.
            if (WNVTextBoxControl.LimitMaxByteLength(ref cutedString, encoding, MAX_BYTE))
            {
                isCut = true;
                messageCDC.Message = cutedString;
            }
            return isCut;
        }
        #endregion

        #region　その他
        /// <summary>
        /// Returns whether the text had to be shortened to fit MAX_BYTE bytes. componentText is
        /// replaced only in that case and is otherwise left as passed in.
        /// </summary>
        private bool IsTextNeedCut(ref string componentText, eEntityType entityType)
        {
            bool isCut = false;
            // The code page comes from this helper's Windows font for every target type, not only
            // type 16.
            Encoding encoding = Helper.GetEncoding(8, entityType, this.WindowsFont.CodePage, false);
            string cutedString = componentText;
            if (WNVTextBoxControl.LimitMaxByteLength(
                    ref cutedString, encoding, MAX_BYTE))
            {
                isCut = true;
                componentText = cutedString;
            }
            return isCut;
        }
        #endregion
    }
}
