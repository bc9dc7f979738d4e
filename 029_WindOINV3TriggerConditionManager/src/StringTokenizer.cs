using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindOINV4.TagManager;

namespace WindOINV3.TriggerConditionManager
{
  /// <summary>
  /// Summary description for StringTokenizer.
  /// </summary>
  public class StringTokenizer
  {
    private string m_sString;
    /// <summary>
    /// Non-zero makes the next NextToken call return the previous token type again without reading.
    /// </summary>
    private int m_iPushedBack;
    /// <summary>
    /// Character already read ahead but not yet consumed; it starts as a space so the first call
    /// skips it as whitespace.
    /// </summary>
    private int m_ipeekc;
    private int m_iType;
    /// <summary>
    /// Index of the next character to read, which is always one past the character held in
    /// m_ipeekc.
    /// </summary>
    protected int m_iChar;
    private bool m_bPositiveSignPresent = false;
    private const String EOF = "EOF";
    private const String EOL = "EOL";
    private byte[] m_byType = new byte[DefineConstants.NCHAR + 1];
    private bool ignoreEmptyDevice;
    protected string m_sVal;
    protected double m_dVal;
    protected const char GREATER_THAN = '>';
    protected const char LESS_THAN = '<';
    protected const char PLUS = '+';
    protected const char MINUS = '-';
    protected const char MULTIPLY = '*';
    protected const char DIVIDE = '/';
    protected const char PERCENT = '%';
    protected const char AMPERSAND = '&';
    protected const char PIPE = '|';
    protected const char CARET = '^';
    protected const char TILDE = '~';
    protected const char EQUAL = '=';
    protected const char EXCLAIMATION = '!';
    protected const char SMALLOPENBRACKET = '(';
    protected const char SMALLCLOSEBRACKET = ')';
    protected const char ATTHERATE = '@';

    /// <summary>
    /// Gets/Sets the boolean value for the positive sign is present on not.
    /// </summary>
    public bool PositiveSignPresent
    {
      get { return m_bPositiveSignPresent; }
      set { m_bPositiveSignPresent = value; }
    }

    /// <summary>
    /// To initialize the class StringTokenizer.
    /// </summary>
    /// <param name="string"></param>
    public StringTokenizer(ref string @string, bool ignoreEmptyDevice)
    {
      this.ignoreEmptyDevice = ignoreEmptyDevice;
      m_iType = DefineConstants.INVALID_TOK_TYPE;
      m_iChar = 0;
      m_ipeekc = ' ';
      m_sString = @string;  //Given string
       
      // The trailing null stops GetDeviceAddress when a bracket is never closed, and counts as
      // whitespace.
      m_sString += "\0"; // Add null at the end of the string

      ResetSyntax();
      WordChars('a', 'z');
      WordChars('A', 'Z');
      // Characters 160 to 255 are accepted in identifiers along with ASCII letters.
      WordChars(160, 255);//wide range of characters
      // Every control character up to and including space counts as whitespace, including the
      // added null.
      WhiteSpaceChars(0, ' ');
      ParseNumbers();
      ParseBrackets();
    }

    /// <summary>
    /// This method resets the syntax.
    /// </summary>
    public void ResetSyntax()
    {
      for (int i = 0; i <= 255; i++)
        m_byType[i] = 0;
    }

    /// <summary>
    /// This method specifies that the characters in the range form cLow insert to CHI are words.
    /// </summary>
    /// <param name="cLow"></param>
    /// <param name="cHi"></param>
    public void WordChars(int cLow, int cHi)
    {
      if (cLow < 0)
        cLow = 0;
      if (cHi > DefineConstants.NCHAR)
        cHi = DefineConstants.NCHAR;
      while (cLow <= cHi)
        m_byType[cLow++] |= DefineConstants.CT_ALPHA;
    }

    ///<summary>
    ///This method specifies that the characters in the range form cLow insert to CHI are White Spaces.
    /// </summary>
    /// <param name="cLow"></param>
    /// <param name="cHi"></param>
    public void WhiteSpaceChars(int cLow, int cHi)
    {
      if (cLow < 0)
        cLow = 0;
      if (cHi > DefineConstants.NCHAR)
        cHi = DefineConstants.NCHAR;
      while (cLow <= cHi)
        m_byType[cLow++] |= DefineConstants.CT_WHITESPACE;
    }

