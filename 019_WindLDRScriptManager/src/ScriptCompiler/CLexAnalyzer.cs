/*
 * Turns script text into integer token codes for the parser, on top of CStringTokenizer. The
 * constructor fills a case-insensitive table that maps words to negative codes. NextToken reads a
 * raw token from the base tokenizer, maps keywords, merges two-character operators into single
 * negative codes and keeps the result in m_tType. PushBack, GetStrValue, IsKeywordPresent and
 * CopyFrom all work from that kept code and the base state, so the parser can look ahead and
 * rewind. While a RETURN= statement is read, each token's text is also added to m_sCode.
 */
using System;
using System.Collections;
using System.Windows.Forms;
#pragma warning disable 169, 649, 162
namespace WindLDR.ScriptManager.ScriptCompiler
{
	/* "lex analyzer" class. This class is used for the parser.
	 * It is derived from the CStringTokenizer class, which is a simple string tokenizer.
	 * This class adds functionality like insert keywords, pushing back tokens and getting the
	 * string value from a token. 
	 */
	public class CLexAnalyzer : CStringTokenizer
	{
		//// attributes

		private int m_bPushedBack;		// flag: is a token pushed back?
		/// <summary>
		/// Last code returned by NextToken; a pushed-back token is replayed from here, so it must
		/// be set on every return path.
		/// </summary>
		private int m_tType;				// type of current token
		const string strDo		= "do";
		const string strwhile	= "while";
		const string strswitch	= "switch";
		const string strcase	= "case";
		const string strdefault	= "default";
		const string strif		= "if";
		const string strelse	= "else";
		const string strbreak	= "break";
		const string strcontinue	= "continue";
		const string strreturn		= "return";
		const string strset			= "set";
		const string strrst			= "rst";
		const string strrev			= "rev";
		const string strbin2bcd		= "bin2bcd";
		const string strbcd2bin		= "bcd2bin";
		const string strmin			= "min";
		const string strMax			= "max";
		const string strFloatToBin	= "float2bin";
		const string strBin2Float	= "bin2float";
		const string strOffset		= "offset";
		const string strSin			= "sin";
		const string strCos			= "cos";
		const string strTan			= "tan";
		const string strRoot        = "root";
		const string strExp			= "exp";
		const string strLoge		= "loge";
		const string strLog10		= "log10";
		const string strPow			= "pow";
		const string strACos        = "acos";
		const string strASin        = "asin";
		const string strAtan		= "atan";
		const string strRad         = "rad";
		const string strDeg		    = "deg";
		const string strmemcmp		= "memcmp";
		const string strmemcpy      = "memcpy";
		const string strcmp = "strcmp";
		const string strdec2ascii   = "dec2ascii";
		const string line			= "line";
		const string rectangle		= "rectangle";
		const string circle			= "circle";
		const string strascii2dec	= "ascii2dec";
		const string strcut			= "strcut";
		const string strlen			= "strlen";
		const string strcat			= "strcat";
		const string strstr			= "strstr";
		/// <summary>
		/// Set by IsKeywordPresent to this instance before it restores the saved state.
		/// </summary>
		CLexAnalyzer analyser;
		const string strBits2bits   = "bits2bits";
        const string strBits2word =   "bits2word";
		const string strWord2Bits =   "word2bits";
		const string asw = "asw";
		const string strasword = "asword";
		const string asi = "asi";
        const string strasinteger = "asinteger";
		const string asd = "asd";
		const string strasdoubleword = "asdoubleword";
		const string asl = "asl";
		const string strassLong = "aslong";
		const string asb4 = "asb4";
		const string strasbcd4 = "asbcd4";
		const string asb8 = "asb8";
		const string strasbcd8 = "asbcd8";
		const string asf = "asf";
		const string strasfloat = "asfloat";
		

		/// <summary>
		/// Replaced by a table with capacity 100 in the string constructor; the default constructor
		/// keeps this empty table, so no keyword codes are produced there.
		/// </summary>
		Hashtable m_Keywords = new Hashtable();
		
		//// constructors

		// default constructor
		public CLexAnalyzer()
		{
		}

