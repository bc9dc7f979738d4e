/*
 * Splits script text into tokens one call at a time. A 256-entry character table, built by the
 * setup methods, marks each code as whitespace, digit, word, quote or comment. NextToken reads
 * that table together with the one-character lookahead in m_peekc, returns a type code, and leaves
 * the token text in m_sVal and any number in m_dVal. Words and bracketed device addresses go
 * through GetDeviceAddress, which asks delegateValidateDeviceAddress whether a ']' closes the
 * address. Line numbers are found by mapping the read position into textScript, taking the script
 * to be the end of that box's text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CStringTokenizer
    {
        /// <summary>
        /// Text being tokenized, with a '\0' appended by the constructor so reading sees 0 as the
        /// end of input.
        /// </summary>
        protected string m_sString;
        /// <summary>
        /// Option flags are held as ints, where any nonzero value means on.
        /// </summary>
        private int m_bSlSlComments;
        private int m_bSlStComments;
        private int m_bEolIsSignificant;
        private int m_bForceLower;
        /// <summary>
        /// Set by PushBack; the next NextToken clears it and returns m_tType again without reading,
        /// leaving m_sVal and m_dVal as they were.
        /// </summary>
        private int m_bPushedBack;
        /// <summary>
        /// One character already read but not yet used, where NextToken starts. Setting it to ' '
        /// makes the next call read a fresh character through the whitespace loop.
        /// </summary>
        private int m_peekc;
        private int m_iLineNo;
        /// <summary>
        /// Type of the last token: 0 end, 10 line end, -2 integer, -3 number with dot or exponent,
        /// -4 word or device, -5 hexadecimal, a quote character for a string, otherwise the
        /// character itself.
        /// </summary>
        private int m_tType;
        public bool m_bIsScriptForNumInputDispaly;
        public string m_sCode;
        public string m_sVal;
        protected double m_dVal;
        /// <summary>
        /// Index in m_sString of the next character to read.
        /// </summary>
        protected int m_iChar;
        /// <summary>
        /// Read position just after the last word or device token.
        /// </summary>
        protected int deviceIndex;
        public RichTextBox textScript;
        public DelegateValidateDeviceAddress delegateValidateDeviceAddress;
        /// <summary>
        /// Class bits per character code: 1 whitespace, 2 digit, 4 word, 8 quote, 16 comment; 0
        /// makes the character a token by itself.
        /// </summary>
        private byte[] m_ctType = new byte[256];

        public delegate bool DelegateValidateDeviceAddress(string deviceAddress, string deviceTypeFilter);

        public CStringTokenizer()
        {
        }

        /// <summary>
        /// Word characters are letters, codes 160 to 255, '[', ']' and '@'. Whitespace is every
        /// code from 0 to ' ', which covers '\r' and '\n'. Both comment styles are on, and line
        /// ends are not tokens.
        /// </summary>
        public CStringTokenizer(ref string @string)
        {
            m_bPushedBack = 0;
            m_bEolIsSignificant = 0;
            m_bSlSlComments = 1;
            m_bSlStComments = 1;
            m_iLineNo = 1;
            m_iChar = 0;
            m_peekc = ' ';
            m_sString = @string;
            m_sString += "\0";
            ResetSyntax();
            WordChars('a', 'z');
            WordChars('A', 'Z');
            WordChars(160, 255);
            WordChars('[', '[');
            WordChars(']', ']');
            WordChars('@', '@');
            QuoteChar('"');
            QuoteChar('\'');
            WhiteSpaceChars(0, ' ');
            ParseNumbers();
            m_bIsScriptForNumInputDispaly = false;
            m_sCode = "";
        }

        /// <summary>
        /// Returns 0 when past the end; because of the appended '\0', the first 0 normally comes
        /// from the text itself.
        /// </summary>
        private char GetChar()
        {
            char ch = '\0';
            if (m_iChar < m_sString.Length)
            {
                ch = m_sString[m_iChar];
                m_iChar++;
            }
            else
            {
                Console.WriteLine("");
            }
            return ch;
        }

        /// <summary>
        /// Steps the read position back by one so the last character is read again; the octal
        /// escape code uses it when a digit run ends early.
        /// </summary>
        private char GetPreviousChar()
        {
            m_iChar--;
            return m_sString[m_iChar];
        }

        /// <summary>
        /// Copies the read position and last-token state. The character table, textScript and
        /// delegateValidateDeviceAddress are not copied and stay as they are on this instance.
        /// </summary>
        public CStringTokenizer CopyFrom(CStringTokenizer stringTokenizer)
        {
            if (this != stringTokenizer)
            {
                m_bPushedBack = stringTokenizer.m_bPushedBack;
                m_bEolIsSignificant = stringTokenizer.m_bEolIsSignificant;
                m_bSlSlComments = stringTokenizer.m_bSlSlComments;
                m_bSlStComments = stringTokenizer.m_bSlStComments;
                m_iLineNo = stringTokenizer.m_iLineNo;
                m_iChar = stringTokenizer.m_iChar;
                deviceIndex = stringTokenizer.deviceIndex;
                m_peekc = stringTokenizer.m_peekc;
                m_sString = stringTokenizer.m_sString;
                m_bIsScriptForNumInputDispaly = stringTokenizer.m_bIsScriptForNumInputDispaly;
                m_sCode = stringTokenizer.m_sCode;
                m_bForceLower = stringTokenizer.m_bForceLower;
                m_tType = stringTokenizer.m_tType;
                m_sVal = stringTokenizer.m_sVal;
                m_dVal = stringTokenizer.m_dVal;
            }
            return this;
        }

        /// <summary>
        /// Text from the read position up to the first line break, then up to the first '//'; each
        /// cut is made only when found past the first character. GetDeviceAddress uses it to see
        /// whether another ']' follows.
        /// </summary>
        protected string GetRestString()
        {
            string rest = m_sString.Substring(m_iChar);
            if (rest.IndexOf("\n") > 0)
            {
                rest = rest.Substring(0, rest.IndexOf("\n"));
            }
            if (rest.IndexOf("//") > 0)
            {
                rest = rest.Substring(0, rest.IndexOf("//"));
            }
            return rest;
        }

        /// <summary>
        /// Returns the first non-space character from the read position on, without moving the
        /// position.
        /// </summary>
        protected char LookupNextChar()
        {
            int index = m_iChar;
            char ch = m_sString[index];
            while (ch == ' ')
            {
                ch = m_sString[index];
                index++;
            }
            return ch;
        }

        /// <summary>
        /// Works like LookupNextChar but starts one character back, at the character last read.
        /// </summary>
        protected char GetNextChar()
        {
            int index = m_iChar - 1;
            char ch = m_sString[index];
            while (ch == ' ')
            {
                ch = m_sString[index];
                index++;
            }
            return ch;
        }

        public double GetNumValue()
        {
            return m_dVal;
        }

        /// <summary>
        /// Text form of the current token for messages: -4 word or device and quoted strings give
        /// their text, -2, -3 and -5 numbers give six fixed decimals in invariant culture, e.g. 12
        /// gives "12.000000".
        /// </summary>
        public virtual string GetStrValue()
        {
            string value;
            switch (m_tType)
            {
                case 0:
                    value = "EOF";
                    break;
                case 10:
                    value = "EOL";
                    break;
                case -4:
                    value = m_sVal;
                    break;
                case '"':
                case '\'':
                    value = m_sVal;
                    break;
                case -5:
                case -3:
                case -2:
                    value = string.Format(CultureInfo.InvariantCulture, "{0:F6}", m_dVal);
                    break;
                default:
                    value = string.Format("'{0}'", (char)m_tType);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Quote characters lose any other class bits; a string token runs up to the next
        /// occurrence of the same character.
        /// </summary>
        public void QuoteChar(int ch)
        {
            m_ctType[ch] = 8;
        }

        public int LineNo()
        {
            return m_iLineNo;
        }

        public virtual void PushBack()
        {
            m_bPushedBack = 1;
        }

        /// <summary>
        /// Only word and device tokens are lowercased, in GetDeviceAddress.
        /// </summary>
        public void LowerCaseMode(int bFlag)
        {
            m_bForceLower = bFlag;
        }

        public void SlSlComments(int bFlag)
        {
            m_bSlSlComments = bFlag;
        }

        public void SlStComments(int bFlag)
        {
            m_bSlStComments = bFlag;
        }

        public void EolIsSignificant(int bFlag)
        {
            m_bEolIsSignificant = bFlag;
        }

        /// <summary>
        /// ORs the digit bit into '0' to '9' so they start number tokens; '-' and '.' are not
        /// marked.
        /// </summary>
        public void ParseNumbers()
        {
            for (int ch = '0'; ch <= '9'; ch++)
            {
                m_ctType[ch] |= 2;
            }
        }

        public void ResetSyntax()
        {
            for (int ch = 0; ch <= 255; ch++)
            {
                m_ctType[ch] = 0;
            }
        }

        /// <summary>
        /// Clamps the range to the table and ORs in the word bit, keeping other bits.
        /// WhiteSpaceChars does the same with the whitespace bit, while OrdinaryChars clears every
        /// bit.
        /// </summary>
        public void WordChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                m_ctType[cLow++] |= 4;
            }
        }

        public void WhiteSpaceChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                m_ctType[cLow++] |= 1;
            }
        }

        public void OrdinaryChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                m_ctType[cLow++] = 0;
            }
        }

        public void OrdinaryChar(int ch)
        {
            m_ctType[ch] = 0;
        }

        public void CommentChar(int ch)
        {
            m_ctType[ch] = 16;
        }

        public int IsHex(int c)
        {
            int isHex = 0;
            if (c == 'a' || c == 'A' || c == 'b' || c == 'B' || c == 'c' || c == 'C' || c == 'd' || c == 'D' || c == 'e' || c == 'E' || c == 'f' || c == 'F')
            {
                isHex = 1;
            }
            else if (c >= '0' && c <= '9')
            {
                isHex = 1;
            }
            else
            {
                isHex = 0;
            }
            return isHex;
        }

        /// <summary>
        /// Reads the text as hexadecimal from its last character, adding each digit times 16 to the
        /// power of its place, e.g. "1f" gives 15 + 1*16 = 31. Any character outside 0-9 and A-F
        /// makes the whole result 0.
        /// </summary>
        public double HexToDec(ref string sInputStr)
        {
            double result = 0d;
            string text = sInputStr.ToUpperInvariant();
            int length = text.Length;
            for (int i = length - 1; i >= 0; i--)
            {
                char digit = text[i];
                if (digit >= '0' && digit <= '9')
                {
                    digit = (char)(digit - '0');
                }
                else if (digit >= 'A' && digit <= 'F')
                {
                    digit = Convert.ToChar(digit - 'A' + 10);
                }
                else
                {
                    result = 0d;
                    break;
                }
                result += digit * Math.Pow(16d, length - (i + 1));
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the next '\n' at or after the read position, or -1 if there is
        /// none.
        /// </summary>
        public int GetColumnNo()
        {
            return m_sString.IndexOf('\n', m_iChar);
        }

        public virtual int NextToken()
        {
            if (m_bPushedBack != 0)
            {
                m_bPushedBack = 0;
                return m_tType;
            }
            int c = m_peekc;
            m_sVal = "";
            if (c == 0)
            {
                m_tType = 0;
                return m_tType;
            }
            // Codes 256 and above are past the table and count as word characters.
            int ctype = c >= 256 ? 4 : m_ctType[c];

            // Skips whitespace. Line breaks set m_iLineNo from textScript: box length minus script
            // length is where the script starts. E.g. a 100-character box holding a 40-character
            // script starts at 60, so m_iChar 5 is box index 65, and its line is taken 1-based.
            // textScript must be set once a line break is reached.
            while ((ctype & 1) != 0)
            {
                if (c == '\r')
                {
                    m_iLineNo = textScript.GetLineFromCharIndex(textScript.TextLength - (m_sString.Length - 1) + m_iChar) + 1;
                    c = GetChar();
                    // A '\r\n' pair counts as one line end.
                    if (c == '\n')
                    {
                        c = GetChar();
                    }
                    if (m_bEolIsSignificant != 0)
                    {
                        // When line ends are tokens, the character after the break is kept for the
                        // next call.
                        m_peekc = c;
                        m_tType = 10;
                        return m_tType;
                    }
                    if (c == 0)
                    {
                        m_tType = c;
                        return m_tType;
                    }
                }
                else
                {
                    if (c == '\n')
                    {
                        m_iLineNo = textScript.GetLineFromCharIndex(textScript.TextLength - (m_sString.Length - 1) + m_iChar) + 1;
                        if (m_bEolIsSignificant != 0)
                        {
                            m_peekc = ' ';
                            m_tType = 10;
                            return m_tType;
                        }
                    }
                    c = GetChar();
                }
                if (c == 0)
                {
                    m_tType = c;
                    return m_tType;
                }
                ctype = c >= 256 ? 4 : m_ctType[c];
            }

            // Numbers: digits build an integer value and go into m_sVal, as do '.', one exponent
            // 'e' with one sign, and hex letters. A 'x' or 'h' only sets the hex flag.
            if ((ctype & 2) != 0)
            {
                int negative = 0;
                if (c == '-')
                {
                    c = GetChar();
                    if (c != '.' && (c < '0' || c > '9'))
                    {
                        m_peekc = c;
                        m_tType = '-';
                        return m_tType;
                    }
                    negative = 1;
                }
                double value = 0d;
                int decimals = 0;
                int seenDot = 0;
                int isHex = 0;
                int seenExponent = 0;
                while (true)
                {
                    if (c == '.' && seenDot == 0)
                    {
                        seenDot = 1;
                        m_sVal += ((char)c).ToString();
                    }
                    else if (isHex == 0 && seenExponent == 0 && (c == 'e' || c == 'E'))
                    {
                        seenExponent = 1;
                        m_sVal += ((char)c).ToString();
                    }
                    else if (isHex == 0 && seenExponent == 1 && m_sVal.IndexOf('+') == -1 && m_sVal.IndexOf('-') == -1 && (c == '+' || c == '-'))
                    {
                        m_sVal += ((char)c).ToString();
                    }
                    else if ((isHex == 0 && c == 'X') || c == 'x')
                    {
                        isHex = 1;
                    }
                    else if ('0' <= c && c <= '9')
                    {
                        m_sVal += ((char)c).ToString();
                        value = value * 10d + (c - '0');
                        decimals += seenDot;
                    }
                    else if (c == 'h' || c == 'H')
                    {
                        isHex = 1;
                    }
                    else
                    {
                        if (IsHex(c) == 0)
                        {
                            break;
                        }
                        m_sVal += ((char)c).ToString();
                    }
                    c = GetChar();
                }
                m_peekc = c;
                if (decimals != 0)
                {
                    double divisor = 10d;
                    decimals--;
                    for (; decimals > 0; decimals--)
                    {
                        divisor *= 10d;
                    }
                    value /= divisor;
                }
                bool parsed = false;
                // Text with a dot or exponent and no hex flag is parsed from m_sVal in invariant
                // culture; if neither double nor float parsing accepts it, -3 is returned at once.
                if ((seenDot == 1 || seenExponent == 1) && isHex != 1)
                {
                    if (double.TryParse(m_sVal, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dVal))
                    {
                        parsed = true;
                    }
                    else
                    {
                        float floatValue;
                        if (float.TryParse(m_sVal, NumberStyles.Any, CultureInfo.InvariantCulture, out floatValue))
                        {
                            parsed = true;
                        }
                        else
                        {
                            m_tType = -3;
                            return m_tType;
                        }
                    }
                }
                if (!parsed)
                {
                    // With the hex flag the value comes from m_sVal, letters included. E.g. "0x1F"
                    // leaves "01F", giving 31. "1Eh" first takes 'E' as an exponent but still
                    // gives "1E", that is 30, as type -5.
                    if (isHex == 1)
                    {
                        m_dVal = HexToDec(ref m_sVal);
                    }
                    else
                    {
                        m_dVal = negative != 0 ? -value : value;
                    }
                }
                if (isHex == 1)
                {
                    m_tType = -5;
                    return m_tType;
                }
                // Plain digits give -2, e.g. "25" with m_dVal 25; text with a dot or exponent
                // gives -3.
                if (seenDot == 0 && seenExponent != 1)
                {
                    m_tType = -2;
                    return m_tType;
                }
                m_tType = -3;
                return m_tType;
            }

            if ((ctype & 4) != 0)
            {
                // A lone ']' is returned as its own token; any other word character starts a word
                // or device address.
                if (c == ']')
                {
                    m_peekc = ' ';
                    m_tType = c;
                    return m_tType;
                }
                GetDeviceAddress(c, ctype);
                return m_tType;
            }

            // A comment character drops the rest of the line and the next token is read instead.
            if ((ctype & 16) != 0)
            {
                do
                {
                    c = GetChar();
                } while (c != '\n' && c != '\r' && c != 0);
                m_peekc = c;
                return NextToken();
            }

            // A string runs to the matching quote, a line break or the end; that closing character
            // is consumed and m_sVal holds the text without quotes. Backslash escapes map the C
            // letters to their control codes, and any other escaped character is kept as is.
            if ((ctype & 8) != 0)
            {
                m_sVal = "";
                m_tType = c;
                m_peekc = ' ';
                c = GetChar();
                while (c > 0 && c != m_tType && c != '\n' && c != '\r')
                {
                    if (c == '\\')
                    {
                        c = GetChar();
                        switch (c)
                        {
                            case 'a':
                                c = 7;
                                break;
                            case 'b':
                                c = 8;
                                break;
                            case 'f':
                                c = 12;
                                break;
                            case 'n':
                                c = 10;
                                break;
                            case 'r':
                                c = 13;
                                break;
                            case 't':
                                c = 9;
                                break;
                            case 'v':
                                c = 11;
                                break;
                            case '0':
                            case '1':
                            case '2':
                            case '3':
                            case '4':
                            case '5':
                            case '6':
                            case '7':
                                {
                                    c -= '0';
                                    int next = GetChar();
                                    int nextType = next >= 256 ? 4 : m_ctType[next];
                                    if ((nextType & 8) != 0)
                                    {
                                        m_sVal += ((char)c).ToString();
                                        return m_tType;
                                    }
                                    if ('0' <= next && next <= '7')
                                    {
                                        c = (c << 3) + (next - '0');
                                        next = GetChar();
                                        nextType = next >= 256 ? 4 : m_ctType[next];
                                        if ((nextType & 8) != 0)
                                        {
                                            m_sVal += ((char)c).ToString();
                                            return m_tType;
                                        }
                                        if ('0' <= next && next <= '7')
                                        {
                                            c = (c << 3) + (next - '0');
                                        }
                                        else
                                        {
                                            GetPreviousChar();
                                        }
                                    }
                                    else
                                    {
                                        GetPreviousChar();
                                    }
                                    break;
                                }
                        }
                    }
                    m_sVal += ((char)c).ToString();
                    c = GetChar();
                }
                return m_tType;
            }

            if (c == '/')
            {
                if (m_bSlSlComments != 0 || m_bSlStComments != 0)
                {
                    c = GetChar();
                    if (c == '/' && m_bSlSlComments != 0)
                    {
                        do
                        {
                            c = GetChar();
                        } while (c != '\n' && c != '\r' && c != 0);
                        m_peekc = c;
                        return NextToken();
                    }
                    if (c == '*' && m_bSlStComments != 0)
                    {
                        int prevc = 0;
                        while ((c = GetChar()) != 0 && (c != '/' || prevc != '*'))
                        {
                            if (c == '\n')
                            {
                                m_iLineNo = textScript.GetLineFromCharIndex(textScript.TextLength - (m_sString.Length - 1) + m_iChar) + 1;
                            }
                            prevc = c;
                        }
                        m_peekc = c == 0 ? 0 : ' ';
                        return NextToken();
                    }
                    m_peekc = c;
                    m_tType = '/';
                    return m_tType;
                }
            }
            // Any other character is a one-character token.
            m_peekc = ' ';
            m_tType = c;
            return m_tType;
        }

        /// <summary>
        /// Collects word and digit characters into m_sVal. Once a '[' is seen, the punctuation in
        /// bracketChars also counts as part of the address. delegateValidateDeviceAddress must be
        /// set before a ']' is reached.
        /// </summary>
        private void GetDeviceAddress(int character, int characterType)
        {
            int seenHex = 0;
            int hexFlag = 1;
            m_sVal = string.Empty;
            bool continueAfterBracket;
            bool insideBracket = false;
            List<char> bracketChars = new List<char>(" ,\t-:/.!\"&'():;<=>?\\^_`{|}~#%".ToCharArray());
            do
            {
                continueAfterBracket = false;
                m_sVal += ((char)character).ToString();
                SetHexadecimal(character, ref seenHex, ref hexFlag);
                if (!insideBracket && character == '[')
                {
                    insideBracket = true;
                }
                character = GetChar();
                if (character != 0)
                {
                    characterType = character > 255 ? 4 : m_ctType[character];
                }
                else
                {
                    characterType = 1;
                }
                // At ']', the text after the first character is checked as an address; if it is
                // valid, or no further ']' appears on the rest of the line, this ']' closes the
                // token. Otherwise the loop goes on and adds the ']' on its next pass, keeping
                // nested brackets in one token.
                if (character == ']')
                {
                    string address = m_sVal.Remove(0, 1);
                    if (delegateValidateDeviceAddress(address, "ALL"))
                    {
                        m_sVal += ((char)character).ToString();
                        character = GetChar();
                        break;
                    }
                    if (!GetRestString().Contains("]"))
                    {
                        m_sVal += ((char)character).ToString();
                        character = GetChar();
                        break;
                    }
                    continueAfterBracket = true;
                }
                else if (insideBracket && bracketChars.Contains((char)character))
                {
                    characterType = 4;
                }
            } while (characterType == 4 || characterType == 2 || continueAfterBracket);
            // The character that ended the token becomes the lookahead.
            m_peekc = character;
            if (m_bForceLower != 0)
            {
                m_sVal = m_sVal.ToLowerInvariant();
            }
            // seenHex is reset for every character, so the token is -5 only when its last
            // character is 'h' or 'H', e.g. "FFh" gives -5 with m_dVal 255.
            if (seenHex != 0)
            {
                m_tType = -5;
            }
            else
            {
                m_tType = -4;
            }
            deviceIndex = m_iChar;
        }

        /// <summary>
        /// At an 'h' or 'H', removes the first H from the collected text and, if what remains is
        /// all hex digits, stores its value in m_dVal. Once a non-hex character is found, hexFlag
        /// stays 0 for the rest of the token.
        /// </summary>
        private void SetHexadecimal(int character, ref int seenHex, ref int hexFlag)
        {
            seenHex = 0;
            if (character == 'h' || character == 'H')
            {
                string hexText = m_sVal.ToUpperInvariant();
                hexText = hexText.Remove(hexText.IndexOf('H'), 1);
                if (!string.IsNullOrEmpty(hexText))
                {
                    for (int i = 0; i < hexText.Length; i++)
                    {
                        if (IsHex(hexText[i]) == 0)
                        {
                            hexFlag = 0;
                        }
                    }
                }
                if (hexFlag != 0 && !string.IsNullOrEmpty(hexText))
                {
                    m_dVal = HexToDec(ref hexText);
                    seenHex = 1;
                }
            }
        }
    }
}