    /// <summary>
    /// This method specifies that the characters from '0' insert to '9' are numbers.
    /// </summary>
    public void ParseNumbers()
    {
      for (int i = '0'; i <= '9'; ++i)
        m_byType[i] |= DefineConstants.CT_DIGIT;
      // recognize a leading minus or plus as part of a number
      m_byType['+'] = DefineConstants.CT_POSITIVE_VALUE;
      // 64 equals CT_NEGATIVE_VALUE.
      m_byType['-'] = 64;
    }

    /// <summary>
    /// This method specifies that the '[' and ']' characters are to be recognized as device address.
    /// </summary>
    private void ParseBrackets()
    {
      int ch = '['; // These variables are declared to overcome the warning of byte assignment
      m_byType[ch] |= DefineConstants.CT_OPENBRACKET;
      ch = ']';
      m_byType[ch] |= DefineConstants.CT_CLOSEBRACKET;
    }

    /// <summary>
    /// This method will break the input string into seprate tokens.
    /// </summary>
    /// <returns></returns>
    public virtual int NextToken()
    {
      if (m_iPushedBack != 0)
      {
        m_iPushedBack = 0;
        return m_iType;
      }

      int iCurrentChar = m_ipeekc;
      m_sVal = string.Empty;

      // With nothing left to read, TT_EOF is returned on every later call as well.
      if (m_iChar >= m_sString.Length)
      {
        return m_iType = DefineConstants.TT_EOF;
      }

      int iCharSet;
      // Characters outside the table are treated as word characters rather than indexing past it.
      if (iCurrentChar <= DefineConstants.NCHAR)
        iCharSet = m_byType[iCurrentChar];
      else iCharSet = DefineConstants.CT_ALPHA;

      while ((iCharSet & DefineConstants.CT_WHITESPACE) != 0)
      {
        iCurrentChar = GetChar();
        if (m_iChar >= m_sString.Length) // If the Input String Ends
        {
          return m_iType = DefineConstants.TT_EOF;
        }

        iCharSet = iCurrentChar <= DefineConstants.NCHAR ? m_byType[iCurrentChar] : DefineConstants.CT_ALPHA;
      }

      /**********************************
      To ignore the Blank characters
      ************************************/

      if ((iCharSet & DefineConstants.CT_DIGIT) != 0 || (iCharSet & DefineConstants.CT_POSITIVE_VALUE)
        != 0 || (iCharSet & DefineConstants.CT_NEGATIVE_VALUE) != 0)
      {
        m_bPositiveSignPresent = false;
        bool bNegativeToken = false;

        /**********************************
         Handling signs.
        ***********************************/
        if (iCurrentChar == '-')
        {
          iCurrentChar = GetChar();

          // if the last token is not an operator & if the char after '-'is not a number or '.'
          // return '-' as such.
          if ((!WasLastTokOperator()) || 
            ((iCurrentChar != '.') && ((iCurrentChar < '0') || (iCurrentChar > '9'))))
          {
            m_ipeekc = iCurrentChar;
            // The character after the sign stays in m_ipeekc so the next call starts from it.
            return m_iType = '-';
          }
          else
            bNegativeToken = true;
        }
        else if (iCurrentChar == '+')
        {
          m_bPositiveSignPresent = true;
          iCurrentChar = GetChar();

          if ((!WasLastTokOperator()) || ((iCurrentChar != '.') &&
            ((iCurrentChar < '0') || (iCurrentChar > '9'))))
          {
            m_ipeekc = iCurrentChar;
            return m_iType = '+';
          }
        }

        /**********************************
           Handling the numerics
        ***********************************/

        // Used to store the numerical value of the characters
        double dNum = 0;

        // Returns true if there is atleast one digit following the decimal point.
        int iNumValDivFactor = 0;

        // Returns true if the value is a real.
        int iRealValPresent = 0;

        // Boolean value conveys exponent string occurence
        bool bExponentPresent = false;
        int iExponent = 0;

        while (true)
        {
          if (iCurrentChar == '.' && iRealValPresent == 0)
          {
            iRealValPresent = 1;
            m_sVal += (char)iCurrentChar;

          }
          else if (('0' <= iCurrentChar && iCurrentChar <= '9'))
          {
            if (bExponentPresent)
              iExponent = iExponent * 10 + (iCurrentChar - '0');
            else
            {
              dNum = dNum * 10 + (iCurrentChar - '0');
              // Adds one only once a '.' has been seen, so only the fraction digits are counted.
              iNumValDivFactor += iRealValPresent;
            }
            m_sVal += (char)iCurrentChar;
          }
          else if (false == bExponentPresent && ('e' == iCurrentChar || 'E' == iCurrentChar))
          {
            bExponentPresent = true;
            m_sVal += (char)iCurrentChar;
          }
          else if (true == bExponentPresent && (false == m_sVal.Contains('+') && false == m_sVal.Contains('-'))
            && ('+' == iCurrentChar || '-' == iCurrentChar))
            m_sVal += (char)iCurrentChar;
          else
            break;
          iCurrentChar = GetChar();
        }

        m_ipeekc = iCurrentChar;

        // To divide the number with '10' for decimal point.
        if (iNumValDivFactor != 0)
        {
          // For example, "12.34" builds dNum 1234 with a count of 2 and then divides it by 100 to
          // give 12.34.
          double iDivFact = 10;
          iNumValDivFactor--;

          while (iNumValDivFactor > 0)
          {
            iDivFact *= 10;
            iNumValDivFactor--;
          }
          dNum /= iDivFact;
        }
        else if (iRealValPresent == 1)
        {
          m_iChar--;
          m_ipeekc = '.';
          iRealValPresent = 0;
        }

        if (bExponentPresent)
          dNum *= Math.Pow(10, m_sVal.Contains('-') ? -iExponent : iExponent);

        m_dVal = (bNegativeToken) ? (-dNum) : dNum;

        if (bNegativeToken)
          m_sVal = m_sVal.Insert(0, "-");

        // An exponent with no decimal point, such as "1e5", falls through to TT_REAL.
        if (bExponentPresent && iRealValPresent == 1)
          return m_iType = DefineConstants.TT_REAL_E_FORMAT;
        else if (!bExponentPresent && iRealValPresent == 0)
          return m_iType = DefineConstants.TT_INTEGER;
        return m_iType = DefineConstants.TT_REAL;
      }
      else
      {
        /**********************************
          Handling the alphanumerics
        ***********************************/

        if ((iCharSet & DefineConstants.CT_ALPHA) != 0)
        {
          bool bValidDeviceChar = false;
          bool bValidStructChar = false;

          m_sVal = string.Empty;

          do
          {
            m_sVal += (char)iCurrentChar;
            iCurrentChar = GetChar();

            // A single space, and any '-', are taken into the word. This lets multi-word names and
            // names with hyphens form one token.
            if (!bValidDeviceChar && iCurrentChar == ' ')
              bValidDeviceChar = true;
            else if (!bValidStructChar && iCurrentChar == '-')
                bValidDeviceChar = true;
            else
            {
              iCharSet = iCurrentChar <= DefineConstants.NCHAR ? m_byType[iCurrentChar] : DefineConstants.CT_ALPHA;

              // Stops at the end of the input so the added null is not read past.
              if (m_iChar == m_sString.Length)
                break;

            }
          } while ((iCharSet & (DefineConstants.CT_ALPHA | DefineConstants.CT_DIGIT)) != 0);
         
          m_ipeekc = iCurrentChar;
          // Identifiers and keywords share the TT_DEVICE type; the subclass maps keywords to their
          // own codes.
          return m_iType = DefineConstants.TT_DEVICE;
        }
        else
        {
          /**********************************
          Handling the device address
          ***********************************/

          if ((iCharSet & DefineConstants.CT_OPENBRACKET) != 0)
            GetDeviceAddress(ref iCurrentChar, iCharSet);
          else
          {
            // Any other character is returned as its own code. Operators are recognised later by
            // the subclass.
            m_iType = iCurrentChar;
           
          }
          // The character was used up as a token, so the next call starts from the next character
          // in the input.
          m_ipeekc = ' '; //To remove the whitespaces
          
        }
      }
      return m_iType;
    }