		// construct and initialize with string
		public CLexAnalyzer(ref string str)
			: base(ref str)
		{
			// Keyword codes run from -12 to -48 and from -66 to -90, and operator codes from -50
			// to -63, so neither range collides with the other or with the non-negative character
			// codes.
			m_bPushedBack = 0;
		
			// initialize hashtable for keywords
			m_Keywords = new Hashtable(100);

			// our keywords are case independant
			LowerCaseMode(0);

			// insert key words
			InsertKeyword(strDo,		-12);
			InsertKeyword(strwhile,		-13);
			InsertKeyword(strswitch,	-14);
			InsertKeyword(strcase,		-15);
			InsertKeyword(strdefault,	-16);
			InsertKeyword(strif,		-17);
			InsertKeyword(strelse,		-18);
			InsertKeyword(strbreak,		-19);
			InsertKeyword(strcontinue,	-20);
			InsertKeyword(strreturn,	-21);
			InsertKeyword(strset,		-22);
			InsertKeyword(strrst,		-23);
			InsertKeyword(strrev,		-24);

			InsertKeyword(strbin2bcd,	-25);
			InsertKeyword(strbcd2bin,	-26);

			InsertKeyword(strmin,		-27);
			InsertKeyword(strMax,		-28);
			
			InsertKeyword(strFloatToBin,-29);
			InsertKeyword(strBin2Float,	-30);

			InsertKeyword(strOffset,	-31);

			InsertKeyword(strSin,		-32);
			InsertKeyword(strCos,		-33);
			InsertKeyword(strTan,		-34);
			InsertKeyword(strRoot,		-35);
			InsertKeyword(strExp,		-36);
			InsertKeyword(strLoge,		-37);
			InsertKeyword(strLog10,		-38);
			InsertKeyword(strPow,		-39);
			InsertKeyword(strACos,		-40);
			InsertKeyword(strASin,		-41);
			InsertKeyword(strAtan,		-42);
			InsertKeyword(strRad,		-43);
			InsertKeyword(strDeg,		-44);

			InsertKeyword(strmemcmp,	-45);
			InsertKeyword(strmemcpy,	-46);
			InsertKeyword(strcmp,       -47);
			InsertKeyword(strdec2ascii,	-48);
			InsertKeyword(line,			-66);
			InsertKeyword(rectangle,	-67);
			InsertKeyword(circle,		-68);
			InsertKeyword(strascii2dec,	-69);
			InsertKeyword(strcut,		-70);
			InsertKeyword(strlen,		-71);
			InsertKeyword(strcat,		-72);
			InsertKeyword(strstr,		-73);
			// Hashtable indexer assignment replaces an existing entry, so inserting these three
			// words again with the same codes leaves the table unchanged.
			InsertKeyword(line,			-66);
			InsertKeyword(rectangle,	-67);
			InsertKeyword(circle,		-68);
			InsertKeyword(strBits2bits,	-74);
			InsertKeyword(strBits2word,	-75);
			InsertKeyword(strWord2Bits,	-76);
			InsertKeyword(asw,       -90);
			InsertKeyword(strasword,    -77);
			InsertKeyword(asi,			-89);
			InsertKeyword(strasinteger, -78);
			InsertKeyword(asd,			-88);
			InsertKeyword(strasdoubleword, -79);
			InsertKeyword(asl,         -87);
			InsertKeyword(strassLong,     -80);
			InsertKeyword(asb4,    -86);
			InsertKeyword(strasbcd4,    -81);
			InsertKeyword(asb8,          -85);
			InsertKeyword(strasbcd8,    -82);
			InsertKeyword(asf,          -84);
			InsertKeyword(strasfloat,     -83);
		}

		public override void PushBack()
		{
			// Only the flag changes; m_tType still holds the last token, which NextToken returns
			// next without reading input.
			m_bPushedBack = 1;
		}
		
		// get the string value from the token
		public override string GetStrValue()
		{
			string strValue;
			int iValue;
			
			// Maps the current code back to source text, so merged operators come out as their two
			// characters.
			iValue = m_tType;
			switch(iValue)
			{
				case 0: 
					strValue = "EOF";
					break;
				
				case 10:
					strValue = "EOL";
					break;

				default:
			
					// is it an identifer?
					if(iValue == -4)
						strValue = m_sVal;
					else if(iValue == 34) // '"'
						strValue = m_sVal;
					else if(iValue ==-53) //T_NOT
						strValue = "!";
					else if(iValue == -57) // < tless
					    strValue = "<";
					else if(iValue == -56) // <= lt_eq
					    strValue = "<=";
					else if(iValue == -55) // > tgreate 
					    strValue = ">";
					else if(iValue == -54) // >= gt_eq
					    strValue = ">=";
					else if(iValue == -52) // = tequal
					    strValue = "=";
					else if(iValue == -59) //tnot_eq !=
					    strValue = "!=";
					else if(iValue == -58) // == teq_eq
						strValue = "==";
					else if(iValue == -60) // T_AND &&
						strValue = "&&";
					else if(iValue == -61) // T_OR ||
						strValue = "||";
					else
					    strValue = ((char)iValue).ToString();
                    break;
			}
			return strValue;
		}

