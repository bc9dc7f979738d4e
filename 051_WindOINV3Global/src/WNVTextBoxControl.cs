/*
 * Text box that can cap input by the number of bytes it takes in a chosen encoding, which starts
 * as the system's ANSI code page; it can also drop line breaks and re-encode its text. Typed
 * characters are checked by LimitKeyPressByteLength from OnKeyPress. The Windows paste message is
 * caught in WndProc and handled by LimitPasteByteLength, which inserts only the clipboard
 * characters that fit. When EnableTextEncoding is on, each text change and each new TextEncoding
 * runs the text through GetEncodingText. The static helpers take the box and its settings as
 * arguments, so they work on any TextBox.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WindOINV3.Global
{
    /// <summary>
    /// 自定義文字輸入格式
    /// </summary>
    public class WNVTextBoxControl : TextBoxX
    {
        #region Private Variables
        /// <summary>
        /// 用來設定異體字的字型索引
        /// </summary>
        private int fontIndex = -1;
        /// <summary>
        /// 用來檢查Textbox長度, 再進行文字長度檢查的編碼方式
        /// </summary>
        private Encoding textEncoding = Encoding.GetEncoding((int)GetACP());
        #endregion

        #region Private Methods
        /// <summary>
        /// Gets the ACP.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetACP();
        #endregion

        #region Public Variables
        /// <summary>
        /// Zero turns off every byte check: key presses pass, paste takes the normal path unless
        /// MultilineWithoutEnter is set, and LimitMaxByteLength leaves the text alone.
        /// </summary>
        private uint maxByteLength = 0;
        /// <summary>
        /// 作為限制輸入textbox最大長度, 預設長度為0(沒有限制)
        /// </summary>
        public uint MaxByteLength
        {
            get { return maxByteLength; }
            set { maxByteLength = value; }
        }

        /// <summary>
        /// When true, Enter presses are refused and carriage returns and line feeds are stripped
        /// from pasted text, whatever the byte limit.
        /// </summary>
        private bool multilineWithoutEnter = false;
        /// <summary>
        /// 用來限制多行文字輸入時，是否允許輸入換行(Enter), 並會限制複製文字粘置時的換行(Enter)
        /// </summary>
        public bool MultilineWithoutEnter
        {
            get { return multilineWithoutEnter; }
            set { multilineWithoutEnter = value; }
        }
#endregion

        #region Public Properties
        /// <summary>
        /// 用來檢查Textbox長度, 再進行文字長度檢查的編碼方式
        /// 請對外Public以利未來修改變更其他編碼方式
        /// 注意：如果值為Null 將停止轉換編碼, 以避免轉換編碼時發生Error
        /// </summary>
        public Encoding TextEncoding
        {
            get { return textEncoding; }
            set
            {
                // A null value is ignored and the current encoding is kept.
                if (value != null)
                {
                    // The field changes before the text is re-encoded, so both use the incoming
                    // encoding.
                    Encoding oldEncoding = textEncoding;
                    textEncoding = value;
                    // Encoding has no == overload, so re-encoding runs whenever the new object is
                    // a different instance, even one for the same code page.
                    if (oldEncoding != value)
                    {
                        OnEncodingChanged(value);
                    }
                }
            }
        }

        private bool enableTextEncoding = false;
        /// <summary>
        /// 啟動文字轉換編碼功能
        /// </summary>
        public bool EnableTextEncoding
        {
            get { return enableTextEncoding; }
            set { enableTextEncoding = value; }
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// On Key Press
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first; the byte check may then mark the press handled so the
            // character is not inserted.
            base.OnKeyPress(e);
            LimitKeyPressByteLength(this, textEncoding, maxByteLength, e, multilineWithoutEnter);
        }

        /// <summary>
        /// 0x0302 is the Windows WM_PASTE message.
        /// </summary>
        private const Int32 WM_PASTEDATA = 0x0302;
        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref Message msg)
        {
       
            // An editable box with a cap or without Enter handles paste itself and never passes the message to the base control.
            // Otherwise, the normal paste runs.
            if (((int)msg.Msg == WM_PASTEDATA) && !this.ReadOnly && (maxByteLength > 0 || multilineWithoutEnter))
            {
                //limit the paste data length
                LimitPasteByteLength(this, textEncoding, maxByteLength, multilineWithoutEnter);

            }
            else
                base.WndProc(ref msg);
              
        
        }

       /// <summary>
       /// The conversion runs before TextChanged subscribers are notified, so they see the
       /// converted text.
       /// </summary>
       protected override void OnTextChanged(EventArgs e)
        {
            // 依控制選項啟動文字編碼轉換及文字編碼相關處理
            ResetEncodingTextOnTextChanged(this, textEncoding, enableTextEncoding, fontIndex);
            // 繼續執行事件
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 檢查文字編碼是否改變
        /// </summary>
        /// <param name="changedEncoding">轉換編碼格式種類</param>
        private void OnEncodingChanged(Encoding changedEncoding)
        {
            // Re-encodes with the new encoding; when EnableTextEncoding is off, GetEncodingText
            // returns the text unchanged.
            Text = GetEncodingText(this.Text, changedEncoding, enableTextEncoding, fontIndex);
        }

        /// <summary>
        /// 當目前文字內容改變時, 
        /// 利用文字編碼轉換物件
        /// </summary>
        /// <param name="enc">文字編碼</param>
        /// <param name="textBox">控制物件</param>
        /// <param name="enableTextEncoding">啟動文字轉換編碼功能</param>
        /// <param name="fontIndex">文字使用字型</param>
        void ResetEncodingTextOnTextChanged(TextBox textBox, Encoding enc, bool enableTextEncoding, int fontIndex)
        {
            // 啟動文字轉換編碼功能
            if (enableTextEncoding)
            {
                // Assigning Text moves the caret, so its position is saved first and restored
                // after the conversion.
                int currentSelect = textBox.SelectionStart; // 取得文字編輯游標控制目前位置

                // 文字編碼轉換
                textBox.Text = GetEncodingText(textBox.Text, enc, enableTextEncoding, fontIndex);
                textBox.Select(currentSelect, 0); // 文字編輯游標控制回到最後編輯位置
                textBox.ScrollToCaret(); // 捉住文字游標
            }
        }
        #endregion

        #region static Methods
        /// <summary>
        /// static void GetEncodingText
        /// </summary>
        /// <param name="isEmailBody"></param>
        /// <param name="text"></param>
        /// <param name="enc"></param>
        /// <param name="enableTextEncoding"></param>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        public static string GetEncodingText(string text, Encoding enc, bool enableTextEncoding, int fontIndex, bool isEmailBody = false)
        {
            // With conversion off, the text comes back untouched. Otherwise its UTF-8 bytes are
            // converted to enc and decoded again, so characters enc cannot represent are replaced
            // by enc's fallback. The helper then post-processes the result, except for an email
            // body in UTF-8.
            string resultText = text;
            // 啟動控制參數啟動文字轉換編碼功能
            if (enableTextEncoding)
            {
                // 轉換編碼
                byte[] encBytes = Encoding.UTF8.GetBytes(text);
                resultText = enc.GetString(Encoding.Convert(Encoding.UTF8, enc, encBytes));
                // Mail Body 進來不需先把特殊字轉換
                if (isEmailBody == false || enc != Encoding.UTF8)
                {
                    resultText = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.CheckAndTransformNotSupportCharacters(resultText, fontIndex, enc, isEmailBody);
                }
            }

            return resultText;
        }



        /// <summary>
        /// 檢查Paste字串限制總Byte長度
        /// Clipboard.GetText()僅取TextDataFormat.UnicodeText格式
        /// 將不符合限制的字元直接捨棄不填入, 有符合限制的字元將填寫入
        /// </summary>
        /// <param name="textBox">文字編輯控制</param>
        /// <param name="textEncoding">編碼</param>
        /// <param name="maxByteLength">限制最大總Byte長度, 0表示沒有限制</param>
        public static void LimitPasteByteLength(TextBox textBox, Encoding textEncoding, uint maxByteLength, bool parmMultilineWithoutEnter = false)
        {
            // Example in a single-byte encoding: limit 10, text abcdef (6 bytes) with cd selected
            // (2 bytes) leaves 10 - (6 - 2) = 6 bytes. uint minus int is computed as long, so an
            // over-full box gives a negative budget and the paste is dropped, since WndProc never
            // calls the base paste here.
            int containByteLength = textEncoding.GetByteCount(textBox.Text);
            int selectByteLength = textEncoding.GetByteCount(textBox.SelectedText);
            // This is the byte budget left once the selection is replaced. A maxByteLength of
            // zero means no limit.
            long availableByteLength = maxByteLength == 0 ? long.MaxValue : maxByteLength - (containByteLength - selectByteLength);

            if (availableByteLength <= 0)
                return;

            StringBuilder allowByteLengthText = new StringBuilder();
            string clipboardText = Clipboard.GetText(TextDataFormat.UnicodeText);

            // Characters are taken in order until the first one that does not fit; that one and
            // everything after it are dropped, even shorter ones. Line breaks are skipped before
            // the check when MultilineWithoutEnter is set.
            for (int i = 0; i < clipboardText.Length; i++)
            {
                char item = clipboardText[i];

                if (parmMultilineWithoutEnter && (item == '\r' || item == '\n'))
                    continue;

                if (availableByteLength <= 0 || textEncoding.GetByteCount(item.ToString()) > availableByteLength)
                    break;

                allowByteLengthText.Append(item);
                availableByteLength -= textEncoding.GetByteCount(item.ToString());
            }

            // The selection is replaced by the accepted text and the caret goes right after it;
            // when nothing was accepted, the box is left as is.
            if (allowByteLengthText.Length > 0)
            {
                int currentSelect = textBox.SelectionStart + allowByteLengthText.Length;
                if (textBox.SelectionStart < textBox.Text.Length) // 貼到中間取代原本文字
                    textBox.Text = textBox.Text.Substring(0, textBox.SelectionStart) + allowByteLengthText.ToString() + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectedText.Length);
                else // 貼到最後面
                    textBox.Text = textBox.Text.Substring(0, textBox.SelectionStart) + allowByteLengthText.ToString();
                textBox.Select(currentSelect, 0);
                textBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// 檢查是否限制長度輸入以及字元是否可編輯
        /// </summary>
        /// <param name="textBox">文字編輯控制</param>
        /// <param name="textEncoding">編碼</param>
        /// <param name="maxByteLength">限制最大總Byte長度, 0表示沒有限制</param>
        /// <param name="e">OnKeyPress的事件參數</param>
        public static void LimitKeyPressByteLength(TextBox textBox, Encoding textEncoding, uint maxByteLength, KeyPressEventArgs e, bool parmMultilineWithoutEnter = false)
        {
            // Enter is refused first, before the read-only and limit checks, so it is blocked even
            // without a byte limit.
            if (parmMultilineWithoutEnter)
            {
                if (e.KeyChar == '\r' || e.KeyChar == '\n')
                {
                    e.Handled = true;
                    return;
                }
            }

            // 檢查是否限制長度以及字元是否可編輯, 是否為write mode
            if (textBox.ReadOnly || maxByteLength == 0 || (Char.IsControl(e.KeyChar) && e.KeyChar != '\r'))
                return;


            // Read-only boxes, a zero limit and control keys such as Backspace have already
            // returned unchecked; a carriage return still reaches this point.
            String keyInText = e.KeyChar.ToString();
            // A multiline box that accepts Return inserts two characters for Enter, so the key is
            // counted as carriage return plus line feed.
            if (textBox.Multiline && textBox.AcceptsReturn)
            {
                if (e.KeyChar == '\r' || e.KeyChar == '\n')
                {
                    keyInText = TXT_ENTER;
                }
            }

            // Adds the key to the whole text and subtracts the selection it replaces. With limit
            // 10, 9 bytes of text, no selection and a key that encodes to 2 bytes, 11 > 10, so the
            // key is refused.
            int containByteLength = textEncoding.GetByteCount(textBox.Text + keyInText);
            int selectByteLength = textEncoding.GetByteCount(textBox.SelectedText);

            if ((containByteLength - selectByteLength) > maxByteLength)
                e.Handled = true; // 如果長度超過, 表示已經處理過, 不需再做後續處理 
        }

        private const char CHAR_ENTER = '\r';
        private const char CHAR_LINE_FEED = '\n';
        private const string TXT_ENTER = "\r\n";

        /// <summary>
        /// 檢查文字總長度再進行文字長度控制
        /// </summary>
        /// <returns>文字內容是否被改變</returns>
        public bool LimitMaxByteLength()
        {
            // Trims this box's text with its own encoding and limit and writes it back, even when
            // nothing was cut.
            string text = this.Text;
            bool result = LimitMaxByteLength(ref text, textEncoding, maxByteLength);
            this.Text = text;
            return result;
        }

        /// <summary>
        /// 檢查文字總長度再進行文字長度控制
        /// </summary>
        /// <param name="text">文字內容</param>
        /// <param name="textEncoding">編碼物件</param>
        /// <param name="maxByteLength">限制最大總Byte長度, 0表示沒有限制</param>
        /// <returns>文字內容是否被改變</returns>
        public static bool LimitMaxByteLength(ref string text, Encoding textEncoding, uint maxByteLength)
        {
            bool isChange = false;

            if (maxByteLength > 0 && textEncoding.GetByteCount(text) > maxByteLength)
            {
                isChange = true;
                // Cuts one character at a time from the end until the text fits, but never below
                // one character, so a lone character larger than the limit stays. With limit 3 in
                // a single-byte encoding, abcd becomes abc and true is returned.
                while (textEncoding.GetByteCount(text) > maxByteLength && text.Length > 1)
                    text = text.Substring(0, text.Length - 1);
            }

            return isChange;
        }

        #endregion
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Enabled boxes get a white border background and black text; disabled ones set both
            // to transparent.
            if (this.Enabled)
            {
                this.Border.BackColor = System.Drawing.Color.White;
                this.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.Border.BackColor = System.Drawing.Color.Transparent;
                this.ForeColor = System.Drawing.Color.Transparent;
            }
        }
    }
}
