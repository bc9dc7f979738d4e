/*
 * Wraps the character tokenizer to produce trigger-condition tokens. Identifiers found in a
 * keyword table become keyword codes, and operator characters become negative operator codes.
 * Pairs such as ==, >=, <=, !=, << and >> are joined by reading one base token ahead and pushing
 * it back when it does not complete the pair. Keywords must be inserted before the tokens that
 * should match them are read.
 */
using System;
using System.Collections;
using System.Linq;

namespace WindOINV3.TriggerConditionManager
{
  public class TrgCondtnLexAnalyzer : StringTokenizer
  {
    private Hashtable m_Keywords = new Hashtable();
    /// <summary>
    /// This pushback state is separate from the base class's own, so this class can push back its
    /// last result while the base still holds a lookahead token. Each level stores one token, and
    /// repeated PushBack calls do not stack.
    /// </summary>
    private int m_bPushedBack;
    private int m_tType;

    public TrgCondtnLexAnalyzer(ref String str, bool ignoreEmptyDevice)
      : base(ref str, ignoreEmptyDevice)
    {
      m_Keywords = new Hashtable(DefineConstants.MAX_KW);
    }

    /// <summary>
    /// Adding an existing keyword overwrites its code. Lookup is case-sensitive and matches the
    /// whole token text, including the brackets of a bracketed address.
    /// </summary>
    public void InsertKeyword(String str, int code)
    {
      m_Keywords[str] = code;
    }

    public override int NextToken() 
    {
      if (0 != m_bPushedBack) 
      {
        m_bPushedBack = 0;
        return m_tType;
      }

      int iChar = base.NextToken();

      // Identifiers and bracketed addresses both arrive as TT_DEVICE; only those not found in the
      // keyword table stay TT_DEVICE.
      if (iChar == DefineConstants.TT_DEVICE) 
      {
        if (m_Keywords.Contains(m_sVal))
          return m_tType = (int)m_Keywords[m_sVal];

        return m_tType = iChar;
      }

      // The base skips whitespace before each token, so '= =' is joined into == just like '=='. A
      // lone '=' is not mapped and is returned as its own character code.
      if (iChar == '=')
      {
        if (base.NextToken() == '=')
          return m_tType = DefineConstants.TT_EQAL_EQUAL;
        else
          base.PushBack();
      }

      // For '>', the lookahead is pushed back, read again by the next check, and pushed back once
      // more before TT_GREATER is returned. For '>-5', the base sees '-' right after '>' and
      // yields the integer -5 on the next call.
      if (iChar == '>')
      {
        if (base.NextToken() == '=')
          return m_tType = DefineConstants.TT_GREATER_EQUAL;
        else
          base.PushBack();
      }

      if (iChar == '>')
      {
        if (base.NextToken() == '>')
          return m_tType = DefineConstants.TT_RIGHT_SHIFT;
        else
          base.PushBack();
      }

      if (iChar == '<')
      {
        if (base.NextToken() == '=')
          return m_tType = DefineConstants.TT_LESS_EQUAL;
        else
          base.PushBack();
      }

      if (iChar == '<')
      {
        if (base.NextToken() == '<')
          return m_tType = DefineConstants.TT_LEFT_SHIFT;
        else
          base.PushBack();
      }

      // An identifier or address after '!' makes a logical not, even a keyword, since keyword
      // lookup happens only here. Any other token keeps the raw '!' code, so '!5' gives '!' and
      // then 5.
      if (iChar == '!')
      {
        int iLookAheadTokenChar = base.NextToken();
        if (iLookAheadTokenChar == '=')
          return m_tType = DefineConstants.TT_NOT_EQUAL;

        if (iLookAheadTokenChar == DefineConstants.TT_DEVICE)
        {
          // The device token read as lookahead is pushed back so it is returned by the next call.
          base.PushBack();
          return m_tType = DefineConstants.TT_LOGICAL_NOT;
        }
        base.PushBack();
        return m_tType = iChar;
      }

      if (iChar == '>')
        return m_tType = DefineConstants.TT_GREATER;

      if (iChar == '<')
        return m_tType = DefineConstants.TT_LESS;

      if (iChar == '+')
        return m_tType = DefineConstants.TT_PLUS;

      if (iChar == '-')
        return m_tType = DefineConstants.TT_MINUS;

      if (iChar == '*')
        return m_tType = DefineConstants.TT_MULTIPLY;

      if (iChar == '/')
        return m_tType = DefineConstants.TT_DIVIDE;

      if (iChar == '%')
        return m_tType = DefineConstants.TT_PERCENT;

      if (iChar == '&')
        return m_tType = DefineConstants.TT_AND;

      if (iChar == '|')
        return m_tType = DefineConstants.TT_OR;

      if (iChar == '^')
        return m_tType = DefineConstants.TT_XOR;

      if (iChar == '~')
        return m_tType = DefineConstants.TT_NOT;

      if (iChar == '(')
        return m_tType = DefineConstants.TT_OPENPARENTHESES;

      if (iChar == ')')
        return m_tType = DefineConstants.TT_CLOSEPARENTHESES;

      if (iChar == '@')
        return m_tType = DefineConstants.TT_ATTHERATE_OPERATOR;

      return m_tType = iChar;

    }//End of NextToken().