		public int GetCurrentIndex()
		{
			// Returns m_iChar minus one, so passing this value to SetCurrentIndex sets m_iChar one
			// lower than it was.
			return m_iChar - 1;
		}

		public void SetCurrentIndex(int index)
		{
			m_iChar = index;
		}


		// get the next token from the stream.
		public override int NextToken()
		{
			// if there was a token pushed back, we use it, otherwise go on and get the next one.
			if( m_bPushedBack == 1 )
			{
				// The replayed token is returned as is; the RETURN= capture and keyword mapping
				// below are skipped for it.
				m_bPushedBack = 0;
				return m_tType;
			}
			
			int bToken;
            bToken = base.NextToken();
			string tString;

            tString = m_sVal;

			// CompareTo is case-sensitive here, so only the upper-case word followed by '=' starts
			// the capture. It is returned as a plain identifier code, not the return keyword.
			if ((tString.CompareTo("RETURN") == 0) && LookupNextChar() == '=')
			{
                // accumulate the complete string written in the return statement
                m_bIsScriptForNumInputDispaly = true;
				return m_tType = -4;
			}

            if (m_bIsScriptForNumInputDispaly == true )
            {
				
                // Codes below 1 carry their text in m_sVal, e.g. identifiers and numbers; other
                // codes are single characters.
                if (bToken < 1)
                {
                    m_sCode = m_sCode + m_sVal;
                }
                else
                {
                    m_sCode = m_sCode + ((char)bToken).ToString();
                }

                // The second character of a two-character operator is appended here, before it is
                // consumed below, so operators such as ">>", "<=" or "&&" reach m_sCode whole.
                if (bToken == '>' )
                {
                    if ( LookupNextChar() == '>' || LookupNextChar() == '=')
                    {
                        m_sCode = m_sCode + ((char)LookupNextChar()).ToString();
                    }
                   
                }
                else if (bToken == '<' && (LookupNextChar() == '<' || LookupNextChar() == '='))
                    m_sCode = m_sCode + ((char)LookupNextChar()).ToString();
                else if ((bToken == '=' || bToken == '!') && LookupNextChar() == '=')
                    m_sCode = m_sCode + "=";
                else if ((bToken == '&' || bToken == '|') && LookupNextChar() == bToken)
                    m_sCode = m_sCode + ((char)bToken).ToString();

            }
			// Lowering here is what makes keyword lookup case-independent, since every keyword is
			// stored in lower case.
			tString = tString.ToLowerInvariant();
			if(bToken == -4 && m_Keywords.Contains(tString))
			{
				return m_tType = (int)this.m_Keywords[tString];
			}
			else
			{
				if(bToken == -4)
				{
					// An identifier followed by '[' or '@' gets code -6 instead of -4.
					char chTemp = this.GetNextChar();
					if( chTemp == '[' || chTemp == '@')
						return m_tType = -6;
				}
                else if (bToken == -2)
                {
                    double dnum = 0;
                    // Number text that cannot be parsed as a double with the invariant culture
                    // raises error code -8 with a localized message instead of returning a token.
                    if (!(double.TryParse(tString, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dnum)))
                    {
						string strMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
						throw new error(-8, strMsg);
                    }
                }
				// Braces get their own codes -50 and -51, which GetKeyWordLength counts as one
				// character.
				if('{' == bToken)	{	return m_tType = -50;	}

				if('}' == bToken)	{	return m_tType = -51;	}

				// is it less than or less than or equal?
				if(bToken == '<')
				{
					if(LookupNextChar() == '=')
					{
						// Each merged operator peeks with LookupNextChar first and only then reads
						// the second character through base.NextToken, so "<=" yields one token
						// -56 rather than '<' followed by '='.
						base.NextToken();
						return m_tType = -56;
					}
                    if (LookupNextChar() == '<')
                    {
                        base.NextToken();
                        return m_tType = -62;
                    }
					
					return m_tType = -57;
				}

				if(bToken == '>')		// greater than or greater than or equal
				{
					if(LookupNextChar() == '=')
					{
						base.NextToken();
						return m_tType = -54;
					}
                    if (LookupNextChar() == '>')
                    {
                        base.NextToken();
                        return m_tType = -63;
                    }					
					return m_tType = -55;
				}

				if(bToken == '=')	// assignment or equal
				{
					if(LookupNextChar() == '=')
					{
						bToken = base.NextToken();
						return m_tType = -58;
					}
					return m_tType = -52;
				}

				if(bToken == '!')	// not or not equal
				{
					if(LookupNextChar() == '=')
					{
						base.NextToken();
						return m_tType = -59;
					}
					return m_tType = -53;
				}

				// A lone '&' or '|' is not merged and falls through to return its plain character
				// code.
				if(bToken == '&')		// &&
				{
					if(LookupNextChar() == '&')
					{
						base.NextToken();
						return m_tType = -60;
					}
				}

				if(bToken == '|')
				{
					if(LookupNextChar() == '|')
					{
						base.NextToken();
						return m_tType = -61;
					}
				}

				return m_tType = bToken;
			}
		}
		