    /// <summary>
    /// To fill the device address.
    /// </summary>
    /// <param name="character"></param>
    /// <param name="characterType"></param>
    private void GetDeviceAddress(ref int character, int characterType)
    {
      m_sVal = string.Empty;
      bool bInvalidStructOrtsAddress;

      do
      {
        bInvalidStructOrtsAddress = false;
        m_sVal += (char)character;
        character = GetChar();

        //to remove the close square bracket in the device address.
        if (character == ']')
        {
          string sAddress = m_sVal.Remove(0, 1);
          // An empty "[]" is kept only when screens are reused, an old project is converted, or
          // the caller asked for empty addresses to be ignored.
          if ((GlobalFunctions.IsReuseScreen || GlobalFunctions.IsConvertingOldProject || ignoreEmptyDevice) && string.IsNullOrEmpty(sAddress))
            m_sVal += (char)character;
          else if (NV3HelperFunctions.ValidateDeviceAddress(sAddress,"ALL"))
            m_sVal += (char)character;
          else
            bInvalidStructOrtsAddress = true;//Not a valid Address
        }
        // to exit the loop on reaching the end of string.
        else if (character == '\0')
          break;

      } while (character != ']' || bInvalidStructOrtsAddress);

      m_iType = DefineConstants.TT_DEVICE;
    }//End of GetDeviceAddress

