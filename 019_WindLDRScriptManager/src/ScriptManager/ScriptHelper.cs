/*
 * Offers script editor helpers through one shared instance: opening the script manager dialog and
 * returning the chosen script ids, building the editor font from the shared format options, and
 * colouring script text in a RichTextBox. FormatAllScriptText walks a character range and colours
 * keywords, line comments and bracketed device addresses. It hands each '[' to
 * ChangeDeviceAddressColor, which grows the bracket span until the external device-address
 * validator accepts it. RestFont resets a range to the plain editor font, and a list of script ids
 * kept on the instance records ids passed to SetScriptIdToFinishList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ScriptManager
{

    public class ScriptHelper
    {
        #region Instance Variables

        private static ScriptHelper instance;

        /// <summary>
        /// Created on first read and reused afterwards, so the id list below is shared by every
        /// caller of Default.
        /// </summary>
        public static ScriptHelper Default
        {
            get
            {
                return instance ?? (instance = new ScriptHelper());
            }
        }
        #endregion

        #region Public Methods

        public delegate void RegisterDelegates(WindLDR.ScriptManager.Enums.ScriptLauncher scriptMgrLauncher);

        /// <summary>
        /// Shows the script manager dialog modally over owner and returns the ids it reports. On OK
        /// the result is the dialog's SelectedScriptIdList; on any other result it is a one-item
        /// list holding selectedIndex, so the caller keeps its current choice.
        /// </summary>
        public List<int> ShowScriptManagerDialogForMonitor(ref SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptList, WindLDR.ScriptManager.Enums.ScriptLauncher scriptMgrLauncher, int selectedIndex, Form owner, bool isSelectButtonEnable, bool isDeleteReduceButtonEnable,
                                                            WindLDR.ScriptManager.Dialogs.ScriptManagerDialog.ConvertDeviceAddressToTagName convertDeviceAddressToTagName, RegisterDelegates toRegisterDelegates = null)
        {
            List<int> result = new List<int>();
            WindLDR.ScriptManager.Dialogs.ScriptManagerDialog dlg = new WindLDR.ScriptManager.Dialogs.ScriptManagerDialog(ref scriptList, scriptMgrLauncher, selectedIndex, isSelectButtonEnable, isDeleteReduceButtonEnable);

            // The registration callback runs only outside simulator mode, and always before the
            // dialog is prepared and shown.
            if (!WindLDR.Globals.Functions.GlobalFunctions.IsSimulatorMode)
            {
                toRegisterDelegates(scriptMgrLauncher);
            }

            // The converter is attached before PrepareShowScriptManagerDialog and ShowDialog, so
            // it is in place for both.
            dlg.ConvertDeviceAddressToTagNameEvent += new WindLDR.ScriptManager.Dialogs.ScriptManagerDialog.ConvertDeviceAddressToTagName(convertDeviceAddressToTagName);

            WindLDR.ScriptManager.ScriptHandler.Instance.PrepareShowScriptManagerDialog(dlg);

            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                // The id list is read before the Dispose below, while the dialog is still alive.
                result = dlg.SelectedScriptIdList;
            }
            else
            {
                result.Add(selectedIndex);
            }
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Builds a new Font from the configured script font and size; the caller owns it. If no
        /// installed family has exactly that name, the system default font's name and size are
        /// first written into the format options.
        /// </summary>
        public Font SetFontFamily()
        {
            WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions editorOption = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.ScriptFormatSetting;

            System.Drawing.Text.InstalledFontCollection fontList = new System.Drawing.Text.InstalledFontCollection();

            FontFamily[] isFontFamilyName = fontList.Families;

            bool isFountFamilyState = false;
            foreach (FontFamily fontItem in isFontFamilyName)
            {
                if (fontItem.Name == editorOption.ScriptFont)
                {
                    isFountFamilyState = true;
                    break;
                }
            }
            // The enumerated families and the collection are disposed once the name check is done;
            // the FontFamily built below is a separate object.
            foreach (FontFamily fontItem in isFontFamilyName)
            {
                fontItem.Dispose();
            }
            fontList.Dispose();
            if (!isFountFamilyState)
            {
                editorOption.ScriptFont = SystemFonts.DefaultFont.Name;
                editorOption.ScriptFontSize = SystemFonts.DefaultFont.Size;
            }

            var fontFamilyScript = new FontFamily(editorOption.ScriptFont);
            var style = FontStyle.Regular;
            var size = editorOption.ScriptFontSize;

            // Tries Regular, then Bold, Italic and Strikeout, taking the first style the family
            // supports. If none of these is available, Underline is used without a further check.
            if (!fontFamilyScript.IsStyleAvailable(style))
            {
                style = FontStyle.Bold;
                if (!fontFamilyScript.IsStyleAvailable(style))
                {
                    style = FontStyle.Italic;
                    if (!fontFamilyScript.IsStyleAvailable(style))
                    {
                        style = FontStyle.Strikeout;
                        if (!fontFamilyScript.IsStyleAvailable(style))
                        {
                            style = FontStyle.Underline;
                        }
                    }
                }
            }
            return new Font(fontFamilyScript, size, style);
        }


        /// <summary>
        /// Colours the characters from startIndex up to, but not including, startIndex +
        /// selectedLength. Each pass handles one token: a bracketed address, a run of letters and
        /// digits, a line comment, or a single other character. It then moves index to the token's
        /// last character, so the loop's increment steps past it. For example, on "if x" with range
        /// 0..4, "if" gets the keyword colour and index becomes 1, the space gives an empty run,
        /// and "x" is coloured black.
        /// </summary>
        public void FormatAllScriptText(int startIndex, int selectedLength, bool isVScroolCalled, Font font, RichTextBox richTextbox, bool isComment = false)
        {
            int nLength = startIndex + selectedLength;
            string tmpString = richTextbox.Text;
            // Caret position to restore after colouring an address: the range start when called
            // for scrolling, otherwise the box's current selection start.
            int originalStartPos = isVScroolCalled ? startIndex : richTextbox.SelectionStart;


            WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions scriptFormatOptions = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.ScriptFormatSetting; ;

            for (int index = startIndex; index < nLength; index++)
            {
                if (string.Equals(tmpString[index], '['))
                {
                    ChangeDeviceAddressColor(tmpString, nLength, originalStartPos, scriptFormatOptions, font, ref index, richTextbox, isComment);
                    continue;
                }
                var resultString = string.Empty;
                var tmpros = new StringBuilder();
                int tmpStartIndex = index;
                int tmpEndIndex = index;
                // Collects the longest run of letters and digits starting at index; a
                // non-alphanumeric character gives an empty run.
                while (tmpEndIndex < nLength && (Char.IsLetterOrDigit(tmpString[tmpEndIndex])))
                {
                    tmpros.Append(tmpString[tmpEndIndex]);
                    tmpEndIndex++;
                }
                resultString = tmpros.ToString();
                // Padding both sides with spaces makes only whole words of the space-separated
                // list match, ignoring case. "while" matches, but "whi" does not, because " whi "
                // is not in the list.
                string scriptKeyword = string.Format(" {0} ", resultString);
                if ((" if else while break return switch case default asword asw asinteger asi asdoubleword asd aslong asl asbcd4 asb4 asbcd8 asb8 asfloat asf ").ToLowerInvariant().Contains(scriptKeyword.ToLowerInvariant()) == true)
                {
                    index = tmpEndIndex - 1;
                    richTextbox.Select(tmpStartIndex, resultString.Length);
                    richTextbox.SelectionFont = font;
                    richTextbox.SelectionColor = scriptFormatOptions.ScriptKeywordColor;
                    continue;
                }
                // A '/' is never part of a letter-digit run, so here the run is empty and
                // tmpStartIndex is the slash itself.
                if (string.Equals(tmpString[tmpStartIndex], '/') && tmpString.Length > tmpStartIndex + 1)
                {
                    if (string.Equals(tmpString[tmpStartIndex + 1], '/'))
                    {
                        tmpros = new StringBuilder();
                        var indexLineFromChar = richTextbox.GetLineFromCharIndex(tmpStartIndex);
                        var lineCount = richTextbox.GetLineFromCharIndex(nLength);

                        // In comment mode the span is the whole requested length counted from the
                        // slash, and afterwards the selection goes back to the full range.
                        // Otherwise the span runs to the end of the slash's line.
                        if (isComment)
                        {
                            var len = richTextbox.GetFirstCharIndexFromLine(indexLineFromChar);
                            for (int i = tmpStartIndex; i < tmpStartIndex + selectedLength; i++)
                            {
                                tmpros.Append(tmpString[i]);
                            }
                            tmpEndIndex = tmpStartIndex + tmpros.Length;
                            resultString = tmpros.ToString();
                        }
                        else
                        {
                            var lineFromChar = richTextbox.GetLineFromCharIndex(tmpStartIndex);
                            var nextLineIndex = richTextbox.GetFirstCharIndexFromLine(lineFromChar + 1);
                            // -1 means the slash is on the last line, so the comment ends at the
                            // last character of the text. Otherwise it ends just before the next
                            // line starts, and setting index there makes the loop resume on the
                            // next line.
                            if (nextLineIndex == -1)
                            {
                                tmpEndIndex = richTextbox.TextLength - 1;
                            }
                            else
                            {
                                tmpEndIndex = nextLineIndex - 1;
                            }
                            for (int i = tmpStartIndex; i <= tmpEndIndex; i++)
                            {
                                resultString = resultString + tmpString[i].ToString();
                            }
                        }

                        richTextbox.Select(tmpStartIndex, resultString.Length);
                        richTextbox.SelectionFont = font;
                        richTextbox.SelectionColor = scriptFormatOptions.ScriptCommentColor;
                        if (isComment)
                        {
                            richTextbox.Select(startIndex, selectedLength);
                        }
                        index = tmpEndIndex;
                        continue;
                    }
                    // A lone '/' gets a zero-length black selection, and index then moves on by
                    // one.
                    richTextbox.Select(tmpStartIndex, resultString.Length);
                    richTextbox.SelectionFont = font;
                    richTextbox.SelectionColor = Color.Black;
                    continue;
                }
                richTextbox.Select(tmpStartIndex, resultString.Length);
                richTextbox.SelectionFont = font;
                richTextbox.SelectionColor = Color.Black;
                // After a run, index goes to the run's last character. For an empty run
                // tmpEndIndex equals index, so Math.Max leaves index where it is.
                index = Math.Max(index, tmpEndIndex - 1);
            }
        }

        /// <summary>
        /// Colours the device address that starts at the '[' at index and moves index to its end.
        /// The span grows one character at a time, and at each ']' the span so far is checked with
        /// ValidateDeviceAddress. If the span is rejected while the rest of the line still holds a
        /// ']', scanning goes on to the next ']': if "[X[0]" is rejected in "[X[0]]", the span
        /// becomes "[X[0]]". Reaching endIndex stops the scan and leaves index at endIndex, which
        /// ends the caller's loop.
        /// </summary>
        private void ChangeDeviceAddressColor(string script, int endIndex, int originalStartPos, WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions scriptFormatOptions, Font font, ref int index, RichTextBox tmpRichTextBox, bool isComment = false)
        {
            int start = index;
            var end = index;
            var address = string.Empty;
            address += script[index];
            bool hasOtherBoolType;
            do
            {
                hasOtherBoolType = false;
                end += 1;
                if (end == endIndex)
                    break;
                address += script[end];
                if (script[end] == ']' && !ValidateDeviceAddress(address))
                {
                    var otherBoolTypeCount = GetRestString(script, end + 1);
                    if (!otherBoolTypeCount.Contains("]"))
                        break;
                    hasOtherBoolType = true;
                }
            }
            while ((script[end] != ']') | hasOtherBoolType);
            index = end;
            tmpRichTextBox.Select(start, address.Length);
            tmpRichTextBox.SelectionFont = font;
            tmpRichTextBox.SelectionColor = scriptFormatOptions.ScriptDeviceColor;
            // The selection is collapsed. Outside comment mode the caret then goes to
            // originalStartPos + 1, or to originalStartPos when the address ends at the last
            // character of the text.
            tmpRichTextBox.SelectionLength = 0;
            if (!isComment)
            {
                if (!tmpRichTextBox.Text.Length.Equals(end + 1))
                {
                    tmpRichTextBox.SelectionStart = originalStartPos + 1;
                }
                else
                {
                    tmpRichTextBox.SelectionStart = originalStartPos;
                }
            }
        }

        /// <summary>
        /// Strips one pair of surrounding brackets and the spaces around them, then asks the
        /// validator on ScriptHandler with the argument "ALL" and both flags false. The document it
        /// hands back is discarded.
        /// </summary>
        public bool ValidateDeviceAddress(string deviceAddress)
        {
            CleanOperandForDevice(ref deviceAddress);
            Data.Core.Document outDocument;
            return (WindLDR.ScriptManager.ScriptHandler.Instance.delegateValidateDeviceAddress(deviceAddress, "ALL", out outDocument, false, false));
        }

        /// <summary>
        /// Methodname : CleanOperandForDevice
        /// 
        /// Purpose : To clean the operand to sufficient format for Device
        /// 
        /// Params :
        /// string symbol
        /// </summary>
        private void CleanOperandForDevice(ref string deviceAddress)
        {
            // For example, " [ D0 ] " becomes "D0". Brackets are removed only when both are
            // present, so "[D0" stays "[D0".
            deviceAddress = deviceAddress.Trim();
            if (deviceAddress.StartsWith("[") && deviceAddress.EndsWith("]"))
            {
                deviceAddress = deviceAddress.Remove(deviceAddress.Length - 1, 1);
                deviceAddress = deviceAddress.Remove(0, 1);
            }
            deviceAddress = deviceAddress.Trim();
        }
        /// <summary>
        /// Returns the text from inputIndex up to the first line break or line comment; a
        /// comment at position 0 is not cut, since only positive indexes are checked for it.
        /// </summary>
        protected string GetRestString(string m_sString, int inputIndex)
        {
            string outputString = m_sString;
            outputString = outputString.Substring(inputIndex);
            if (outputString.IndexOf("\n") >= 0)
            {
                outputString = outputString.Substring(0, outputString.IndexOf("\n"));
            }
            if (outputString.IndexOf("//") > 0)
            {
                outputString = outputString.Substring(0, outputString.IndexOf("//"));
            }
            return outputString;
        }

        /// <summary>
        /// Resets a range to the plain look: the font from SetFontFamily, black text and the box's
        /// own background. With isVScrollVisible true the range arguments are ignored and the
        /// current selection is styled instead. Returns the font now on the selection.
        /// </summary>
        public Font RestFont(int startIndex, int selectedLength, RichTextBox texttmpRichTextBox, bool isVScrollVisible = false)
        {
            if (!isVScrollVisible)
            {
                texttmpRichTextBox.Select(startIndex, selectedLength);
            }
            texttmpRichTextBox.SelectionFont = SetFontFamily();
            texttmpRichTextBox.SelectionColor = Color.Black;
            texttmpRichTextBox.SelectionBackColor = texttmpRichTextBox.BackColor;
            return texttmpRichTextBox.SelectionFont;
        }

        #endregion

        #region(8.02) Add and Check save flag
        /// <summary>
        /// Add and Check save flag
        /// </summary>
        private List<int> finishCompileList = new List<int>();
        /// <summary>
        /// Adds the script id to the finished compile list.
        /// </summary>
        public void SetScriptIdToFinishList(int scriptId)
        {
            // The check before adding keeps each id in the list at most once.
            if (!CheckScriptIdInFinishList(scriptId))
            { finishCompileList.Add(scriptId); }
        }
        /// <summary>
        /// Checks whether the script id is in the finished compile list.
        /// </summary>
        public bool CheckScriptIdInFinishList(int scriptId)
        {
            return finishCompileList.Contains(scriptId);

        }
        /// <summary>
        /// Delete ScriptId
        /// </summary>
        public void DeleteScriptIdInFinishList()
        {
            // Removes every id at once, not a single one.
            finishCompileList.Clear();
        }
        #endregion
    }
}