		public int IsKeywordPresent(int iKeyword)	
		{
			int bFound; 
			int bToken;
			string str="";
			// The temporary lexer holds a copy of the current state, so the scan below can run
			// ahead on this instance and then be rewound.
			CLexAnalyzer temp = new CLexAnalyzer(ref str);
			temp.CopyFrom(this);
			analyser=this;
			
			bToken = 1;
			bFound = 0;

			// Scans only to the end of the current statement: it stops at end of input (0), at
			// ';', or at the first match. E.g. looking for -18 in "if (a) b; else c;" stops at ';'
			// and returns 0.
			while( bToken != 0 && bToken != (int)';' )
			{
				bToken = this.NextToken();
				if( iKeyword == bToken )
				{
					bFound = 1;
					break;
				}
			}
			// Restores the position, pushed-back flag and current token, so the caller sees the
			// same stream as before the call.
			analyser.CopyFrom(temp);
			return( bFound );
		}

		public void InsertKeyword(string str, int code)
		{
			m_Keywords[str] = code;			
		}

		public CLexAnalyzer CopyFrom (CLexAnalyzer a_LexAnalyzer)
		{
			// Copies the pushed-back flag, the current code and the base tokenizer state, but not
			// the keyword table; each instance keeps its own. Returns this so calls can be
			// chained.
			if (this != a_LexAnalyzer) // avoid self assignment
			{                 
				m_bPushedBack = a_LexAnalyzer.m_bPushedBack;			
				m_tType = a_LexAnalyzer.m_tType;				
				base.CopyFrom (a_LexAnalyzer);
			}
			return this;
		}

		public bool IsKeyWord(int val)
		{
			// Searches the table's values, so each call is a linear scan over every keyword.
			return m_Keywords.ContainsValue(val);
		}

		public int GetKeyWordLength(int keyWord = -1)
		{
			// Starts at 1 and adds the word's length for known codes, e.g. -13 gives 1 +
			// "while".Length = 6. Braces give exactly 1, and any code not listed gives 0.
			int value = 1;
			switch (keyWord)
			{
				// These four are the INSTR_ codes their compilers pass (STRCUT, STRCAT, DEC2ASCII, MEMCPY).
				case 60:
					value += strcut.Length;
					break;
				case 62:
					value += strcat.Length;
					break;
				case 55:
					value += strdec2ascii.Length;
					break;
				case 52:
					value += strmemcmp.Length;
					break;
				case -90:
					value += asw.Length;
					break;
				case -89:
					value += asi.Length;
					break;
				case -88:
					value += asd.Length;
					break;
				case -87:
					value += asl.Length;
					break;
				case -86:
					value += asb4.Length;
					break;
				case -85:
					value += asb8.Length;
					break;
				case -84:
					value += asf.Length;
					break;
				case -83:
					value += strasfloat.Length;
					break;
				case -82:
					value += strasbcd8.Length;
					break;
				case -81:
					value += strasbcd4.Length;
					break;
				case -80:
					value += strassLong.Length;
					break;
				case -79:
					value += strasdoubleword.Length;
					break;
				case -78:
					value += strasinteger.Length;
					break;
				case -77:
					value += strasword.Length;
					break;
				case -13:
					value += strwhile.Length;
					break;
				case -14:
					value += strswitch.Length;
					break;
				case -15:
					value += strcase.Length;
					break;
				case -16:
					value += strdefault.Length;
					break;
				case -17:
					value += strif.Length;
					break;
				case -18:
					value += strelse.Length;
					break;
				case -19:
					value += strbreak.Length;
					break;
				case -20:
					value += strcontinue.Length;
					break;
				case -21:
					value += strreturn.Length;
					break;
				case -22:
					value += strset.Length;
					break;
				case -23:
					value += strrst.Length;
					break;
				case -24:
					value += strrev.Length;
					break;
				case -31:
					value += strOffset.Length;
					break;
				case -66:
					value += line.Length;
					break;
				case -67:
					value += rectangle.Length;
					break;
				case -68:
					value += circle.Length;
					break;
				case -51:
				case -50:
					value = 1;
					break;
				default:
					value = 0;
					break;
			}
			return value;
		}
    }
}
