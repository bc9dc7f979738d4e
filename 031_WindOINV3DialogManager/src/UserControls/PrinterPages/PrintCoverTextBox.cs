/*
 * Keeps the text box within MaxLines lines and MaxLength characters, handling typed and pasted
 * input differently. WndProc flags a paste and captures the clipboard text before the base control
 * inserts it. The TextChanged handler reads those fields, trims the pasted text to fit, and
 * rebuilds Text from oldText, the last accepted text. The handler detaches itself while it writes
 * Text, and resets the paste fields when it finishes or when an exception is caught.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public class PrintCoverTextBox : DevComponents.DotNetBar.Controls.TextBoxX
    {
        #region Attributes
        #region Private
        /// <summary>
        /// Upper bound on Lines.Length, checked after every change; while it stays 0, any non-empty
        /// text exceeds it.
        /// </summary>
        private int maxLines;
        private int maxLengthOfSingleLine;
        /// <summary>
        /// True only while the base control processes WM_PASTE, so TextChanged raised during that
        /// call takes the paste path.
        /// </summary>
        private bool isPastedText;
        /// <summary>
        /// Marks that the shrinking TextChanged at the start of a paste has already been skipped.
        /// </summary>
        private bool firstChangeOnPasteDone;
        /// <summary>
        /// Text after the last accepted change; typed input that is too long reverts to it, and
        /// pasted text is inserted into it.
        /// </summary>
        private string oldText;
        /// <summary>
        /// Clipboard text captured at paste time, trimmed by the handler before it is inserted.
        /// </summary>
        private string copiedText;
        #endregion
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion

        #region Constructor
        public PrintCoverTextBox()
            : base()
        {
            InitializeComponent();

            this.isPastedText = false;
            this.firstChangeOnPasteDone = false;
            this.oldText = string.Empty;
            this.copiedText = string.Empty;

            // The handler removes and re-adds this subscription around its own Text assignments.
            this.TextChanged += new EventHandler(this.PrintCoverTextBox_TextChanged);
        }
        #endregion

        #region Properties
        #region Public
        public int MaxLines
        {
            get { return maxLines; }
            set { maxLines = value; }
        }

        public int MaxLengthOfSingleLine
        {
            get { return maxLengthOfSingleLine; }
            set { maxLengthOfSingleLine = value; }
        }
        #endregion
        #endregion

        #region Private Method
        #region Event Handler
        /// <summary>
        /// Intercepts paste so TextChanged can tell pasted input from typed input.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 0x302;

            // If window message is WM_PASTE, we set flag isPastedText to true
            if (m.Msg == WM_PASTE)
            {
                this.isPastedText = true;
                // Read before the base call so the handler can see what is being inserted.
                this.copiedText = Clipboard.GetText();
                base.WndProc(ref m);
                // The base call has returned, so the paste fields are cleared for later typed
                // input.
                this.isPastedText = false;
                this.firstChangeOnPasteDone = false;
                this.copiedText = string.Empty;
            }
            else
                base.WndProc(ref m);
        }

        private void PrintCoverTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If text has been pasted, it will call TextChanged twice
                // The first time it's handling text before it was pasted, so we just ignore
                if (this.isPastedText && !this.firstChangeOnPasteDone && this.oldText.Length > this.Text.Length)
                {
                    // Only a shrinking change, such as a selection deleted by the paste, is
                    // skipped; oldText follows it so the insert is placed in the shortened text.
                    this.firstChangeOnPasteDone = true;
                    this.oldText = this.Text;
                    return;
                }

                // Assigning Text below would raise TextChanged again and re-enter this handler.
                this.TextChanged -= new EventHandler(this.PrintCoverTextBox_TextChanged);
                // After a paste the caret sits just past the inserted text.
                int oldSelectionStart = this.SelectionStart;

                // Handle logic for paste case
                if (this.isPastedText)
                {
                    this.copiedText = this.GetInsertText(this.oldText, this.copiedText);
                    // Length taken before ReplaceEnterChar, because the insert position is the
                    // caret minus this length.
                    int copiedTextLength = this.copiedText.Length;
                    this.copiedText = CDC.Helper.ReplaceEnterChar(this.copiedText);

                    string insertText = string.Empty;

                    // Only valid up to maxLines lines
                    if (this.Lines.Length > this.maxLines)
                    {
                        string[] newTexts = this.copiedText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                        int indexStartCount = this.Lines.Length - this.maxLines;
                        // Example: 7 lines with maxLines 5 gives indexStartCount 2, so a 4-line
                        // paste keeps only its first 2 lines.
                        for (int index = 0; index < (newTexts.Length - indexStartCount); index++) 
                        {
                            insertText += newTexts[index] + "\r\n";
                        }
                        // Drops the separator that the loop appended after the last kept line; if
                        // no line is kept, insertText stays empty.
                        if (insertText.Length > 0)
                            insertText = insertText.Substring(0, insertText.LastIndexOf("\r\n"));   // Remove last \r\n
                    }
                    else
                    {
                        insertText = this.copiedText;
                    }

                    // Handle for paster text over max length of text box text
                    insertText = this.GetInsertText(this.oldText, insertText);

                    // Example: "abc" with "XY" pasted after "a" becomes "aXYbc" with the caret at
                    // 3, so insertIndex = 3 - 2 = 1.
                    int insertIndex = oldSelectionStart - copiedTextLength;

                    // Insert insertText into old text
                    this.Text = this.oldText.Insert(insertIndex, insertText);

                    // Set cursor position
                    this.Select(insertIndex + insertText.Length, 0);
                }
                // Normal type handler
                else
                {
                    // If over max lines, back to old text
                    if (this.Lines.Length > this.maxLines)
                    {
                        // Reverts the text because the typed input added a line beyond maxLines.
                        this.Text = this.oldText;
                        // Moves the caret back by two characters, the length of a "\r\n" line
                        // break.
                        this.Select(oldSelectionStart - 2, 0);
                    }
                }

                // Reattaches the handler once this handler's own edits are done.
                this.TextChanged += new EventHandler(this.PrintCoverTextBox_TextChanged);

                this.isPastedText = false;
                this.firstChangeOnPasteDone = false;
                this.copiedText = string.Empty;
                // The accepted text becomes the baseline for the next change.
                this.oldText = this.Text;
            }
            catch (Exception ex)
            {
                // Removing first leaves exactly one subscription, whether or not the exception
                // came after the handler had detached itself.
                this.TextChanged -= new EventHandler(this.PrintCoverTextBox_TextChanged);
                this.TextChanged += new EventHandler(this.PrintCoverTextBox_TextChanged);
                this.isPastedText = false;
                this.firstChangeOnPasteDone = false;
                this.copiedText = string.Empty;
                this.oldText = this.Text;
                // The error is logged rather than rethrown, so the control stays usable.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Get text that can insert to textbox without over max length of textbox
        /// </summary>
        /// <param name="oldText">old text in textbox</param>
        /// <param name="newText">new text want to insert to textbox</param>
        /// <returns>text that can insert to textbox</returns>
        private string GetInsertText(string oldText, string newText)
        {
            string insertText = newText;
            // MaxLength is the control's overall character limit.
            if (oldText.Length + insertText.Length > this.MaxLength)
            {
                // Example: MaxLength 10 with old text of length 7 keeps "abc" out of "abcde".
                insertText = insertText.Substring(0, this.MaxLength - oldText.Length);
                // A trailing "\r" left by the cut is dropped, so half of a line break is never
                // inserted.
                if (insertText.LastIndexOf("\r") == insertText.Length - 1)
                    insertText = insertText.Substring(0, insertText.Length - 1);
            }

            return insertText;
        }
        #endregion
        #endregion
    }
}