    public override String GetStrValue() 
    {
      String sToken = String.Empty;
      String sValue = String.Empty;

      switch (m_tType)
      {
        // Unlike the base class, end of input gives an empty string.
        case DefineConstants.TT_EOF:
          sToken = String.Empty;
          break;
        case DefineConstants.TT_LESS_EQUAL:
          sToken = "<=";
          break;
        case DefineConstants.TT_GREATER_EQUAL:
          sToken = ">=";
          break;
        case DefineConstants.TT_NOT_EQUAL:
          sToken = "!=";
          break;
        case DefineConstants.TT_EQAL_EQUAL:
          sToken = "==";
          break;
        case DefineConstants.TT_RIGHT_SHIFT:
          sToken = ">>";
          break;
        case DefineConstants.TT_LEFT_SHIFT:
          sToken = "<<";
          break;
        // Built from the parsed value, with '+' added when the scan saw a leading plus, so '+12'
        // after an operator gives '+12'.
        case DefineConstants.TT_INTEGER:
          sValue = (PositiveSignPresent == true ? ("+") : (String.Empty));   // Token has the sign also
          if (sValue == "+")
            sToken = sValue + string.Format("{0:0.##}", m_dVal);
          else
            sToken = string.Format("{0:0.##}", m_dVal);
          break;

        case DefineConstants.TT_REAL_E_FORMAT:
          sToken = m_sVal;
          break;

        // Returns the scanned text, so a leading plus is dropped while a minus is kept: '+1.5'
        // gives '1.5' and '-1.5' gives '-1.5'.
        case DefineConstants.TT_REAL:
          sValue = (PositiveSignPresent == true ? ("+") : (String.Empty));
          if (sValue == "")
            sValue = String.Empty;

          sToken = m_sVal;
          break;

        case DefineConstants.TT_GREATER:
          sToken = Convert.ToString(GREATER_THAN);
          break;

        case DefineConstants.TT_DEVICE:
          sToken = m_sVal;
          break;

        case DefineConstants.TT_LESS:
          sToken = Convert.ToString(LESS_THAN);
          break;

        case DefineConstants.TT_PLUS:
          sToken = Convert.ToString(PLUS);
          break;

        case DefineConstants.TT_MINUS:
          sToken = Convert.ToString(MINUS);
          break;

        case DefineConstants.TT_MULTIPLY:
          sToken = Convert.ToString(MULTIPLY);
          break;

        case DefineConstants.TT_DIVIDE:
          sToken = Convert.ToString(DIVIDE);
          break;

        case DefineConstants.TT_PERCENT:
          sToken = Convert.ToString(PERCENT);
          break;

        case DefineConstants.TT_AND:
          sToken = Convert.ToString(AMPERSAND);
          break;

        case DefineConstants.TT_OR:
          sToken = Convert.ToString(PIPE);
          break;

        case DefineConstants.TT_XOR:
          sToken = Convert.ToString(CARET);
          break;

        case DefineConstants.TT_NOT:
          sToken = Convert.ToString(TILDE);
          break;

        case DefineConstants.TT_ATTHERATE_OPERATOR:
          sToken = Convert.ToString(ATTHERATE);
          break;

        case DefineConstants.TT_LOGICAL_NOT:
          sToken = Convert.ToString(EXCLAIMATION);
          break;

        // Unmapped codes such as '=' or ',' become a one-character string, without the quotes the
        // base class adds.
        default:
          //Get value of single quoted word - copy into "sbuf"
          sToken = Convert.ToString((char)m_tType);
          break;
      }
      return sToken;
    }

    /// <summary>
    /// Sets only this class's flag, so the next NextToken returns the same code without reading
    /// from the base tokenizer.
    /// </summary>
    public override void PushBack()
    {
      m_bPushedBack = 1;
    }
  }//End of class TrgCondtnLexAnalyzer

}//End of namespace WindOINV3.TriggerConditionManager