    /// <summary>
    /// This method returns the Character and incrments the StingTokenizer character count
    /// </summary>
    /// <returns></returns>
    private char GetChar()
    {
      char cReadChar = '\0';
      if (m_iChar < m_sString.Length)
      {
        cReadChar = m_sString[m_iChar];
        m_iChar++;
      }
      else
        Console.WriteLine(string.Empty);
      return cReadChar;
    }

    /// <summary>
    /// This method checks weather the Last Token is an Operaor or not.
    /// </summary>
    /// <returns></returns>
    private bool WasLastTokOperator()
    {
      bool bLastTokenOperator = false;
      if ((GREATER_THAN == m_iType) || (LESS_THAN == m_iType) ||
        (PLUS == m_iType) || (MINUS == m_iType) ||
        (MULTIPLY == m_iType) || (DIVIDE == m_iType) ||
        (PERCENT == m_iType) || (AMPERSAND == m_iType) || 
        (PIPE == m_iType) || (CARET == m_iType) ||
        (TILDE == m_iType) || (EQUAL == m_iType) || 
        (EXCLAIMATION == m_iType) || (SMALLOPENBRACKET == m_iType) ||  
        (IsFirstToken() == true))
        bLastTokenOperator = true;

      return bLastTokenOperator;
    }

    /// <summary>
    /// This method checks whether this is the first token or not.
    /// </summary>
    /// <returns></returns>
    private bool IsFirstToken()
    {
      return ((DefineConstants.INVALID_TOK_TYPE == m_iType) ? true : false);
    }

    /// <summary>
    /// Only one token can be pushed back, because the flag holds just one level.
    /// </summary>
    public virtual void PushBack()
    {
      m_iPushedBack = 1;
    }

    /// <summary>
    /// This method gives the string value of the corresponding token.
    /// </summary>
    /// <returns></returns>
    public virtual string GetStrValue()
    {
      string sToken = string.Empty;
      string sValue = string.Empty;

      switch (m_iType)
      {
        case DefineConstants.TT_EOF:
          sToken = EOF;
          break;
        case DefineConstants.TT_EOL:
          sToken = EOL;
          break;
        case DefineConstants.TT_DEVICE:
          sToken = m_sVal;
          break;
        case DefineConstants.TT_INTEGER:
          sValue = (PositiveSignPresent == true ? ("+") : (""));   // Token has the sign also
          if (sValue == "+")
            sToken = string.Format("+{0:0}", m_dVal);
          else
            sToken = string.Format("{0:0}", m_dVal);
          break;
        case DefineConstants.TT_REAL_E_FORMAT:
          sToken = m_sVal;
          break;
        case DefineConstants.TT_REAL:
          sValue = (PositiveSignPresent == true ? ("+") : (""));
          sToken = string.Format("{0:F6}", m_dVal);
          break;
        default:
          //Get value of single quoted word - copy into "sbuf"
          sToken = string.Format("'{0}'", (char)m_iType);
          break;
      }
      return sToken;
    }

    /// <summary>
    /// This method returns the numerical value of the Token after parsing the string.
    /// </summary>
    /// <returns></returns>
    public double GetNumValue()
    { 
      return m_dVal;
    }
  }//End of StringTokenizer
}//End of namespace WindOINV3.TriggerConditionManager
