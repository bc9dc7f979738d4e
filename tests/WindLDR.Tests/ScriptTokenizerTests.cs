/*
 * Reads scripts token by token with CStringTokenizer. NextToken returns 0 at the end, and the
 * character's own code for an operator or separator. For a word or number it returns a negative
 * kind and puts the text in m_sVal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.ScriptManager.ScriptCompiler;
using Xunit;

namespace WindLDR.Tests
{
    public class ScriptTokenizerTests
    {
        [Fact]
        public void LineOfScript_SplitsIntoTokens()
        {
            string text = "D0 = 12 + 1.5; // note";
            // The tokenizer also gets a RichTextBox holding the same text, set before the first
            // NextToken call.
            var tokenizer = new CStringTokenizer(ref text) { textScript = new RichTextBox { Text = text } };
            var tokens = new List<string>();
            int type;
            while ((type = tokenizer.NextToken()) != 0)
            {
                tokens.Add(type + ":" + (type < 0 ? tokenizer.m_sVal : ((char)type).ToString()));
            }
            // The kinds seen are -4 for D0, -2 for the integer 12 and -3 for 1.5. The trailing
            // line comment gives no token.
            Assert.Equal(new[] { "-4:D0", "61:=", "-2:12", "43:+", "-3:1.5", "59:;" }, tokens);
        }

        [Fact]
        public void HexBeforeASign_AndABlockComment_AreReadApart()
        {
            string text = "D0 = 1Eh+5; /* D1\n= 2; */ D2";
            var tokenizer = new CStringTokenizer(ref text) { textScript = new RichTextBox { Text = text } };
            var tokens = new List<string>();
            int type;
            while ((type = tokenizer.NextToken()) != 0)
            {
                tokens.Add(type + ":" + (type < 0 ? tokenizer.m_sVal : ((char)type).ToString()));
            }
            // "1Eh" comes back as kind -5 with the h dropped, and the + after it is a token of its
            // own. The block comment yields nothing, but its newline still counts, so the line
            // number is 2 at the end.
            Assert.Equal(new[] { "-4:D0", "61:=", "-5:1E", "43:+", "-2:5", "59:;", "-4:D2" }, tokens);
            Assert.Equal(2, tokenizer.LineNo());
        }
    }
}
